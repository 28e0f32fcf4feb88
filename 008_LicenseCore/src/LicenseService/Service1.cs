/*
 * Calls the licence web service over SOAP and defines the XML types exchanged with it. Each public
 * method sends its single argument through Invoke under the method's name, then casts the first
 * element of the reply to the return type. Activate sends a request and gets an activation result
 * back; ReActivate, Validate and LicenseInfo each take an earlier ActivationResult. The
 * completed-event argument constructors pass error, cancellation and user state to
 * AsyncCompletedEventArgs.
 */
namespace LicenseCore.LicenseService {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// SOAP client of the licence web service. The caller sets Url before each use; no address is
    /// built in.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Service1Soap", Namespace="http://tempuri.org/")]
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Activate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActivationResult Activate(ActivationRequest request) {
            // Invoke serializes the argument array as the SOAP body and returns the reply's
            // values. results[0] is the return value, and a SOAP fault surfaces as an exception
            // rather than a result.
            object[] results = this.Invoke("Activate", new object[] {request});
            return ((ActivationResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ReActivate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActivationResult ReActivate(ActivationResult activation) {
            // Sends an earlier activation result back and gets a new one for it.
            object[] results = this.Invoke("ReActivate", new object[] {activation});
            return ((ActivationResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Validate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ValidateResult Validate(ActivationResult activation) {
            // Validate answers with a status and the days left for the given activation.
            object[] results = this.Invoke("Validate", new object[] {activation});
            return ((ValidateResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LicenseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LicenseInfo(ActivationResult activation) {
            // LicenseInfo returns the service's text as it is.
            object[] results = this.Invoke("LicenseInfo", new object[] {activation});
            return ((string)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Product {
        /// <summary>
        /// These are public read-write properties, so XmlSerializer can read and fill them.
        /// </summary>
        public string name { get; set; }
        public int id { get; set; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ValidateResult {
        /// <summary>
        /// Both values are carried as plain integers in the XML.
        /// </summary>
        public int LicenseStatus { get; set; }
        public int DaysLeft { get; set; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ActivationRequest {
        /// <summary>
        /// The code as entered, two machine codes and the machine name make up one activation
        /// request.
        /// </summary>
        public string LicenceCode { get; set; }
        public string MachineCodeA { get; set; }
        public string MachineCodeB { get; set; }
        public string MachineName { get; set; }
    }
    
    /// <remarks/>
    public partial class ActivateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A pass-through constructor; Error, Cancelled and UserState come from the base class.
        /// </summary>
        internal ActivateCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class ReActivateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal ReActivateCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class ValidateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal ValidateCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class LicenseInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal LicenseInfoCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class PingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal PingCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
        }
    }
}

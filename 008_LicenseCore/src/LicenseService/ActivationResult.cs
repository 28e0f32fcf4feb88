namespace LicenseCore.LicenseService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ActivationResult : ISignable {
        
        private int activationStatusField;
        
        private int productIdField;
        
        private string productNameField;
        
        private string activationIdField;
        
        private string machineCodeField;
        
        private bool isTrialField;
        
        private string licenseInfoField;
        
        private Product[] licensedProductField;
        
        private string signField;
        
        /// <remarks/>
        public int ActivationStatus {
            get {
                return this.activationStatusField;
            }
            set {
                this.activationStatusField = value;
            }
        }
        
        /// <remarks/>
        public int ProductId {
            get {
                return this.productIdField;
            }
            set {
                this.productIdField = value;
            }
        }
        
        /// <remarks/>
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        /// <remarks/>
        public string ActivationId {
            get {
                return this.activationIdField;
            }
            set {
                this.activationIdField = value;
            }
        }
        
        /// <remarks/>
        public string MachineCode {
            get {
                return this.machineCodeField;
            }
            set {
                this.machineCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool IsTrial {
            get {
                return this.isTrialField;
            }
            set {
                this.isTrialField = value;
            }
        }
        
        /// <remarks/>
        public string LicenseInfo {
            get {
                return this.licenseInfoField;
            }
            set {
                this.licenseInfoField = value;
            }
        }
        
        /// <remarks/>
        public Product[] LicensedProduct {
            get {
                return this.licensedProductField;
            }
            set {
                this.licensedProductField = value;
            }
        }
        
        /// <remarks/>
        public string Sign {
            get {
                return this.signField;
            }
            set {
                this.signField = value;
            }
        }
    }
}

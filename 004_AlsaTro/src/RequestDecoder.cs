/*
 * Turns an incoming HTTP request into an XmlRequestResolver plus the caller's framework principal,
 * choosing how to parse by HTTP method and content type. GET requests and form posts go to the
 * resolver's own request-based constructor. JSON bodies are deserialized into
 * RequestDecoderJsonObject and flattened into tordalor_av_action_value parameters. Multipart forms
 * are copied key by key, and anything else goes to the resolver's context-based XML path.
 * Afterwards GetRequestObject asks RequestProcessorFactory for a decoder that suits the resolved
 * request, and falls back to this instance, whose process reply is a fixed unsupported-action
 * message.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using AlsaTro.Components;

using dbLayer = DataInterfaces.Data;
using DataObject = DataInterfaces.Implementations.DataObject;

// RequestDecoderJsonObject
public class RequestDecoderJsonObject
{
    /// <summary>
    /// The property names are the JSON member names that JavaScriptSerializer binds to, so a body
    /// looks like {folder_id, function, language, action, parameters:[{name, value, type}]}.
    /// Renaming a property changes the JSON that is accepted.
    /// </summary>
    public string folder_id { get; set; }
    public string function { get; set; }
    public string language { get; set; }
    public string action { get; set; }
    public RequestDecoderJsonObjectParam[] parameters { get; set;}

    public RequestDecoderJsonObject()
    {
        // JavaScriptSerializer only sets members present in the body. A body without a parameters
        // member therefore keeps this zero-length array, and the decoder's parameter loop runs
        // zero times.
        this.parameters = new RequestDecoderJsonObjectParam[0];
    }
}
/// <summary>
/// One named value from the JSON parameters array. The constructors chain, so each overload sets
/// its own field after the shorter overload has run.
/// </summary>
public class RequestDecoderJsonObjectParam
{
    public RequestDecoderJsonObjectParam()
    {
    }
    public RequestDecoderJsonObjectParam(string name)
        : this()
    {
        this.name = name;
    }
    public RequestDecoderJsonObjectParam(string name, Object value)
        : this(name)
    {
        this.value = value;
    }
    public RequestDecoderJsonObjectParam(string name, string type, Object value)
        : this(name, value)
    {
        this.type = type;
    }

    public string name { get; set; }
    public Object value { get; set; }
    /// <summary>
    /// Comma separated type value i.e. (DataTime, DT)
    /// </summary>
    public string type { get; set; } 

    /// <summary>
    /// Maps the type string to the framework enum through DatabaseParameter.GetTypeFromString. The
    /// decoder calls this for every JSON parameter, so the accepted type spellings are whatever
    /// that method recognizes.
    /// </summary>
    public DataInterfaces.Enums.DataValueType framework_value_type()
    {
        return DataInterfaces.Implementations.DatabaseParameter.GetTypeFromString(this.type);
    }
}

// RequestDecoder
public class RequestDecoder : IRequestDecoder
{
    /// <summary>
    /// The resolved request. It stays null after a JSON request whose user is not an
    /// IFrameworkPrincipal, or when an exception is thrown before it is assigned.
    /// </summary>
    private XmlRequestResolver _xr;
    /// <summary>
    /// Null unless a constructor branch found context.User to be an IFrameworkPrincipal. The GET
    /// and multipart paths never assign it.
    /// </summary>
    private DataInterfaces.Authentication.IFrameworkPrincipal _user;

    #region IRequestDecoder
    public DataInterfaces.Authentication.IFrameworkPrincipal user
    {
        get
        {
            return _user;
        }
    }
    public bool directToStream()
    {
        return false;
    }
    #endregion IRequestDecoder

    #region constructors
    // INTENTIONALLY EMPTY
    public RequestDecoder() { }

    #region implement IRequestDecoder

    /// <summary>
    /// Any call throws NotSupportedException; instances come from the constructors instead.
    /// </summary>
    public IRequestDecoder CreateObject(DataInterfaces.Authentication.IFrameworkPrincipal user, XmlRequestResolver xr)
    {
        throw new NotSupportedException();
    }
    
    #endregion implement IRequestDecoder

    /// <summary>
    /// Every exception in the branches below is caught and logged, which leaves the object with
    /// whatever fields were set before the failure.
    /// </summary>
    public RequestDecoder(HttpContext context)
    {
        try
        {
            // GET needs no body parsing, because the resolver reads the request itself. The user
            // is not recorded on this path.
            if( context.Request.HttpMethod.Equals( "GET", StringComparison.CurrentCultureIgnoreCase))
            {
                this._xr = new XmlRequestResolver(context.Request);
            }
            else
            {
                // The header is lowercased first so that case variants reach the same case label.
                // The regex then drops parameters after a semicolon: for "application/json;
                // charset=utf-8" the first alternative captures "application/json", and a value
                // without a semicolon is captured whole by the second. The greedy .+ runs to the
                // last semicolon, so "a/b; x=1; y=2" yields "a/b; x=1".
                String c_type = context.Request.ContentType.ToLower();
                Match m_type = Regex.Match(c_type, @"(?<code>\w+\/.+);|(?<code>\w+\/.+)");
                // A header without a "word/..." shape does not match, so the lowercased raw value
                // falls through to the default XML branch.
                if (m_type.Success)
                {
                    Group g_type = m_type.Groups["code"];
                    c_type = g_type.Success ? g_type.Value : "text/xml";
                }
                switch (c_type)
                {
                    case "application/json": // application/json; charset=UTF-8
                    case "application/x-javascript":
                    case "text/javascript":
                    case "text/x-javascript":
                    case "text/x-json":
                        {
                            // The JSON path checks for a framework principal before reading the
                            // body. Otherwise it returns with both _user and _xr null.
                            if (!(context.User is DataInterfaces.Authentication.IFrameworkPrincipal))
                            {
                                this._user = null;
                                return;
                            }
                            this._user = context.User as DataInterfaces.Authentication.IFrameworkPrincipal;
                            // The whole body is buffered and decoded as UTF-8, whatever charset
                            // the Content-Type header names.
                            byte[] bytedata = ReadFully(context.Request.InputStream, 1024);

                            string content = System.Text.Encoding.UTF8.GetString(bytedata);

                            JavaScriptSerializer ser = new JavaScriptSerializer();
                            RequestDecoderJsonObject paramObject = ser.Deserialize<RequestDecoderJsonObject>(content);
                            this._xr = new XmlRequestResolver();
                            this._xr.action = paramObject.action; this._xr.lang = paramObject.language;
                            List<tordalor_av_action_value> xr_valuelist
                                = new List<tordalor_av_action_value>();
                            // folder_id and function are pushed as the first two parameters with
                            // the default value type, ahead of the caller's own parameters, so the
                            // resolver sees them under these fixed names.
                            xr_valuelist.Add(new tordalor_av_action_value("folder_id", default(DataInterfaces.Enums.DataValueType), paramObject.folder_id));
                            xr_valuelist.Add(new tordalor_av_action_value("function", default(DataInterfaces.Enums.DataValueType), paramObject.function));
                            RequestDecoderJsonObjectParam[] prms = paramObject.parameters;
                            int loop_to = prms.Length;
                            for (int i = 0; i < loop_to; i++)
                            {
                                RequestDecoderJsonObjectParam prm = prms[i];
                                tordalor_av_action_value av
                                    = new tordalor_av_action_value(prm.name, prm.framework_value_type(), prm.value);
                                xr_valuelist.Add(av);
                            }
                            this._xr.parameters = xr_valuelist.ToArray();
                        }
                        break;
                    case "application/x-www-form-urlencoded":
                        
                        // Unlike the JSON path, _xr is created before the user check here, so it
                        // exists even when the user is not a framework principal.
                        this._xr = new XmlRequestResolver(context.Request);
                        if (!(context.User is DataInterfaces.Authentication.IFrameworkPrincipal))
                        {
                            this._user = null;
                            return;
                        }
                        this._user = context.User as DataInterfaces.Authentication.IFrameworkPrincipal;
                        break;
                    case "multipart/form-data":
                        this._xr = new XmlRequestResolver();
                        List<tordalor_av_action_value> multipart_valuelist
                            = new List<tordalor_av_action_value>();
                        // Multipart fields are copied one at a time. action and lang set the
                        // resolver's properties, and every other key becomes an untyped parameter.
                        // Uploaded files are not read here, and the user is not recorded.
                        if (context.Request.Form != null && context.Request.Form.HasKeys())
                        {
                            foreach (String rkey in context.Request.Form.AllKeys)
                            {
                                switch (rkey)
                                {
                                    case "action":
                                        // xr returns _xr, which was assigned just above, so these
                                        // writes land on the new resolver.
                                        xr.action = context.Request.Form[rkey];
                                        break;
                                    case "lang":
                                        xr.lang = context.Request.Form[rkey];
                                        break;
                                    default:
                                        multipart_valuelist.Add(new tordalor_av_action_value(rkey, default(DataInterfaces.Enums.DataValueType), context.Request.Form[rkey]));
                                        break;
                                }
                            }
                        }
                        this._xr.parameters = multipart_valuelist.ToArray();
                        break;
                    // Any content type not listed above, including a header that did not parse, is
                    // handled as XML through the context-based resolver.
                    default:
                    case "text/xml":
                        this._xr = new XmlRequestResolver(context);
                        if (!(context.User is DataInterfaces.Authentication.IFrameworkPrincipal))
                        {
                            this._user = null;
                            return;
                        }
                        this._user = context.User as DataInterfaces.Authentication.IFrameworkPrincipal;
                        break;
                }
            }
        }
        catch (Exception e)
        {
            // Errors are logged rather than rethrown, so a failing request still yields a decoder.
            // The failure only shows as a null or partly filled xr.
            AlsaTro.Components.Auxiliary.write_debug_message("RequestDecoder->constructor->ERROR:\r\n" + e.Message);
        }
    }

    #endregion

    #region properties

    // Actions this analyzer accepts...
    public string[] action
    {
        get
        {
            // This decoder declares no accepted actions; the list is null.
            return null;
        }
    }
    public string RequestedAction
    {
        get 
        {
            // Lowercases the action, so "SaveForm" becomes "saveform". A missing resolver or an
            // empty action yields an empty string.
            return (this._xr != null && !string.IsNullOrEmpty(this._xr.action) ? this.xr.action : "").ToLower();
        }
    }
    public XmlRequestResolver xr
    {
        get
        {
            return this._xr;
        }
    }
    #endregion

    public string process(HttpContext context)
    {
        // A fixed reply for requests that no other decoder takes over: a parenthesized object
        // literal with state 2 and an error message.
        return "({state:2,error:'unsupported action'})";
    }

    /// <summary>
    /// Reads until Read returns 0, so the whole stream is consumed; blockSize only sizes the
    /// buffer. For example, a 2500-byte body with blockSize 1024 takes reads of 1024, 1024 and 452
    /// bytes, then a final 0. A blockSize of 0 reads nothing and returns an empty array.
    /// </summary>
    public byte[] ReadFully(Stream input, int blockSize)
    {
        using (MemoryStream ms = new MemoryStream())
        {

            byte[] buffer = new byte[blockSize];
            int bytesRead = 0;


            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                ms.Write(buffer, 0, bytesRead);
            }
            return ms.ToArray();

        }
    }
    internal IRequestDecoder GetRequestObject(HttpContext context)
    {
        // The factory receives the resolved request, so its choice can depend on what was parsed
        // above. A null result falls back to this instance.
        IRequestDecoder decoder = RequestProcessorFactory.GetRequestDecoder(context, this.xr);

        return( decoder != null ? decoder : this );
    }
}

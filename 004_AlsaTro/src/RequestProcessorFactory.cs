/*
 * Builds, once per process, a registry of the IRequestDecoder implementations found in its own
 * assembly, and uses it to send each asynchronous request to a fresh decoder chosen by the
 * request's action name. Init creates one prototype of each implementing type and keeps those that
 * declare actions. GetRequestDecoder finds the prototype whose action list holds the requested
 * name and calls its CreateObject to get a per-request instance bound to the user and resolver.
 * MessageAsyncRequest handles one request: it obtains the decoder from
 * RequestDecoder.GetRequestObject, lets the decoder write or return its output, and then completes
 * the async state.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.SessionState;

using AlsaTro;
using AlsaTro.Components;
using AlsaTro.Resouces;
using AlsaTro.Authentication;
using DataInterfaces.Authentication;
using elnotec.common_classes.setting;

public class RequestProcessorFactory
{
    private RequestProcessorFactory()
    {

    }
    private static object locker = new object();
    private static RequestProcessorFactory instance = null;
    /// <summary>
    /// Set only after a full successful scan. A failed Init leaves it false and instance null, so
    /// the next GetRequestDecoder call runs the scan again.
    /// </summary>
    private static bool initialized = false;

    private List<IRequestDecoder> decoder_list;

    public static void Init()
    {
       Auxiliary.write_debug_message("RequestProcessFactory", "Init()", "*** starts factory initialization ***");
        // The flag is checked again under the lock, so concurrent first callers build the list
        // only once. The new instance is assigned only at the end, so readers never see a
        // half-filled list.
        lock (locker)
        {
            if (initialized) return;//only first time
            try
            {
                //create instance
                RequestProcessorFactory newInstance = new RequestProcessorFactory();
                //get decoder list
                newInstance.decoder_list = new List<IRequestDecoder>();
                //scan this assembly for decoder classes
                Assembly thisAssembly = newInstance.GetType().Assembly;

                Type TDecoder = typeof(IRequestDecoder);

                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("\r\n|{0,-45}|{1,10}|\r\n", "Supported async method:", "Direct");
                sb.AppendLine("|*********************************************|**********|");

                foreach (Type t in thisAssembly.GetTypes())
                    if (TDecoder.IsAssignableFrom(t) && !t.IsInterface)
                    {
                        // Each decoder type needs a public parameterless constructor. If any type
                        // cannot be created, the exception stops the whole scan, is logged below,
                        // and no registry is published. Decoders with a null action are created
                        // but not registered, which keeps every registered action array non-null
                        // for the lookup.
                        IRequestDecoder inst = (IRequestDecoder)Activator.CreateInstance(t);
                        if (inst.action != null)
                        {
                            foreach (string s in inst.action)
                            {
                                sb.AppendFormat("|{0,-45}|{1,10}|\r\n", s, inst.directToStream());
                            }
                            newInstance.decoder_list.Add(inst);
                        }
                    }
                sb.AppendLine("|*********************************************|**********|");

                Auxiliary.write_debug_message(sb.ToString(),false);

                instance = newInstance;
                initialized = true;
            }
            catch (Exception ex)
            {
               Auxiliary.write_debug_message("RequestProcessFactory", "Init()", ex.Message);
            }
        }
       Auxiliary.write_debug_message("RequestProcessFactory", "Init()", "*** Initialization finished ***");
    }
    
    public static IRequestDecoder GetRequestDecoder(HttpContext context, XmlRequestResolver xr)
    {
        if (!initialized)
            RequestProcessorFactory.Init();
        // Null when the principal is not a VyjadreniPrincipal; in that case the decoder receives a
        // null user.
        VyjadreniPrincipal user = context.User as VyjadreniPrincipal;
        string action = xr.action;

        if (instance == null)
            RequestProcessorFactory.Init();

        IRequestDecoder rd = null;
        if (instance != null && instance.decoder_list != null)
        {
            // Takes the first registered prototype whose action list contains the name, ignoring
            // case. When two decoders claim the same name, the one met first in the scan wins.
            // When nothing matches, null is returned.
            rd = instance.decoder_list.Find(x => Array.Exists(x.action, xa => xa.Equals(action, StringComparison.InvariantCultureIgnoreCase)));
            if (rd != null)
                rd = rd.CreateObject(user, xr);
        }
        return rd;
    }
}

public class MessageAsyncRequest
{
    private AsyncRequestState _asyncRequestState;
    private string _message;
    public string message
    {
        get { return _message; }
        set { _message = value; }
    }

    public MessageAsyncRequest(AsyncRequestState ars)
    {
        _asyncRequestState = ars;
    }

    /// <summary>
    /// Called when async thread is ready to process another request.
    /// </summary>
    public void ProcessRequest()
    {
       Auxiliary.checkCultureInfo();
       
        // Drops any buffered body and sets JSON as the default content type; streaming decoders
        // may replace it.
        _asyncRequestState._ctx.Response.ClearContent();
        _asyncRequestState._ctx.Response.ContentType = "application/json";

        #region decoder
        RequestDecoder decoder = new RequestDecoder(this._asyncRequestState._ctx);
        try
        {
            IRequestDecoder requestObject = decoder.GetRequestObject(_asyncRequestState._ctx);

            // Streaming decoders write to the response themselves and their return value is
            // ignored; for other decoders the returned string is written here.
            if (requestObject.directToStream())
                requestObject.process(_asyncRequestState._ctx);
            else
                _asyncRequestState._ctx.Response.Write(requestObject.process(_asyncRequestState._ctx));
        }
        catch (Exception e)
        {
           // Errors are only logged; the client gets whatever was written before the failure.
           Auxiliary.write_debug_message("Chyba AsyncJSON:\r\n" + e.Message);
        }
        finally
        {
            //Need to complete the request
            _asyncRequestState.CompleteRequest();
        }
        #endregion
    }
}

/*
 * Streams one stored file to the client. The "sql" parameter names a resource whose query, run
 * with the numeric "id", returns a file name, an extension and binary content in its first row.
 * The bytes go straight into the response, with a content type and download name taken from that
 * row. Every failure goes through doError, which replaces the response with a plain-text error and
 * logs it.
 */
using System;
using System.Web;
using System.Web.SessionState;
using DataInterfaces.Authentication;
using System.Data.SqlClient;

using elnotec.common_classes.setting;
using DataInterfaces.Folders;

using AlsaTro;
using AlsaTro.Components;
using AlsaTro.Authentication;
using AlsaTro.Resouces;

public class par_download_document : IRequestDecoder
{
    #region IRequestDecoderProperties
    private IFrameworkPrincipal _user;
    private XmlRequestResolver _xr;

    public IFrameworkPrincipal user
    {
        get { return _user; }
        set { _user = value; }
    }
    public XmlRequestResolver xr
    {
        get { return _xr; }
        set { _xr = value; }
    }
#endregion

    #region IRequestDecoderMethods
    public bool directToStream() { return true; }
    public IRequestDecoder CreateObject(IFrameworkPrincipal user, XmlRequestResolver xr)
    {
        return new par_download_document(user, xr);
    }

    /* xr :"sql","file","ext","blob","id"
    */
    private string[] _action = new string[] { "download_document","downloadDocument" };

    public par_download_document() { }

    public par_download_document(IFrameworkPrincipal user, XmlRequestResolver xr) : this()
    {
        _xr = xr;
        _user = user;
    }

    public string[] action
    {
        get { return _action; }
    }
    #endregion

    #region error_handling
    /// <summary>
    /// Clears the response, including headers set earlier, so the client sees only the "ERROR:
    /// method" line and the message. It returns null so callers can finish with return
    /// doError(...). A null parameter array is logged as an empty one.
    /// </summary>
    public string doError(HttpContext context, string method, string data, DataInterfaces.Data.IDatabaseParameter[] pars, Exception ex)
    {
        context.Response.Clear();
        context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
        context.Response.ContentType = Auxiliary.get_content_type("txt");

        context.Response.Write(string.Format("ERROR: {0}\r\n{1}", method, ex.Message));

        context.Response.Flush();

        Auxiliary.write_debug_message(ex, method, data, pars ?? new DataInterfaces.Data.IDatabaseParameter[] { });
        return null;
    }
    #endregion


    /// <summary>
    /// Vrátí hodnoty prvních 3 sloupců resource specifikované v xr["sql"]
    /// první sloupec určuje název souboru
    /// druhý sloupec určuje příponu a content-type
    /// třetí sloupec je blob obsahu
    /// </summary>
    /// <param name="context"></param>
    /// <returns></returns>
    public string process(HttpContext context)
    {
        VyjadreniPrincipal user = null;
        // For any other principal type the user stays null, and the query then runs on the default
        // database below.
        if (context.User is VyjadreniPrincipal) user = context.User as VyjadreniPrincipal;
        var db_pars = Auxiliary.get_system_variables(user, xr, context.Request.UserHostAddress);
        
        var resource = GFResources.GetItem(xr["sql"].AsString) as DataInterfaces.Resource.ISimple;

        // Checked before any query; a missing or non-numeric id ends the request with an error
        // text.
        if (!xr["id"].isNumeric)
            return doError(context, "process", null, null, new Exception("Byl očekáván parameter id s hodnotou v rozsahu int64!"));

        db_pars.CollectParameter("id", DataInterfaces.Enums.DataValueType.int64, xr["id"].AsString, true, true);

        try
        {
            if (resource == null)
                return doError(context, "process", null, null, 
                    new Exception(string.Format("Nebyla nalezena definice selectu: '{0}'.", xr["sql"].AsString)));

            //predat vybrane parametry
            DataInterfaces.Data.IDataObject result = null;
            // The connection is disposed right after GetData; only the returned result object is
            // used afterwards.
            using (var db = (user != null) ? user.Database : SettingPathBuilder.default_database(null, null))
                result = resource.GetData(db, db_pars);

            if (result.error != null)
                return doError(context, "process", result.command, result.parameters, result.error);
            
            if (result.names.Length < 3)
                return doError(context, "process", null, null, new Exception("Nebyl nalezen potřebný počet sloupců: {fileName,fileExt,blob}"));

            // The "blob", "file" and "ext" parameters can name the columns to read. When they are
            // absent, result columns 2, 0 and 1 supply content, file name and extension. Only row
            // 0 is read.
            string blob = xr["blob"].AsString??result.names[2];
            string file = xr["file"].AsString??result.names[0];
            string ext = xr["ext"].AsString??result.names[1];

            context.Response.ClearContent();
            context.Response.Cache.SetCacheability(HttpCacheability.NoCache);

            // Both the content type and the extension of the download name come from the extension
            // value in row 0.
            context.Response.ContentType = Auxiliary.get_content_type(result.GetValue(0, ext).asString);
            Auxiliary.prepare_response_file_name(context, result.GetValue(0, file).asString, result.GetValue(0, ext).asString);

            var b = result.GetValue(0, blob).asBytes;
            // Empty or missing content still goes to doError, whose Clear discards the content
            // type and file name prepared above.
            if (b != null && b.Length > 0)
                context.Response.BinaryWrite(b);
            else
                return doError(context, "process", null, null, new Exception("nebyl nalezen obsah k odeslání"));

            context.Response.Flush();
            return null;
        }
        catch (Exception ex)
        {
            return doError(context, "process", null, null, ex);
        }
    }
}

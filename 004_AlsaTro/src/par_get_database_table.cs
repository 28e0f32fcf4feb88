/*
 * Returns the script body of a dynamic table for an action window, filled from a named data
 * resource. process looks the window up in the windows registry and takes its database table
 * definition. It then loads the resource named by "data_source" with the system parameters. The
 * data, the resource's columns when it is structured, and an optional row to reselect all go to
 * dynamic_table_body. The result is wrapped as a function under tbl next to the table id, and
 * failures return an error object.
 */
using System;
using System.Security.Cryptography;
using System.Web;
using System.Data;
using DataInterfaces.Authentication;
using AlsaTro.Components;
using DataInterfaces;
using DataInterfaces.Implementations;
using DataInterfaces.Resource;
using AlsaTro.Resouces;
using System.Web.UI;
using DataInterfaces.Data;

public class par_get_database_table : IRequestDecoder
{
    private XmlRequestResolver _xr = null;
    private IFrameworkPrincipal _user = null;

	/// <summary>
	/// The one action name this decoder reports.
	/// </summary>
	private string[] _action = {"get_dynamic_table_script"};

	public par_get_database_table()
	{
    }

    #region IRequestDecoder Members

    public IFrameworkPrincipal user
    {
        get { return this._user; }
    }

    public bool directToStream()
    {
        return false;
    }

    #endregion

    #region IRequestDecoder Members

    public IRequestDecoder CreateObject(IFrameworkPrincipal user, XmlRequestResolver xr)
    {
        return new par_get_database_table(xr, user);
    }

	public par_get_database_table(XmlRequestResolver xr, IFrameworkPrincipal user) : this()
	{
        this._user = user;
        this._xr = xr;
	}

    public string[] action
    {
        get { return this._action; }
    }

    public XmlRequestResolver xr
    {
        get { return this._xr; }
    }

    public string process(System.Web.HttpContext context)
    {
        Auxiliary.write_debug_message("Trying to get database_table..."); 
        // Parameters are built before the try, so an exception here is not turned into an error
        // object.
        IDatabaseParameters parameters = Auxiliary.get_system_variables(user, xr, context.Request.UserHostAddress);
        try
        {
            #region Obcas se to sem nechce ukladat, tak se to nacte ze souboru
            // The window key comes from "window". Only tordalor_av_window instances provide a
            // database table; any other window type gets an error object.
            IActionWindow window = tordalor_av_windows.get_instance(SettingPathBuilder.WindowsPath)[xr["window"].AsString];

            if (!(window is tordalor_av_window))
                return Auxiliary.JSON_error_string("Předané okno není typu tordalor_av_window");

            tordalor_av_window win = window as tordalor_av_window;

            if (win == null)
                return Auxiliary.JSON_error_string(string.Format("Nelze najít okno \"{0}\"", xr["window"].AsString));
            #endregion

            tordalor_av_database_table table = win.get_database_table(null);
            ISimple sql = GFResources.GetItem(xr["data_source"].AsString) as ISimple;
            // Column definitions exist only for structured resources. For a simple resource, null
            // is passed and the table body works from the data alone.
            IStructuredDataColumn[] cols = sql is IStructured ? (sql as IStructured).columns : null;

            Auxiliary.write_debug_message("data_source: " + xr["data_source"].AsString, false); 

            IDataObject data = null;
            using (DataInterfaces.Data.IDatabase database = user.Database)
            {
                data = sql.GetData(database, parameters);
            }
            // A load error is returned as an error object with its message.
            if (data.error != null) return Auxiliary.JSON_error_string(data.error.Message);                

            Pair refresh_selection = null;
            // Without a "selection" value, column "sc" and value "sv" are paired as the row to
            // reselect after the refresh. When "selection" is sent, null is passed instead.
            if (xr["selection"].IsNull)
                refresh_selection = new Pair(xr["sc"].AsString, xr["sv"].AsString);
            string lang_name = Auxiliary.get_language(context, false);
            // The generated script becomes a function body, giving output such as
            // table_id:'t1',tbl:function(){...}.
            return Auxiliary.JSON_ok_string("1", string.Format("table_id:'{0}',tbl:function(){{{1}}}", table.name, table.dynamic_table_body(lang_name, cols, data, refresh_selection)));
        }
        catch (Exception ex)
        {
            return Auxiliary.JSON_error_string(ObjConvertor.JSSafetyStringLB(ex.Message));
        }
    }

    #endregion
}

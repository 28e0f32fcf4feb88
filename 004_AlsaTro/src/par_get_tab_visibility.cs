/*
 * Answers which tabs, buttons and header a folder shows for the current role, based on tab
 * visibility data. process builds the system parameters and reads the data for "folder_id" in the
 * request language through TabVisibility. It then formats tabs, buttons and header into one
 * object, using the role named by "function". A null result becomes an error object, any state
 * other than 1 is returned alone, and exceptions are logged and returned as errors.
 */
using System;
using System.Security.Cryptography;
using System.Web;
using DataInterfaces.Authentication;
using AlsaTro.Components;
using DataInterfaces;
using DataInterfaces.Resource;
using elnotec.common_classes.setting;
using DataInterfaces.Folders;
using DataInterfaces.Data;

public partial class par_get_tab_visibility : IRequestDecoder
{
    #region IRequestDecoder Members

    public bool directToStream()
    {
        return false;
    }

    /// <summary>
    /// Allowed tabs, tile html and detail header of the folder, from the role's tab-visibility select.
    /// </summary>
    public string process(HttpContext context)
    {
        try
        {
            string lang = Auxiliary.get_language(context, false);
            string folder_id = xr["folder_id"].AsString;
            IDatabaseParameters parameters = Auxiliary.get_system_variables(user, xr, context.Request.UserHostAddress);
            ws_user_role role = ws_setting_roles.get_instance()[xr["function"].AsString];
            using (IDatabase db = user.Database)
            {
                // process_header_string also takes db, so all three strings are built inside this
                // using block before the database is disposed.
                TabVisibility tv = TabVisibility.get_allow_tab_review_data(db, parameters, folder_id, lang);
                if (tv == null)
                    return Auxiliary.JSON_error_string("get_tab_visibility failed");
                // A state other than 1 is returned with no tabs, buttons or header.
                if (tv.state != 1)
                    return string.Format("({{state:{0}}})", tv.state);
                // Tabs are inserted unquoted and buttons inside single quotes. The header output
                // follows the buttons directly, with no separator added here.
                return string.Format("({{state:1,tabs:{0},buttons:'{1}'{2}}})", tv.process_tab_string(role),
                    tv.process_button_string(role, parameters), tv.process_header_string(db, parameters));
            }
        }
        catch (Exception ex)
        {
            Auxiliary.write_debug_message("par_get_tab_visibility", "process", ex.Message);
            return Auxiliary.JSON_error_string(ex.Message);
        }
    }


    #region IRequestDecoder Members

    public IRequestDecoder CreateObject(IFrameworkPrincipal user, XmlRequestResolver xr)
    {
        return new par_get_tab_visibility(xr, user);        
    }
    
	/// <summary>
	/// The one action name this decoder reports.
	/// </summary>
	private string[] _action = {"get_tab_visibility"};

    private XmlRequestResolver _xr = null;
    private IFrameworkPrincipal _user = null;

	public par_get_tab_visibility()
	{
    }

	/// <summary>
	/// Unlike the other decoders, this constructor does not chain to this() and sets the user and
	/// request through the public properties.
	/// </summary>
	public par_get_tab_visibility(XmlRequestResolver xr, IFrameworkPrincipal user)
	{
        this.user = user;
        this.xr = xr;
	}

    public string[] action
    {
        get { return this._action; }
    }

    #endregion

    #region IRequestDecoder Members

    public XmlRequestResolver xr
    {
        get { return this._xr; }
        set { this._xr = value; }
    }

    #endregion

    #region IRequestDecoder Members

    public IFrameworkPrincipal user
    {
        get { return this._user; }
        set { this._user = value; }
    }

    #endregion

    #endregion
}

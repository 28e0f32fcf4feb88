/*
 * Reports row counts for the folders of one role so the client can show them in folder titles.
 * process takes the role named by "function" and walks its child folders. For each folder flagged
 * show_count that has a structured select, it runs the count query, with all folders sharing one
 * database connection. Each such folder yields one object with id, count and title, and the list
 * is returned as ({state:1,counts:[...]}). Errors return state 2, and start and end debug messages
 * bracket every call, the end one from finally.
 */
using System;
using System.Security.Cryptography;
using System.Web;
using DataInterfaces.Authentication;
using AlsaTro.Components;
using DataInterfaces.Folders;
using elnotec.common_classes.setting;
using DataInterfaces.Resource;
using DataInterfaces.Data;

public class par_get_folders_count : IRequestDecoder
{
    private IFrameworkPrincipal _user = null;
    private XmlRequestResolver _xr = null;

    /// <summary>
    /// The one action name this decoder reports.
    /// </summary>
    private string[] _action = { "get_folders_count" };

    public par_get_folders_count()
    {
    }

    #region IRequestDecoder Members

    public IFrameworkPrincipal user
    {
        get { return this._user; }
    }

    public XmlRequestResolver xr
    {
        get { return this._xr; }
    }

    #endregion

    #region IRequestDecoder Members


    public bool directToStream()
    {
        return false;
    }

    #endregion

    #region IRequestDecoder Members

    public IRequestDecoder CreateObject(IFrameworkPrincipal user, XmlRequestResolver xr)
    {
        return new par_get_folders_count(xr, user);
    }

    public par_get_folders_count(XmlRequestResolver xr, IFrameworkPrincipal vp)
        : this()
    {
        this._user = vp;
        this._xr = xr;
    }

    public string process(System.Web.HttpContext context)
    {
        try
        {
            string lang_name = Auxiliary.get_language(context, false);
            Auxiliary.write_debug_message("***   get_folder_count   ***");

            elnotec.common_classes.setting.ws_setting_roles roles = elnotec.common_classes.setting.ws_setting_roles.get_instance();
            IDatabaseParameters parameters = Auxiliary.get_system_variables(user, context.Request.UserHostAddress, xr.lang);

            // The role is looked up by "function", and its folders are expanded through
            // get_child_folders over role.folders.
            ws_user_role role = roles[xr["function"].AsString];
            string response = "";
            using (DataInterfaces.Data.IDatabase database = user.Database)
            {
                foreach (IRoleFolder folder in role.get_child_folders(role.folders))
                {
                    // Folders without show_count or without a structured select are left out of
                    // the list entirely.
                    if (folder.show_count && folder.structured_command() != null)
                    {
                        // A comma goes before every entry except the first, so entries are joined
                        // with no trailing comma.
                        response += string.IsNullOrEmpty(response) ? "" : ",";
                        // GetCount receives null as its second argument, along with the shared
                        // system parameters.
                        IDataConvertor count = folder.structured_command().GetCount(database, null, parameters);
                        if (!count.isNull)
                        {
                            // A positive count is shown in parentheses after the title, and bold
                            // folders are wrapped in <b>. A bold folder titled Inbox with 5 rows
                            // gives {id:'...',cnt:5,title:'<b>Inbox (5)</b>'}. Zero or a negative
                            // count gives cnt:0 and the bare title.
                            if (count.asInteger > 0)
                            {
                                if (folder.bold)
                                    response += string.Format("{{id:'{0}',cnt:{1},title:'<b>{2} ({1})</b>'}}", folder.client_id, count.asInteger,
                                                               ObjConvertor.JSSafetyString(folder.get_title(lang_name)));
                                else
                                    response += string.Format("{{id:'{0}',cnt:{1},title:'{2} ({1})'}}", folder.client_id, count.asInteger,
                                                               ObjConvertor.JSSafetyString(folder.get_title(lang_name)));
                            }
                            else
                                response += string.Format("{{id:'{0}',cnt:0,title:'{1}'}}", folder.client_id,
                                                           ObjConvertor.JSSafetyString(folder.get_title(lang_name)));
                        }
                        else
                        {
                            //nastala chyba nebo neexistuje zaznam dotazu
                            Auxiliary.write_debug_message(string.Format("Nenalezen výsledek selectu: pro folder: {0}", folder.get_title(lang_name)));
                            // A null count is logged and reported as 0, so the folder still
                            // appears in the list.
                            response += string.Format("{{id:'{0}',cnt:0,title:'{1}'}}", folder.client_id,
                                                       ObjConvertor.JSSafetyString(folder.get_title(lang_name)));
                        }
                    }
                }
            }
            return string.Format("({{state:1,counts:[{0}]}})", response);
        }
        catch (Exception ex)
        {
            Auxiliary.write_debug_message(string.Format("ERROR:\r\n{0}", ex.Message));
            return string.Format("({{state:2,error:'{0}'}})", ObjConvertor.JSSafetyStringLB(ex.Message));
        }
        finally
        {
            // This runs after both the success and error returns.
            Auxiliary.write_debug_message("***   konec get_folder_count   ***");
        }
    }

    public string[] action
    {
        get { return this._action; }
    }

    #endregion
}

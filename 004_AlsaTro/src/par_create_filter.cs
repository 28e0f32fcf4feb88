/*
 * Answers a create_filter request by building the filter dialog for one role folder. It finds the
 * folder by function name and folder id, renders the filter's HTML and client script from the
 * current selection and the dbod/dbdo dates, and returns a parenthesized object literal with state
 * 1 on success, or state 2 with an error message.
 */
using System;
using System.Web;
using DataInterfaces.Authentication;

using elnotec.common_classes.setting;

using AlsaTro;
using AlsaTro.Components;
using AlsaTro.Authentication;
using AlsaTro.Resouces;
using DataInterfaces.Folders;

/* par_create_filter
 * sestavi filtr pro akci
 */
public class par_create_filter : IRequestDecoder
{
    private XmlRequestResolver _xr;
    private IFrameworkPrincipal _user;
    public IFrameworkPrincipal user
    {
        get { return _user; }
    }
    
    public bool directToStream() { return false; }

    private string[] _action = new string[] { "create_filter"};
    
    public par_create_filter() { }

    public IRequestDecoder CreateObject(IFrameworkPrincipal user, XmlRequestResolver xr)
    {
        return new par_create_filter(xr, user);
    }
    public par_create_filter(XmlRequestResolver xr, IFrameworkPrincipal user)
        : this()
    {
        _user = user;
        _xr = xr;
    }

    public string[] action
    {
        get { return _action; }
    }

    public XmlRequestResolver xr
    {
        get { return _xr; }
    }

    public string process(HttpContext context)
    {
       var db_pars = Auxiliary.get_system_variables(user, xr, context.Request.UserHostAddress);

       string language = Auxiliary.get_language(context, false);

        try
        {
            string function_name = xr["fce"].AsString;
            IRoleFolder folder = elnotec.common_classes.setting.ws_setting_roles.get_instance()[function_name].get_folder_by_id(xr["fldr"].AsString);

            db_pars.AddParameter("dbod", DataInterfaces.Enums.DataValueType.date, xr["dbod"].AsNADateTime);
            db_pars.AddParameter("dbdo", DataInterfaces.Enums.DataValueType.date, xr["dbdo"].AsNADateTime);

            // && binds tighter than ||, so this reads "no folder, or a folder without a filter".
            if (folder == null || folder != null && folder.filter == null)
                return "({state:2,error:'" + Auxiliary.get_system_error(language, "sys_undefined_filter", "Filtr pro tuto složku není definován.").Message + "'})";

            // Receives the "actual" selection after ProcessFilteredItems, together with the
            // parameters holding both dates. The resulting code entries are joined in order into a
            // single script body.
            var x = folder.filter.generate_html(Auxiliary.ProcessFilteredItems(xr["actual"].AsString), db_pars, language);
            string executor = "" ;
            foreach (var c in x.code)
                executor += c.Value;

            string title = folder.filter.window_title(language);
            
            // Height is 22 per filter item plus 85, plus 25 when the folder has a date interval;
            // for example, 3 items with an interval give 66 + 85 + 25 = 176. Focus goes to the
            // first item's client id, or is empty when there are no items. An empty title falls
            // back to the folder's full path.
            return string.Format("({{\"state\":1, \"height\":{0},\"filter\":'{1}',\"execute_script\":function(){{{2}}},\"title\":'{3}', \"focus\":'{4}'}})"
                                ,folder.filter.items.Count * 22 + 85 + (folder.selection_date_interval != null ? 25:0)
                                ,x.html
                                ,executor
                                ,(string.IsNullOrEmpty(title))? string.Format("{0}", folder.full_path(language)) : title
                                ,(folder.filter.items.Count > 0)? folder.filter.items[0].ClientId():""
                                );
        }
        catch (Exception e)
        {
            // Any exception becomes state 2, with the message passed through JSSafetyStringLB
            // before it is embedded.
            return string.Format("({{\"state\":2,\"error\":'{0}'}})", ObjConvertor.JSSafetyStringLB(e.Message));
        }
    }
}

/*
 * Answers a subquery filter request with the rows of the subquery resource attached to one filter
 * column of a folder. The rows are rendered as an HTML table inside a script-style object literal.
 * process finds the folder in the role registry and takes the filter item matching "clm". It loads
 * that item's data, passing the search text when the resource supports searching, and uses column
 * 0 as the row id and column 1 as the shown text. A clear row is appended last, and exceptions
 * become a state 2 object carrying the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataInterfaces.Authentication;
using AlsaTro.Components;
using System.Web;
using DataInterfaces.Enums;
using DataInterfaces;
using DataInterfaces.Implementations;
using DataInterfaces.Folders;
using elnotec.common_classes.setting;
using DataInterfaces.Resource;
using DataInterfaces.Data;
using AlsaTro.Resouces;


public class par_filter_subquery : IRequestDecoder
{
    private XmlRequestResolver _xr = null;
    private IFrameworkPrincipal _user = null;

	private string[] _action = {"filter_subquery"};

	public par_filter_subquery()
	{
    }

	public par_filter_subquery(XmlRequestResolver xr, IFrameworkPrincipal vp) : this()
	{
        this._user = vp;
        this._xr = xr;
	}

    /// <summary>
    /// Builds a new decoder bound to the given user and request.
    /// </summary>
    public IRequestDecoder CreateObject(IFrameworkPrincipal user, XmlRequestResolver xr)
    {
        return new par_filter_subquery(xr, user);
    }

    public string[] action
    {
        get { return this._action; }
    }

    #region IRequestDecoder Members

    public XmlRequestResolver xr
    {
        get { return this._xr; }
    }

    // shromazdeni hierarchie folderu pro mozny dynamicke tabulky
    private string get_folder_ids(IRoleFolder folder)
    {
        List<string> ids = new List<string>();
        IRoleFolder fld = folder;
        IStructured s_cmd = fld.structured_command();
        for (; fld != null; fld = fld.prior_folder)
        {
            if (s_cmd != null)
                ids.Insert(0, string.Format("'{0}'", fld.client_id));
        }
        return string.Format("[{0}]", string.Join(",", ids.ToArray()));
    }

    public string process(System.Web.HttpContext context)
    {
        try
        {
            string folder_name = xr["fce"].AsString;
            IRoleFolder folder = ws_setting_roles.get_instance()[folder_name].get_folder_by_id(xr["fldr"].AsString);

            string column = xr["clm"].AsString;
            // The filter item is matched by column name under the invariant culture, ignoring
            // case. An item without a subquery resource gets an error object instead of a table.
            IFolderFilterItem item = folder.filter.items.Find(delegate(IFolderFilterItem x){ return x.column_name.Equals(column, StringComparison.InvariantCultureIgnoreCase); });
            if (item.subquery_resource == null) 
                return Auxiliary.JSON_error_string("Nebyl nalezen subquery zdroj!");

            IDatabaseParameters parameters = Auxiliary.get_system_variables(_user, xr, context.Request.UserHostAddress);
            IDataObject data = null;
            using (DataInterfaces.Data.IDatabase database = _user.Database)
            {
                // kdy by item z filtru implementoval ISearch rozhrani, volalo by se hledani dle zadaneho retezce
                if (item.subquery_resource is ISearch)
                    data = (item.subquery_resource as ISearch).GetData(database, parameters, xr["search"].AsString);
                else
                    data = item.subquery_resource.GetData(database, parameters);
            }
            // A load error is rethrown so the catch turns it into a state 2 object.
            if (data.error != null)
                throw data.error;

            string results = @"<table onclick=""return combo_item_click(arguments, this)"" style=""width:100%;border-collapse:collapse;"">";
            // Placeholders: {0} is the row class, {1} the data-id, {2} the shown text, and {3}
            // extra attributes, which stay empty for data rows.
            string row_template = @"<tr class=""{0}"" data-id=""{1}""{3}><td nowrap>{2}</td></tr>";
            // Every row must have at least two columns: the id comes from column 0 and the text
            // from column 1, both through safe_string. The class alternates between "cer" and
            // "cor" by row index.
            for (int i = 0; i < data.data.Length; i++)
            {
                IDataConvertor id = data.GetValue(i, 0);
                results += string.Format(row_template, i % 2 == 0 ? xr["cer"].AsString : xr["cor"].AsString, data_treeview_helper.safe_string(id.asString),
                                         data_treeview_helper.safe_string(data.GetValue(i, 1).asString), "");
            }
            lang_item item_clear = lang_settings.get_title(Auxiliary.get_language(context, false), "sys_combo_item_clean");
            string lagn_str_clear = (item_clear != null ? item_clear.title : "...vymazat...");
            // The clear row continues the alternation at data.data.Length and has an empty
            // data-id. It carries its localized text both as cell content and in data-terminator.
            results += string.Format(row_template, data.data.Length % 2 == 0 ? xr["cer"].AsString : xr["cor"].AsString, "",
                                     lagn_str_clear, " data-terminator=\"" + lagn_str_clear + "\"");
            results += "</table>";

            // "out" is echoed back unchanged.
            return string.Format("({{state:1,txt:'{0}',out:'{1}'}})", results, xr["out"].AsString);
        }
        catch (Exception ex)
        {
            // return error code
            return string.Format("({{state:2,error:'{0}'}})", ObjConvertor.JSSafetyStringLB(ex.Message));
        }
    }

    /// <summary>
    /// Null values are rejected and every value passes when there is no search. Otherwise both
    /// sides are lowercased and tested as a substring, so "Praha" matches the search "RAH".
    /// </summary>
    private bool allow_to_add(XmlRequestResolver xr, IDataConvertor value)
    {
        if (value.isNull) return false;

        xmlConverter filter = xr["search"];
        if (filter.IsNull) return true;

        return value.asString.ToLower().Contains(filter.AsString.ToLower());        
    }        

    #endregion

    #region IRequestDecoder Members

    public IFrameworkPrincipal user
    {
        get { return this._user; }
    }

    #endregion

    #region IRequestDecoder Members


    /// <summary>
    /// The result is returned as a string, not streamed.
    /// </summary>
    public bool directToStream()
    {
        return false;
    }

    #endregion
}

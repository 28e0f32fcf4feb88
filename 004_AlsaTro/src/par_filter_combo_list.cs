/*
 * Answers a filter combo request with the distinct values of one column from a folder's structured
 * select. It renders them as an HTML table inside a script-style object literal. process finds the
 * folder in the role registry and adds a like condition on the requested column when a search
 * string is sent. It then adds the folder's date interval as parameters, runs the query and builds
 * one row per accepted value, followed by a closing clear row. unaccent adapts the like condition
 * to the configured database type, and any exception becomes a state 2 object carrying the
 * message.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Text.RegularExpressions;
using System.Globalization;
using DataInterfaces.Authentication;
using DataInterfaces.Implementations;
using DataInterfaces.Enums;
using AlsaTro.Components;
using DataInterfaces.Folders;
using elnotec.common_classes.setting;
using DataInterfaces.Resource;
using DataInterfaces.Data;

public class par_filter_combo_list : IRequestDecoder
{
    private XmlRequestResolver _xr = null;
    private IFrameworkPrincipal _user = null;

	/// <summary>
	/// The one action name this decoder reports through the action property.
	/// </summary>
	private string[] _action = {"filter_combo_list"};

	public par_filter_combo_list()
	{
    }

    /// <summary>
    /// Builds a new decoder bound to the given user and request, leaving this instance unchanged.
    /// </summary>
    public IRequestDecoder CreateObject(IFrameworkPrincipal user, XmlRequestResolver xr)
    {
        return new par_filter_combo_list(xr, user);
    }

	public par_filter_combo_list(XmlRequestResolver xr, IFrameworkPrincipal user) : this()
	{
        this._user = user;
        this._xr = xr;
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

    /// <summary>
    /// Wraps an SQL expression so the comparison ignores accents on the configured database. On
    /// PostgreSQL, "name" becomes "unaccent(name)", MSSQL gets a collation, and Oracle and ODAC
    /// convert to US7ASCII. Any other connection type gets the expression back unchanged.
    /// </summary>
    private string unaccent(string input)
    {
        switch (SettingPathBuilder.connection_type)
        {
            case DatabaseConnectionType.MSSQL: return string.Format("{0} COLLATE SQL_Latin1_General_Cp1251_CS_AS", input);
            case DatabaseConnectionType.PostgreSQL: return string.Format("unaccent({0})", input);
            case DatabaseConnectionType.Oracle:
            case DatabaseConnectionType.ODAC: return string.Format("CONVERT({0},'US7ASCII')", input);
        }
        return input;
    }

    public string process(System.Web.HttpContext context)
    {
        try
        {
            string folder_name = xr["fce"].AsString;
            // The folder is found by the role name in "fce" and the folder id in "fldr". Only a
            // structured select exposes the from and where parts needed to rebuild the query
            // below.
            IRoleFolder folder = ws_setting_roles.get_instance()[folder_name].get_folder_by_id(xr["fldr"].AsString);
            IStructured st = folder.structured_command();

            if (st == null)
                throw new Exception("pro folder selecty je nutné používat select typu: structured ");

            string where = st.where;

            string column_name = xr["column"].AsString;
            // The column name is written straight into the SQL text, so only word characters,
            // dots, square brackets and double quotes are accepted. An empty name skips this
            // check.
            if (!string.IsNullOrEmpty(column_name) && !Regex.IsMatch(column_name, @"^[\w\.\[\]""]+$"))
                throw new Exception("Neplatný název sloupce");

            if (!xr["search"].IsNull)
            {
                // When the folder's where part is empty or contains no "where" word, it is
                // replaced by a bare " where ". Otherwise the new condition is joined to it with "
                // and ".
                if (string.IsNullOrEmpty(where) || !Regex.IsMatch(where, "where", RegexOptions.IgnoreCase))
                    where = string.Format(" where ");
                else
                    where += " and ";

                // Single quotes are doubled so the text stays inside the SQL literal; O'Neil
                // becomes like '%O''Neil%'.
                string search = (xr["search"].AsString ?? "").Replace("'", "''");

                // The filter item for the column is matched with the current culture, ignoring
                // case. If it is marked no_diacritics, both the column and the pattern are passed
                // through unaccent.
                IFolderFilterItem item = folder.filter != null && folder.filter.items != null ?
                                        folder.filter.items.Find(x => x.column_name.Equals(column_name, StringComparison.CurrentCultureIgnoreCase)) : null;
                if (item != null && item.no_diacritics)
                    where += string.Format("{0} like {1}", unaccent(column_name), unaccent(string.Format("'%{0}%'", search)));
                else
                    where += string.Format("{0} like '%{1}%'", column_name, search);                
            }

            // The column is aliased vysledek and sorted by position 1. distinct removes duplicate
            // values before they reach the row loop.
            string select = string.Format("select distinct {0} vysledek \r\n{1}\r\n{2}\r\norder by 1",
                                          xr["column"].AsString, st.from, where);

            IDatabaseParameters parameters = Auxiliary.get_system_variables(_user, context.Request.UserHostAddress, xr.lang);

            if (folder.selection_date_interval != null)
            {
                string date_from_name = folder.selection_date_interval.date_from.name.ToLower();
                string date_to_name = folder.selection_date_interval.date_to.name.ToLower();

                // Each bound is taken from the request when that value is present and readable as
                // a date; otherwise it comes from the folder interval's default. Parameter names
                // are the interval names in lowercase.
                DateTime? datumOd = !xr["datum_od"].IsNull ? xr["datum_od"].AsNADateTime != null ? xr["datum_od"].AsDateTime : folder.selection_date_interval.date_from.getDate().Value : folder.selection_date_interval.date_from.getDate().Value;
                DateTime? datumDo = !xr["datum_do"].IsNull ? xr["datum_do"].AsNADateTime != null ? xr["datum_do"].AsDateTime : folder.selection_date_interval.date_to.getDate().Value : folder.selection_date_interval.date_to.getDate().Value;

                parameters.AddParameter(new DatabaseParameter(date_from_name, DataValueType.date, datumOd));
                parameters.AddParameter(new DatabaseParameter(date_to_name, DataValueType.date, datumDo));

            }


            IDataObject data = null;
            using (DataInterfaces.Data.IDatabase database = _user.Database)
            {
                // The reader is wrapped in a DataObject inside the using block, while the user's
                // database is still open.
                data = new DataObject(database.SafeSelectToReader(select, parameters), parameters);
            }
            if (data.error != null)
                throw data.error;

            string results = @"<table onclick=""return combo_item_click(arguments, this)"" style=""width:100%;border-collapse:collapse;"">";
            string row_template = @"<tr class=""{0}"" data-id=""{1}""><td nowrap>{1}</td></tr>";

            // Rows alternate the classes passed in "cer" and "cor" by query index. A value
            // rejected by allow_to_add still uses up its index, so the pattern follows the query
            // rows rather than the shown rows.
            for (int i = 0; i < data.data.Length; i++)
            {
                IDataConvertor val = data.GetValue(i, 0);
                if (allow_to_add(xr, val))
                    results += string.Format(row_template, i % 2 == 0 ? xr["cer"].AsString : xr["cor"].AsString, data_treeview_helper.safe_string(val.asString));
            }

            lang_item item_clear = lang_settings.get_title(Auxiliary.get_language(context, false), "sys_combo_item_clean");
            // The closing clear row has an empty data-id and a data-terminator attribute. Its
            // class continues the alternation from data.data.Length, and its text is the language
            // title or a fallback literal.
            results += string.Format(@"<tr class=""{0}"" data-id=""{1}""{2}><td nowrap>{3}</td></tr>", data.data.Length % 2 == 0 ? xr["cer"].AsString : xr["cor"].AsString,
                                    "", " data-terminator", item_clear != null ? item_clear.title : "...vymazat...");

            results += "</table>";

            // "out" is echoed back unchanged next to the table HTML.
            return string.Format("({{state:1,txt:'{0}',out:'{1}'}})", results, xr["out"].AsString);
        }
        catch (Exception ex)
        {
            // return error code
            return string.Format("({{state:2,error:'{0}'}})", ObjConvertor.JSSafetyStringLB(ex.Message));
        }
    }

    /// <summary>
    /// Null values are never added, and with no search every other value passes. Otherwise the
    /// match uses the invariant culture and ignores case and non-spacing marks, so the search
    /// "cafe" keeps "Café".
    /// </summary>
    private bool allow_to_add(XmlRequestResolver xr, IDataConvertor value)
    {
        if (value.isNull) return false;

        xmlConverter filter = xr["search"];
        if (filter.IsNull) return true;

        return CultureInfo.InvariantCulture.CompareInfo.IndexOf(value.asString, filter.AsString, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0;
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
    /// The result is returned as a string, not written to the response stream.
    /// </summary>
    public bool directToStream()
    {
        return false;
    }

    #endregion
}

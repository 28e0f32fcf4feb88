/*
 * Exports the rows of the folder the user has open as delimited text, using the format set by an
 * export_sql_command action. writeContextResult reads the action named by "run" only for its
 * delimiter, encoding, extension and file name. get_folder_filter rebuilds the folder's query with
 * the request's filter, sort and date interval, and runs it. The rows are then formatted by the
 * column definitions the query returns (GetExportFromColumns), or by the data's own column names
 * when it returns none (GetExportFromRows). The encoded text is streamed as a download.
 */
using System;
using System.Text;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using DataInterfaces.Authentication;

using elnotec.common_classes.setting;

using AlsaTro;
using AlsaTro.Components;
using AlsaTro.Authentication;
using AlsaTro.Resouces;
using DataInterfaces.Folders;
using System.Text.RegularExpressions;

/* par_export_actual_folder
 * based on par_export_sql_command - extended
 * exports the data of the currently opened folder
*/
public class par_export_actual_folder : IRequestDecoder
{
    private XmlRequestResolver _xr;
    private IFrameworkPrincipal _user;

    /* xrA: run="{action_name}", folder_id = {actual_uri_path}
    */
    private string[] _action = new string[] { "export_actual_folder" };

    public par_export_actual_folder() { }

    public par_export_actual_folder(IFrameworkPrincipal user, XmlRequestResolver xr)
        : this()
    {
        _user = user;
        _xr = xr;
    }
    public bool directToStream() { return true; }
    public IRequestDecoder CreateObject(IFrameworkPrincipal user, XmlRequestResolver xr)
    {
        return new par_export_actual_folder(user, xr);
    }

    public string[] action
    {
        get { return _action; }
    }

    public XmlRequestResolver xr
    {
        get { return _xr; }
    }

    public void writeContextResult(HttpContext context)
    {
       try
       {
           string action_name = xr["run"].AsString;

            // Looks up the action named by "run". Unless its executable is an export command, the
            // request ends below without any output.
            tordalor_a_action actparams = tordalor_a_actions.get_instance(SettingPathBuilder.ActionsPath)[action_name];

            //vraceni neni prikaz
            if (!(actparams.executable is tordalor_a_export_sql_command))
                return;

            tordalor_a_export_sql_command sparams = actparams.executable as tordalor_a_export_sql_command;

          var db_pars = Auxiliary.get_system_variables(user, xr, context.Request.UserHostAddress);

            DataInterfaces.Data.IStructuredDataColumn[] select_columns;
            var tableData = get_folder_filter(context,db_pars, out select_columns);
            // A null result means get_folder_filter has already written an error, or the folder
            // has no structured command; nothing more is written.
            if (tableData == null)
                return;
            string result = "";

            // Sized to the data's columns and filled by GetExportFromRows; the column-definition
            // branch does not use it.
            var table_colums = new ws_folder_table_column[tableData.columns.Length];
            
            if (select_columns == null || select_columns.Length == 0)
               result = GetExportFromRows(sparams, tableData, result, table_colums);
            else result = GetExportFromColumns(sparams, tableData, result, Auxiliary.get_language(context, false), select_columns);

          // The whole text is built in memory and converted with the action's code_page encoding
          // before anything is sent.
          var bresult = sparams.code_page.GetBytes(result);

          context.Response.ClearContent();

          context.Response.ContentType = Auxiliary.get_content_type(sparams.extension);
          Auxiliary.prepare_response_file_name(context, Auxiliary.replace_params_in_string(sparams.file_name, db_pars, true), sparams.extension);

          context.Response.OutputStream.Write(bresult, 0, bresult.Length);

          context.Response.Flush();
       }
       catch (Exception ex)
       {
          // Any failure replaces the response with the exception message as plain text and logs
          // it.
          context.Response.Clear();
          context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
          context.Response.ContentType = "text/plain";

          context.Response.Write(ex.Message);

          context.Response.Flush();
          Auxiliary.write_debug_message(string.Format("Export actual folder ERROR: \r\n{0}", ex.Message));
       }
    }

    /// <summary>
    /// Writes a header line of quoted column names, then one line per data row, with lines
    /// separated by CRLF. Column types come from a ws_folder_table_column built from each data
    /// column name, and hidden columns are left out of both header and rows. Every row value is
    /// followed by the delimiter, so with ";" a row holding 5 and ab"c becomes 5;"ab""c"; while the
    /// header has delimiters only between names.
    /// </summary>
    private static string GetExportFromRows(tordalor_a_export_sql_command sql_cmd, DataInterfaces.Data.IDataObject rows, string result, ws_folder_table_column[] table_columns)
    {
        for (int h = 0; h < rows.columns.Length; h++)
        {
            table_columns[h] = new ws_folder_table_column(h, rows.columns[h].name, new string[0]);

            if (table_columns[h].type != DataInterfaces.Enums.DataColumnType.hidden)
                result += string.Format("{0}\"{1}\"", string.IsNullOrEmpty(result) ? "" : sql_cmd.delimiter, table_columns[h].column_name);
        }

        for (int i = 0; i < rows.data.Length; i++)
        {
            string row = "";

            for (int col = 0; col < table_columns.Length; col++)
            {
                var data = rows.GetValue(i, col);
                switch (table_columns[col].type)
                {
                    case DataInterfaces.Enums.DataColumnType.hidden: continue;

                    case DataInterfaces.Enums.DataColumnType.date:
                        // Dates are written as yyyy-MM-dd and time columns as yyyy-MM-dd HH:mm:ss.
                        // Money uses the current culture's currency format with two decimals. A
                        // null writes only the delimiter.
                        row += string.Format("{1}{0}", sql_cmd.delimiter, (data.isNull) ? "" : data.asDateTime.ToString("yyyy-MM-dd"));
                        break;

                    case DataInterfaces.Enums.DataColumnType.time:
                        row += string.Format("{1}{0}", sql_cmd.delimiter, (data.isNull) ? "" : data.asDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        break;

                    case DataInterfaces.Enums.DataColumnType.money:
                        row += string.Format("{1}{0}", sql_cmd.delimiter, (data.isNull) ? "" : data.asDouble.ToString("C2"));
                        break;


                    // Integers and doubles are written bare; any other value is quoted, with inner
                    // quotes doubled.
                    default:
                        if (data.isNull)
                            row += string.Format("{0}", sql_cmd.delimiter);
                        else if (data.value is Int32)
                            row += string.Format("{1}{0}", sql_cmd.delimiter, data.asInteger);
                        else if (data.value is double)
                            row += string.Format("{1}{0}", sql_cmd.delimiter, data.asDouble.ToString());
                        else
                            row += string.Format("\"{1}\"{0}", sql_cmd.delimiter, data.asString.Replace("\"", "\"\""));
                        break;
                }

            }

            result += string.Format("{0}{1}", (string.IsNullOrEmpty(result) ? "" : "\r\n"), row);
        }

        return result;
    }

    /// <summary>
    /// Works like GetExportFromRows, but is driven by the folder's column definitions. Hidden,
    /// binary and cpShowOnly columns are skipped, headers use the language-specific title, strings
    /// go through extract_value, and percent columns are formatted. read2write maps each output
    /// column to the data column that holds its value.
    /// </summary>
    private static string GetExportFromColumns(tordalor_a_export_sql_command sql_cmd, DataInterfaces.Data.IDataObject rows, string result, string lang, DataInterfaces.Data.IStructuredDataColumn[] columns)
    {
        int[] read2write = new int[columns.Length];

        for (int j = 0; j < columns.Length; j++)
        {
            var col = columns[j];

            switch (col.type)
            {
                case DataInterfaces.Enums.DataColumnType.hidden:
                case DataInterfaces.Enums.DataColumnType.binary:
                    continue;
            }

            /* najde prislusny sloupec:
             * exportId:
             * exportName
             * id:
             * name:
             */
            int data_index = j;
            
            //output only columns with non-zero purpose
            if (col.purpose != DataInterfaces.Enums.DataColumnPurpose.cpShowOnly)
            {
                //hledani spojeni: column - content:
                if (col.exportId.HasValue)
                    data_index = col.exportId.Value;
                else if (!string.IsNullOrEmpty(col.exportName))
                {
                    // Matches exportName against the data column names, ignoring case; -1 (no
                    // match) keeps the default j.
                    int export_name_index = Array.FindIndex(rows.columns, x => x.name.Equals(col.exportName, StringComparison.InvariantCultureIgnoreCase));
                    if (export_name_index > -1)
                        data_index = export_name_index;
                }
                else if (col.id.HasValue)
                    data_index = col.id.Value;
                else if (!string.IsNullOrEmpty(col.name))
                {
                    int name_index = Array.FindIndex(rows.columns, x => x.name.Equals(col.name, StringComparison.InvariantCultureIgnoreCase));
                    if (name_index > -1)
                        data_index = name_index;
                }

                // Resolution order is exportId, then exportName, then id, then name, falling back
                // to position j; a negative index also falls back to j. For example, with data
                // columns [price, id], a definition at position 0 with exportName "ID" gives
                // read2write[0] = 1. Hidden and binary columns keep 0 here; in the row loop the
                // value fetched with it is discarded.
                read2write[j] = (data_index > -1) ? data_index : j;
                result += string.Format("{0}\"{1}\"", (string.IsNullOrEmpty(result) ? "" : sql_cmd.delimiter), col.GetTitle(lang));
            }
        }

        for (int i = 0; i < rows.data.Length; i++)
        {
            string row = "";

            for (int col = 0; col < columns.Length; col++)
            {
                // cpShowOnly columns are left out of both header and rows, which keeps each line
                // aligned with the header.
                if (columns[col].purpose != DataInterfaces.Enums.DataColumnPurpose.cpShowOnly)
                {
                    var data = rows.GetValue(i, read2write[col]);

                    switch (columns[col].type)
                    {
                        case DataInterfaces.Enums.DataColumnType.hidden:
                        case DataInterfaces.Enums.DataColumnType.binary:
                            continue;

                        case DataInterfaces.Enums.DataColumnType.date:
                            row += string.Format("{1}{0}", sql_cmd.delimiter, (data.isNull) ? "" : data.asDateTime.ToString("yyyy-MM-dd"));
                            break;

                        case DataInterfaces.Enums.DataColumnType.time:
                            row += string.Format("{1}{0}", sql_cmd.delimiter, (data.isNull) ? "" : data.asDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            break;

                        case DataInterfaces.Enums.DataColumnType.money:
                            row += string.Format("{1}{0}", sql_cmd.delimiter, (data.isNull) ? "" : data.asDouble.ToString("C2"));
                            break;

                        // P2 multiplies by 100 and adds the culture's percent sign, so 0.125
                        // becomes 12.50 followed by that sign.
                        case DataInterfaces.Enums.DataColumnType.percent:
                            row += string.Format("{1}{0}", sql_cmd.delimiter, (data.isNull) ? "" : data.asDouble.ToString("P2"));
                            break;

                        // A null gives an empty field; integers and doubles are written bare;
                        // anything else is quoted after extract_value, with inner quotes doubled.
                        default:
                            if (data.isNull)
                                row += string.Format("{0}", sql_cmd.delimiter);
                            else if (data.value is Int32)
                                row += string.Format("{1}{0}", sql_cmd.delimiter, data.asInteger);
                            else if (data.value is double)
                                row += string.Format("{1}{0}", sql_cmd.delimiter, data.asDouble.ToString());
                            else
                                row += string.Format("\"{1}\"{0}", sql_cmd.delimiter, extract_value(data.asString).Replace("\"", "\"\""));
                            break;
                    }
                }
            }
            result += string.Format("{0}{1}", (string.IsNullOrEmpty(result) ? "" : "\r\n"), row);
        }

        return result;
    }

    /// <summary>
    /// uses same procedure as export
    /// </summary>
    /// <param name="context"></param>
    /// <param name="pars"></param>
    /// <returns></returns>
    private DataInterfaces.Data.IDataObject get_folder_filter(HttpContext context, DataInterfaces.Data.IDatabaseParameters pars, out DataInterfaces.Data.IStructuredDataColumn[] columns)
    {
        // An out parameter must be assigned on every path; the empty array is what the caller gets
        // when no query runs.
        columns = new GFDataColumn[] { };

        string lang = Auxiliary.get_language(context, false);

        // The folder comes from the "function" and "folder_id" parameters. When it is missing, a
        // state-2 error object is written into the response and null is returned.
        var folder = ws_setting_roles.get_instance()[xr["function"].AsString].get_folder_by_id(xr["folder_id"].AsString);
        if (folder == null)
        {
            context.Response.Write("({state:2,error:'Nelze provést akci. Nebyly předány požadované parametry.'})");
            return null;
        }

        string orderby = "", sortdir = "";

        /* get_folder_filter
         * generic routine to get the table-data
         */
        DataInterfaces.Folders.IFolderFilterReturn filter_return = null;

        Auxiliary.write_debug_message(string.Format("***** vybraná složka: {0}; {1} *****", folder.get_title(lang), (folder.structured_command() != null) ? folder.structured_command().id : ""));

        /* selected root folder */
        if (folder.structured_command() != null)
        {
            orderby = (xr["sorted_by"].IsNull) ? "" : xr["sorted_by"].AsString;
            sortdir = (xr["sorted_direction"].IsNull) ? "" : xr["sorted_direction"].AsString;

            // A sort list is accepted only as comma-separated names made of word characters and
            // dots, and a direction only as asc or desc in any case. Anything else becomes empty,
            // which drops the sort; for example, "name, t.date" passes but "name desc" does not.
            if (!Regex.IsMatch(orderby ?? "", @"^([\w\.]+(\s*,\s*[\w\.]+)*)?$"))
                orderby = "";
            if (!Regex.IsMatch(sortdir ?? "", @"^(asc|desc)?$", RegexOptions.IgnoreCase))
                sortdir = "";

            using (var db = user.Database)
            {
                // Without a filter definition, a tordalor_filter_return is built from an empty
                // string and the existing parameters. Otherwise the request's "filter" text is
                // turned into a where clause using the database's parameter prefix.
                filter_return = (folder.filter == null) ?
                            new tordalor_filter_return("", pars)
                                : folder.filter.generate_where(xr["filter"].AsString, db.parameterPrefix, pars, lang);

                /* prior selection: debug - check that :selection_structure - columns == pars. */
                filter_return.process_prior_selection(null, folder);

                /* určení mature povinné položky */
                filter_return.check_marushka_condition(null, folder);
                
                if (folder.selection_date_interval != null)
                {
                    // The parameter names are the lower-cased names of the interval's date
                    // columns.
                    string date_from = folder.selection_date_interval.date_from.name.ToLower();
                    string date_to = folder.selection_date_interval.date_to.name.ToLower();
                    // Each bound comes from the filter when it sets one, otherwise from the
                    // request's datum_od or datum_do when present, otherwise from the folder's
                    // default date.
                    DateTime date_to_value, date_from_value;

                    //datum_od
                    date_from_value = (filter_return.datum_od != null) ?
                        filter_return.datum_od.Value :
                        (xr["datum_od"].AsNADateTime == null) ?
                        folder.selection_date_interval.date_from.getDate().Value :
                        xr["datum_od"].AsDateTime;

                    //datum_do
                    date_to_value = (filter_return.datum_do != null) ?
                        filter_return.datum_do.Value :
                        (xr["datum_do"].AsNADateTime == null) ?
                        folder.selection_date_interval.date_to.getDate().Value :
                        xr["datum_do"].AsDateTime;

                    pars.AddParameter(new DataInterfaces.Implementations.DatabaseParameter(date_from, DataInterfaces.Enums.DataValueType.date, date_from_value));
                    pars.AddParameter(new DataInterfaces.Implementations.DatabaseParameter(date_to, DataInterfaces.Enums.DataValueType.date, date_to_value));
                }

                string sql = "";
                // Without a validated sort column the plain select is used; otherwise the sorted
                // variant receives the column list and direction. Both also return the column
                // definitions through columns.
                if (string.IsNullOrEmpty(orderby))
                    sql = resource_folder_select_routines.sql(folder.structured_command(), filter_return.where, out columns).sql;
                else
                    sql = resource_folder_select_routines.get_sorted_sql(folder.structured_command(), filter_return.where, orderby, sortdir, out columns).sql;

                Auxiliary.write_debug_message(string.Format("sql: \r\n{0}", sql));

                return DataInterfaces.Implementations.DataObject.SafeSelect(db, sql, pars);
            }
        }
        // A folder without a structured command returns null without writing anything, so the
        // export ends silently.
        return null;
    }
    #region
    /// <summary>
    /// Output goes straight to the response; the null return is ignored for streaming decoders.
    /// </summary>
    public string process(HttpContext context) { writeContextResult(context); return null; }
    #endregion

    public IFrameworkPrincipal user
    {
        get { return _user; }
        set { _user = value; }
    }

    /// <summary>
    /// Turns a cell that begins with an HTML tag into text; other input, such as "1 &lt; 2", is
    /// returned unchanged. The regex is tried at each start position in turn. A match can start at
    /// a tag's "&lt;" when a value or title attribute follows, giving that attribute's text.
    /// Otherwise it starts at a "&gt;" and takes the text up to the next "&lt;". So
    /// &lt;b&gt;12&lt;/b&gt; gives 12, &lt;i value="7"/&gt; gives 7, and &lt;b&gt;&lt;/b&gt; gives
    /// an empty string.
    /// </summary>
    static private string extract_value(string input)
    {
        //takes innerHTML (first from regex selection) or value parameter (second from regex selection) from input such as:
        //<span class="price" title="INV-DUC_44444444444-147274895127 - 1200000.00" value="1200000.00">1 200 000,00 Kč</span>
        // Text that does not start with a tag is plain text and is kept as it is.
        if (!Regex.IsMatch(input, @"^\s*<[A-Za-z]")) return input;

        Regex testedReg = new Regex(@">(?<value_innerhtml>.*?)<|(<.*?)(value|title)=""(?<value_text>.*?)""", RegexOptions.IgnoreCase);

        Match m;

        if ((m = testedReg.Match(input)).Success)
        {
            Group value_innerhtml = m.Groups["value_innerhtml"];
            Group value_text = m.Groups["value_text"];

            if (value_innerhtml.Success && !string.IsNullOrEmpty(value_innerhtml.Value))
            return value_innerhtml.Value;
            else if (value_text.Success && !string.IsNullOrEmpty(value_text.Value))
                return value_text.Value;
            else return "";
        }
        else return input;
    }
}

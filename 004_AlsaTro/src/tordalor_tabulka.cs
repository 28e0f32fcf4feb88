/*
 * Turns an XML request into settings for a client-side table and then into the JavaScript and HTML
 * that draw it. tordalor_table_request.deserialize expects a data root element and fills the
 * request's table, row, font, selection and column objects from its attributes and children.
 * create_table_definition and create_table_columns then emit script strings that build and
 * configure a tbl object, and create_table_body renders the data rows as an HTML table. The row
 * object supplies CSS classes, click handler names and the names of the identifying columns. The
 * selection object is both read and written while rows are rendered, so it ends up recording the
 * index, CSS and identifier of the selected row. The folder-based create_table_columns replaces
 * the columns array, so it has to run before the body overload that takes an IDataObject for the
 * cells to line up with that data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using elnotec.common_classes;
using elnotec.common_classes.setting;
using elnotec.common_classes.windows;
using AlsaTro.Components;
using System.Web.UI;

/// <summary>
/// Holds the whole parsed table request and produces the client script and HTML from it; Clone
/// gives an independent deep copy.
/// </summary>
public class tordalor_table_request : ICloneable
{
    /// <summary>
    /// Chosen row keys that decide which selector checkboxes start checked; null or empty means no
    /// row is checked.
    /// </summary>
    private choosen_ids _choice;
    /// <summary>
    /// Seznam údajú o sloupcích.
    /// </summary>
    private tordalor_table_column[] _columns;

    private tordalor_table_definition _table = new tordalor_table_definition();
    private tordalor_table_selection _selection = new tordalor_table_selection();
    private tordalor_table_row _row = new tordalor_table_row();

    public choosen_ids choice
    {
        get { return _choice; }
        set { _choice = value; }
    }

    /// <summary>
    /// Získá nebo nastaví seznam sloupců.
    /// </summary>
    public tordalor_table_column[] columns { get { return _columns; } set { _columns = value; } }
    /// <summary>
    /// Získá nebo nastaví data tabulky.
    /// </summary>
    public tordalor_table_definition table { get { return _table; } set { _table = value; } }
    /// <summary>
    /// získá nebo nastaví údaje o aktuálně označeném řádku.
    /// </summary>
    public tordalor_table_selection selection { get { return _selection; } set { _selection = value; } }
    /// <summary>
    /// semantika tagu ROW<li>
    ///                 <d>obsah</d></li>
    ///             </summary>
    public tordalor_table_row row { get { return _row; } set { _row = value; } }

    /// <summary>
    /// Defaults to true. The systemcolumns attribute goes through bool.TryParse, which writes false
    /// when the text is not a boolean, so a value such as "yes" turns the flag off.
    /// </summary>
    private bool _system_columns = true;
    /// <summary>
    /// příznak zda se mají použít systémové sloupce.
    /// </summary>
    public bool system_columns { get { return _system_columns; } set { _system_columns = value; } }

    /// <summary>
    /// Inicializuje novou instanci třídy <see cref="tordalor_table_request"/> class.
    /// </summary>
    public tordalor_table_request()
    {
    }

    /// <summary>
    /// parse_xml is called on the data element's attributes first and again for each font child, so
    /// a font child is applied after the root attributes.
    /// </summary>
    private tordalor_table_font_definition _font_definition = new tordalor_table_font_definition();
    public tordalor_table_font_definition font_definition { get { return _font_definition; } set { _font_definition = value; } }

    /// <summary>
    /// Returns null on success, or the caught exception after it is written to the debug log; it
    /// never throws. Children parsed before an error stay applied to this instance.
    /// </summary>
    public Exception deserialize(string xml)
    {
        try
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            //<data>
            XmlNode data = doc["data"];
            // doc["data"] finds only an element named exactly data among the document's children,
            // so any other root element lands here and the exception is returned from the catch
            // below.
            if (data == null) { throw new Exception("Nelze zpracovat požadavek - nevhodné vstupní XML!"); }
            if (data.Attributes != null)
            {
                _font_definition.parse_xml(data);
                foreach (XmlAttribute atr in data.Attributes)
                {
                    switch (atr.Name.ToLower())
                    {
                        case "systemcolumns": bool.TryParse(atr.Value, out _system_columns); break;
                    }
                }
            }
            // Only element children count; text and comment nodes are skipped and unknown tag
            // names are ignored. Names are matched case-insensitively. A repeated table, row, font
            // or selection tag parses again into the same object, while a repeated columns tag
            // replaces the array.
            for (XmlNode temp = data.FirstChild; temp != null; temp = temp.NextSibling)
            {
                if (temp.NodeType != XmlNodeType.Element) { continue; }
                switch (temp.Name.ToLower())
                {
                    //<table>
                    case "table": table.Parse(temp); break;
                    //<row>
                    case "row": row.Parse(temp); break;
                    //<font> 
                    case "font": font_definition.parse_xml(temp); break;
                    //<selection>
                    case "selection": selection.Parse(temp); break;
                    //<columns>
                    case "columns": columns = get_tordalor_columns(temp); break;
                }
            }
        }
        catch (Exception err)
        {
            Auxiliary.write_debug_message("tordalor_table_request", "deserialize", "ERROR\r\n" + err.Message);
            return err;
        }
        return null;
    }

    /// <summary>
    /// Keeps the order of the direct children named col, matched case-insensitively; text nodes are
    /// named #text and so are skipped too.
    /// </summary>
    private tordalor_table_column[] get_tordalor_columns(XmlNode columns)
    {
        List<tordalor_table_column> cols = new List<tordalor_table_column>();
        for (XmlNode xml_col = columns.FirstChild; xml_col != null; xml_col = xml_col.NextSibling)
        {
            if (xml_col.Name.ToLower() != "col") { continue; }
            cols.Add(new tordalor_table_column(xml_col));
        }
        return cols.ToArray();
    }
    /// <summary>
    /// Joins the JSON of each column with commas, so two columns whose JSON is A and B give
    /// "tbl.draw_table_columns([A,B]);". columns must have been set, because a foreach over a null
    /// array throws.
    /// </summary>
    public string create_table_columns()
    {
        string str_cols = "";
        foreach (tordalor_table_column col in columns)
        {
            str_cols += (string.IsNullOrEmpty(str_cols) ? "" : ",") + col.JSON;
        }
        return "tbl.draw_table_columns([" + str_cols + "]);";
    }

    /// <summary>
    /// Builds the column set from folder metadata and stores it in this.columns, but only drawn
    /// columns go into the emitted JSON. Hidden and unknown columns are kept with width "0" so
    /// their values can still identify rows, yet they are never sent to the client. The JSON order
    /// follows the input order with those columns left out.
    /// </summary>
    public string create_table_columns(DataInterfaces.Folders.IFolderTableColumns columns)
    {
        List<tordalor_table_column> cols = new List<tordalor_table_column>();
        string JSON_columns = "";
        foreach (ws_folder_table_column column in columns.columns)
        {
            tordalor_table_column tordalor_col = null;
            switch (column.type)
            {
                case DataInterfaces.Enums.DataColumnType.hidden:
                case DataInterfaces.Enums.DataColumnType.unknown:
                    // The title falls back to the database column name when no title is given.
                    tordalor_col = new tordalor_table_column(column.column_index.ToString(), (column.column_title ?? column.column_name), "0"
                        , column.align, column.type);
                    tordalor_col.db_column = column.column_name;
                    cols.Add(tordalor_col);
                    continue;
                case DataInterfaces.Enums.DataColumnType.system_extension:
                    // Takes the predefined file-extension column and sets its index so the cell
                    // renderer can find the extension value in each row.
                    tordalor_col = tordalor_table_column.file_extension_column;
                    tordalor_col.index = column.column_index;
                    cols.Add(tordalor_col);
                    JSON_columns += (string.IsNullOrEmpty(JSON_columns) ? "" : ",") + tordalor_col.JSON;
                    continue;
                case DataInterfaces.Enums.DataColumnType.selector:
                    // The checkbox column has a fixed id of "selector", a width of 20 and centred
                    // alignment, and it has no database column.
                    tordalor_col = new tordalor_table_column("selector", "", "20", "C", DataInterfaces.Enums.DataColumnType.selector);
                    cols.Add(tordalor_col);
                    JSON_columns += (string.IsNullOrEmpty(JSON_columns) ? "" : ",") + tordalor_col.JSON;
                    continue;
                default:
                    // A missing width falls back to table.min_col_size, so a null column_width
                    // with min_col_size 50 gives the width "50". The extra "sort_table" argument
                    // goes only to these sortable data columns.
                    tordalor_col = new tordalor_table_column((column.column_index).ToString(), (column.column_title ?? column.column_name), (column.column_width.HasValue ? column.column_width.Value : table.min_col_size).ToString()
                , column.align, column.type, "sort_table");
                    tordalor_col.db_column = column.column_name;
                    JSON_columns += (string.IsNullOrEmpty(JSON_columns) ? "" : ",") + tordalor_col.JSON;
                    cols.Add(tordalor_col);
                    continue;
            }
        }
        this.columns = cols.ToArray();
        return "tbl.draw_table_columns([" + JSON_columns + "]);";
    }

    /// <summary>
    /// Wraps each identifier name into a column whose id is its position, whose title is the name,
    /// with type unknown and alignment L; for example {"id","idm"} gives columns with ids "0" and
    /// "1".
    /// </summary>
    private tordalor_table_column[] get_column_ids(string[] ids)
    {
        List<tordalor_table_column> cols = new List<tordalor_table_column>();
        int i = 0;
        foreach (string id in ids)
        {
            cols.Add(new tordalor_table_column(i.ToString(), id, "", "L", DataInterfaces.Enums.DataColumnType.unknown));
            i++;
        }
        return cols.ToArray();
    }

    /// <summary>
    /// Renders the rows as an HTML table. hnames maps lower-case column names to positions in each
    /// row array. The selection Pair carries a column name and a value that pick the row to open in
    /// detail. result.code keeps the detail script of the last row that matched, and the method
    /// throws before any row when ws_object_settings has no instance.
    /// </summary>
    public create_table_body_result create_table_body(Pair selection, Hashtable hnames, object[][] rows)
    {
        // The table-level select_row handler is added only when table.select_row is set. It
        // receives the selected-row CSS class.
        string onclick = (table.select_row ? string.Format(@" onclick=""select_row(event,\'{0}\');""", row.selected) : "");
        create_table_body_result result = new create_table_body_result(string.Format(@"<table cellpadding=""0"" cellspacing=""0"" onselectstart=""return false;"" style=""table-layout: fixed; border-collapse: collapse""{0}>", onclick), "");
        // Row numbers start at 1, so the first row gets the odd CSS class. The detail script later
        // turns this back into a zero-based index.
        int cnt = 1;
        ws_object_settings wos = ws_object_settings.get_instance();
        ws_file_extension_settings wfes = ws_file_extension_settings.get_instance();
        if (wos == null) { throw new Exception("Třída nebyla správně inicializovaná!\nNejprve musíte třídu inicializovat pomocí file_name!"); }
        foreach (object[] item in rows)
        {
            create_table_body_result tcbr = row_css_html_for_detail(cnt++, selection, hnames, item);
            if (!string.IsNullOrEmpty(tcbr.code)) { result.code = tcbr.code; }
            // The click and double-click attributes identify the row through the column names
            // listed in row.column_id.
            result.html += string.Format(@"<tr{0}{1} class=""{2}"">", row_click_html(get_column_ids(row.column_id), hnames, item), row_dbl_click_html(get_column_ids(row.column_id), hnames, item), tcbr.html);
            foreach (tordalor_table_column column in columns)
            {
                switch (column.type)
                {
                    // Only unknown columns are skipped here. Every type other than html and
                    // system_extension is formatted by the typed get_value overload.
                    case DataInterfaces.Enums.DataColumnType.unknown: continue;
                    case DataInterfaces.Enums.DataColumnType.html: result.html += string.Format(@"<td valign=""top""{3} style=""padding:1px 0px 0px 0px;"" {2}><div style=""width:{0}px"">{1}</div></td>", column.width, get_value(item, column, wos), get_column_align(column.align), column.get_wrap_html); continue;
                    case DataInterfaces.Enums.DataColumnType.system_extension: result.html += string.Format(@"<td valign=""top""{3} style=""padding:1px 0px 0px 0px;"" {2}><div style=""width:{0}px"">{1}</div></td>", column.width, get_file_extension(item, column, wfes), get_column_align(column.align), column.get_wrap_html); continue;
                    default: result.html += string.Format(@"<td{2}{3}><div style=""width:{0}px"">{1}</div></td>", column.width, get_value(item, column.id, column.type), get_column_align(column.align), column.get_wrap_html); continue;
                }
            }
            result.html += "</tr>";
        }
        result.html += "</table>";
        return result;
    }
    

    /// <summary>
    /// Create_tables the body.
    /// </summary>
    /// <param name="rows">The rows.</param>
    /// <param name="objects_file_path"></param>
    /// <returns></returns>
    public create_table_body_result create_table_body(DataInterfaces.Data.IDataObject rows, string objects_file_path)
    {
        // Unlike the other overload, this one always puts the select_row handler on the table. The
        // object settings come from objects_file_path when one is given.
        create_table_body_result result = new create_table_body_result(string.Format(@"<table cellpadding=""0"" cellspacing=""0"" style=""table-layout: fixed; border-collapse: collapse"" onselectstart=""return false;"" onclick=""select_row(event,\'{0}\');"">", row.selected), "");
        int cnt = 1;
        ws_object_settings wos = string.IsNullOrEmpty(objects_file_path) ? ws_object_settings.get_instance() : ws_object_settings.get_instance(objects_file_path);
        ws_file_extension_settings wfes = ws_file_extension_settings.get_instance();
        System.Collections.Hashtable hnames = Auxiliary.hashed_names(rows.columns);

        // The identifying columns start with those named in row.column_id. During the first data
        // row, each hidden or unknown column is appended unless a column with the same db_column,
        // ignoring case, is already there.
        List<tordalor_table_column> cols = new List<tordalor_table_column>(get_column_ids(row.column_id));
        // Stays null until the first row has been processed and is then frozen, so every later row
        // uses the same identifying columns and skips the search.
        tordalor_table_column[] cols_in_html = null; //jestli je to použito tak obsazuji cols a používám pouze je nikoliv sloupce z třídy
        // Worked out once from the data's column names and reused for every row's selector
        // checkbox.
        int[] choice_key_indexes = get_choice_key_indexes(rows.names);
        foreach (object[] item in rows.data)
        {
            string cell_html = "";
            foreach (tordalor_table_column column in columns)
            {
                switch (column.type)
                {
                    case DataInterfaces.Enums.DataColumnType.selector:
                        // The checkbox starts checked when the row's key values match the chosen
                        // ids.
                        if (is_in_choice(item, choice_key_indexes))
                        {
                            cell_html += @"<td class=""tbl_selector_body""><input type=""checkbox"" checked=""checked"" onclick=""check_row(arguments[0],this)""/></td>";
                            continue;
                        }
                        cell_html += @"<td class=""tbl_selector_body""><input type=""checkbox"" onclick=""check_row(arguments[0],this)""/></td>";
                        continue;
                    case DataInterfaces.Enums.DataColumnType.hidden:
                    case DataInterfaces.Enums.DataColumnType.unknown:
                        if (cols_in_html == null)
                        {
                            if (cols.Find(delegate(tordalor_table_column x) { return x.db_column.Equals(column.db_column, StringComparison.CurrentCultureIgnoreCase); }) == null) { cols.Add(column); }
                        }
                        continue;
                    case DataInterfaces.Enums.DataColumnType.html: cell_html += string.Format(@"<td valign=""top""{3} style=""padding:1px 0px 0px 0px;"" {2}><div style=""width:{0}px"">{1}</div></td>", column.width, get_value(item, column, wos), get_column_align(column.align), column.get_wrap_html); continue;
                    case DataInterfaces.Enums.DataColumnType.system_extension: cell_html += string.Format(@"<td valign=""top""{3} style=""padding:1px 0px 0px 0px;"" {2}><div style=""width:{0}px"">{1}</div></td>", column.width, get_file_extension(item, column, wfes), get_column_align(column.align), column.get_wrap_html); continue;
                    default: cell_html += string.Format(@"<td{2}{3}><div style=""width:{0}px"">{1}</div></td>", column.width, get_value(item, column.id, column.type), get_column_align(column.align), column.get_wrap_html); continue;
                }
            }
            if (cols_in_html == null) { cols_in_html = cols.ToArray(); }
            // The tr tag is written after its cells because the identifying columns are only known
            // once the first row's cells have been walked. row_css_html may also record this row
            // as the selection.
            result.html += string.Format(@"<tr{0}{1} class=""{2}"">{3}</tr>", row_click_html(cols_in_html, hnames, item), row_dbl_click_html(cols_in_html, hnames, item), row_css_html(cnt++, cols_in_html, hnames, item), cell_html);
        }
        result.html += "</table>";
        return result;
    }

    /// <summary>
    /// Returns an empty array when nothing is chosen. is_in_choice reads one position per choice
    /// entry and treats a negative position as a column missing from the data.
    /// </summary>
    private int[] get_choice_key_indexes(string[] names)
    {
        if (choice == null) { return new int[0]; }
        return choice.FindIndexes(names);
    }

    private bool is_in_choice(object[] row, int[] key_indexes)
    {
        // A null or empty choice never matches.
        if ((choice != null && choice.length == 0) || choice == null) { return false; }
        bool result = true;
        // Every choice entry must match: the row's value in that entry's key column has to equal
        // one of the entry's values, ignoring case. For entries id {"5","7"} and idm {"1"}, a row
        // with id 7 and idm 1 matches, but one with idm 2 does not. A key column missing from the
        // data rejects the row at once.
        for (int i = 0; i < choice.length; i++)
        {
            int column_index = key_indexes[i];
            if (column_index > -1)
            {
                result = result && Array.Exists<string>(choice[i].values, delegate(string x) { return x.Equals(row[column_index].ToString(), StringComparison.CurrentCultureIgnoreCase); });
                
            }
            else { return false; }
        }
        return result;
    }

    /// <summary>
    /// Picks the CSS class for a row. An even row index gives row.even and an odd one gives
    /// row.odd, so row 1 is odd and row 2 is even. A row counts as selected when its value in
    /// selection.column equals selection.value, or when its index equals selection.row_index.
    /// </summary>
    private string row_css_html(int row_idx, tordalor_table_column[] argument_columns, Hashtable hnames, object[] row)
    {
        string check_value = null;
        if (!string.IsNullOrEmpty(selection.column))
        {
            check_value = selection.value;
            // hnames holds the position of the selection column. When that position resolves to an
            // integer, the row's value there replaces check_value for the comparison below.
            ObjConvertor x = new ObjConvertor(hnames[selection.column.ToLower()]);
            if (x.asNaInt.HasValue)
            {
                x = new ObjConvertor(row[x.asInteger]);
                check_value = x.asString;
            }
        }
        string result = "";
        string row_css = ((row_idx % 2) == 0 ? this.row.even : this.row.odd);
        if ((!string.IsNullOrEmpty(selection.column) && check_value == selection.value) || (selection.row_index.HasValue && selection.row_index == row_idx))
        {
            // A selected row gets the selected class. The selection also stores the class the row
            // would otherwise have, its index and its identifier object. The identifier uses plain
            // apostrophes and has no braces.
            result = this.row.selected;
            selection.row_index = row_idx;
            selection.function = create_row_ident_object(argument_columns, hnames, row, false);
            selection.row_index = row_idx;
            selection.row_css = row_css;
        }
        else { result = row_css; }
        return result;
    }

    /// <summary>
    /// Builds the identifying object from row.column_id. A single entry "system_column" delegates
    /// to the system columns. Otherwise each name found in names adds a lower-case key, so ID at
    /// position 0 with value 5 gives {id:\'5\'}, with the backslashes kept literally. Names that
    /// are not in the data are skipped.
    /// </summary>
    private string get_row_identificator_value(Hashtable names, object[] row)
    {
        if ((this.row.column_id.Length == 1) && this.row.column_id[0].ToLower() == "system_column")
        {
            return get_system_columns_obj(row, names);
        }
        string parameter = "";
        foreach (string col_name in this.row.column_id)
        {
            ObjConvertor position = new ObjConvertor(names[col_name.ToLower()]);
            if (!position.isNull)
            {
                ObjConvertor val = new ObjConvertor(row[position.asInteger]);
                parameter += (string.Format(@"{0}{1}:\'{2}\'", (string.IsNullOrEmpty(parameter) ? "" : ","), col_name.ToLower(), val.asString));
            }
        }
        return string.Format("{{{0}}}", parameter);
    }
    /// <summary>
    /// Rows the CSS for detail.
    /// </summary>
    /// <param name="row_idx">Index of the row.</param>
    /// <param name="row_selection">The selection column and value.</param>
    /// <param name="hnames">The column names.</param>
    /// <param name="row">The row.</param>
    /// <returns></returns>
    private create_table_body_result row_css_html_for_detail(int row_idx, Pair row_selection, Hashtable hnames, object[] row)
    {
        string check_value = null;
        string selection_column_name = null;
        string selection_value = null;
        if (row_selection != null)
        {
            string column_name = (string)row_selection.First;
            string value = (string)row_selection.Second;
            if (!string.IsNullOrEmpty(column_name) && !string.IsNullOrEmpty(value))
            {
                selection_column_name = column_name;
                selection_value = value;
                ObjConvertor x = new ObjConvertor(hnames[column_name.ToLower()]);
                if (x.asNaInt.HasValue)
                {
                    check_value = new ObjConvertor(row[x.asInteger]).asString;
                }
            }
        }        
        create_table_body_result result = new create_table_body_result();
        string row_css = ((row_idx % 2) == 0 ? this.row.even : this.row.odd);
        // A matching row must have id and idm columns, because both positions are read from hnames
        // without a check.
        if (!string.IsNullOrEmpty(selection_column_name) && selection_value == check_value)
        {
            string selected_id = "";
            ObjConvertor id_value = new ObjConvertor(hnames["id"]);
            ObjConvertor idm_value = new ObjConvertor(hnames["idm"]);
            id_value = new ObjConvertor(row[id_value.asInteger]);
            idm_value = new ObjConvertor(row[idm_value.asInteger]);
            selected_id = string.Format("{{id:{0},idm:{1}}}", id_value.asString, idm_value.asString);
            result.html = this.row.selected;
            string sysc = get_system_columns_obj(row, hnames);
            // rowIndex is zero-based: row 3 with odd class "o", id 10 and idm 2 gives
            // try_detail_action({rowIndex:2,css:'o',selected_id:{id:10,idm:2},...}). The escaped
            // apostrophes of the system columns are made plain because this code runs as script
            // and is not placed inside an attribute.
            result.code = string.Format("try_detail_action({{rowIndex:{0},css:'{1}',selected_id:{2},sysc:{3}}});", row_idx - 1, row_css, selected_id, sysc.Replace(@"\'", "'"));
            selection.row_index = row_idx;
            selection.row_css = row_css;
        }
        else { result.html = row_css; }
        return result;
    }

    /// <summary>
    /// Returns nothing when no click handler is set. Otherwise it returns an onclick attribute
    /// calling the handler with the event and an identifier object, for example
    /// onclick="h(event,{id:\'5\'});".
    /// </summary>
    private string row_click_html(tordalor_table_column[] id_columns, Hashtable names, object[] values)
    {
        if (string.IsNullOrEmpty(row.click)) { return ""; }
        if ((id_columns.Length == 1) && id_columns[0].db_column.ToLower() == "system_column")
        {
            return string.Format(@" onclick=""{0}(event,{1});""", row.click, get_system_columns_obj(values, names));
        }
        // Values go through js_attr_escape here because they end up inside a JavaScript string
        // within an HTML attribute.
        string parameter = create_row_ident_object(id_columns, names, values, true);
        return string.Format(@" onclick=""{0}(event,{{{1}}});""", row.click, parameter);
    }

    /// <summary>
    /// Looks up each value by the column's db_column and names it by the column's lower-case title.
    /// Columns missing from names are skipped, and the result has no braces, which callers add.
    /// With use_double_apos each value is wrapped in \' and escaped; without it the value is
    /// wrapped in plain apostrophes and left as it is.
    /// </summary>
    private static string create_row_ident_object(tordalor_table_column[] id_columns, Hashtable names, object[] values, bool use_double_apos)
    {
        string parameter = "";
        foreach (tordalor_table_column col in id_columns)
        {
            ObjConvertor position = new ObjConvertor(names[col.db_column.ToLower()]);
            if (!position.isNull)
            {
                ObjConvertor val = new ObjConvertor(values[position.asInteger]);
                if (use_double_apos) { parameter += (string.Format(@"{0}{1}:\'{2}\'", (string.IsNullOrEmpty(parameter) ? "" : ","), col.title.ToLower(), js_attr_escape(val.asString))); }
                else { parameter += (string.Format(@"{0}{1}:'{2}'", (string.IsNullOrEmpty(parameter) ? "" : ","), col.title.ToLower(), val.asString)); }
            }
        }
        return parameter;
    }
    // Escapes each character other than a letter, digit, '_' or space as \\uXXXX, for a value
    // inside a JS string in an HTML attribute that is itself inside a JS string.
    internal static string js_attr_escape(string value)
    {
        if (value == null)
            return "";
        StringBuilder sb = new StringBuilder();
        // A null value gives an empty string.
        foreach (char c in value)
        {
            if (char.IsLetterOrDigit(c) || c == '_' || c == ' ')
                sb.Append(c);
            else
                sb.AppendFormat("\\\\u{0:x4}", (int)c);
        }
        return sb.ToString();
    }
    /// <summary>
    /// Works like row_click_html, except the handler gets only the identifier object and no event.
    /// </summary>
    private string row_dbl_click_html(tordalor_table_column[] id_columns, Hashtable names, object[] values)
    {
        if (string.IsNullOrEmpty(row.dbl_click)) { return ""; }
        if ((id_columns.Length == 1) && id_columns[0].db_column.ToLower() == "system_column")
        {
            return string.Format(@" ondblclick=""{0}({1});""", row.dbl_click, get_system_columns_obj(values, names));
        }
        string parameter = create_row_ident_object(id_columns, names, values, true);
        return string.Format(@" ondblclick=""{0}({{{1}}});""", row.dbl_click, parameter);

    }

    /// <summary>
    /// Accepts L, R or C in either case and returns the attribute with a leading space. Null or any
    /// other value adds no alignment.
    /// </summary>
    private string get_column_align(string align)
    {
        switch ((align ?? "").ToUpper())
        {
            case "L": return @" align=""left""";
            case "R": return @" align=""right""";
            case "C": return @" align=""center""";
            default: return "";
        }
    }
    /// <summary>
    /// For html columns a non-empty inner_html is a format string whose {0} receives the object's
    /// CSS from the settings. Otherwise a numeric id indexes the row values, and null or a
    /// non-numeric id gives an empty string.
    /// </summary>
    private string get_value(object[] values, tordalor_table_column column, ws_object_settings wos)
    {
        string css = wos.get_object_css(values);
        if (!string.IsNullOrEmpty(column.inner_html))
        {
            return string.Format(column.inner_html, css);
        }
        int pos = -1;
        if (int.TryParse(column.id, out pos))
        {
            ObjConvertor c = new ObjConvertor(values[pos]);
            if (!c.isNull)
            {
                return c.asString;
            }
            else { return string.Empty; }
        }
        return "";


    }
    private string get_file_extension(object[] values, tordalor_table_column column, ws_file_extension_settings wfes)
    {
        // An index outside the row passes an empty string, and an unknown extension gives empty
        // CSS; the result fills {0} of inner_html.
        ws_file_extension dwfe = wfes.get_object_css(column.index >= 0 && column.index < values.Length ? values[column.index] : "");
        return string.Format(column.inner_html, (dwfe != null ? dwfe.css : ""));
    }
    /// <summary>
    /// Formats a cell by its column type. Date and time use the formats from ws_setting_roles,
    /// while money (C2) and percent (P2) follow the current culture; P2 shows 0.256 as 25.60 with
    /// the culture's percent sign. Other types pass through JSSafetyStringLB, and a null value or a
    /// non-numeric idx gives an empty string.
    /// </summary>
    private string get_value(object[] values, string idx, DataInterfaces.Enums.DataColumnType type)
    {
        int pos = -1;
        if (int.TryParse(idx, out pos))
        {
            ObjConvertor val = new ObjConvertor(values[pos]);
            if (val.isNull) { return ""; }
            switch (type)
            {
                case DataInterfaces.Enums.DataColumnType.date: if (!val.isNull) { return val.asDateTime.ToString(ws_setting_roles.date_format); } return "";
                case DataInterfaces.Enums.DataColumnType.time: if (!val.isNull) { return val.asDateTime.ToString(ws_setting_roles.time_format); } return "";
                case DataInterfaces.Enums.DataColumnType.money: if (!val.isNull) { return val.asDouble.ToString("C2"); } return "";
                case DataInterfaces.Enums.DataColumnType.percent: if (!val.isNull) { return (val.asDouble).ToString("P2"); } return "";
                default: return ObjConvertor.JSSafetyStringLB(val.asString);
            }
        }
        return "";
    }
    /// <summary>
    /// Collects the configured system columns that exist in the data into an object such as
    /// {id:\'5\',idm:\'2\'}, with lower-case keys. Any exception gives an empty string, not an
    /// empty object.
    /// </summary>
    private string get_system_columns_obj(object[] input, Hashtable names)
    {
        string param = "";
        try
        {
            foreach (WebControl.treeView.ws_system_column col in ws_setting_roles.system_columns)
            {
                string cn = col.name.ToLower();
                if (names.ContainsKey(cn))
                {
                    int position = new ObjConvertor(names[cn]).asInteger;
                    param += string.Format(@"{0}{1}:\'{2}\'", (param != "" ? "," : ""), col.name.ToLower(), new ObjConvertor(input[position]).asString);
                }

            }
        }
        catch { return ""; }
        return string.Format("{{{0}}}", param);
    }

    /// <summary>
    /// Automaticky vytvoří definici tabulky alespoň rame,cols se již nastavou dodatečně
    /// </summary>
    /// <returns></returns>
    public string create_table_definition()
    {        
        // Emits the script that assigns tbl. The draw_table_columns script calls a method on tbl,
        // so this one has to run first on the client.
        StringBuilder builder = new StringBuilder("tbl = new table({");
        builder.AppendFormat("element_id:'{0}'", table.id);
        builder.AppendFormat(",header_height:{0}", table.header_height);
        builder.AppendFormat(",even_row_css:'{0}'", row.even);
        builder.AppendFormat(",odd_row_css:'{0}'", row.odd);
        builder.AppendFormat(",sel_row_css:'{0}'", row.selected);
        builder.AppendFormat(",header_row_css:'{0}'", row.header);
        builder.AppendFormat(",sort_a_css:'{0}'", table.sort_a_css);
        builder.AppendFormat(",sort_d_css:'{0}'", table.sort_d_css);
        // Sorting is sent only when sorted_by is set, and any direction other than ascending is
        // written as desc, so name ascending adds ,sorted_by:'name',sorted_direction:'asc'.
        if (!string.IsNullOrEmpty(table.sorted_by))
        {
            builder.AppendFormat(",sorted_by:'{0}'", table.sorted_by);
            builder.AppendFormat(",sorted_direction:'{0}'", (table.sorted_direction== spse_table_direction.ascending?"asc":"desc"));
        }
        builder.Append("});");
        return builder.ToString();

    }
    #region ICloneable Members

    /// <summary>
    /// Copies each non-null member through its own Clone, including every column one by one. A
    /// member that is null in the source keeps the new instance's constructor default, so the copy
    /// gets fresh table, selection, row and font objects instead of null.
    /// </summary>
    public object Clone()
    {
        tordalor_table_request copy = new tordalor_table_request();
        if (this.choice != null) { copy.choice = this.choice.Clone() as choosen_ids; }
        if (this.columns != null)
        {
            copy.columns = new tordalor_table_column[this.columns.Length];
            for (int i = 0; i < this.columns.Length; i++) { copy.columns[i] = (tordalor_table_column)this.columns[i].Clone(); }
        }
        if (this.table != null) { copy.table = this.table.Clone() as tordalor_table_definition; }
        if (this.selection != null) { copy.selection = this.selection.Clone() as tordalor_table_selection; }
        if (this.row != null) { copy.row = this.row.Clone() as tordalor_table_row; }
        copy.system_columns = this.system_columns;
        if (this.font_definition != null) { copy.font_definition = this.font_definition.Clone() as tordalor_table_font_definition; }
        return copy;
    }

    #endregion
}

/// <summary>
/// Definice jednoho řádku v tabluce.
/// </summary>
public class tordalor_table_row : ICloneable
{
    private string _even;
    /// <summary>
    /// Css pro sudé řádky.
    /// </summary>
    public string even { get { return _even; } set { _even = value; } }
    private string _odd;
    /// <summary>
    /// Css pro liché řádky.
    /// </summary>
    public string odd { get { return _odd; } set { _odd = value; } }
    private string _header;
    /// <summary>
    /// Css pro hlavičku tabulky
    /// </summary>
    public string header { get { return _header; } set { _header = value; } }
    private string _selected;
    /// <summary>
    /// Css pro označený řádek.
    /// </summary>
    public string selected { get { return _selected; } set { _selected = value; } }
    private string _click;
    /// <summary>
    /// Událost pro kliknutí na řádek (jednoduché kliknutí).
    /// </summary>
    public string click { get { return _click; } set { _click = value; } }
    private string _dbl_click;
    /// <summary>
    /// Událost pro dvojí kliknutí na řádek.
    /// </summary>
    public string dbl_click { get { return _dbl_click; } set { _dbl_click = value; } }
    /// <summary>
    /// Names of the columns whose values identify a row in click handlers; a single "system_column"
    /// entry switches to the configured system columns. It starts as an empty array, so loops and
    /// Clone can read it before any parsing.
    /// </summary>
    private string[] _column_id = new string[0];
    public string[] column_id { get { return _column_id; } set { _column_id = value; } }
    /// <summary>
    /// Prozkoumá XML node <see cref="row"/> obsahujic informace tagu<li>
    ///                 <see cref="id"/></li>
    ///             </summary>
    /// <param name="row">The row.</param>
    /// <returns></returns>
    public Exception Parse(XmlNode row)
    {
        // Reads only the listed attributes, ignoring case in their names, and returns any
        // exception instead of throwing it, such as one caused by a node that has no attribute
        // collection.
        try
        {
            foreach (XmlAttribute atr in row.Attributes)
            {
                switch (atr.Name.ToLower())
                {
                    case "on_click": _click = atr.Value; break;
                    case "on_dblclick": _dbl_click = atr.Value; break;
                    // Splits on commas and semicolons and drops empty entries, so "id;;idm," gives
                    // {"id","idm"}. Spaces are not trimmed, so "id, idm" keeps " idm".
                    case "param_column_id": _column_id = atr.Value.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries); break;
                    case "header_row_css": _header = atr.Value; break;
                    case "even_row_css": _even = atr.Value; break;
                    case "odd_row_css": _odd = atr.Value; break;
                    case "sel_row_css": _selected = atr.Value; break;
                }
            }
        }
        catch (Exception err) { return err; }
        return null;
    }
    #region ICloneable Members

    public object Clone()
    {
        // column_id gets its own array copy so the clone's identifier list can change without
        // affecting this one.
        return new tordalor_table_row() { even = this.even, odd = this.odd, header = this.header, selected = this.selected, click = this.click, dbl_click = this.dbl_click, column_id = (string[])this.column_id.Clone() };
    }

    #endregion
      
}

/// <summary>
/// Class defining data about selected row in windows_table component
/// </summary>
public class tordalor_table_selection : ICloneable
{

    private string _value;
    /// <summary>
    /// The value that should be selected.
    /// </summary>
    public string value { get { return _value; } set { _value = value; } }
    private string _column;
    /// <summary>
    /// The column whitch will be used to select row whose have the value in this column
    /// </summary>
    public string column { get { return _column; } set { _column = value; } }
    private string _row_css;
    /// <summary>
    /// the css that should be used for selected row
    /// </summary>
    public string row_css { get { return _row_css; } set { _row_css = value; } }
    /// <summary>
    /// Null until a row is selected. The renderers set it to the one-based index of the matching
    /// row, and row_css_html also compares against it to keep that row selected.
    /// </summary>
    private int? _row_index;
    /// <summary>
    /// the index of current selected row
    /// </summary>
    public int? row_index { get { return _row_index; } set { _row_index = value; } }
    /// <summary>
    /// Identifier object of the selected row, written by row_css_html without braces and with plain
    /// apostrophes.
    /// </summary>
    private string _function;

    public string function { get { return _function; } set { _function = value; } }
    /// <summary>
    /// vynalezeno pro prohledání XML node <see cref="selection"/> obsahujic informace tagu<li>
    ///                 <d>selection</d></li>
    ///             </summary>
    /// <param name="selection">The selection.</param>
    /// <returns></returns>
    public Exception Parse(XmlNode selection)
    {
        // Only value and column come from XML; row_css, row_index and function are filled in while
        // rows are rendered.
        try
        {
            foreach (XmlAttribute atr in selection.Attributes)
            {
                switch (atr.Name.ToLower())
                {
                    case "value": _value = atr.Value; break;
                    case "column": _column = atr.Value; break;
                }
            }
        }
        catch (Exception err) { return err; }
        return null;
    }

    #region ICloneable Members

    public object Clone()
    {
        // Copies the rendering results as well as the parsed value and column.
        return new tordalor_table_selection() { value = this.value, column = this.column, row_css = this.row_css, row_index = this.row_index, function = this.function };
        
    }

    #endregion
}

/*
 * Turns an XML request from the client into a table description and renders that table as
 * JavaScript and HTML strings. tordalor_table_generic_request<T> parses a data document into a
 * tordalor_table_definition, row and selection settings and an array of tordalor_table_column, or
 * builds the columns from folder column metadata instead. Each column writes itself as a
 * JavaScript object literal through its JSON property. The table body pairs each column id with a
 * same-named property of T through tordalor_generic_column_miner<T>, which reads the values by
 * reflection. The columns array must be set, by deserialize or by create_table_columns with folder
 * columns, before the body or the column script is produced.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Data;
using System.Collections;
using System.Reflection;

using elnotec.common_classes.setting;
using AlsaTro.Components;

/// <summary>
/// Maps column ids to properties of T by case-insensitive name, so that row objects can be read
/// column by column through reflection.
/// </summary>
public class tordalor_generic_column_miner<T> where T : wsi_fillable_object
{
    /// <summary>
    /// Keys are lower-cased names, each holding a tordalor_property_column_keeper; the Hashtable
    /// indexer returns null for a missing key, which get_value, the indexer below and the
    /// constructor's second loop rely on.
    /// </summary>
    Hashtable property_list = new Hashtable();
    List<tordalor_table_column> columns;

    /// <summary>
    /// Leaves columns null and property_list empty, so get_value then returns a null-valued
    /// ObjConvertor for every name.
    /// </summary>
    public tordalor_generic_column_miner()
    {
    }
    public tordalor_generic_column_miner(tordalor_table_column[] columns)
    {
        this.columns = new List<tordalor_table_column>(columns);
        // Candidates are the public properties of T, matched against each column id with
        // InvariantCultureIgnoreCase.
        List<PropertyInfo> props = new List<PropertyInfo>(typeof(T).GetProperties());

        // foreach column, find proper property info
        foreach (tordalor_table_column column in columns)
        {
            PropertyInfo found = props.Find(delegate(PropertyInfo p) { return p.Name.Equals(column.id, StringComparison.InvariantCultureIgnoreCase); } );
            // A column with no matching property is still stored with a null PropertyInfo, so it
            // reads as null rather than failing; Hashtable.Add throws if two column ids are equal
            // after lower-casing.
            property_list.Add(column.id.ToLower(), new tordalor_property_column_keeper(column, found));
        }
        // untuched properties insert as not selected
        foreach (PropertyInfo prop in props)
        {
            // was not inserted yet
            if(!(property_list[prop.Name.ToLower()] is tordalor_property_column_keeper))
                property_list.Add(prop.Name.ToLower(), new tordalor_property_column_keeper(null, prop));
        }
    }
    /// <summary>
    /// Example: with a column id "Name" and a property name on T, get_value(row, "NAME") wraps the
    /// value of that property in an ObjConvertor; an unknown name gives a wrapper around null.
    /// </summary>
    public ObjConvertor get_value(T row, string column)
    {
        // get if array contains column object
        tordalor_property_column_keeper obj = property_list[column.ToLower()] as tordalor_property_column_keeper;
        return new ObjConvertor(obj != null && obj.property != null ? obj.property.GetValue(row, null) : null);
    }
    /// <summary>
    /// Returns the column definition for an id in any letter case, or null when the id is unknown
    /// or belongs only to a property that has no column.
    /// </summary>
    public tordalor_table_column this[string index]
    {
        get
        {
            tordalor_property_column_keeper keep = property_list[index.ToLower()] as tordalor_property_column_keeper;
            return keep == null ? null : keep.column;
        }
    }
}

/// <summary>
/// Pairs a column definition with the reflected property that supplies its value; either side may
/// be null, and selected is set only by the three-argument constructor or the property.
/// </summary>
public class tordalor_property_column_keeper
{
    private tordalor_table_column _column;
    private PropertyInfo _property;
    private bool _selected;
    public tordalor_property_column_keeper()
    { }
    public tordalor_property_column_keeper(tordalor_table_column column, PropertyInfo property) : this()
    {
        _column = column;
        _property = property;
    }
    public tordalor_property_column_keeper(tordalor_table_column column, PropertyInfo property, bool selected)
        : this(column, property)
    {
        this.selected = selected;
    }
    public tordalor_table_column column { get { return _column; } set { _column = value; } }
    public PropertyInfo property { get { return _property; } set { _property = value; } }
    public bool selected { get { return _selected; } set { _selected = value; } }
}

/// <summary>
/// Describes one displayed column: its id (also the property name read from row objects), header
/// title, width, alignment, optional cell HTML template and sort callback, filled from a col XML
/// element or from constructor arguments.
/// </summary>
public class tordalor_table_column : System.ICloneable
{
    int _index;
    string _id;
    string _title; 
    string _db_column; 
    bool _wrap; 
    string _align; 
    string _inner_html; 
    string _inner_html_param_id; 
    bool _allow_sort;
    string _sort;
    string _width;
    DataInterfaces.Enums.DataColumnType _type;
    public tordalor_table_column()
    { }
    public tordalor_table_column(XmlNode col)
        : this()
    {
        Parse(col);
    }
    public tordalor_table_column(string id, string title, string width, string align, DataInterfaces.Enums.DataColumnType type)
        : this()
    {
        this.id = id;
        // db_column gets the title value, not the id.
        this.db_column = title;
        this.title = title;
        this.width = width;
        this.align = align;
        this.type = type;
    }
    public tordalor_table_column(string id, string title, string width, string align, DataInterfaces.Enums.DataColumnType type, string sort)
        : this(id, title, width, align, type)
    {
        this.sort = sort;
        // Sorting is on exactly when a non-empty callback name is given, such as "sort_table" from
        // create_table_columns.
        this.allow_sort = !string.IsNullOrEmpty(sort);
    }
    public int index { get { return _index; } set { _index = value; } }
    public string id { get { return _id; } set { _id = value; } }
    public string title { get { return _title; } set { _title = value; } }
    public string db_column { get { return _db_column; } set { _db_column = value; } }
    public bool wrap { get { return _wrap; } set { _wrap = value; } }
    /// <summary>
    /// Gives the attribute text " nowrap" when wrap is false and an empty string when it is true.
    /// </summary>
    internal string get_wrap_html { get { return _wrap ? "" : " nowrap"; } }
    public string align { get { return _align; } set { _align = value; } }
    public string inner_html { get { return _inner_html; } set { _inner_html = value; } }
    public string inner_html_param_id { get { return _inner_html_param_id; } set { _inner_html_param_id = value; } }
    public bool allow_sort { get { return _allow_sort; } set { _allow_sort = value; } }
    public string sort { get { return _sort; } set { _sort = value; } }
    public string width { get { return _width; } set { _width = value; } }
    /// <summary>
    /// True only for an html-typed column whose param id is exactly "system_object_column",
    /// compared case-sensitively.
    /// </summary>
    public bool is_object_column { get { return type == DataInterfaces.Enums.DataColumnType.html && inner_html_param_id == "system_object_column"; } }
    public DataInterfaces.Enums.DataColumnType type { get { return _type; } set { _type = value; } }
    /// <summary>
    /// Builds the optional tail of the JSON literal: html and selector types ignore inner_html and
    /// emit a fixed param id, while other types emit html only when inner_html is set, plus
    /// html_column_param_id when that is set too, both passed through JSSafetyString.
    /// </summary>
    private string _get_inner_html
    {
        get
        {
            switch (this.type)
            {
                case DataInterfaces.Enums.DataColumnType.html:
                    return string.Format(",html_column_param_id:'{0}'", "html_column");
                case DataInterfaces.Enums.DataColumnType.selector:
                    return string.Format(",html_column_param_id:'{0}'", "selector");
                default: 
                    if(string.IsNullOrEmpty(inner_html))
                        return "";
                    else
                        return string.Format(",html:'{0}'", ObjConvertor.JSSafetyString(inner_html)) +
                        (string.IsNullOrEmpty(inner_html_param_id) ? "" :
                        string.Format(",html_column_param_id:'{0}'", ObjConvertor.JSSafetyString(inner_html_param_id)));
            }
        }
    }
    private string _get_sort_html
    {
        get
        {
            // Empty when sorting is off; otherwise adds allow_sort:true and the callback name as
            // sort_call.
            return !allow_sort ? "" : string.Format(",allow_sort:true, sort_call:'{0}'", ObjConvertor.JSSafetyString(sort));
        }
    }
    /// <summary>
    /// Doubled braces are literal braces in string.Format; width is inserted unquoted and
    /// unescaped, so it must hold a JavaScript number such as "30", giving
    /// {id:'…',title:'…',width:30,align:'…'} followed by the html and sort tails.
    /// </summary>
    public string JSON { get { return string.Format("{{id:'{0}',title:'{1}',width:{2},align:'{3}'{4}{5}}}", ObjConvertor.JSSafetyString(_id), ObjConvertor.JSSafetyString(_title), _width, ObjConvertor.JSSafetyString(_align), _get_inner_html, _get_sort_html); } }
    /// <summary>
    /// Reads attributes by case-insensitive name and ignores unknown ones; index, db_column and
    /// type are never set here, and a boolean that fails to parse becomes false. An exception is
    /// returned instead of thrown, and null means the node was read through.
    /// </summary>
    public Exception Parse(XmlNode column)
    {
        try
        {
            foreach (XmlAttribute a in column.Attributes)
                switch (a.Name.ToLower())
                {
                    case "id":
                        _id = a.Value;
                        break;
                    case "wrap":
                        Boolean.TryParse(a.Value, out _wrap);
                        break;
                    case "title":
                        _title = a.Value;
                        break;
                    case "align":
                        _align = a.Value;
                        break;
                    case "width":
                        _width = a.Value;
                        break;
                    case "html":
                        _inner_html = a.Value;
                        break;
                    case "html_column_param_id":
                        _inner_html_param_id = a.Value;
                        break;
                    case "allow_sort":
                        Boolean.TryParse(a.Value, out _allow_sort);
                        break;
                    case "sort_call":
                        _sort = a.Value;
                        break;
                }
        }
        catch (Exception exc)
        {
            return exc;
        };
        return null;
    }
    /// <summary>
    /// Builds a fresh instance on each access, so a caller may change it without affecting others;
    /// its align "C" is none of the L, R or M codes that get_column_align turns into an attribute.
    /// </summary>
    public static tordalor_table_column file_extension_column { get { return new tordalor_table_column("file_ext", "", "30", "C", DataInterfaces.Enums.DataColumnType.system_extension) { inner_html = "<div class=\"{0}\"></div>", inner_html_param_id = "file_extension_column" }; } }
    #region ICloneable Members

    public object Clone()
    {
        // Copies every field into a new instance; all are value types, strings or the column type,
        // so the copy shares nothing that can be changed in place.
        return new tordalor_table_column() { index = index, id = id, title = title, db_column = db_column, wrap = wrap, align = align, inner_html = inner_html, inner_html_param_id = inner_html_param_id, allow_sort = allow_sort, sort = sort, width = width, type = type };
    }

    #endregion
}
/// <summary>
/// Table-level settings: element id, paging, current sort column and direction, sort CSS classes,
/// header height, minimum column width (default 25) and whether rows can be selected (default
/// true).
/// </summary>
public class tordalor_table_definition : System.ICloneable
{
    string _id;
    int _page;
    int _rows_on_page;
    string _sorted_by;
    spse_table_direction _sorted_direction;
    string _sort_a_css;
    string _sort_d_css;
    int _header_height;
    int _min_col_size = 25;
    bool _select_row = true;

    public tordalor_table_definition() 
    {
    }

    public string id { get { return _id; } set { _id = value; } }
    public int page { get { return _page; } set { _page = value; } }
    public int rows_on_page { get { return _rows_on_page; } set { _rows_on_page = value; } }
    public string sorted_by { get { return _sorted_by; } set { _sorted_by = value; } }
    public spse_table_direction sorted_direction { get { return _sorted_direction; } set { _sorted_direction = value; } }
    public string sort_a_css { get { return _sort_a_css; } set { _sort_a_css = value; } }
    public string sort_d_css { get { return _sort_d_css; } set { _sort_d_css = value; } }
    public int min_col_size { get { return _min_col_size; } set { _min_col_size = value; } }
    public int header_height { get { return _header_height; } set { _header_height = value; } }
    #region XML Properties
    public bool select_row { get { return _select_row; } set { _select_row = value; } }
    /// <summary>
    /// Same contract as the column parser: case-insensitive names, unknown attributes ignored,
    /// errors returned. Integers that fail to parse become 0, row_count fills rows_on_page,
    /// select_row is true only for "1" or "true" in any case, and sorted_direction accepts exactly
    /// "asc" or "desc", any other text giving none; min_col_size is not read from XML.
    /// </summary>
    public Exception Parse(XmlNode table)
    {
        try
        {
            foreach (XmlAttribute attr in table.Attributes)
            {
                switch (attr.Name.ToLower())
                {
                    case "id":
                        _id = attr.Value;
                        break;
                    case "page":
                        int.TryParse(attr.Value, out _page);
                        break;
                    case "row_count":
                        int.TryParse(attr.Value, out _rows_on_page);
                        break;
                    case "sorted_by":
                        _sorted_by = attr.Value;
                        break;
                    case "select_row":
                        _select_row = attr.Value == "1" || attr.Value.ToLower() == "true";
                        break;
                    case "sorted_direction":
                        switch (attr.Value)
                        {
                            case "asc":
                                _sorted_direction = spse_table_direction.ascending;
                                break;
                            case "desc":
                                _sorted_direction = spse_table_direction.descending;
                                break;
                            default:
                                _sorted_direction = spse_table_direction.none;
                                break;
                        }
                        break;
                    case "sort_a_css":
                        _sort_a_css = attr.Value;
                        break;
                    case "sort_d_css":
                        _sort_d_css = attr.Value;
                        break;
                    case "header_height":
                        int.TryParse(attr.Value, out _header_height);
                        break;
                }
            }
        }
        catch (Exception exc)
        {
            return exc;
        };
        return null;
    }

    #endregion

    #region ICloneable Members

    public object Clone()
    {
        // Copies all ten settings into a new instance.
        return new tordalor_table_definition() { id = id, page = page, rows_on_page = rows_on_page, sorted_by = sorted_by, sorted_direction = sorted_direction, sort_a_css = sort_a_css, sort_d_css = sort_d_css, min_col_size = min_col_size, header_height = header_height, select_row = select_row };
    }

    #endregion
}

#region tordalor_table_generic_request<T>
/// <summary>
/// Holds one table request and renders it: deserialize fills table, row, selection and columns from
/// XML, then the create_* methods emit script and HTML, with T as the row object type whose
/// properties supply cell values.
/// </summary>
public class tordalor_table_generic_request<T> where T : wsi_fillable_object
{
    private tordalor_table_definition _table = new tordalor_table_definition();
    private tordalor_table_selection _selection = new tordalor_table_selection();
    private tordalor_table_row _row = new tordalor_table_row();
    /// <summary>
    /// Null until deserialize meets a columns element or create_table_columns with folder columns
    /// runs; create_table_body and the parameterless create_table_columns read it.
    /// </summary>
    tordalor_table_column[] _columns;

    public tordalor_table_column[] columns { get { return _columns; } set { _columns = value; } }
    public tordalor_table_definition table { get { return _table; } set { _table = value; } }
    public tordalor_table_selection selection { get { return _selection; } set { _selection = value; } }
    public tordalor_table_row row { get { return _row; } set { _row = value; } }
    
    public tordalor_table_generic_request() { }
 
    #region DESERIALIZE

    public Exception deserialize(string xml)
    {
        try
        {
            // Create an XmlDocument
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver the document does not fetch external DTDs or entities while
            // loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xml);
            // The root element must be named data, case-sensitively; its element children are
            // handled in order, and text, comment and other non-element nodes are skipped.
            XmlElement container = xmlDoc["data"];
            if (container == null)
                throw new Exception("Nelze zpracovat požadavek - nevhodné vstupní XML!");

            XmlNode parsing = container.FirstChild;
            while (parsing != null)
            {
                if (parsing.NodeType != XmlNodeType.Element) { parsing = parsing.NextSibling; continue; }
                // Child names match in any case; a repeated child re-parses the same target, so
                // with two columns elements the last one wins.
                switch (parsing.Name.ToLower())
                {
                    case "table":
                        // deserialize the xml document
                        table.Parse(parsing);
                        break;
                    case "row":
                        // deserialize the xml document
                        row.Parse(parsing);
                        break;
                    case "selection":
                        // deserialize the xml document
                        selection.Parse(parsing);
                        break;
                    case "columns":
                        // deserialize the xml document
                        columns = get_tordalor_columns(parsing);
                        break;
                }
                parsing = parsing.NextSibling;
            }
        }
        catch (Exception exc)
        {
            return exc;
        };
        return null;
    }
    private tordalor_table_column[] get_tordalor_columns(XmlNode columns)
    {
        List<tordalor_table_column> cols = new List<tordalor_table_column>();
        // Only children named col, in any case, become columns, in document order.
        for (XmlNode tordalor_column = columns.FirstChild; tordalor_column != null; tordalor_column = tordalor_column.NextSibling)
            if (tordalor_column.Name.ToLower() == "col")
                cols.Add(new tordalor_table_column(tordalor_column));
        return cols.ToArray();
    }
    #endregion

    #region Create Table
    /// <summary>
    /// Replaces columns with ones built from folder column metadata and returns the script that
    /// draws them: each id is the column index as text, width falls back to table.min_col_size when
    /// unset, and every column sorts through the sort_table callback. Two folder columns give
    /// "tbl.draw_table_columns([{…},{…}]);".
    /// </summary>
    public string create_table_columns(ws_folder_table_column[] columns)
    {
        List<tordalor_table_column> cols = new List<tordalor_table_column>();
        string ret = "";
        // mowe than folder columns
        foreach (ws_folder_table_column col in columns)
        {
            tordalor_table_column new_col = new tordalor_table_column(col.column_index.ToString(), col.column_name, (col.column_width.HasValue ? col.column_width.Value : table.min_col_size).ToString(), col.align, col.type, "sort_table");
            // A comma goes before every literal except the first.
            ret += (ret != "" ? "," : "") + new_col.JSON;
            cols.Add(new_col);
        }
        this.columns = cols.ToArray();
        return "tbl.draw_table_columns([" + ret + "]);";
    }
    /// <summary>
    /// Renders one tr per item of data with cells in columns order; the click data for each row
    /// comes from row.column_id, read through the miner, which can reach properties of T that are
    /// not displayed columns.
    /// </summary>
    public string create_table_body(T[] data)
    {
        // vytvoří obsah tabulky
        string ret = string.Format("<table cellpadding=\"0\" cellspacing=\"0\" onselectstart=\"cancel_bubble(event);return false;\"  style=\"table-layout: fixed; border-collapse: collapse\" onclick=\"select_row(event,\\'{0}\\');\">", row.selected);
        // Rows count from 1, so the first row gets row.odd, the second row.even, and so on
        // alternately.
        int index = 1;
        tordalor_generic_column_miner<T> s_c_m = new tordalor_generic_column_miner<T>(columns);
        foreach (T item in data)
        {
            string par_values = "";
            // Builds pairs with lower-cased keys: column_id ID and Name with values 5 and A give
            // \'id\':\'5\',\'name\':\'A\' (before js_attr_escape), which are then wrapped as ({…})
            // for the click handler.
            foreach (string par_id in row.column_id)
                par_values += string.Format("{0}\\'{1}\\':\\'{2}\\'", string.IsNullOrEmpty(par_values) ? "" : ",", tordalor_table_request.js_attr_escape(par_id.ToLower()), tordalor_table_request.js_attr_escape(s_c_m.get_value(item, par_id).asString));
            if (!string.IsNullOrEmpty(par_values))
                par_values = string.Format("({{{0}}})", par_values);
            // row_click_html adds an onclick that calls row.click with the event and that data
            // only when a handler name is set.
            ret += string.Format("<tr{0} class=\"{1}\">", row_click_html(par_values), index++ % 2 == 0 ? row.even : row.odd);
            foreach (tordalor_table_column col in columns)
                ret += string.Format("<td{2}><div style=\"width:{0}px\">{1}</div></td>", col.width, get_value(s_c_m.get_value(item, col.id), col.type), get_column_align(col.align));
            ret += "</tr>";
        }
        ret += "</table>";

        return ret;
    }

    private string row_click_html(string value)
    {
        return string.IsNullOrEmpty(row.click) ? "" : string.Format(" onclick=\"{0}(event,{1});\"", row.click, value);
    }
    /// <summary>
    /// Maps L, R and M in any case to left, right and center; any other code adds no attribute.
    /// </summary>
    private string get_column_align(string align)
    {
        switch (align.ToUpper())
        {
            case "L":
                return " align=\"left\"";
            case "R":
                return " align=\"right\"";
            case "M":
                return " align=\"center\"";
        }
        return "";
    }
    /// <summary>
    /// Formats a cell by column type: null gives an empty cell, date and time use the formats from
    /// ws_setting_roles, money and percent use the current culture with two decimals (percent
    /// multiplies by 100, so 0.125 shows as 12.50 with a percent sign), and every other type is the
    /// string value passed through JSSafetyStringLB.
    /// </summary>
    private string get_value(ObjConvertor value, DataInterfaces.Enums.DataColumnType type)
    {
        if (value.isNull)
            return string.Format("");
        switch (type)
        {
            // datum
            case DataInterfaces.Enums.DataColumnType.date:
                return value.isNull ? "" : value.asDateTime.ToString(ws_setting_roles.date_format);
            // hodiny
            case DataInterfaces.Enums.DataColumnType.time:
                return value.isNull ? "" : value.asDateTime.ToString(ws_setting_roles.time_format);
            // peníze
            case DataInterfaces.Enums.DataColumnType.money:
                return value.isNull ? "" : value.asDouble.ToString("C2");
            // procenta
            case DataInterfaces.Enums.DataColumnType.percent:
                return value.isNull ? "" : value.asDouble.ToString("P2");
        }
        return ObjConvertor.JSSafetyStringLB(value.asString);
    }
    #endregion

    #region Create Table Definition
    /// <summary>
    /// Emits the script that creates the client table object; the sort column and direction are
    /// written only when sorted_by is set, and any direction other than ascending, none included,
    /// is written as desc.
    /// </summary>
    public string create_table_definition()
    {
        StringBuilder ret = new StringBuilder("tbl = new table({");
        ret.AppendFormat("element_id:'{0}'", ObjConvertor.JSSafetyString(table.id));
        ret.AppendFormat(",header_height:{0}", table.header_height);
        ret.AppendFormat(",even_row_css:'{0}'", ObjConvertor.JSSafetyString(row.even));
        ret.AppendFormat(",odd_row_css:'{0}'", ObjConvertor.JSSafetyString(row.odd));
        ret.AppendFormat(",sel_row_css:'{0}'", ObjConvertor.JSSafetyString(row.selected));
        ret.AppendFormat(",header_row_css:'{0}'", ObjConvertor.JSSafetyString(row.header));
        ret.AppendFormat(",sort_a_css:'{0}'", ObjConvertor.JSSafetyString(table.sort_a_css));
        ret.AppendFormat(",sort_d_css:'{0}'", ObjConvertor.JSSafetyString(table.sort_d_css));
        if (!string.IsNullOrEmpty(table.sorted_by))
        {
            ret.AppendFormat(",sorted_by:'{0}'", ObjConvertor.JSSafetyString(table.sorted_by));
            ret.AppendFormat(",sorted_direction:'{0}'", table.sorted_direction == spse_table_direction.ascending ? "asc" : "desc");
        }
        ret.Append("});");
        return ret.ToString();
    }
    /// <summary>
    /// Writes the current columns without rebuilding them, for instance after deserialize, in the
    /// same draw_table_columns form as the overload above.
    /// </summary>
    public string create_table_columns()
    {
        string ret = "";
        foreach (tordalor_table_column col in columns)
            ret += (ret != "" ? "," : "") + col.JSON;
        return "tbl.draw_table_columns([" + ret + "]);";
    }
    #endregion
}
#endregion

/*
 * Renders a data grid inside a window. parse_xml reads the settings and hands the font attributes,
 * together with the element's inner XML, to the tordalor_table_request. html picks the row source,
 * emits an empty placeholder div and returns script from javascript_code that defines the table,
 * its columns and its body. Rows come either from the rows passed to html or from a structured or
 * simple resource found through structured or the select name. dynamic_table_body builds a shorter
 * body-only script from given rows. Clone copies the configuration, and WindowDatabaseTableParam
 * holds element and where pairs read from XML.
 */
using AlsaTro.Components;
using AlsaTro.Resouces;
using System;
using System.Collections;
using System.Web.UI;
using System.Xml;
using elnotec.common_classes;
using elnotec.common_classes.setting;
using DataInterfaces.Data;
using DataInterfaces.Resource;

public class WindowDatabaseTable : WindowRenderControl, IWindowComponent, ICloneable
{
    public string tag { get { return "dbTableContainer"; } }

    /// <summary>
    /// Starts as an empty array rather than null, so Clone's Array.ConvertAll works even when no
    /// parameters were ever set.
    /// </summary>
    WindowDatabaseTableParam[] _parameters = new WindowDatabaseTableParam[0];
    public WindowDatabaseTableParam[] parameters { get { return _parameters; } set { _parameters = value; } }

    string _specialSource;
    public string specialSource
    {
      get { return this._specialSource; }
      set { this._specialSource = value; }
    }

    /// <summary>
    /// Defaults to true; parse_xml turns it off for any value other than 1 or true.
    /// </summary>
    bool _select_row = true;
    public bool select_row { get { return _select_row; } set { _select_row = value; } }

    string _select;
    public string select { get { return _select; } set { _select = value; } }

    IStructured _structured;
    public IStructured structured { get { return _structured; } set { _structured = value; } }

    bool _system_column = true;
    public bool system_column { get { return _system_column; } set { _system_column = value; } }

    int _font_size = 8;
    public int font_size { get { return _font_size; } set { _font_size = value; } }

    string _font_weight = "normal";
    public string font_weight { get { return _font_weight; } set { _font_weight = value; } }

    string _font_family = "Tahoma";
    public string font_family { get { return _font_family; } set { _font_family = value; } }

    bool _required = false;
    public bool required { get { return _required; } set { _required = value; } }

    /// <summary>
    /// Created up front, so parse_xml can deserialize into it and html can read its table id and
    /// font definition.
    /// </summary>
    tordalor_table_request _table = new tordalor_table_request();
    public tordalor_table_request table { get { return _table; } set { _table = value; } }

    IWindowComponent _parent_element = null;

    public WindowDatabaseTable() : base() { }
    public WindowDatabaseTable(IWindowComponent parent) : this() { _parent_element = parent; }
    public WindowDatabaseTable(IWindowComponent parent, XmlNode input) : this(parent) { parse_xml(input); }

    /// <summary>
    /// The table counts as an edit control only when it is required.
    /// </summary>
    public bool control_for_edit { get { return required; } }
    public IWindowComponent parent_element { get { return _parent_element; } set { _parent_element = value; } }

    /// <summary>
    /// Returns empty script when the source is null or carries an error. Otherwise it concatenates,
    /// in fixed order: the tbl and global_params declarations (template set to name), then a
    /// function ASP_TABLE holding the table definition, columns merged from the data columns and
    /// the resource columns, and the body HTML placed between the quotes of
    /// tbl.draw_body_table('...'), followed by table_resize and the extra code returned with the
    /// body.
    /// </summary>
    string javascript_code(Pair selection, IDataObject row, IStructuredDataColumn[] resource_columns, string lang)
    {
        if (row == null || row.error != null) return "";

        DataInterfaces.Data.IReaderColumn[] columns = row == null ? new DataInterfaces.Implementations.ReaderColumn[0] : row.columns;

        string c = "";

        c += "var tbl;";

        c += string.Format("var global_params={{sysobj:null,template:'{0}'}};", this.name);

        //inciializace tabulky
        c += string.Format(@"function ASP_TABLE(){{");
        c += _table.create_table_definition();

        ws_folder_table_column[] cols = ws_folder_data_js.get_colum_array(lang, columns, resource_columns, row.data, _table.font_definition);

        c += _table.create_table_columns(new ws_folder_table_columns(cols));

        c += string.Format(@"tbl.draw_body_table('");
        // Receives the selected row and a name lookup of the columns. It returns both the HTML
        // placed inside the quoted string and separate code appended after table_resize.
        create_table_body_result data = _table.create_table_body(selection, Auxiliary.hashed_names(columns), row.data);
        c += data.html;
        c += string.Format(@"');table_resize();");
        c += data.code;
        c += string.Format(@"}}");

        return c;
    }

    protected override string get_css_html { get { return string.IsNullOrEmpty(css) ? "" : string.Format(" class=\"{0}\"", css); } }
    protected override string get_style_html { get { return string.IsNullOrEmpty(style) ? "" : string.Format(" style=\"{0}\"", style); } }
    protected override string get_attributes_html(string lang) { return string.Format("{0}{1}", get_css_html, get_style_html); }

    /// <summary>
    /// Client validation descriptor. Its element is name plus _id, the same id as the hidden input
    /// that html adds when required. rqm carries the required message escaped for a JS string.
    /// </summary>
    public override string js_control(string lang) { lang_item li = _lang_item(lang); return string.Format("{{element:'{0}_id',element_code:'',rq:{3},rqm:'{4}',rqc:'',type:'{1}'{2}}}", name, value_type.ToString(), get_max_length_js, required ? "true" : "false", ObjConvertor.JSSafetyString(li.required_text)); }
    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject rows, IDatabaseParameters sql_params, IDatabase database)
    {
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
        tordalor_av_window_prepared result = new tordalor_av_window_prepared();

        IDataObject data = null;
        IStructuredDataColumn[] resource_columns = new GFDataColumn[0];


        // With neither select nor structured set, the rows passed in are shown. Otherwise
        // structured wins, and select is looked up in GFResources only when structured is null.
        if (string.IsNullOrEmpty(select)&&structured==null) {
            data = rows;
        }
        else
        {
            object res = structured == null ? GFResources.GetItem(select) : structured;
            // A resource that cannot be found ends rendering with an error result that names the
            // select and has no HTML.
            if (res == null ) { result.error = string.Format("Nebyl nalezen zdroj selectu: {0}", select); return result; }
            if (res is IStructured)
            {
                IStructured str = res as IStructured;
                // Resource columns are kept only when the resource defines them; otherwise the
                // empty array stays.
                resource_columns = str.columns ?? resource_columns;
                data = str.GetData(database, sql_params);
            } 
            else 
                if (res is ISimple) 
            {
                ISimple sim = res as ISimple;
                data = sim.GetData(database, sql_params);
            }
        }
        // A resource that is neither IStructured nor ISimple leaves data null. Null data passes
        // this check, and javascript_code then yields empty script. A data error stops rendering
        // with its message.
        if (data != null && data.error != null) { result.error = data.error.Message; return result; }

        // A selected row, if any, arrives as a Pair in the TABLE_ROW_SELECTION parameter; a
        // missing parameter or any other value type gives null.
        IDatabaseParameter selectionp = sql_params.GetParameter("TABLE_ROW_SELECTION");
        Pair selection = selectionp == null?null:selectionp.value as Pair;

        // Empty div carrying the table id, which the script fills. style is appended after the
        // fixed overflow and position rules, so its declarations come later in the CSS.
        string html = string.Format("<div id=\"{0}\" style=\"overflow:hidden;position:relative;{1}\"></div>\r\n"
            , _table.table.id,style);
        if (required)
        {
            html += string.Format("<input type=\"hidden\" id=\"{0}_id\" />", name);
        }
        return new tordalor_av_window_prepared(string.Format("<div{0}>{1}</div>",get_attributes_html(lang), html), this, javascript_code(selection, data, resource_columns, lang));
    }

    /// <summary>
    /// Attributes are matched case-insensitively. Font attributes both set their property and are
    /// copied verbatim into a wrapper element. For example, fontsize="10" sets font_size to 10 and
    /// produces &lt;data fontsize="10"&gt;inner XML&lt;/data&gt;, which the table request
    /// deserializes.
    /// </summary>
    public void parse_xml(XmlNode table)
    {
        string attributes = "";
        foreach (XmlAttribute node in table.Attributes)
        {
            switch (node.Name.ToLower())
            {
                case "name": name = node.Value; break;
                case "css": css = node.Value; break;
                case "style": style = node.Value; break;
                // An unparsable value leaves required unchanged.
                case "required": bool parsed_required = false; if (bool.TryParse(node.Value, out parsed_required)) required = parsed_required; break;
                case "requiredmessage": required_text = node.Value; break;
                // Only 1, or true in any letter case, turns row selection on; every other value
                // turns it off.
                case "select_row": select_row = node.Value == "1" || node.Value.ToLower()=="true"; break;
                case "select": select = node.Value; break;

                // A non-numeric size is still copied into the wrapper attributes but leaves
                // font_size unchanged.
                case "fontsize": attributes += merge_attrs(node); int fs = 0; if (int.TryParse(node.Value, out fs)) font_size = fs; break;
                case "fontweight": attributes += merge_attrs(node); font_weight = node.Value; break;
                case "fontfamily": attributes += merge_attrs(node); font_family = node.Value; break;
            }
        }
        string xml = string.Format("<data{0}>",attributes);
        xml += table.InnerXml;
        xml += "</data>";
        this.table.deserialize(xml);

    }

    public IWindowComponent CreateObject(IWindowComponent parent, XmlNode input) { return new WindowDatabaseTable(parent, input); }

    /// <summary>
    /// The attribute name keeps its original casing, and the value is inserted as is between double
    /// quotes.
    /// </summary>
    static string merge_attrs(XmlAttribute atr) { return string.Format(" {0}=\"{1}\"", atr.Name, atr.Value); }

    /// <summary>
    /// Unlike javascript_code, this assigns global_params without var, uses the table id as
    /// template, is not wrapped in ASP_TABLE and adds neither table_resize nor the body's extra
    /// code. Null rows give empty script; an error on rows is not checked here.
    /// </summary>
    public string dynamic_table_body(string lang, IStructuredDataColumn[] resource_columns, IDataObject rows, Pair selection)
    {
        if (rows == null) return "";
        Hashtable ht_columns = AlsaTro.Components.Auxiliary.hashed_names(rows.columns);
        string c = string.Format("global_params={{sysobj:[{0}],template:'{1}'}};", "null", this.table.table.id);

        c += _table.create_table_definition();

        ws_folder_table_column[] cols = ws_folder_data_js.get_colum_array(lang, rows.columns, resource_columns, rows.data, this.table.font_definition);

        c += _table.create_table_columns(new ws_folder_table_columns(cols));

        c += string.Format(@"tbl.draw_body_table('");
        create_table_body_result data = _table.create_table_body(selection, ht_columns, rows.data);
        c += data.html;
        c += string.Format(@"');");

        return c;
    }

    #region ICloneable Members

    /// <summary>
    /// Parameters are cloned one by one and the table request is cloned, while structured and the
    /// parent reference are shared with the original. The remaining strings, bools and ints are
    /// assigned directly.
    /// </summary>
    public object Clone()
    {
        WindowDatabaseTable wdt = new WindowDatabaseTable(this.parent_element);

        wdt.parameters = Array.ConvertAll<WindowDatabaseTableParam, WindowDatabaseTableParam>(this.parameters, x => (WindowDatabaseTableParam)x.Clone());
        wdt.specialSource = this.specialSource;
        wdt.select_row = this.select_row;
        wdt.select = this.select;
        wdt.system_column = this.system_column;
        wdt.font_size = this.font_size;
        wdt.font_weight = this.font_weight;
        wdt.font_family = this.font_family;
        wdt.required = this.required;
        wdt.structured = this.structured;
        wdt.name = this.name;
        wdt.css = this.css;
        wdt.style = this.style;
        wdt.required_text = this.required_text;

        wdt.table = this.table.Clone() as tordalor_table_request;

        return wdt;
    }
    #endregion
}

public class WindowDatabaseTableParam:ICloneable
{
    string _element;
    public string element { get { return _element; } set { _element = value; } }

    string _where;
    public string where { get { return _where; } set { _where = value; } }

    /// <summary>
    /// Parameterless constructor, reached only from Clone and from the XML constructor.
    /// </summary>
    private WindowDatabaseTableParam()
    {

    }

    public WindowDatabaseTableParam(XmlNode node)
        : this()
    {
        // When Attributes is null, as for non-element nodes, both fields stay null. Attribute
        // names are compared in lower case, and unknown attributes are ignored.
        if (node.Attributes != null)
        {
            foreach (XmlAttribute nm in node.Attributes)
            {
                switch (nm.Name.ToLower())
                {
                    case "element": element = nm.Value; break;
                    case "where": where = nm.Value; break;
                }
            }
        }
    }

    #region ICloneable Members

    public object Clone()
    {
        WindowDatabaseTableParam wdtp = new WindowDatabaseTableParam();

        wdtp.element = this.element;
        wdtp.where = this.where;

        return wdtp;
    }

    #endregion
}

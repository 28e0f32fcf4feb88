/*
 * Builds the HTML and JavaScript for action windows that are described in an XML file. A singleton
 * registry loads that file and validates it against a schema at the same path with an .xsd
 * extension. It reloads only when the file's last write time changes, and keeps each window by
 * lowercase name. A window's prepare picks a select by action, loads a data row, builds a table of
 * lowercase column names and asks each top-level area to render. Every element returns a prepared
 * object, and these are merged upward, adding up html, script, error text and control lists. Table
 * rows and cells wrap their children's merged html in their own tags. A row can drop itself based
 * on a column value, and text inputs fill their value from the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DataInterfaces.Data;
using AlsaTro.Components;

/// <summary>
/// A table cell renders as a td element whose content is the merged output of its child controls,
/// taken in array order. The row that owns the cell is passed in the constructor.
/// </summary>
public class tordalor_av_table_cell : tordalor_av_render_control, spsi_av_elements
{
    private string _align;
    private string _valign;
    private string _colspan;
    private string _rowspan;
    private spsi_av_elements _parent_element;

    /// <summary>
    /// The setter replaces the whole array. Without a setter call, the cell keeps the empty array
    /// from its field initializer, so rendering it yields an empty td.
    /// </summary>
    public spsi_av_elements[] controls { get { return _controls; } set { _controls = value; } }


    public string align { get { return _align; } set { _align = value; } }
    public string valign { get { return _valign; } set { _valign = value; } }

    /// <summary>
    /// Adds align, valign, rowspan and colspan after the base attributes, each only when non-empty,
    /// with the values inserted as given. For example, align "left" and colspan "2" give `
    /// align="left" colspan="2"` after the base part.
    /// </summary>
    protected override string get_attributes_html(string lang)
    {
        return base.get_attributes_html(lang) +
               (string.IsNullOrEmpty(align) ? "" : string.Format(" align=\"{0}\"", align)) +
               (string.IsNullOrEmpty(valign) ? "" : string.Format(" valign=\"{0}\"", valign)) +
               (string.IsNullOrEmpty(rowspan) ? "" : string.Format(" rowspan=\"{0}\"", rowspan)) +
               (string.IsNullOrEmpty(colspan) ? "" : string.Format(" colspan=\"{0}\"", colspan));
    }

    public string colspan { get { return _colspan; } set { _colspan = value; } }
    public string rowspan { get { return _rowspan; } set { _rowspan = value; } }
	
	private spsi_av_elements[] _controls = new spsi_av_elements[0];

    public tordalor_av_table_cell(tordalor_av_table_row row) { _parent_element = row; }
    /// <summary>
    /// A cell has no database value of its own, so asking for one always throws.
    /// </summary>
    protected override string get_db_value(IDataObject row, System.Collections.Hashtable lowered_names, IDatabaseParameters pars, string lang)
    {
        throw new NotSupportedException("this property is not supported in this element!");
    }

    /// <summary>
    /// Code that checks control_for_edit, such as append_component, files a cell among the editable
    /// components.
    /// </summary>
    public bool control_for_edit { get { return true; } }
    public spsi_av_elements parent_element { get { return _parent_element; } }
    /// <summary>
    /// Each child is rendered with the same arguments, and its result is merged, so children's
    /// scripts, errors and component lists are kept. Only the merged html is then replaced by the
    /// td that wraps it. The language from sql_params is used only for the cell's own attributes.
    /// </summary>
    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, System.Collections.Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
    {
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
        tordalor_av_window_prepared ret = new tordalor_av_window_prepared();

        foreach (spsi_av_elements ll in _controls)
        {
            ret.Merge(ll.html(action, read_only, default_tab, visible_tabs, row, lowered_names, sql_params, database));
        }
        ret.html = string.Format("<td{0}>{1}</td>",
            get_attributes_html(lang),
            ret.html);

        return ret;
    }




    /// <summary>
    /// Reads attributes only, with names matched case-insensitively, and ignores unknown ones.
    /// Child nodes are not read here, so controls keeps whatever it held.
    /// </summary>
    public void parse_xml(XmlNode cell)
    {
        foreach (XmlAttribute attr in cell.Attributes)
        {
            switch (attr.Name.ToLower())
            {
                case "name": name = attr.Value; break;
                case "css": css = attr.Value; break;
                case "style": style = attr.Value; break;
                case "align": align = attr.Value; break;
                case "valign": valign = attr.Value; break;
                case "colspan": colspan = attr.Value; break;
                case "rowspan": rowspan = attr.Value; break;
                case "tooltip" : tooltip = attr.Value; break;
            }
        }
    }
}

/// <summary>
/// A table column definition that renders as a self-closing col element.
/// </summary>
public class tordalor_av_table_col
{
    private string _width;


    public tordalor_av_table_col()
    {
    }

    public string width { get { return _width; } set { _width = value; } }

    /// <summary>
    /// Returns an empty string when width is null or empty. For width "30%", html gives `&lt;col
    /// width="30%"/&gt;`.
    /// </summary>
    private string get_attributes_html
    {
        get
        {
            string ret = "";
            if (!string.IsNullOrEmpty(_width)) { ret += string.Format(" width=\"{0}\"", _width); }
            return ret;
        }
    }
    public string html { get { return string.Format("<col{0}/>", get_attributes_html); } }
}

/// <summary>
/// A table row that renders its cells inside a tr element, or renders nothing when its visibility
/// test fails.
/// </summary>
public class tordalor_av_table_row : tordalor_av_render_control, spsi_av_elements
{
    private string _visibility_column;
    private string[] _visibility_value;
    private string _align;
    private tordalor_av_table_cell[] _cells = new tordalor_av_table_cell[0];
    private spsi_av_elements _parent_element;

    public tordalor_av_table_cell[] cells { get { return _cells; } set { _cells = value; } }

    public tordalor_av_table_row(tordalor_av_table parent)
    {
        _parent_element = parent;
    }
    public string visibility_column { get { return _visibility_column; } set { _visibility_column = value; } }
    public string[] visibility_value { get { return _visibility_value; } set { _visibility_value = value; } }
    public string align { get { return _align; } set { _align = value; } }

    protected override string get_attributes_html(string lang)
    {
        return base.get_attributes_html(lang) +
            (string.IsNullOrEmpty(align) ? "" : string.Format(" align=\"{0}\"", align));
    }

    /// <summary>
    /// The row counts as visible unless a row, the names table, a visibility column and a non-empty
    /// value list are all present. The lowercased column name is looked up in lowered_names, and
    /// the entry found there is used as an integer column index for GetValue(0, index). A missing
    /// entry also means visible. Otherwise the row is visible only if some listed value equals the
    /// read value, ignoring case. Example: list "A,B" with value "b" is visible; value "c" is
    /// hidden.
    /// </summary>
    internal bool is_row_visible(DataInterfaces.Data.IDataObject row, System.Collections.Hashtable lowered_names)
    {
        if (row == null
            || lowered_names == null
            || string.IsNullOrEmpty(_visibility_column)
            || _visibility_value == null
            || (_visibility_value != null && _visibility_value.Length == 0)) { return true; }
        DataInterfaces.Data.IDataConvertor data = new ObjConvertor((Exception)null);
        ObjConvertor vis_oc = new ObjConvertor(lowered_names[visibility_column.ToLower()]);
        if (vis_oc.isNull) { return true; }
        data = row.GetValue(0, vis_oc.asInteger);
        foreach (string vv in visibility_value) { if (vv.ToLower() == data.asString.ToLower()) { return true; } }
        return false;
    }

    /// <summary>
    /// Rows are reported as not editable, so append_component puts them among the non-editable
    /// components.
    /// </summary>
    public bool control_for_edit { get { return false; } }
    public spsi_av_elements parent_element { get { return _parent_element; } }

    /// <summary>
    /// When the row is hidden, an empty prepared object is returned, so merging it adds nothing.
    /// Otherwise each cell's output is merged in order and wrapped in a tr.
    /// </summary>
    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, DataInterfaces.Data.IDataObject row, System.Collections.Hashtable lowered_names, DataInterfaces.Data.IDatabaseParameters sql_params, DataInterfaces.Data.IDatabase database)
    {
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
        tordalor_av_window_prepared ret = new tordalor_av_window_prepared();
        // Returning here skips every cell, so none of the scripts or components of a hidden row's
        // cells are collected.
        if (!is_row_visible(row, lowered_names)) { return ret; }
        foreach (tordalor_av_table_cell cc in cells)
        {
            ret.Merge(cc.html(action, read_only, default_tab, visible_tabs, row, lowered_names, sql_params, database));
        }
        ret.html = string.Format("<tr{0}>{1}</tr>",
            get_attributes_html(lang),
            ret.html);

        return ret;
    }




    /// <summary>
    /// visibilityvalue is split on commas with empty entries dropped, so "A,,B" gives ["A","B"].
    /// Entries are not trimmed, so "A, B" keeps " B", which matches only a value that also has the
    /// leading space.
    /// </summary>
    public void parse_xml(XmlNode row)
    {
        foreach (XmlAttribute attr in row.Attributes)
        {
            switch (attr.Name.ToLower())
            {
                case "name": name = attr.Value; break;
                case "css": css = attr.Value; break;
                case "style": style = attr.Value; break;
                case "align":align = attr.Value;break;
                case "visibilitycolumn": visibility_column = attr.Value; break;
                case "visibilityvalue": visibility_value = attr.Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries); break;
                case "tooltip" : tooltip = attr.Value; break;
            }
        }
    }
}

/// <summary>
/// A single-line input bound to a database column. It renders as a text or password input, with
/// optional read-only, placeholder, autocomplete and hide-when-empty behaviour.
/// </summary>
public class tordalor_av_text : tordalor_av_render_control, spsi_av_elements
{
    private bool _required;
    private bool _autocomplete;
    private string _css_error;
    private string _placeholder;
    private spsi_av_elements _parent_element;
    /// <summary>
    /// Set by each html call from the value just read. get_style_html reads it, so style reflects
    /// the most recent html call on this instance.
    /// </summary>
    private bool _isNull;
    private bool _hide_empty;
    /// <summary>
    /// Editable by default. Only a parsed "false" or a setter call makes the input read-only on its
    /// own.
    /// </summary>
    private bool _editable = true;


    public tordalor_av_text(spsi_av_elements parent)
    {
        _parent_element = parent;
    }

    public bool required { get { return _required; } set { _required = value; } }
    public bool autocomplete { get { return _autocomplete; } set { _autocomplete = value; } }
    public bool editable { get { return _editable; } set { _editable = value; } }
    /// <summary>
    /// Adds readonly when the control is not editable or the whole window is read-only. The
    /// placeholder from the language title wins over the control's own placeholder, and either one
    /// goes through JSSafetyStringLB. autocomplete is off unless it was set true. Example: editable
    /// false, autocomplete false and no placeholders give ` readonly="true" autocomplete="off"`.
    /// </summary>
    public string get_additional_attributes(string lang, bool window_read_only)
    {
        string ret = !_editable || window_read_only ? " readonly=\"true\"" : "";
        lang_item l_tit = lang_settings.get_title(lang, lang_id);
        if (l_tit != null && !string.IsNullOrEmpty(l_tit.placeholder))
        {
            ret += string.Format(" placeholder=\"{0}\"", ObjConvertor.JSSafetyStringLB(l_tit.placeholder));
        }
        else if (!string.IsNullOrEmpty(placeholder))
        {
            ret += string.Format(" placeholder=\"{0}\"", ObjConvertor.JSSafetyStringLB(placeholder));
        }
        if (!autocomplete) { ret += " autocomplete=\"off\""; }
        return ret;
    }
    public string css_error { get { return _css_error; } set { _css_error = value; } }
    public string placeholder { get { return _placeholder; } set { _placeholder = value; } }

    /// <summary>
    /// Builds a JavaScript object literal describing the control for client-side checks. It holds
    /// the name, the required flag as lowercase true or false, the escaped required message, the
    /// error css class, the type string and the css class. Braces are doubled to survive
    /// string.Format. Only the message is escaped; the other values are inserted as they are.
    /// Example: name "email" and required true start "{element:'email',rq:true,".
    /// </summary>
    public override string js_control(string lang)
    {
        lang_item lt = _lang_item(lang);
        return string.Format(
            "{{element:'{0}',rq:{1},rqm:'{2}',rqc:'{3}',type:'{4}',css:'{5}'}}",
            name,
            required.ToString().ToLower(),
            ObjConvertor.JSSafetyStringLB(lt.required_text),
            css_error,
            tordalor_av_action_value.convert_type_to_string(value_type),
            css);
    }

    public bool control_for_edit { get { return true; } }
    public spsi_av_elements parent_element { get { return _parent_element; } }
    /// <summary>
    /// When hide_empty is set and the last rendered value was empty, visibility:hidden is appended.
    /// A semicolon is inserted first if the style, after trimming trailing whitespace, does not
    /// already end with one. Example: "color:red" becomes "color:red;visibility:hidden;". An empty
    /// style string yields no style attribute.
    /// </summary>
    protected override string get_style_html
    {
        get
        {
            string style = this.style;
            if (_hide_empty && _isNull)
            {
                style += style.TrimEnd().EndsWith(";") ? "" : ";";
                style += "visibility:hidden;";
            }
            return style == "" ? "" : string.Format(" style=\"{0}\"", style);
        }
    }
    /// <summary>
    /// Reads the value through get_db_value and records whether it is empty before building the
    /// attributes. The value is written through safe_html_attribute. Passing this to the prepared
    /// constructor registers the input as an editable component, because control_for_edit is true.
    /// fill_param_post stays empty here, so nothing extra is inserted after the attributes.
    /// </summary>
    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, System.Collections.Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
    {
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
        string val = get_db_value(row, lowered_names, sql_params, lang);
        string fill_param_post = "";
        _isNull = string.IsNullOrEmpty(val);

        tordalor_av_window_prepared ret = new tordalor_av_window_prepared(string.Format("<input type=\"{3}\"{0}{1}{4} value=\"{2}\" />"
            , get_attributes_html(lang)
            , get_additional_attributes(lang, read_only)
            , safe_html_attribute(val)
            , get_type_html
            , fill_param_post), this);
        // Only the money, money_plus and number_plus types add a client script, which calls
        // initiate_money_field with the control name; the other types add none.
        switch (value_type)
        {
            case DataInterfaces.Enums.DataValueType.money:
            case DataInterfaces.Enums.DataValueType.money_plus:
            case DataInterfaces.Enums.DataValueType.number_plus:
                ret.script += string.Format("initiate_money_field('{0}');", name);
                break;
        }
        return ret;
    }

    /// <summary>
    /// Chooses the input type: "password" only for the password value type, and "text" for every
    /// other type.
    /// </summary>
    private object get_type_html
    {
        get
        {
            switch (value_type)
            {
                case DataInterfaces.Enums.DataValueType.password:
                    return "password";
                default:
                    return "text";
            }
        }
    }


    /// <summary>
    /// Attribute names are matched case-insensitively. An unparsable valuemaxlength leaves
    /// max_length unchanged. editable and required use bool.TryParse, so only "true" or "false" in
    /// any case changes them; "1" is ignored. autocomplete uses XmlConvert.ToBoolean, which also
    /// accepts "1" and "0" but throws on other text, and the exception leaves this method.
    /// </summary>
    public void parse_xml(XmlNode text)
    {
        foreach (XmlAttribute attr in text.Attributes)
        {
            switch (attr.Name.ToLower())
            {
                case "name": name = attr.Value; break;
                case "css": css = attr.Value; break;
                case "style": style = attr.Value; break;
                case "dbcolumn": db_column = attr.Value; break;
                case "valuetype": value_type = tordalor_av_action_value.decode_type(attr.Value); break;
                case "valuemaxlength":
                    int max_len = 0;
                    if (!int.TryParse(attr.Value, out max_len)) { break; }
                    max_length = max_len;
                    break;
                case "valueinterval": value_interval = attr.Value; break;
                case "langid": lang_id = attr.Value; break;
                case "autocomplete": autocomplete = System.Xml.XmlConvert.ToBoolean(attr.Value); break;
                case "placeholder": placeholder = attr.Value; break;
                case "editable":
                    bool parsed_editable = true;
                    if (!bool.TryParse(attr.Value, out parsed_editable)) { break; }
                    editable = parsed_editable;
                    break;
                case "required":
                    // This local shadows the property, which is why the assignment below needs
                    // this.required.
                    bool required = true;
                    if (!bool.TryParse(attr.Value, out required)) { break; }
                    this.required = required;
                    break;
                case "requiredmessage": required_text = attr.Value; break;
                case "csserror":css_error = attr.Value;break;
            }
        }
    }

    /// <summary>
    /// parse_xml reads no attribute for this flag, so it changes only through the setter.
    /// </summary>
    public bool hide_empty { get { return _hide_empty; } set { _hide_empty = value; } }
}

/// <summary>
/// The root of a window's control tree. It parses itself from a window element, prepares the HTML
/// for an action, and gathers the load and check scripts of the window and its visible tabs.
/// </summary>
public class tordalor_av_window : IActionWindow, spsi_av_elements
{

    /// <summary>
    /// Authentication is required unless the requireauth attribute says otherwise.
    /// </summary>
    private bool _require_authentication = true;
    private tordalor_av_placeable_area[] _areas = new tordalor_av_placeable_area[0];
    private tordalor_a_check[] _check_before_ok = new tordalor_a_check[0];


    private string _css;
    private string _script;
    private bool _read_only;
    private string _oncheck;
    private string _onload;
    private tordalor_av_action_value[] _default_values;
    private string _name;
    private bool _maximizable;
    private string _select_for_insert;
    private string _select_for_update;
    private System.Collections.Hashtable _lowered_names = new System.Collections.Hashtable();
    public string tag
    {
        get { return "window"; }
    }
    public string css { get { return _css; } set { _css = value; } }
    public string script { get { return _script; } set { _script = value; } }
    public bool require_authentication { get { return _require_authentication; } set { _require_authentication = value; } }
    public tordalor_av_placeable_area[] areas { get { return _areas; } set { _areas = value; } }
    public tordalor_a_check[] check_before_ok { get { return _check_before_ok; } set { _check_before_ok = value; } }
    public bool read_only { get { return _read_only; } set { _read_only = value; } }
    public string oncheck { get { return _oncheck; } set { _oncheck = value; } }
    public string onload { get { return _onload; } set { _onload = value; } }
    public tordalor_av_action_value[] default_values { get { return _default_values; } set { _default_values = value; } }
    public string name { get { return _name; } set { _name = value; } }
    public bool maximizable { get { return _maximizable; } set { _maximizable = value; } }
    public string select_for_insert { get { return _select_for_insert; } set { _select_for_insert = value; } }
    public string select_for_update { get { return _select_for_update; } set { _select_for_update = value; } }
    private string replace_params_in_sql(string select, DataInterfaces.Data.IDatabaseParameters sql_params)
    {
        return AlsaTro.Components.Auxiliary.replace_params_in_string(select, sql_params);
    }

    /// <summary>
    /// Searches areas in order, depth-first through the flattened controls, and returns the first
    /// database table found, or null if there is none. The system_column argument is not used.
    /// </summary>
    public tordalor_av_database_table get_database_table(string[] system_column)
    {
        foreach (tordalor_av_placeable_area area in areas)
        {
            foreach (tordalor_av_render_control control in get_controls_of_placeable_area(area))
            {
                if (control is tordalor_av_database_table) { return control as tordalor_av_database_table; }
            }
        }
        return null;
    }
    /// <summary>
    /// Flattens every area's controls into one list, in area order, using the same walk as
    /// get_controls_of_placeable_area.
    /// </summary>
    public List<tordalor_av_render_control> all_controls()
    {
        List<tordalor_av_render_control> ret = new List<tordalor_av_render_control>();
        foreach (tordalor_av_placeable_area area in areas)
        {
            ret.AddRange(get_controls_of_placeable_area(area));
        }
        return ret;
    }
    /// <summary>
    /// Recursive flattening. Each element is checked in this order: a nested placeable area is
    /// flattened, a table contributes each row, then each of that row's cells, then the cell's
    /// children, and any other render control is added. Among a cell's children, a render control
    /// is added as it is, and otherwise a placeable area is flattened. Elements that match none of
    /// these types are left out.
    /// </summary>
    private tordalor_av_render_control[] get_controls_of_placeable_area(tordalor_av_placeable_area area)
    {
        List<tordalor_av_render_control> result = new List<tordalor_av_render_control>();
        foreach (spsi_av_elements control in area.controls)
        {
            if (control is tordalor_av_placeable_area) { result.AddRange(get_controls_of_placeable_area(control as tordalor_av_placeable_area)); }
            else if (control is tordalor_av_table)
            {
                foreach (tordalor_av_table_row row in (control as tordalor_av_table).rows)
                {
                    result.Add(row);
                    foreach (tordalor_av_table_cell cell in row.cells)
                    {
                        result.Add(cell);
                        Array.ForEach(cell.controls, el =>
                        {
                            if (el is tordalor_av_render_control) { result.Add(el as tordalor_av_render_control); }
                            else if (el is tordalor_av_placeable_area)
                            {
                                result.AddRange(get_controls_of_placeable_area(el as tordalor_av_placeable_area));
                            }
                        });
                    }
                }
            }
            else if (control is tordalor_av_render_control) { result.Add(control as tordalor_av_render_control); }
        }
        return result.ToArray();
    }

    /// <summary>
    /// Collects only top-level layout areas and the layouts of top-level tab controls. Areas nested
    /// deeper are not searched.
    /// </summary>
    public tordalor_av_layout[] layouts
    {
        get
        {
            List<tordalor_av_layout> ret = new List<tordalor_av_layout>();
            foreach (tordalor_av_placeable_area area in areas)
            {
                if (area is tordalor_av_layout) { ret.Add(area as tordalor_av_layout); }
                if (area is tordalor_av_tabcontrol) { ret.AddRange((area as tordalor_av_tabcontrol).layouts); }
            }
            return ret.ToArray();
        }
    }
    /// <summary>
    /// Starts with the window's onload and appends the onload of each tab, in top-level tab
    /// controls, whose name matches a visible tab name, ignoring case. Fragments are joined in area
    /// and tab order with no separator, so each fragment has to end its own statement. With no
    /// visible tabs, only the window's onload is returned.
    /// </summary>
    public string load_script(string[] visible_tabs)
    {
        string ret = this.onload;
        List<tordalor_av_tab> tabs = new List<tordalor_av_tab>();
        foreach (tordalor_av_placeable_area area in areas)
        {
            if (area is tordalor_av_tabcontrol)
            {
                foreach (tordalor_av_tab tab in (area as tordalor_av_tabcontrol).tabs)
                {
                    bool visible = false;
                    foreach (string str in visible_tabs)
                    {
                        if (tab.name.Equals(str, StringComparison.InvariantCultureIgnoreCase)) { visible = true; break; }
                    }
                    if (visible) { tabs.Add(tab); }
                }
            }
        }
        foreach (tordalor_av_tab tt in tabs)
        {
            ret += tt.onload;
        }
        return ret;
    }
    /// <summary>
    /// Builds a JavaScript function body that ANDs the window check with every visible tab check.
    /// The window's oncheck result is ANDed directly, so it must return a truthy value. Every tab
    /// check runs even after an earlier failure, because f1 is called before the &amp;&amp;.
    /// Example: oncheck "return x&gt;0;" gives "var
    /// f1=undefined,result=true,r1;f1=function(){return x&gt;0;};result=result&amp;&amp;
    /// f1();return result;".
    /// </summary>
    public string check_script(string[] visible_tabs)
    {
        string ret = string.IsNullOrEmpty(this.oncheck) ? ""
            : string.Format("f1=function(){{{0}}};result=result&& f1();", this.oncheck);

        List<tordalor_av_tab> tabs = new List<tordalor_av_tab>();
        foreach (tordalor_av_placeable_area area in areas)
        {
            if (area is tordalor_av_tabcontrol)
            {
                foreach (tordalor_av_tab tab in (area as tordalor_av_tabcontrol).tabs)
                {
                    bool visible = false;
                    foreach (string str in visible_tabs)
                    {
                        if (tab.name.Equals(str, StringComparison.InvariantCultureIgnoreCase)) { visible = true; break; }
                    }
                    if (visible) { tabs.Add(tab); }
                }
            }
        }
        foreach (tordalor_av_tab tt in tabs)
        {
            if (!string.IsNullOrEmpty(tt.oncheck))
            {
                // A tab check that returns undefined counts as true, so only an explicit false
                // fails validation. An earlier failure is kept.
                ret += string.Format("f1=function(){{{0}}};r1=f1();result=result&&(r1!=undefined?r1:true);", tt.oncheck);
            }
        }
        // The declarations and the return are added only when some check exists, so an empty
        // string means there is nothing to check.
        if (!string.IsNullOrEmpty(ret))
        {
            ret = "var f1=undefined,result=true,r1;" + ret + "return result;";
        }

        return ret;
    }

    #region IActionWindow Members
    public bool used_in_actions { get { return true; } }
    /// <summary>
    /// The lowercased action picks the select. "u" uses select_for_update, "p" uses the given
    /// select, and "s" or "i" use the given select or, if it is empty, select_for_insert. Any other
    /// action uses none. With no select, the row is built from sql_params alone. Otherwise the
    /// named resource must be an ISimple, or only an error naming the select is returned.
    /// </summary>
    public tordalor_av_window_prepared prepare(string default_tab, DataInterfaces.Data.IDatabaseParameters sql_params, string select, string action, string[] visible_tabs, DataInterfaces.Data.IDatabase database)
    {
        string sel = "";
        DataInterfaces.Data.IDataObject row = null;
        System.Collections.Hashtable low_names;
        string a = (action ?? "").ToLower();
        switch (a)
        {
            case "u": sel = select_for_update; break;
            case "p": sel = select; break;
            case "s":
            case "i": sel = string.IsNullOrEmpty(select) ? select_for_insert : select; break;
        }
        if (string.IsNullOrEmpty(sel))
        {
            row = new DataInterfaces.Implementations.DataObject(sql_params);
        }
        else
        {
            DataInterfaces.Resource.ISimple gp_item = AlsaTro.Resouces.GFResources.GetItem(sel) as DataInterfaces.Resource.ISimple;
            if (gp_item != null)
            {
                row = gp_item.GetData(database, sql_params);
            }
            else
            {
                return new tordalor_av_window_prepared(string.Format("nebyl nalezen select {0}", sel));
            }
        }
        // Column names are built only when the row carries no error. Otherwise controls get an
        // empty table and so find no columns.
        low_names = row.error == null ? AlsaTro.Components.Auxiliary.hashed_names(row.columns) : new System.Collections.Hashtable();

        // A row error is carried as the prepared error text, but the areas are still rendered.
        tordalor_av_window_prepared ret = new tordalor_av_window_prepared(row.error != null ? row.error.Message : string.Empty);
        // Assigns a fresh actions object keyed by the action, inserted unquoted. Action "u" gives
        // "top.global_settings.actions={u:{def_chks:{}}};", which replaces any earlier object.
        ret.script += string.Format("top.global_settings.actions={{{0}:{{def_chks:{{}}}}}};", action);

        // Areas render in order using the window's own read_only flag. Their results are merged
        // into the one prepared object.
        foreach (spsi_av_elements area in areas)
        {
            ret.Merge(area.html(action, read_only, default_tab, visible_tabs, row, low_names, sql_params, database));
        }
        return ret;
    }
    #endregion


    /// <summary>
    /// Returns the value of the first CDATA child if there is one, and otherwise the node's
    /// InnerText, the joined text of all its descendants.
    /// </summary>
    private string get_cdata_section(XmlNode cData)
    {
        if (cData.HasChildNodes)
        {
            for (XmlNode ch = cData.FirstChild; ch != null; ch = ch.NextSibling)
            {
                if (ch is XmlCDataSection) { return (ch as XmlCDataSection).Value ?? ""; }
            }
        }
		return cData.InnerText;
    }

    /// <summary>
    /// Reads attributes and then child elements, and returns any exception after logging it instead
    /// of throwing it. requireauth and readonly become true only for "true" in any case or "1"; any
    /// other value sets them false. A failed maximizable parse sets it false, because TryParse
    /// writes its default. Of several defaultvalues elements, the last one wins.
    /// </summary>
    public Exception ParseXml(XmlNode window)
    {
        try
        {
            if (window.Attributes != null)
            {
                foreach (XmlAttribute attr in window.Attributes)
                {
                    switch (attr.Name.ToLower())
                    {
                        case "requireauth":
                            this._require_authentication = attr.Value.Equals("true", StringComparison.CurrentCultureIgnoreCase) || attr.Value.Equals("1");
                            break;
                        case "name": _name = attr.Value.Trim(); break;
                        case "maximizable": bool.TryParse(attr.Value, out _maximizable); break;
                        case "selectforinsert": select_for_insert = attr.Value; break;
                        case "selectforupdate": select_for_update = attr.Value; break;
                        case "oncheck": oncheck = attr.Value; break;
                        case "onload": onload = attr.Value; break;
                        case "readonly": read_only = attr.Value.Equals("true", StringComparison.InvariantCultureIgnoreCase) || attr.Value.Equals("1"); break;

                    }
                }
            }
            tordalor_av_xml_parser parser = new tordalor_av_xml_parser();
            XmlNode child = window.FirstChild;
            List<tordalor_av_placeable_area> areas_li = new List<tordalor_av_placeable_area>();
            List<tordalor_a_check> check_li = new List<tordalor_a_check>();
            for (; child != null; child = child.NextSibling)
            {
                switch (child.Name.ToLower())
                {
                    case "css": css = get_cdata_section(child); continue;
                    case "script": script = get_cdata_section(child); continue;
                    case "layout": areas_li.Add(parser.parse_layout(this, child)); continue;
                    case "tabcontrol": areas_li.Add(parser.parse_tabcontrol(this, child)); continue;
                    case "defaultvalues": default_values = parser.parse_default_values(child); continue;
                    case "checkbeforeok":
                        for (XmlNode ch = child.FirstChild; ch != null; ch = ch.NextSibling)
                        {
                            switch (ch.Name.ToLower())
                            {
                                case "check": check_li.Add(new tordalor_a_check(ch)); break;
                            }
                        }
                        break;
                }
            }
            // Areas and checks are assigned only after every child parsed. A failure above leaves
            // both arrays as they were, while attributes already read stay set.
            check_before_ok = check_li.ToArray();
            areas = areas_li.ToArray();
        }
        catch (Exception ex)
        {
            AlsaTro.Components.Auxiliary.write_debug_message("tordalor_av_window.ParseXml(...)", "ERROR", ex.Message);
            return ex;
        }
        return null;
    }

    /// <summary>
    /// The exception returned by ParseXml is dropped here, so a window is built from whatever
    /// parsed before the failure. The error shows only in the debug log.
    /// </summary>
    public tordalor_av_window(XmlNode window)
    {
        ParseXml(window);
    }
    /// <summary>
    /// The components argument is not used; the window is built from the node alone.
    /// </summary>
    public IActionWindow CreateObject(XmlNode node, IWindowComponent[] components) { return new tordalor_av_window(node); }

    #region spsi_av_elements Members

    public spsi_av_elements parent_element
    {
        get { return null; }
    }

    public bool control_for_edit
    {
        get { return false; }
    }

    /// <summary>
    /// A window is not rendered as a nested element; its output comes from prepare.
    /// </summary>
    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, DataInterfaces.Data.IDataObject row, System.Collections.Hashtable lowered_names, DataInterfaces.Data.IDatabaseParameters sql_params, DataInterfaces.Data.IDatabase database)
    {
        throw new NotSupportedException();
    }

    public void parse_xml(XmlNode element)
    {
        this.ParseXml(element);
    }

    #endregion
}

/// <summary>
/// A process-wide registry of action windows, loaded from one XML file and looked up by name.
/// </summary>
public class tordalor_av_windows
{

    /// <summary>
    /// Created eagerly and shared by all callers. Reloads replace its contents in place, so the
    /// instance reference never changes.
    /// </summary>
    private static tordalor_av_windows instance = new tordalor_av_windows();
    /// <summary>
    /// Holds the message of the last load or validation failure. It is cleared at the start of each
    /// reload attempt.
    /// </summary>
    public static string init_error_message = "";


    private string _file_name;
    /// <summary>
    /// Starts at DateTime.MinValue, so the first call with an existing file loads it.
    /// </summary>
    private DateTime _last_file_write = DateTime.MinValue;
    private System.Collections.Hashtable windows = new System.Collections.Hashtable();
    private List<IActionWindow> window_list = new List<IActionWindow>();


    private static readonly object _locker = new object();
    #region constructor

    private tordalor_av_windows() { }
    #endregion

    #region functions
    public static tordalor_av_windows get_instance() { return instance; }
    /// <summary>
    /// Throws FileNotFoundException when the file is missing. It returns the current instance when
    /// the file's write time equals the stored one; only the time is compared, not the file name.
    /// Otherwise it reloads under a lock. It returns null on validation errors or exceptions, and
    /// the previous contents stay in place.
    /// </summary>
    public static tordalor_av_windows get_instance(string file_name)
    {
        if (!System.IO.File.Exists(file_name)) { throw new System.IO.FileNotFoundException("Soubor " + file_name + " nenalezen!"); }
        if (System.IO.File.GetLastWriteTime(file_name) == instance._last_file_write) { return instance; }
        lock (_locker)
        {
            // Checked again inside the lock, so callers that waited while another thread reloaded
            // return without loading a second time.
            if (System.IO.File.GetLastWriteTime(file_name) == instance._last_file_write) { return instance; }
            AlsaTro.Components.Auxiliary.write_debug_message("tordalor_av_windows->refresh->entered");
            try
            {
                System.Collections.Hashtable h_names = new System.Collections.Hashtable();
                init_error_message = "";
                XmlDocument windows_doc = new XmlDocument();
                // With no resolver, external resources referenced by the document are not fetched.
                windows_doc.XmlResolver = null;
                bool containsErrors = false;
                // Shared by schema reading and document validation. It keeps the latest message
                // and marks the load as failed.
                System.Xml.Schema.ValidationEventHandler newValidationEventHandler = delegate(object sender, System.Xml.Schema.ValidationEventArgs e)
                {
                    init_error_message = e.Message;
                    containsErrors = true;
                };
                System.IO.FileInfo fiFile = new System.IO.FileInfo(file_name);
                // The schema path comes from the file path by swapping the extension, so
                // "windows.xml" uses "windows.xsd". A missing schema throws, and the catch below
                // turns that into null.
                using (System.IO.FileStream fs = System.IO.File.Open(System.IO.Path.ChangeExtension(file_name, ".xsd"), System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                {
                    System.Xml.Schema.XmlSchema xsd = System.Xml.Schema.XmlSchema.Read(fs, newValidationEventHandler);

                    windows_doc.Schemas.Add(xsd);
                    windows_doc.Load(file_name);
                    windows_doc.Validate(newValidationEventHandler);

                    // Nothing in the instance has changed yet, and the stored write time stays
                    // old, so the next call tries the load again.
                    if (containsErrors) { return null; }

                    // A document without a windows root element makes this throw, which the catch
                    // turns into null.
                    XmlNode child = windows_doc["windows"].FirstChild;
                    List<IActionWindow> windows_li = new List<IActionWindow>();
                    while (child != null)
                    {
                        // Comments, whitespace and other non-element nodes are skipped; element
                        // names other than window and detailheader are ignored.
                        if (child.NodeType != XmlNodeType.Element) { child = child.NextSibling; continue; }
                        switch (child.Name.ToLower())
                        {
                            case "window":
                                IActionWindow window = new tordalor_av_window(child);
                                // Hashtable.Add throws on a duplicate key, so "Main" and "main"
                                // abort the whole reload. A window without a name fails at ToLower
                                // the same way.
                                h_names.Add(window.name.ToLower(), window);
                                windows_li.Add(window);
                                break;
                            case "detailheader":
                                IActionWindow detailHeader = new av_detail_header(child);
                                h_names.Add(detailHeader.name.ToLower(), detailHeader);
                                windows_li.Add(detailHeader);
                                break;
                        }
                        child = child.NextSibling;
                    }
                    instance.window_list = windows_li;
                }

                instance._file_name = file_name;
                instance.windows = h_names;
                // Storing the write time after a successful load makes later calls return the
                // instance until the file changes again.
                instance._last_file_write = System.IO.File.GetLastWriteTime(instance._file_name);
                AlsaTro.Components.Auxiliary.write_debug_message("tordalor_av_windows->refresh->finished");
            }
            catch (Exception ex)
            {
                init_error_message = ex.Message;
                AlsaTro.Components.Auxiliary.write_debug_message("tordalor_av_windows->refresh->ERROR:\r\n" + ex.Message);
                return null;
            }
        }
        return instance;
    }
    #endregion
    /// <summary>
    /// Lookup ignores case by lowering the name. It returns null for a null name or an unknown
    /// window.
    /// </summary>
    public IActionWindow this[string name]
    {
        get
        {
            if (name == null || windows == null) { return null; }
            object win = windows[name.ToLower()];
            if (win != null) { return win as IActionWindow; }
            return null;
        }
    }

    /// <summary>
    /// Returns the registry's own list rather than a copy, so changes to it are seen by every
    /// caller.
    /// </summary>
    public List<IActionWindow> GetWindowList()
    {
        return instance.window_list;
    }

    internal static IActionWindow GetItem(string window)
    {
        if (instance == null) { return null; }
        return instance[window];
    }
}

/// <summary>
/// Accumulates one render result: html, script, error text, JavaScript declarations, editable and
/// non-editable controls, and the first database table seen.
/// </summary>
public class tordalor_av_window_prepared
{
    private string _html;
    private string _script;
    private List<string> _js_declaration = new List<string>();
    private List<tordalor_av_render_control> _editable_components = new List<tordalor_av_render_control>();
    private List<tordalor_av_render_control> _non_editable_components = new List<tordalor_av_render_control>();
    private string _error;
    private tordalor_av_database_table _database_table;
    #region propety

    public string html { get { return _html; } set { _html = value; } }
    public string script { get { return _script; } set { _script = value; } }
    public List<string> js_declaration { get { return _js_declaration; } set { _js_declaration = value; } }
    public string error { get { return _error; } set { _error = value; } }
    #endregion
    #region constructor
    public tordalor_av_window_prepared() { }
    /// <summary>
    /// Carries only an error; html and script stay null until set or merged.
    /// </summary>
    public tordalor_av_window_prepared(string error)
    {
        this.error = error;
    }

    /// <summary>
    /// Sets the error to empty and registers the control, so the control appears among the listed
    /// components.
    /// </summary>
    public tordalor_av_window_prepared(string html, tordalor_av_render_control control)
    {
        this.html = html;
        this.error = string.Empty;
        this.append_component(control);
    }
    public tordalor_av_window_prepared(string html, tordalor_av_render_control control, string script)
        : this(html, control)
    {
        this.script = script;
    }
    /// <summary>
    /// Components of the Window* generation are not listed among the (editable) components; only
    /// their html and script are kept.
    /// </summary>
    public tordalor_av_window_prepared(string html, IWindowComponent control)
    {
        this.html = html;
        this.error = string.Empty;
    }
    /// <summary>
    /// Like the two-argument IWindowComponent constructor, and it also sets the script.
    /// </summary>
    public tordalor_av_window_prepared(string html, IWindowComponent control, string script)
        : this(html, control)
    {
        this.script = script;
    }
    #endregion

    /// <summary>
    /// Appends the merged object's error, html and script to this one's; a null on either side
    /// counts as empty. Example: "a" merged with null stays "a". Component lists and declarations
    /// are appended in order, and the database table already held wins over the merged one.
    /// </summary>
    internal void Merge(tordalor_av_window_prepared merged)
    {
        this.error += merged.error;
        this.html += merged.html;
        this.script += merged.script;
        this._non_editable_components.AddRange(merged._non_editable_components);
        this._editable_components.AddRange(merged._editable_components);
        this.js_declaration.AddRange(merged.js_declaration);
        this._database_table = this._database_table != null ? this._database_table : merged._database_table;
    }

    /// <summary>
    /// A database table control is remembered, and a later one replaces an earlier one. Controls
    /// that implement spsi_av_elements go into the editable or non-editable list by
    /// control_for_edit. Any other control is listed in neither.
    /// </summary>
    public void append_component(tordalor_av_render_control control)
    {
        if (control is tordalor_av_database_table) { _database_table = control as tordalor_av_database_table; }
        if (control is spsi_av_elements)
        {
            if ((control as spsi_av_elements).control_for_edit) { _editable_components.Add(control); }
            else { _non_editable_components.Add(control); }
        }
    }
    /// <summary>
    /// Builds a new array each time, with non-editable controls first and editable ones after them.
    /// </summary>
    public tordalor_av_render_control[] all_components
    {
        get
        {
            tordalor_av_render_control[] ret = new tordalor_av_render_control[_non_editable_components.Count + _editable_components.Count];
            _non_editable_components.CopyTo(ret, 0);
            _editable_components.CopyTo(ret, _non_editable_components.Count);
            return ret;
        }
    }
    /// <summary>
    /// Returns a copy, so changing the array does not affect this object.
    /// </summary>
    public tordalor_av_render_control[] editable_components { get { return _editable_components.ToArray(); } }
    public tordalor_av_database_table database_table { get { return _database_table; } }
}

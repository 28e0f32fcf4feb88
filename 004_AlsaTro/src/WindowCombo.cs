/*
 * Renders a combo box driven by a client-side combo script: a text input, a drop-down button and a
 * hidden input that carries the selected code. parse_xml reads many attributes plus child item
 * elements. html reads the displayed text through the base class and the code from a separate
 * column or request parameter. It then inlines an initialisation object literal into the onkeyup
 * and onclick handlers. That literal carries the positioning, css classes, static items, change
 * handler and the sql name used to fetch list data. WindowComboItem holds one static key and value
 * pair.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DataInterfaces.Data;
using System.Text;
using AlsaTro.Components;

/// <summary>
/// Render combo box element with button for search
/// </summary>
public class WindowCombo : WindowRenderControl, IWindowComponent
{
    private bool _required = false;
    private bool _editable = true;
    private string _placeholder;
    private string _css_error;
    private string _css_result_div;
    private string _db_code;
    private string _code_name;
    /// <summary>
    /// Width offset and list height are kept as strings but written unquoted into the init object,
    /// so they must read as JavaScript numbers; the defaults give deltaX:16 and listHeight:126.
    /// </summary>
    private string _dw = "16";
    private string _dh = "126";
    /// <summary>
    /// Nullable, so setting a shift to null through the property drops it from the init object;
    /// parse_xml only ever assigns parsed integers.
    /// </summary>
    private int? _shift_in_x=0;
    private int? _shift_in_y=25;
    private string _css_er;
    private string _css_or;
    private string _css_sel;
    private string _button_css;
    private string _button_style;
    private string _sql;
    private string _align="L";
    /// <summary>
    /// Type cb makes the text box readonly, so its value can only come from the list.
    /// </summary>
    private string _type="cb";
    private string _on_change;
    private string _ext_xml;
    private bool _show_clear_item=true;
    private List<WindowComboItem> _items = new List<WindowComboItem>();
    private int _search_minimal_character_count;
    /// <summary>
    /// Tag - <![CDATA[combo]]>
    /// </summary>
    public string tag
    {
        get { return "combo"; }
    }

    private IWindowComponent _parent_element = null;

    public WindowCombo()
    {
    }

    public WindowCombo(IWindowComponent parent):this()
    {
        _parent_element = parent;
    }

    /// <summary>
    /// when after load
    /// </summary>
    public bool required
    {
        get { return _required; }
        set { _required = value; }
    }

    public bool editable
    {
        get { return _editable; }
        set { _editable = value; }
    }

    public string placeholder
    {
        get { return _placeholder; }
        set { _placeholder = value; }
    }

    /// <summary>
    /// Returns readonly when the combo is not editable or the window is read-only, otherwise an
    /// empty string.
    /// </summary>
    public string get_editable_html(bool read_only)
    {
        return (!_editable | read_only) ? " readonly=\"true\"" : "";
    }

    /// <summary>
    /// css to display while error occur in combo
    /// </summary>
    public string css_error
    {
        get { return _css_error; }
        set { _css_error = value; }
    }

    /// <summary>
    /// css - class for div bock of combo`s item list
    /// </summary>
    public string css_result_div
    {
        get { return _css_result_div; }
        set { _css_result_div = value; }
    }

    /// <summary>
    /// column for real id from database
    /// </summary>
    public string db_code
    {
        get { return _db_code; }
        set { _db_code = value; }
    }
    /// <summary>
    /// column for code of key definition
    /// </summary>
    public string code_name
    {
        get { return _code_name; }
        set { _code_name = value; }
    }

    /// <summary>
    /// Get or set width of div-block
    /// </summary>
    public string dw
    {
        get { return _dw; }
        set { _dw = value; }
    }

    /// <summary>
    /// Get or set height of div-block
    /// </summary>
    public string dh
    {
        get { return _dh; }
        set { _dh = value; }
    }

    /// <summary>
    /// Get or set shift in x
    /// </summary>
    public int? shift_in_x
    {
        get { return _shift_in_x; }
        set { _shift_in_x = value; }
    }

    /// <summary>
    /// Get or set shift in y
    /// </summary>
    public int? shift_in_y
    {
        get { return _shift_in_y; }
        set { _shift_in_y = value; }
    }

    /// <summary>
    /// css - class for common item
    /// </summary>
    public string css_er
    {
        get { return _css_er; }
        set { _css_er = value; }
    }

    /// <summary>
    /// css - class for selected item
    /// </summary>
    public string css_or
    {
        get { return _css_or; }
        set { _css_or = value; }
    }

    /// <summary>
    /// css - class for hower item
    /// </summary>
    public string css_sel
    {
        get { return _css_sel; }
        set { _css_sel = value; }
    }

    /// <summary>
    /// css - class for combo`s button
    /// </summary>
    public string button_css
    {
        get { return _button_css; }
        set { _button_css = value; }
    }

    public string button_style
    {
        get { return _button_style; }
        set { _button_style = value; }
    }
    public string sql
    {
        get { return _sql; }
        set { _sql = value; }
    }
    public string align
    {
        get { return _align; }
        set { _align = value; }
    }
    public string type
    {
        get { return _type; }
        set { _type = value; }
    }
    public string on_change
    {
        get { return _on_change; }
        set { _on_change = value; }
    }
    public string ext_xml
    {
        get { return _ext_xml; }
        set { _ext_xml = value; }
    }
    public bool show_clear_item
    {
        get { return _show_clear_item; }
        set { _show_clear_item = value; }
    }
    public List<WindowComboItem> items
    {
        get { return _items; }
        set { _items = value; }
    }
    public int search_minimal_character_count
    {
        get { return _search_minimal_character_count; }
        set { _search_minimal_character_count = value; }
    }

    /// <summary>
    /// Reads the code from the db_code column of the first row. When the row returns no value
    /// object for that column, it falls back to a request parameter of the same name. A null row,
    /// an unset db_code or a null value gives an empty string.
    /// </summary>
    private string get_code_value(IDataObject row, IDatabaseParameters pars)
    {
        if (row == null || db_code == null)
            return "";
        IDataConvertor y = row.GetValue(0, db_code);
        if (y == null)
        {
            IDatabaseParameter p = pars.GetParameter(db_code);
            return p != null && !p.isNull ? p.StringValue(false) : "";
        }
        else
            return y.isNull ? "" : y.asString;
    }
    /// <summary>
    /// elt:1 marks this descriptor as a combo. element_code matches the hidden input that html
    /// writes with the name followed by _id, so client checks can read the selected code.
    /// </summary>
    public override string js_control(string lang)
    {
        lang_item i = _lang_item(lang);
        return string.Format("{{element:'{0}',element_code:'{0}_id',rq:{1},rqm:'{2}',rqc:'{3}',type:'{4}',css:'{5}',elt:1}}",
            name, required.ToString().ToLower(), ObjConvertor.JSSafetyStringLB(i.required_text), css_error,
            tordalor_av_action_value.convert_type_to_string(value_type), css);
    }

    public bool control_for_edit
    {
        get { return true; }
    }

    public IWindowComponent parent_element
    {
        get { return _parent_element; }
    }

    private string get_html_style
    {
        get
        {
            string res = string.IsNullOrEmpty(style) ? "" : string.Format(" style=\"{0}\"", style);
            // For type cb the readonly flag comes from here, which is why html leaves
            // editable_attr empty for that type and readonly is not written twice.
            res += type.ToLower() == "cb" ? " readonly=\"true\"" : "";
            if (!string.IsNullOrEmpty(placeholder))
                res += string.Format(" placeholder=\"{0}\"", safe_html_attribute(placeholder));
            return res;
        }
    }

    /// <summary>
    /// Quotes appear as &amp;apos; and &amp;quot; entities because this text ends up inside the
    /// double-quoted onkeyup and onclick attributes; the browser decodes them before the script
    /// runs. Example: items 1/One and 2/Two give rows [['1','One'],['2','Two']] once decoded.
    /// </summary>
    private string get_data_table()
    {
        if (items == null || items.Count == 0)
            return "";
        StringBuilder result = new StringBuilder();
        foreach (WindowComboItem i in items)
            result.AppendFormat("{0}[&apos;{1}&apos;,&apos;{2}&apos;]", result.Length > 0 ? "," : "", ObjConvertor.JSSafetyStringLB(i.key), ObjConvertor.JSSafetyStringLB(i.value));
        return ", &quot;data&quot;:{&quot;names&quot;:['key','name'],&quot;rows&quot;:[" + result + "]}";
    }

    /// <summary>
    /// Init script for combo element of page
    /// </summary>
    private string get_initilize_string
    {
        get
        {
            // ev:event passes the browser event of whichever handler the literal is inlined into.
            string result = "{ev:event";
            result += string.Format(",element:'{0}'{1}", name, get_data_table());

            // Example with the defaults, name city and sql q:
            // {ev:event,element:'city',shiftX:0,shiftY:25,listHeight:126,deltaX:16,type:'cb',int_xml:get_combo_xml('q'),showClear:true}.
            if (shift_in_x.HasValue)
                result += string.Format(",shiftX:{0}", shift_in_x.Value);
            if (shift_in_y.HasValue)
                result += string.Format(",shiftY:{0}", shift_in_y.Value);
            result += string.Format(",listHeight:{0}", _dh);
            result += string.Format(",deltaX:{0}", dw);

            // ext_xml is inserted without quotes, so it is written as a script expression.
            if (!string.IsNullOrEmpty(ext_xml))
                result += string.Format(",ext_xml:{0}", ext_xml);

            if (!string.IsNullOrEmpty(css_er))
                result += string.Format(",css_er:'{0}'", css_er);
            
            if (!string.IsNullOrEmpty(css_or))
                result += string.Format(",css_or:'{0}'", css_or);
            
            if (!string.IsNullOrEmpty(css_sel))
                result += string.Format(",css_sel:'{0}'", css_sel);

            // The on_change text becomes the body of a function that receives selected_id and
            // selected_text.
            if (!string.IsNullOrEmpty(on_change))
                result += string.Format(",onChange:function(selected_id,selected_text){{{0}}}", on_change);

            result += string.Format(",type:'{0}'", _type);
            result += string.Format(",int_xml:get_combo_xml('{0}')", sql);
            result += string.Format(",showClear:{0}", (show_clear_item ? "true" : "false"));
            result += "}";
            return result;
        }
    }

    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, IDatabaseParameters sql_params, IDatabase database)
    {
        string lang = Auxiliary.get_language(sql_params);
        // Text and code both pass through safe_html_attribute before being placed in attributes;
        // the text is written to both value and data-text.
        string text_value = safe_html_attribute(get_db_value(row, sql_params, lang) ?? "");
        string code_value = safe_html_attribute(get_code_value(row, sql_params) ?? "");
        string editable_attr = type.ToLower() == "cb" ? "" : get_editable_html(read_only);
        // The drop-down button is disabled when the combo is not editable or the window is
        // read-only, for type cb as well.
        bool button_disabled = !editable || read_only;
        // When button_style is empty, only the disabled flag goes before class; otherwise the flag
        // is followed by the style attribute and a space. Clicking the button opens the list and
        // returns focus to the text input whose id is the name.
        return new tordalor_av_window_prepared(
            string.Format("<div style=\"position:relative;\"><input autocomplete=\"off\" data-text=\"{4}\" data-id=\"{6}\" class=\"{0}\"{1}{8} onkeyup=\"return combo.key_up_check({2});\" type=\"text\" id=\"{3}\" value=\"{4}\"/><input type=\"button\" {7}class=\"{5}\" onclick=\"combo.create_cb_div({2});document.getElementById('{3}').focus();\"/><input type=\"hidden\" id=\"{3}_id\" value=\"{6}\"/></div>",
            css, get_html_style, get_initilize_string, name, text_value, button_css, code_value, string.IsNullOrEmpty(button_style) ? (button_disabled ? " disabled=\"disabled\"" : "") : string.Format("{1}style=\"{0}\" ", button_style,
                button_disabled ? " disabled=\"disabled\"" : ""), editable_attr), this);
    }

    /// <summary>
    /// Factory called on a registered instance: parses input into a new combo bound to parent.
    /// </summary>
    public IWindowComponent CreateObject(IWindowComponent parent, XmlNode input)
    {
        WindowCombo c = new WindowCombo(parent);
        c.parse_xml(input);
        return c;
    }

    public void parse_xml(XmlNode combo)
    {
        // Attribute names are lower-cased, so matching ignores case; unknown attributes are
        // ignored.
        foreach (XmlAttribute node in combo.Attributes)
        {
            xmlConverter conv = new xmlConverter(node.Value);
            switch (node.Name.ToLower())
            {
                case "name":
                    this.name = node.Value;
                    break;
                case "css":
                    this.css = node.Value;
                    break;
                case "style":
                    this.style = node.Value;
                    break;
                case "dbcolumn":
                    this.db_column = node.Value;
                    break;
                case "valuetype":
                    this.value_type = tordalor_av_action_value.decode_type(node.Value);
                    break;
                case "valuemaxlength":
                    // Integer attributes keep their previous value when the text does not parse as
                    // an integer.
                    int max = 0;
                    if (int.TryParse(node.Value, out max))
                        this.max_length = max;
                    break;
                case "valueinterval":
                    this.value_interval = node.Value;
                    break;
                case "dbcolumncode":
                    db_code = node.Value;
                    break;
                case "sql":
                    sql = node.Value;
                    break;
                case "codename":
                    code_name = node.Value;
                    break;
                case "buttoncss":
                    button_css = node.Value;
                    break;
                case "offsetwidth":
                    dw = node.Value;
                    break;
                case "shiftinx":
                    int sx;
                    if (int.TryParse(node.Value, out sx))
                        _shift_in_x = sx;
                    break;
                case "shiftiny":
                    int sy;
                    if (int.TryParse(node.Value, out sy))
                        _shift_in_y = sy;
                    break;
                case "listheight":
                    dh = node.Value;
                    break;
                case "searchminimalcharactercount":
                    _search_minimal_character_count = conv.AsInteger;
                    break;
                case "align":
                    _align = node.Value;
                    break;
                case "type":
                    _type = node.Value;
                    break;
                case "onchange":
                    _on_change = node.Value;
                    break;
                case "csser":
                    _css_er = node.Value;
                    break;
                case "cssor":
                    _css_or = node.Value;
                    break;
                case "csssr":
                    _css_sel = node.Value;
                    break;
                case "extxml":
                    _ext_xml = node.Value;
                    break;
                case "editable":
                    // editable and required use bool.TryParse, which accepts True or False in any
                    // letter case but not 1 or 0, and leaves the property unchanged on any other
                    // text.
                    bool eb = true;
                    if (bool.TryParse(node.Value, out eb))
                        editable = eb;
                    break;
                case "required":
                    bool rb = true;
                    if (bool.TryParse(node.Value, out rb))
                        required = rb;
                    break;
                case "requiredmessage":
                    required_text = node.Value;
                    break;
                case "csserror":
                    css_error = node.Value;
                    break;
                case "langid":
                    lang_id = node.Value;
                    break;
                case "showclear":
                    // showclear uses XmlConvert.ToBoolean instead, which accepts 1 and 0 but
                    // throws on True or any other text.
                    show_clear_item = XmlConvert.ToBoolean(node.Value);
                    break;
                case "placeholder":
                    placeholder = node.Value;
                    break;
            }
        }
        // Only child elements named item, in any letter case, become static list entries, kept in
        // document order; all other nodes are skipped.
        XmlNode c = combo.FirstChild;
        while (c != null)
        {
            if (c.NodeType == XmlNodeType.Element)
            {
                switch (c.Name.ToLower())
                {
                    case "item":
                        break;
                    default:
                        c = c.NextSibling;
                        continue;
                }
                items.Add(new WindowComboItem(c));
            }
            c = c.NextSibling;
        }
    }
}

/// <summary>
/// One static combo entry. key and value are written into the rows of the init object, while parent
/// is only stored.
/// </summary>
public class WindowComboItem
{
    private string _key;
    private string _value;
    private string _parent;

    public WindowComboItem()
    {

    }

    public WindowComboItem(XmlNode node)
    {
        ParseXml(node);
    }

    public void ParseXml(XmlNode node)
    {
        // The element name must be exactly item and attribute names are matched with case;
        // otherwise the fields stay null.
        if (node.NodeType == XmlNodeType.Element && node.Name == "item" && node.Attributes != null)
        {
            foreach (XmlAttribute at in node.Attributes)
                switch (at.Name)
                {
                    case "key":
                        this.key = at.Value;
                        break;
                    case "value":
                        this.value = at.Value;
                        break;
                    case "parent":
                        this.parent = at.Value;
                        break;
                }
        }
    }

    public string key
    {
        get { return _key; }
        set { _key = value; }
    }

    public string value
    {
        get { return _value; }
        set { _value = value; }
    }

    public string parent
    {
        get { return _parent; }
        set { _parent = value; }
    }
}

/*
 * Renders a combo box as a text input, a drop-down button and a hidden input holding the selected
 * code, wrapped in a relatively positioned div. parse_xml reads the element's attributes and any
 * item children. html fills the text from the bound column and the hidden field from the code
 * column of the first data row. The keyup handler and the button click both pass the same object
 * literal from get_initilize_string to the client combo script. That literal carries positions,
 * list size, classes, an optional change callback, inline items and the sql key of the list
 * source, while js_control supplies the validation descriptor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Web;
using DataInterfaces.Data;
namespace AlsaTro.Components
{
    public class tordalor_av_combo : tordalor_av_render_control, spsi_av_elements
    {
        private bool _editable = true;
        private bool _required;
        /// <summary>
        /// dw and dh are text that is inserted unquoted as deltaX and listHeight, so they have to
        /// be valid JavaScript numbers.
        /// </summary>
        private string _dw = "16";
        private string _dh = "126";
        private string _placeholder;
        /// <summary>
        /// Offsets for the drop-down list; they default to 0 and 25, and only a null value drops
        /// shiftX or shiftY from the literal.
        /// </summary>
        private System.Nullable<int> _shift_in_x = 0;
        private System.Nullable<int> _shift_in_y = 25;
        private string _align = "L";
        /// <summary>
        /// The default type cb makes the text input read-only, so a value can only be picked from
        /// the list.
        /// </summary>
        private string _type = "cb";
        private string _css_error;
        private string _css_result_div;
        private string _db_code;
        private string _code_name;
        private string _css_er;
        private string _css_or;
        private string _css_sel;
        private string _button_css;
        private string _button_style;
        private string _sql;
        private string _on_change;
        private string _ext_xml;
        private int _search_minimal_character_count;
        private spsi_av_elements _parent_element;
        /// <summary>
        /// When true, the literal sends showClear:true to the client script.
        /// </summary>
        private bool _show_clear_item = true;
        private List<tordalor_av_combo_item> _items = new List<tordalor_av_combo_item>();
        public tordalor_av_combo(spsi_av_elements parent) { _parent_element = parent; }
        public bool required { get { return _required; } set { _required = value; } }
        public bool editable { get { return _editable; } set { _editable = value; } }
        public string placeholder { get { return _placeholder; } set { _placeholder = value; } }
        /// <summary>
        /// Returns the readonly attribute unless the combo is editable and the form is not
        /// read-only.
        /// </summary>
        public string get_editable_html(bool read_only) { return !(_editable && !read_only) ? " readonly=\"true\"" : ""; }
        public string css_error { get { return _css_error; } set { _css_error = value; } }
        public string css_result_div { get { return _css_result_div; } set { _css_result_div = value; } }
        public string db_code { get { return _db_code; } set { _db_code = value; } }
        public string code_name { get { return _code_name; } set { _code_name = value; } }
        public string dw { get { return _dw; } set { _dw = value; } }
        public string dh { get { return _dh; } set { _dh = value; } }
        public System.Nullable<int> shift_in_x { get { return _shift_in_x; } set { _shift_in_x = value; } }
        public System.Nullable<int> shift_in_y { get { return _shift_in_y; } set { _shift_in_y = value; } }
        public string css_er { get { return _css_er; } set { _css_er = value; } }
        public string css_or { get { return _css_or; } set { _css_or = value; } }
        public string css_sel { get { return _css_sel; } set { _css_sel = value; } }
        public string button_css { get { return _button_css; } set { _button_css = value; } }
        public string button_style { get { return _button_style; } set { _button_style = value; } }
        public string sql { get { return _sql; } set { _sql = value; } }
        public string align { get { return _align; } set { _align = value; } }
        public string type { get { return _type; } set { _type = value; } }
        public string on_change { get { return _on_change; } set { _on_change = value; } }
        public string ext_xml { get { return _ext_xml; } set { _ext_xml = value; } }
        public bool show_clear_item { get { return _show_clear_item; } set { _show_clear_item = value; } }
        public List<tordalor_av_combo_item> items { get { return _items; } set { _items = value; } }
        public int search_minimal_character_count { get { return _search_minimal_character_count; } set { _search_minimal_character_count = value; } }
        /// <summary>
        /// lowered_names maps a lower-cased column name to its column index; a missing key yields
        /// null from the Hashtable and so an empty code. Only data row 0 is read.
        /// </summary>
        private string get_code_value(IDataObject row, Hashtable lowered_names)
        {
            if (row == null || lowered_names == null || db_code == null) return "";
            ObjConvertor code_column = new ObjConvertor(lowered_names[db_code.ToLower()]);
            if (code_column.isNull) return "";
            IDataConvertor code_value = row.GetValue(0, code_column.asInteger);
            return code_value.isNull ? "" : code_value.asString;
        }
        public override string js_control(string lang)
        {
            lang_item lang_item = _lang_item(lang); return string.Format("{{element:'{0}',element_code:'{0}_id',rq:{1},rqm:'{2}',rqc:'{3}',type:'{4}',css:'{5}',elt:1}}", this.name, required.ToString().ToLower(), ObjConvertor.JSSafetyStringLB(lang_item.required_text), this.css_error, tordalor_av_action_value.convert_type_to_string(this.value_type), this.css);
        }
        public bool control_for_edit { get { return true; } }
        public spsi_av_elements parent_element { get { return _parent_element; } }
        private string get_html_style
        {
            get
            {
                string style_result = string.IsNullOrEmpty(style) ? "" : string.Format(" style=\"{0}\"", style);
                // For type cb the text input is always readonly, whatever editable or read_only
                // say.
                style_result += type.ToLower() == "cb" ? " readonly=\"true\"" : "";
                if (!string.IsNullOrEmpty(placeholder)) style_result += string.Format(" placeholder=\"{0}\"", safe_html_attribute(placeholder));
                return style_result;
            }
        }
        private string get_data_table()
        {
            if (items == null || items.Count == 0) return "";
            StringBuilder sb = new StringBuilder();
            // Each inline item becomes a [key,name] pair written with &apos; and &quot; entities,
            // because the literal ends up inside a double-quoted HTML attribute; items 1/One and
            // 2/Two give rows:[[&apos;1&apos;,&apos;One&apos;],[&apos;2&apos;,&apos;Two&apos;]].
            foreach (var item in items) sb.AppendFormat("{0}[&apos;{1}&apos;,&apos;{2}&apos;]", sb.Length > 0 ? "," : "", ObjConvertor.JSSafetyStringLB(item.key), ObjConvertor.JSSafetyStringLB(item.value));
            return ", &quot;data&quot;:{&quot;names&quot;:['key','name'],&quot;rows&quot;:[" + sb + "]}";
        }
        private string get_initilize_string
        {
            get
            {
                // ev:event hands the handler's browser event object to the combo script, so this
                // literal only works inside an inline event handler.
                string res = "{ev:event";
                res += string.Format(",element:'{0}'{1}", name, get_data_table());
                if (shift_in_x != null) res += string.Format(",shiftX:{0}", shift_in_x);
                if (shift_in_y != null) res += string.Format(",shiftY:{0}", shift_in_y);
                res += string.Format(",listHeight:{0}", dh);
                res += string.Format(",deltaX:{0}", dw);
                // ext_xml is inserted without quotes, as a JavaScript expression, whereas the
                // class names that follow are quoted.
                if (!string.IsNullOrEmpty(ext_xml)) res += string.Format(",ext_xml:{0}", ext_xml);
                if (!string.IsNullOrEmpty(css_er)) res += string.Format(",css_er:'{0}'", css_er);
                if (!string.IsNullOrEmpty(css_or)) res += string.Format(",css_or:'{0}'", css_or);
                if (!string.IsNullOrEmpty(css_sel)) res += string.Format(",css_sel:'{0}'", css_sel);
                // on_change becomes the body of a function that receives selected_id and
                // selected_text.
                if (!string.IsNullOrEmpty(on_change)) res += string.Format(",onChange:function(selected_id,selected_text){{{0}}}", on_change);
                res += string.Format(",type:'{0}'", _type);
                // The list source is whatever get_combo_xml returns on the client for the sql key.
                res += string.Format(",int_xml:get_combo_xml('{0}')", sql);
                res += string.Format(",showClear:{0}", show_clear_item ? "true" : "false");
                res += "}";
                return res;
            }
        }
        public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
        {
            string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
            // Argument {2} is used twice so that keyup and the button share one settings literal,
            // and the hidden input id matches element_code from js_control. In read-only mode a
            // non-cb input also gets readonly. The button is disabled when the combo is not
            // editable or is read-only, and when button_style is set the disabled attribute comes
            // before the style.
            return new tordalor_av_window_prepared(string.Format("<div style=\"position:relative;\">" +
                "<input autocomplete=\"off\" data-text=\"{4}\" data-id=\"{6}\" " +
                "class=\"{0}\"{1} onkeyup=\"return combo.key_up_check({2});\" type=\"text\" id=\"{3}\" value=\"{4}\"/>" +
                "<input type=\"button\" {7}" +
                "class=\"{5}\" onclick=\"combo.create_cb_div({2});document.getElementById('{3}').focus();\"/>" +
                "<input type=\"hidden\" id=\"{3}_id\" value=\"{6}\"/>" +
                "</div>",
                css, get_html_style + (read_only && type.ToLower() != "cb" ? " readonly=\"true\"" : ""), get_initilize_string, name, safe_html_attribute(get_db_value(row, lowered_names, sql_params, lang)), button_css, HttpUtility.HtmlAttributeEncode(get_code_value(row, lowered_names) ?? ""), string.IsNullOrEmpty(button_style) ?
                (!editable || read_only ? " disabled=\"disabled\"" : "") : string.Format("{1}style=\"{0}\" ", button_style, !editable || read_only ? " disabled=\"disabled\"" : "")), this);
        }
        public void parse_xml(XmlNode combo)
        {
            foreach (XmlAttribute attr in combo.Attributes)
            {
                // converter is built for every attribute but read only by
                // searchminimalcharactercount.
                xmlConverter converter = new xmlConverter(attr.Value);
                // This local name hides the name property, which is why the cases assign through
                // this.
                string name = attr.Name.ToLower();
                switch (name)
                {
                    case "name": this.name = attr.Value; break;
                    case "css": this.css = attr.Value; break;
                    case "style": this.style = attr.Value; break;
                    case "dbcolumn": this.db_column = attr.Value; break;
                    case "valuetype": value_type = tordalor_av_action_value.decode_type(attr.Value); break;
                    // Numeric attributes that fail to parse are ignored and keep their previous
                    // value.
                    case "valuemaxlength": int iml; if (int.TryParse(attr.Value, out iml)) this.max_length = iml; break;
                    case "valueinterval": this.value_interval = attr.Value; break;
                    case "dbcolumncode": db_code = attr.Value; break;
                    case "sql": sql = attr.Value; break;
                    case "codename": code_name = attr.Value; break;
                    case "buttoncss": button_css = attr.Value; break;
                    case "offsetwidth": dw = attr.Value; break;
                    case "shiftinx": int parsed_shift_x; if (int.TryParse(attr.Value, out parsed_shift_x)) shift_in_x = parsed_shift_x; break;
                    case "shiftiny": int parsed_shift_y; if (int.TryParse(attr.Value, out parsed_shift_y)) shift_in_y = parsed_shift_y; break;
                    case "listheight": dh = attr.Value; break;
                    case "searchminimalcharactercount": search_minimal_character_count = converter.AsInteger; break;
                    case "align": align = attr.Value; break;
                    case "type": type = attr.Value; break;
                    case "onchange": on_change = attr.Value; break;
                    case "csser": css_er = attr.Value; break;
                    case "cssor": css_or = attr.Value; break;
                    case "csssr": css_sel = attr.Value; break;
                    case "extxml": ext_xml = attr.Value; break;
                    // editable and required use bool.TryParse, which accepts true or false in any
                    // case and ignores anything else; showclear uses XmlConvert.ToBoolean, which
                    // takes true, false, 1 or 0 and throws otherwise.
                    case "editable": bool ic; if (bool.TryParse(attr.Value, out ic)) editable = ic; break;
                    case "required": bool ir; if (bool.TryParse(attr.Value, out ir)) required = ir; break;
                    case "requiredmessage": required_text = attr.Value; break;
                    case "csserror": css_error = attr.Value; break;
                    case "langid": lang_id = attr.Value; break;
                    case "showclear": _show_clear_item = System.Xml.XmlConvert.ToBoolean(attr.Value); break;
                    case "placeholder": placeholder = attr.Value; break;
                }
            }
            // Item children are appended to items after the attributes are read, and element names
            // are compared ignoring case here.
            for (XmlNode node = combo.FirstChild; node != null; node = node.NextSibling)
                if (node.NodeType == XmlNodeType.Element)
                {
                    string name = node.Name.ToLower();
                    if (name == "item") items.Add(new tordalor_av_combo_item(node));
                }
        }
    }
    /// <summary>
    /// A key, display value and parent taken from an item element; only key and value are written
    /// into the combo's inline data.
    /// </summary>
    public class tordalor_av_combo_item
    {
        private string _key;
        private string _value;
        private string _parent;
        public tordalor_av_combo_item() { }
        public tordalor_av_combo_item(XmlNode node) { ParseXml(node); }
        public void ParseXml(XmlNode node)
        {
            // The element name and the attribute names are matched case-sensitively, so an element
            // spelled Item is still added by the combo loop but keeps a null key and value.
            if (node.NodeType == XmlNodeType.Element && node.Name == "item" && node.Attributes != null) foreach (XmlAttribute attr in node.Attributes)
                    switch (attr.Name)
                    {
                        case "key": key = attr.Value; break;
                        case "value": value = attr.Value; break;
                        case "parent": parent = attr.Value; break;
                    }
        }
        public string key { get { return _key; } set { _key = value; } }
        public string value { get { return _value; } set { _value = value; } }
        public string parent { get { return _parent; } set { _parent = value; } }
    }
}

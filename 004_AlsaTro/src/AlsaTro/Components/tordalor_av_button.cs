/*
 * Renders a configured button as an HTML input of type button. parse_xml fills the settings from a
 * button element, and html joins three fragments in this order. First come the id, title, value,
 * style and disabled attributes, using translated title and tooltip when a language entry exists.
 * Next is a class attribute that may add a system-object icon class chosen from the current data
 * row. Last is an onclick attribute whose column placeholders are filled from the first data row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DataInterfaces.Data;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.Web;
using elnotec.common_classes.setting;
using WebControl.treeView;
using elnotec.common_classes;
namespace AlsaTro.Components
{
    public class tordalor_av_button : tordalor_av_render_control, spsi_av_elements
    {
        private string _css_image;
        private string _onclick;
        private string _text;
        private spsi_av_elements _parent_element;
        private bool _disabled;
        public tordalor_av_button(spsi_av_elements parent) { _parent_element = parent; }
        public tordalor_av_button(spsi_av_elements parent, XmlNode node) : this(parent) { parse_xml(node); }
        public string css_image { get { return _css_image; } set { _css_image = value; } }
        public string onclick { get { return _onclick; } set { _onclick = value; } }
        public string text { get { return _text; } set { _text = value; } }
        /// <summary>
        /// Overrides the data-value hook to build the onclick attribute: a word between [ ], { } or
        /// ~ ~ is replaced by the matching column of the first data row. The delimiters need not
        /// pair, so [id~ also matches. Example: onclick open({ID}) with column id holding 7 yields
        /// onclick="open(7)".
        /// </summary>
        protected override string get_db_value(IDataObject row, Hashtable lowered_names, IDatabaseParameters pars, string lang)
        {
            string source = string.IsNullOrEmpty(onclick) ? "" : string.Format(" onclick=\"{0}\"", onclick);
            string pattern = @"(\[|\{|~)(?<prop>\w+)(\]|\}|~)";
            // Returns null when no onclick is set; string.Format in html turns that null into
            // nothing.
            if (string.IsNullOrEmpty(source)) return null;
            if (Regex.IsMatch(source, pattern, RegexOptions.IgnoreCase))
            {
                // Without any columns the placeholders are left in the text unchanged.
                if (row == null || row.columns == null || row.columns.Length == 0) return source;
                foreach (Match item in Regex.Matches(source, pattern, RegexOptions.IgnoreCase))
                {
                    string col_name = item.Groups["prop"].Value;
                    // Column names match ignoring case; a placeholder whose name has no column
                    // stays as written.
                    IReaderColumn col = Array.Find(row.columns, x => x.name.Equals(col_name, StringComparison.CurrentCultureIgnoreCase));
                    if (col != null)
                    {
                        ObjConvertor r = new ObjConvertor(row.data == null || row.data.Length == 0 ? null : row.data[0][col.index]);
                        // The value is escaped for a JavaScript string first and then for an HTML
                        // attribute, because it lands in script code inside a double-quoted
                        // attribute.
                        string column_value = r.isNull ? "" : HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(r.asString));
                        // One call replaces every occurrence of this column's placeholder; $ is
                        // doubled so Regex.Replace does not read it as a group reference.
                        source = Regex.Replace(source, string.Format(@"(\[|\{{|~){0}(\]|\}}|~)", Regex.Escape(col_name)), column_value.Replace("$", "$$"), RegexOptions.IgnoreCase);
                    }
                }
            }
            return source;
        }
        /// <summary>
        /// Adds an icon class only when css_image is set and the row has data rows. The system
        /// columns present in the row, read from the last data row, form the key for the object
        /// definition, and css_image picks its small, large colour or large gray class.
        /// </summary>
        private string get_button_css_html(IDataObject row)
        {
            string class_names = css;
            string css_source = "";
            if (!string.IsNullOrEmpty(css_image))
            {
                string[] sp_keys = null;
                if (row != null && row.data != null && row.data.Length != 0)
                {
                    if (sp_keys == null || sp_keys.Length == 0)
                    {
                        List<string> list = new List<string>();
                        foreach (var item in ws_setting_roles.system_columns) if (row.ContainsColumn(item.name)) list.Add(row.GetValue(row.data.Length - 1, item.name).asString);
                        sp_keys = list.ToArray();
                    }
                    ws_object_definition obj_def = ws_object_settings.get_instance().get_object(sp_keys);
                    // An unknown css_image value or a missing definition leaves css_source empty,
                    // so only the plain css class remains.
                    if (obj_def != null) switch (css_image.ToLower())
                        {
                            case "systemobjectsmall": css_source = obj_def.css_small; break;
                            case "systemobjectlargecolor": css_source = obj_def.css_large_color; break;
                            case "systemobjectlargegray": css_source = obj_def.css_large_gray; break;
                        }
                    // A separating space is added only when both parts are non-empty: css btn with
                    // icon class ico gives btn ico, while an empty css gives just ico.
                    class_names += (string.IsNullOrEmpty(class_names) ? "" : string.IsNullOrEmpty(css_source) ? "" : " ") + css_source;
                }
            }
            if (!string.IsNullOrEmpty(class_names)) return string.Format(" class=\"{0}\"", class_names);
            return "";
        }
        protected override string get_attributes_html(string lang)
        {
            string tt = tooltip;
            string t = text;
            // A language entry overrides the tooltip and the text only where its own field is
            // non-empty; otherwise the configured values stay.
            if (!string.IsNullOrEmpty(lang_id))
            {
                lang_item l = lang_settings.get_title(lang, lang_id);
                if (l != null)
                {
                    if (!string.IsNullOrEmpty(l.tooltip)) tt = l.tooltip;
                    if (!string.IsNullOrEmpty(l.title)) t = l.title;
                }
            }
            // The button's label is written as its value attribute, and each attribute appears
            // only when its source is non-empty.
            return (string.IsNullOrEmpty(name) ? "" : string.Format(" id=\"{0}\"", name)) + (string.IsNullOrEmpty(tt) ? "" : string.Format(" title=\"{0}\"", tt)) + (string.IsNullOrEmpty(t) ? "" : string.Format(" value=\"{0}\"", t)) + (string.IsNullOrEmpty(style) ? "" : string.Format(" style=\"{0}\"", style)) + (disabled ? " disabled=\"disabled\"" : "");
        }
        public bool control_for_edit { get { return false; } }
        public spsi_av_elements parent_element { get { return _parent_element; } }
        public bool disabled { get { return _disabled; } set { _disabled = value; } }
        public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
        {
            string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
            return new tordalor_av_window_prepared(string.Format("<input type=\"button\"{0}{1}{2}/>", get_attributes_html(lang), get_button_css_html(row), get_db_value(row, lowered_names, sql_params, lang)), this);
        }
        /// <summary>
        /// Attribute names are matched ignoring case; disabled goes through XmlConvert.ToBoolean,
        /// which accepts true, false, 1 or 0 and throws on anything else.
        /// </summary>
        public void parse_xml(XmlNode button)
        {
            foreach (XmlAttribute attr in button.Attributes)
                switch (attr.Name.ToLower())
                {
                    case "name": name = attr.Value; break;
                    case "css": css = attr.Value; break;
                    case "cssimage": css_image = attr.Value; break;
                    case "style": style = attr.Value; break;
                    case "dbcolumn": db_column = attr.Value; break;
                    case "text": text = attr.Value; break;
                    case "tooltip": tooltip = attr.Value; break;
                    case "onclick": onclick = attr.Value; break;
                    case "langid": lang_id = attr.Value; break;
                    case "disabled": disabled = System.Xml.XmlConvert.ToBoolean(attr.Value); break;
                }
        }
    }
}

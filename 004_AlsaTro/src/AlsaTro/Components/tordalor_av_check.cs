/*
 * Renders a checkbox input bound to a data column and describes it to client-side validation. html
 * combines the inherited attributes with read-only and editability flags, a checked state found by
 * comparing the column value with the configured value, and an optional onclick handler. When a
 * default value is set, it also returns a script that registers that default for the action.
 * js_control emits the validation descriptor with the localised required message.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Web;
using DataInterfaces.Data;
namespace AlsaTro.Components
{
    public class tordalor_av_check : tordalor_av_render_control, spsi_av_elements
    {
        private string _default_value;
        private string _value;
        private bool _required;
        private bool _editable;
        private bool _disabled;
        private string _css_error;
        private string _onclick;
        private spsi_av_elements _parent_element;
        public string default_value { get { return _default_value; } set { _default_value = value; } }
        public string value { get { return _value; } set { _value = value; } }
        public bool required { get { return _required; } set { _required = value; } }
        public bool editable { get { return _editable; } set { _editable = value; } }
        public bool disabled { get { return _disabled; } set { _disabled = value; } }
        public string css_error { get { return _css_error; } set { _css_error = value; } }
        public string onclick { get { return _onclick; } set { _onclick = value; } }
        /// <summary>
        /// There is no XmlNode constructor here, so parse_xml has to be called after construction
        /// to load the settings.
        /// </summary>
        public tordalor_av_check(spsi_av_elements parent) { _parent_element = parent; }
        /// <summary>
        /// Writes the onclick attribute only when a handler is configured, so an empty handler adds
        /// nothing.
        /// </summary>
        private string onclick_html { get { if (!string.IsNullOrEmpty(_onclick)) return string.Format(" onclick=\"{0}\"", onclick); return ""; } }
        protected override string get_db_value(IDataObject data, Hashtable lowered_names, IDatabaseParameters pars, string lang)
        {
            string v = base.get_db_value(data, lowered_names, pars, lang);
            // The box is checked when the configured value equals the column value, ignoring case:
            // value Y with column value y gives checked="true" value="Y". With no configured value
            // neither attribute is written, and a null column value is compared as the empty
            // string.
            return (string.IsNullOrEmpty(value) ? "" : value.Equals(v ?? "", StringComparison.CurrentCultureIgnoreCase) ? " checked=\"true\"" : "") + (!string.IsNullOrEmpty(_value) ? string.Format(" value=\"{0}\"", _value) : "");
        }
        public override string js_control(string lang)
        {
            lang_item lang_item = _lang_item(lang);
            // elt is 5 here and 1 in the combo descriptor; element_code names the control's id
            // with an _id suffix.
            return string.Format("{{element:'{0}',element_code:'{0}_id',rq:{1},rqm:'{2}',rqc:'{3}',type:'{4}',css:'{5}',elt:5}}", this.name, required.ToString().ToLower(), ObjConvertor.JSSafetyStringLB(lang_item.required_text), this.css_error, tordalor_av_action_value.convert_type_to_string(this.value_type), this.css);
        }
        public bool control_for_edit { get { return true; } }
        public spsi_av_elements parent_element { get { return _parent_element; } }
        protected string get_attributes_html(string lang, bool read_only)
        {
            string result = base.get_attributes_html(lang);
            // Read-only mode always disables the box and ignores editable and disabled; otherwise
            // readonly and disabled are added independently of each other.
            if (read_only) result += " disabled";
            else
            {
                if (!editable) result += " readonly";
                if (disabled) result += " disabled";
            }
            return result;
        }
        public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
        {
            string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
            return new tordalor_av_window_prepared(string.Format("<input type=\"checkbox\"{0}{1}{2}/>", get_attributes_html(lang, read_only),
                get_db_value(row, lowered_names, sql_params, lang), onclick_html
                ), this, get_default_value_script(action)
                );
        }
        private string get_default_value_script(string action)
        {
            if (string.IsNullOrEmpty(default_value)) return "";
            // Stores the default under the action and control name in top.global_settings, so the
            // entry for that action has to exist there before the script runs.
            return string.Format("top.global_settings.actions['{0}'].def_chks['{1}']={{name:'{1}',value:'{2}',type:'{3}'}};", action, name, default_value, tordalor_av_action_value.convert_type_to_string(value_type));
        }
        public void parse_xml(XmlNode check)
        {
            // Attribute names are matched ignoring case; editable, required and disabled use
            // XmlConvert.ToBoolean, so values other than true, false, 1 or 0 throw.
            foreach (XmlAttribute attr in check.Attributes)
                switch (attr.Name.ToLower())
                {
                    case "name": name = attr.Value; break;
                    case "css": css = attr.Value; break;
                    case "style": style = attr.Value; break;
                    case "dbcolumn": db_column = attr.Value; break;
                    case "value": value = attr.Value; break;
                    case "onclick": onclick = attr.Value; break;
                    case "langid": lang_id = attr.Value; break;
                    case "editable": editable = System.Xml.XmlConvert.ToBoolean(attr.Value); break;
                    case "required": required = System.Xml.XmlConvert.ToBoolean(attr.Value); break;
                    case "disabled": disabled = System.Xml.XmlConvert.ToBoolean(attr.Value); break;
                    case "requiredmessage": required_text = attr.Value; break;
                    case "csserror": css_error = attr.Value; break;
                    case "defaultvalue": default_value = attr.Value; break;
                    case "valuetype": value_type = tordalor_av_action_value.decode_type(attr.Value); break;
                }
        }
    }
}

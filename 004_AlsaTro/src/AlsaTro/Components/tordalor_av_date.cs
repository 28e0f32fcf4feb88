/*
 * Date input control. It renders a one-row table with a text input holding the bound value and a
 * button that opens show_calendar for that input. parse_xml fills the settings. editable and the
 * caller's read_only flag together decide whether the input is readonly and whether the button
 * gets an onclick handler or is disabled. js_control emits the validation descriptor, and
 * language_item resolves the localized required message.
 */
using System;
using System.Xml;
using elnotec.common_classes;
using DataInterfaces.Data;
using System.Collections;
using System.Web.UI.WebControls;
using AlsaTro.Resouces;
using AlsaTro.Components;

namespace AlsaTro.Components
{
    [Serializable, System.Xml.Serialization.XmlRoot("date", Namespace = "http://framework.example/frameworks/AlsaTro/actions_view.xsd", IsNullable = false)]
    public class tordalor_av_date : tordalor_av_render_control, spsi_av_elements
    {
        public string placeholder
        {
            get { return _placeholder; }
            set { _placeholder = value; }
        }
        private string _placeholder;

        public string button_css
        {
            get { return _button_css; }
            set { _button_css = value; }
        }
        private string _button_css;

        public string button_style
        {
            get { return _button_style; }
            set { _button_style = value; }
        }
        private string _button_style;

        public string align
        {
            get { return _align; }
            set { _align = value; }
        }
        private string _align;

        public bool required
        {
            get { return _required; }
            set { _required = value; }
        }
        private bool _required = false;

        /// <summary>
        /// Uses the lang_settings title when lang_id is set and resolves. If lang_id is empty or
        /// the lookup returns null, it builds a fresh lang_item carrying this control's own
        /// required_text.
        /// </summary>
        public lang_item language_item(string lang)
        {
            lang_item item = null;
            if (!string.IsNullOrEmpty(this.lang_id))
            {
                item = lang_settings.get_title(lang, this.lang_id);
            }

            if (item == null)
            {
                item = new lang_item(lang);
                item.required_text = this.required_text;
            }
            return item;
        }

        public bool editable
        {
            get { return _editable; }
            set { _editable = value; }
        }
        private bool _editable = true;

        /// <summary>
        /// The input becomes readonly when the control is not editable or the caller asks for
        /// read-only. A non-empty placeholder is added after passing through safe_html_attribute.
        /// </summary>
        public string get_editable_html(bool read_only)
        {
            string result = (!this._editable || read_only) ? " readonly=\"true\"" : "";
            if (!string.IsNullOrEmpty(this.placeholder))
            {
                result += string.Format(" placeholder=\"{0}\"", safe_html_attribute(this.placeholder));
            }
            return result;
        }

        /// <summary>
        /// Calendar offsets stay null unless parse_xml read a valid integer; only set values reach
        /// the onclick options.
        /// </summary>
        public int? shift_x
        {
            get { return _shift_x; }
            set { _shift_x = value; }
        }
        private int? _shift_x;

        public int? shift_y
        {
            get { return _shift_y; }
            set { _shift_y = value; }
        }
        private int? _shift_y;

        public string css_error
        {
            get { return _css_error; }
            set { _css_error = value; }
        }
        private string _css_error;

        /// <summary>
        /// Builds class, style and either the calendar onclick or disabled. For example, name
        /// "from", shift_x 5, align "left" and lang "eng" give
        /// onclick="show_calendar({input:'from',shiftX:5,align:'left',lang:'eng'});". lang is left
        /// out when it is empty or "cze", and a null align yields align:''.
        /// </summary>
        public string get_button_attributes(bool read_only, string lang)
        {
            string result = "";
            result += (string.IsNullOrEmpty(this.button_css)) ? "" : string.Format(" class=\"{0}\"", this.button_css);
            result += (string.IsNullOrEmpty(this.button_style)) ? "" : string.Format(" style=\"{0}\"", this.button_style);
            if (this.editable && !read_only)
            {
                result += string.Format("onclick=\"show_calendar({{input:'{0}'{1}{2},align:'{3}'{4}}});\"",
                                        this.name,
                                        this.shift_x.HasValue ? string.Format(",shiftX:{0}", this.shift_x.Value) : "",
                                        this.shift_y.HasValue ? string.Format(",shiftY:{0}", this.shift_y.Value) : "",
                                        align,
                                        (!string.IsNullOrEmpty(lang) && lang != "cze") ? string.Format(",lang:'{0}'", lang) : ""
                                    );
            }
            else
            {
                // Reached when the control is not editable or the render is read-only, so the
                // calendar cannot be opened.
                result += " disabled=\"disabled\"";
            }
            return result;
        }

        protected override string get_attributes_html(string lang)
        {
            return base.get_attributes_html(lang);
        }

        /// <summary>
        /// Wraps the base value in a value attribute. An empty or null value gives no attribute, so
        /// the input starts blank.
        /// </summary>
        protected override string get_db_value(IDataObject row,
                                                Hashtable lowered_names,
                                                IDatabaseParameters pars,
                                                string lang)
        {
            string dval = base.get_db_value(row, lowered_names, pars, lang);
            if (!string.IsNullOrEmpty(dval))
            {
                return string.Format(" value=\"{0}\"", dval);
            }
            return "";
        }

        /// <summary>
        /// Validation descriptor keyed by the plain control name, with no "_id" suffix. rq is the
        /// lowercase boolean, type comes from convert_type_to_string, and elt is fixed at 6.
        /// </summary>
        public override string js_control(string lang)
        {
            lang_item item = _lang_item(lang);
            return string.Format("{{element:'{0}',rq:{1},rqm:'{2}',rqc:'{3}',type:'{4}',css:'{5}',elt:6}}", this.name, this.required.ToString().ToLower(), ObjConvertor.JSSafetyStringLB(item.required_text), this.css_error, tordalor_av_action_value.convert_type_to_string(this.value_type), this.css);
        }

        public tordalor_av_date(spsi_av_elements parent)
        {
            _parent_element = parent;
        }

        /// <summary>
        /// Always true: a date is always treated as an edit control, whatever editable says.
        /// </summary>
        public bool control_for_edit
        {
            get { return true; }
        }

        public spsi_av_elements parent_element
        {
            get
            {
                return _parent_element;
            }
        }
        private spsi_av_elements _parent_element;

        /// <summary>
        /// Opens the one-row table at construction, then appends the input cell and the button
        /// cell, and closes the table. The input tag stays open after its attributes until the same
        /// string closes it, so its attribute order is attributes, value, editability.
        /// </summary>
        public tordalor_av_window_prepared html(string action,
                                            bool read_only,
                                            string default_tab,
                                            string[] visible_tabs,
                                            IDataObject row,
                                            Hashtable lowered_names,
                                            IDatabaseParameters sql_params,
                                            IDatabase database)
        {
            string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
            tordalor_av_window_prepared result = new tordalor_av_window_prepared("<table cellpadding=\"0\" cellspacing=\"0\"><tr>", this);
            result.html += "<td>";
            result.html += string.Format("<input type=\"text\"{0}{1}{2}",
                                        get_attributes_html(lang),
                                        get_db_value(row, lowered_names, sql_params, lang),
                                        get_editable_html(read_only));
            result.html += "</td>";

            // A non-editable control gets a leading disabled attribute here; read_only alone
            // disables the button through get_button_attributes.
            result.html += string.Format("<td><input {1}type=\"button\"{0}",
                                            get_button_attributes(read_only, lang),
                                            !this.editable ? "disabled=\"disabled\" " : ""
                                          );

            result.html += @"/></td>";

            result.html += "</tr></table>";

            return result;
        }

        /// <summary>
        /// Attribute names match case-insensitively and unknown ones are ignored. Numeric and
        /// boolean attributes change their property only when the value parses, so invalid text
        /// keeps the previous value.
        /// </summary>
        public void parse_xml(XmlNode date)
        {
            foreach (XmlAttribute atr in date.Attributes)
            {
                switch (atr.Name.ToLower())
                {
                    case "name":
                        this.name = atr.Value;
                        break;

                    case "css":
                        this.css = atr.Value;
                        break;

                    case "style":
                        this.style = atr.Value;
                        break;

                    case "dbcolumn":
                        this.db_column = atr.Value;
                        break;

                    // The value type string is decoded by tordalor_av_action_value.decode_type.
                    // convert_type_to_string turns it back into text for js_control.
                    case "valuetype":
                        this.value_type = tordalor_av_action_value.decode_type(atr.Value);
                        break;

                    case "valuemaxlength":
                        int max_length = 0;
                        if (int.TryParse(atr.Value, out max_length))
                        {
                            this.max_length = max_length;
                        }
                        break;

                    case "langid":
                        this.lang_id = atr.Value;
                        break;

                    case "shiftx":
                        int shiftx = 0;
                        if (int.TryParse(atr.Value, out shiftx))
                        {
                            this.shift_x = shiftx;
                        }
                        break;

                    case "shifty":
                        int shifty = 0;
                        if (int.TryParse(atr.Value, out shifty))
                        {
                            this.shift_y = shifty;
                        }
                        break;

                    case "align":
                        this.align = atr.Value;
                        break;

                    case "btncss":
                        this.button_css = atr.Value;
                        break;

                    case "btnstyle":
                        this.button_style = atr.Value;
                        break;

                    case "editable":
                        bool editble = true;
                        if (bool.TryParse(atr.Value, out editble))
                        {
                            this.editable = editble;
                        }
                        break;

                    case "required":
                        bool reqrd = true;
                        if (bool.TryParse(atr.Value, out reqrd))
                        {
                            required = reqrd;
                        }
                        break;

                    case "requiredmessage":
                        this.required_text = atr.Value;
                        break;

                    case "csserror":
                        this.css_error = atr.Value;
                        break;

                    case "placeholder":
                        this.placeholder = atr.Value;
                        break;
                }
            }
        }
    }
}

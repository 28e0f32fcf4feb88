/*
 * Renders a single-line text or password input for a window, bound to a column through members
 * inherited from WindowRenderControl. parse_xml fills the settings from the element's attributes.
 * html reads the current value, builds the input tag with the shared and text-specific attributes,
 * and for numeric value types adds a script call that sets up the field. js_control emits the
 * client-side validation descriptor. get_style_html depends on _isNull, which only html sets, so
 * reading the style before a render reflects the previous render's value.
 */
using System;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using System.Xml;
using System.Web;
using AlsaTro.Components;

    public class WindowText : WindowRenderControl, IWindowComponent
    {
        private Boolean _isNull = false;
        /// <summary>
        /// Only the password value type gives type="password"; every other type, numeric ones
        /// included, renders as "text".
        /// </summary>
        private Object get_type_html
        {
            get
            {
                switch (value_type)
                {
                    case DataValueType.password:
                        return "password";
                    default:
                        return "text";
                }
            }
        }

        /// <summary>
        /// Defaults: not required, browser autocomplete switched off, and editable.
        /// </summary>
        public WindowText()
        {
            required = false;
            autocomplete = false;
            editable = true;
        }
        public WindowText(IWindowComponent parent)
            : this()
        {
            parent_element = parent;            
        }

        public WindowText(IWindowComponent parent, XmlNode input)
            : this(parent)
        {
            parse_xml(input);
        }

        public string tag
        { get { return "text"; } }

        public bool required { get; set; }
        public bool autocomplete { get; set; }
        public bool editable { get; set; }
        public string css_error { get; set; }
        public string placeholder { get; set; }
        public Boolean hide_empty { get; set; }

        public IWindowComponent parent_element
        {
            get;
            private set;
        }

        /// <summary>
        /// The input is read-only when it is not editable or the whole window is read-only. A
        /// placeholder from the language item wins over the placeholder attribute. Example:
        /// editable false, placeholder "Name", autocomplete false and no language placeholder give
        /// ` readonly="true" placeholder="Name" autocomplete="off"`.
        /// </summary>
        public string get_additional_attributes(String lang, bool window_read_only)
        {
            String result = (!editable || window_read_only) ? @" readonly=""true""" : "";
            lang_item itm = lang_settings.get_title(lang, lang_id);
            if (itm != null && !String.IsNullOrEmpty(itm.placeholder))
                result += String.Format(@" placeholder=""{0}""", ObjConvertor.JSSafetyStringLB(itm.placeholder));
            else if (!String.IsNullOrEmpty(placeholder))
                result += String.Format(@" placeholder=""{0}""", ObjConvertor.JSSafetyStringLB(placeholder));
            if (!autocomplete)
                result += @" autocomplete=""off""";
            return result;
        }
        /// <summary>
        /// Builds a JavaScript object literal for client validation. required is written as
        /// lower-case true or false, and the required message is escaped. The language item is
        /// dereferenced directly, so it must not be null.
        /// </summary>
        public override string js_control(string lang)
        {
            lang_item itm = _lang_item(lang);


            return String.Format("{{element:'{0}',rq:{1},rqm:'{2}',rqc:'{3}',type:'{4}',css:'{5}'}}", name, required.ToString().ToLower(), ObjConvertor.JSSafetyStringLB(itm.required_text), css_error, tordalor_av_action_value.convert_type_to_string(value_type), base.css);
        }

        public bool control_for_edit
        {
            get { return true; }
        }
        /// <summary>
        /// When hiding, a ';' is added only if the style lacks one before visibility:hidden is
        /// appended. For example, "color:red" gives ` style="color:red;visibility:hidden;"`.
        /// visibility keeps the element's layout space, unlike display:none. An empty style that is
        /// not hidden produces no attribute.
        /// </summary>
        protected override string get_style_html
        {
            get
            {
                string result = style;
                if (hide_empty && _isNull)
                {
                    result += result.TrimEnd().EndsWith(";") ? "" : ";";
                    result += "visibility:hidden;";
                }
                return result != "" ? String.Format(@" style=""{0}""", result) : "";
            }
        }
        public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, DataInterfaces.Data.IDatabaseParameters sql_params, DataInterfaces.Data.IDatabase database)
        {
            String lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
            String value = get_db_value(row, sql_params, lang);
            string js = "";
            // Recorded before the attribute strings are built so that the style produced during
            // this render matches this value.
            _isNull = String.IsNullOrEmpty(value);

            // The value is already XML-safe, so only its quotes are escaped; the js string is always
            // empty here, so placeholder {4} adds nothing.
            tordalor_av_window_prepared result = new tordalor_av_window_prepared(String.Format(@"<input type=""{3}""{0}{1}{4} value=""{2}"" />", get_attributes_html(lang), get_additional_attributes(lang, read_only), safe_html_attribute(value), this.get_type_html, js), this);
            // Numeric value types (money, number and double_number) get a client call that sets up
            // the field by its name.
            switch (value_type)
            {
                case DataValueType.money:
                case DataValueType.number:
                case DataValueType.double_number:
                    result.script += String.Format("initiate_money_field('{0}');", name);
                    break;
            }
            return result;
        }


        /// <summary>
        /// Attribute names are matched ignoring case, and unknown attributes are ignored. A
        /// non-integer valuemaxlength leaves max_length unchanged.
        /// </summary>
        public void parse_xml(XmlNode text)
        {
            foreach (XmlAttribute attr in text.Attributes)
            {
                switch (attr.Name.ToLower())
                {
                    case "name":
                        name = attr.Value;
                        break;
                    case "css":
                        css = attr.Value;
                        break;
                    case "style":
                        style = attr.Value;
                        break;
                    case "dbcolumn":
                        db_column = attr.Value;
                        break;
                    case "valuetype":
                        value_type = tordalor_av_action_value.decode_type(attr.Value);
                        break;
                    case "valuemaxlength":
                        int tmp = 0;
                        if (int.TryParse(attr.Value, out tmp))
                            max_length = tmp;
                        break;
                    case "valueinterval":
                        value_interval = attr.Value;
                        break;
                    case "langid":
                        lang_id = attr.Value;
                        break;
                    case "autocomplete":
                        // XmlConvert accepts "true", "false", "1" and "0" and throws on anything
                        // else. The exception comes out of the constructor, whereas editable and
                        // required below skip unparsable values.
                        autocomplete = XmlConvert.ToBoolean(attr.Value);
                        break;
                    case "placeholder":
                        placeholder = attr.Value;
                        break;
                    case "editable":
                        // TryParse overwrites the initial value, so the property changes only when
                        // the attribute parses as "true" or "false".
                        Boolean tmpbool = true;
                        if (Boolean.TryParse(attr.Value, out tmpbool))
                            editable = tmpbool;
                        break;
                    case "required":
                        Boolean tmprqbool = true;
                        if (Boolean.TryParse(attr.Value, out tmprqbool))
                            required = tmprqbool;
                        break;
                    case "requiredmessage":
                        required_text = attr.Value;
                        break;
                    case "csserror":
                        css_error = attr.Value;
                        break;
                }
            }
        }


        #region IWindowComponent Members


        /// <summary>
        /// Called on the prototype instance to create a new parsed text control attached to the
        /// given parent.
        /// </summary>
        public IWindowComponent CreateObject(IWindowComponent parent, XmlNode input)
        {
            return new WindowText(parent, input);
        }

        #endregion
    }

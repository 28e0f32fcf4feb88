/*
 * Hidden input control. It emits an <input type="hidden"> whose value is the fixed text attribute
 * when set, otherwise the bound database value, plus an optional data-method attribute. parse_xml
 * reads the name, column, text, value type and datamethod attributes. It always counts as an edit
 * control, so its value takes part in editing.
 */
using System;
using System.Xml;
using DataInterfaces.Data;
using System.Collections;

namespace AlsaTro.Components
{
    [Serializable, System.Xml.Serialization.XmlRoot("hidden", Namespace = "http://framework.example/frameworks/AlsaTro/actions_view.xsd", IsNullable = false)]
    public class tordalor_av_hidden : tordalor_av_render_control, spsi_av_elements
    {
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
        private string _text;

        public tordalor_av_hidden(spsi_av_elements parent)
        {
            _parent_element = parent;
        }

        public tordalor_av_window_prepared html(string action,
                                            bool read_only,
                                            string default_tab,
                                            string[] visible_tabs,
                                            IDataObject row,
                                            Hashtable lowered_names,
                                            IDatabaseParameters sql_params,
                                            IDatabase database)
        {
            string lang = Auxiliary.get_language(sql_params);

            // Only a null text falls back to the database value. An empty text attribute gives
            // value="" even when the row has data. A non-blank datamethod such as "save" adds
            // data-method="save".
            string s = string.Format("<input type=\"hidden\"{0} value=\"{1}\"{2} />", get_attributes_html(lang),
                (text ?? get_db_value(row, lowered_names, sql_params, lang)),
                (!string.IsNullOrWhiteSpace(method)) ? string.Format("data-method=\"{0}\"", method) : "");

            return new tordalor_av_window_prepared(s, this);
        }

        public string text
        {
            get { return _text; }
            set { _text = value; }
        }

        public string method
        {
            get; 
            set;
        }

        /// <summary>
        /// Attribute names match case-insensitively and unknown ones are ignored. text is stored
        /// directly in the backing field.
        /// </summary>
        public void parse_xml(XmlNode hidden)
        {
            foreach (XmlAttribute atr in hidden.Attributes)
            {
                switch (atr.Name.ToLower())
                {
                    case "name":
                        this.name = atr.Value;
                        break;

                    case "dbcolumn":
                        this.db_column = atr.Value;
                        break;

                    case "text":
                        _text = atr.Value;
                        break;

                    case "valuetype":
                        this.value_type = tordalor_av_action_value.decode_type(atr.Value);
                        break;

                    case "datamethod":
                        method = atr.Value;
                        break;
                }
            }
        }
    }
}

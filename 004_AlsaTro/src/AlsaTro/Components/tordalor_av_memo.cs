/*
 * Renders a multi-line text input as a textarea. Its attributes come from the shared
 * render-control base plus wrap, readonly or disabled, cols and rows. Its body is the column or
 * parameter value read by the base get_db_value. parse_xml fills the settings from an XML node's
 * attributes before html is called, and js_control describes the same element to the browser as an
 * object literal carrying the required flag, the required message and the error class. Whether the
 * field can be edited is settled in get_attributes_html, where disabled or read_only take over
 * from the editable flag.
 */
using System;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using System.Xml;
using System.Collections;
using AlsaTro.Authentication;

namespace AlsaTro.Components
{
    /// <summary>
    /// Implements spsi_av_elements so that containers such as panels and tabs can call html on it
    /// alongside their other child controls.
    /// </summary>
    public class tordalor_av_memo : tordalor_av_render_control, spsi_av_elements
    {
        #region ПАРАМЕТРЫ

        /// <summary>
        /// Свойство, указывающее, необходимо ли заполнять памятку
        /// </summary>
        public bool required
        {
            get { return this._required; }
            set { this._required = value; }
        }

        /// <summary>
        /// Можно ли редактировать памятку
        /// </summary>
        public bool editable
        {
            get { return _editable; }
            set { _editable = value; }
        }

        /// <summary>
        /// Defaults to true, so a memo stays editable unless the XML sets editable to a parseable
        /// false.
        /// </summary>
        private bool _editable = true;

        /// <summary>
        /// Операция для браузера
        /// </summary>
        public string get_editable_html
        {
            get
            {
                if (!this._editable) return " readonly=\"true\"";
                return "";
            }
        }

        /// <summary>
        /// Класс, который применяется в том случае, если контрол выдал ошибку
        /// </summary>
        public string css_error
        {
            get { return this._css_error; }
            set { this._css_error = value; }
        }

        /// <summary>
        /// Defaults to false. It is sent to the client as rq in js_control and lowercased there, so
        /// JavaScript reads the literal true or false.
        /// </summary>
        private bool _required;

        private string _css_error;

        public bool word_wrap
        {
            get { return _word_wrap; }
            set { _word_wrap = value; }
        }

        /// <summary>
        /// Defaults to false, which makes get_attributes_html add wrap="off" unless the XML sets
        /// wrap to true.
        /// </summary>
        private bool _word_wrap;

        public int columns
        {
            get { return _columns; }
            set { _columns = value; }
        }

        /// <summary>
        /// Zero by default. get_attributes_html writes cols only for values above 1, so 0 or 1
        /// leave the browser's own width.
        /// </summary>
        private int _columns;

        public int rows
        {
            get { return _rows; }
            set { _rows = value; }
        }

        private int _rows;
        #endregion

        public tordalor_av_memo(spsi_av_elements parent)
        {
            this._parent_element = parent;
        }

        public override string js_control(string lang)
        {
            lang_item li = this._lang_item(lang);

            // Braces are doubled to escape them inside String.Format. The required message comes
            // from the translation item, so a lang_id translation replaces required_text, and it
            // passes through JSSafetyStringLB because it sits inside single quotes. Example: name
            // memo1 with required set gives {element:'memo1',rq:true,...}.
            return string.Format(
                    "{{element:'{0}',rq:{1},rqm:'{2}',rqc:'{3}',type:'{4}',css:'{5}'}}",
                    name,
                    required.ToString().ToLower(),
                    ObjConvertor.JSSafetyStringLB(li.required_text),
                    css_error,
                    tordalor_av_action_value.convert_type_to_string(value_type),
                    this.css
                );
        }

        protected override string get_attributes_html(string lang)
        {
            string attr = base.get_attributes_html(lang);

            // wrap="off" is written only when word wrap is off. With wrap on nothing is written
            // and the browser wraps by itself.
            attr += _word_wrap ? "" : " wrap=\"off\"";

            // Если у нас нет проверки, то нормально
            if (!this.disabled && !this.read_only)
            {
                attr += _editable ? "" : " readonly=\"readonly\"";
            }
            // А если есть, то запоминаем атрибуты
            else
            {
                attr += this.disabled ? " disabled=\"disabled\"" : "";
                attr += this.read_only ? " readonly=\"readonly\"" : "";
                
            }

            // Example: columns=40 gives cols="40", while columns=1 or 0 gives nothing; rows
            // follows the same rule.
            attr += columns > 1 ? String.Format(" cols=\"{0}\"", columns) : "";
            attr += rows > 1 ? String.Format(" rows=\"{0}\"", rows) : "";

            return attr;
        }

        #region Свойства элемента

        public bool control_for_edit
        {
            get { return true; }
        }

        private spsi_av_elements _parent_element;

        public spsi_av_elements parent_element { get { return _parent_element; } }
        #endregion


        /// <summary>
        /// Статичный отрисовщик памятки
        /// </summary>
        /// <param name="action">Интерфейс</param>
        /// <param name="data">Данные, на основании которых будет произведен вывод с учетом lowered_names</param>
        /// <param name="lowered_names">Имена колонок</param>
        /// <param name="params">Параметры запроса</param>
        /// <returns>Готовый для вывода текст</returns>
        public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject data, Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
        {
            // The language code taken from the request parameters selects the translation used for
            // the tooltip.
            string lang = Auxiliary.get_language(sql_params);

            // The textarea content is the value from get_db_value, which is empty when there is no
            // row, no name map or no db_column.
            return new tordalor_av_window_prepared(String.Format("<textarea columns=\"\"{0}>{1}</textarea>", get_attributes_html(lang), get_db_value(data, lowered_names, sql_params, lang)), this);

        }

        #region ДИЗАБЛЕД РИД ОНЛИ


        //Дизаблед
        public bool disabled { get { return _disabled; } set { _disabled = value; } }
        private bool _disabled;

        //ридонли
        public bool read_only { get { return _read_only; } set { _read_only = value; } }
        private bool _read_only;
        #endregion

        /// <summary>
        /// Attribute names are matched case-insensitively through ToLower. Unknown attributes are
        /// ignored, and attributes absent from the node leave the current values in place.
        /// </summary>
        public void parse_xml(XmlNode memo)
        {
            foreach (XmlAttribute a in memo.Attributes)
            {
                switch (a.Name.ToLower())
                {
                    case "name":
                        this.name = a.Value;
                        break;
                    case "css":
                        this.css = a.Value;
                        break;
                    case "style":
                        this.style = a.Value;
                        break;
                    case "dbcolumn":
                        this.db_column = a.Value;
                        break;
                    case "valuetype":
                        this.value_type = tordalor_av_action_value.decode_type(a.Value);
                        break;
                    case "valuemaxlength":
                        Int32 v;
                        // A non-numeric valuemaxlength leaves max_length unchanged, null by
                        // default, so no maxlength attribute is written.
                        if (Int32.TryParse(a.Value, out v))
                            this.max_length = v;
                        break;
                    case "langid":
                        this.lang_id = a.Value;
                        break;
                    case "disabled":
                        // XmlConvert.ToBoolean accepts true, false, 1 and 0 and throws
                        // FormatException on other text. By contrast, editable, required and wrap
                        // below use Boolean.TryParse and silently keep their previous value on bad
                        // input.
                        this.disabled = XmlConvert.ToBoolean(a.Value);
                        break;
                    case "readonly":
                        this.read_only = XmlConvert.ToBoolean(a.Value);
                        break;
                    case "editable":
                        // The initial true is overwritten by the out parameter either way.
                        // editable changes only when parsing succeeds.
                        bool e = true;
                        if (Boolean.TryParse(a.Value, out e)) this.editable = e;
                        break;
                    case "required":
                        bool r = true;
                        if (Boolean.TryParse(a.Value, out r)) this.required = r;
                        break;
                    case "requiredmessage":
                        this.required_text = a.Value;
                        break;
                    case "tooltip":
                        this.tooltip = a.Value;
                        break;
                    case "csserror":
                        this.css_error = a.Value;
                        break;
                    case "columns":
                        int column_result;
                        if (Int32.TryParse(a.Value, out column_result))
                            this.columns = column_result;
                        break;
                    case "rows":
                        int row_result;
                        if (Int32.TryParse(a.Value, out row_result))
                            this.rows = row_result;
                        break;
                    case "wrap":
                        bool br;
                        if (Boolean.TryParse(a.Value, out br))
                            this.word_wrap = br;
                        break;
                }
            }
        }
    }
}

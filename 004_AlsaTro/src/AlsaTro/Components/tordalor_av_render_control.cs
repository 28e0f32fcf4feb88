/*
 * Holds the settings shared by the rendering controls and turns them into HTML attribute text and
 * a client-side object literal. The settings are id, CSS class, inline style, tooltip, max length,
 * translation id, value type and database column. Subclasses call get_attributes_html for the
 * attribute string and get_db_value for the displayed value. That value is read from the first
 * data row by column index or, when the column is absent from the map, from the request parameter
 * of the same name. Translation goes through _lang_item, which prefers an entry registered under
 * lang_id and otherwise builds one from the control's own tooltip and required text.
 */
using System;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using System.Collections;
using AlsaTro.Authentication;
using System.Globalization;

namespace AlsaTro.Components
{
    /// <summary>
    /// Виртуальный объект, описывающий элемент разрисовки
    /// </summary>
    public class tordalor_av_render_control
    {
        public string db_column
        {
            get { return this._db_column; }
            set { this._db_column = value; }
        }
        /// <summary>
        /// Used as given for the parameter lookup and lowercased for the column-map lookup in
        /// get_db_value.
        /// </summary>
        private string _db_column;

        public string css
        {
            get { return this._css; }
            set { this._css = value; }
        }

        public string style
        {
            get { return this._style; }
            set { this._style = value; }
        }
        private string _css;
        private string _style;

        /// <summary>
        /// Имя контрола
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Подсказка для контрола
        /// </summary>
        public string tooltip
        {
            get { return _tooltip; }
            set { _tooltip = value; }
        }

        private string _name;
        private string _tooltip;


        #region МАКСИМАЛЬНАЯ ДЛИНА
        /// <summary>
        /// Максимальная длина вводимых данных
        /// </summary>
        public int? max_length
        {
            get { return _max_length; }
            set { _max_length = value; }
        }

        /// <summary>
        /// Null means no limit, so get_maxlength_html writes no maxlength attribute.
        /// </summary>
        private int? _max_length;
        #endregion

        #region ЯЗЫКОВОЙ ИДЕНТИФИКАТОР
        /// <summary>
        /// Идентификат в системе языков
        /// </summary>
        public string lang_id
        {
            get { return _lang_id; }
            set { _lang_id = value; }
        }

        private string _lang_id;
        #endregion

        /// <summary>
        /// Текст, выдаваемый при незаполнении необходимого поля
        /// </summary>
        public string required_text
        {
            get { return this._required_text; }
            set { this._required_text = value; }
        }

        public string value_interval
        {
            get { return this._value_interval; }
            set { this._value_interval = value; }
        }

        /// <summary>
        /// Тип данных, который записывается или выдается 
        /// </summary>
        public DataValueType value_type
        {
            get { return this._value_type; }
            set { this._value_type = value; }
        }

        /// <summary>
        /// Starts empty rather than null, so _lang_item and get_requiered_text hand out an empty
        /// string when nothing was configured.
        /// </summary>
        private string _required_text = "";
        private string _value_interval;
        private DataValueType _value_type;

        /// <summary>
        /// Создание "элемента" для отрисовки в браузере
        /// </summary>
        public virtual string js_control(string lang)
        {
            // The base literal always marks the control as not required. get_max_length_js is
            // empty here and lets subclasses append extra fields after type.
            return String.Format("{{element:'{0}',element_code:'',rq:false,rqm:'',rqc:'',type:'{1}'{2}}}",
                this.name,
                tordalor_av_action_value.convert_type_to_string(value_type),
                this.get_max_length_js);
        }

        protected virtual string get_max_length_js
        {
            get { return ""; }
        }

        /// <summary>
        /// Извлечение значения из БД
        /// </summary>
        /// <param name="row">Ряд данных</param>
        /// <param name="lowered_names">Имена колонок</param>
        /// <param name="row_id">Номер ряда</param>
        /// <param name="pars">Параметры</param>
        /// <returns></returns>
        protected virtual string get_db_value(IDataObject row, Hashtable lowered_names, IDatabaseParameters pars, string lang)
        {
            // Any missing input, namely no row, no column map, no db_column, or a row whose data
            // is null or empty, yields an empty string without any lookup.
            if (row == null || lowered_names == null || this.db_column == null) return "";
            if (row.data == null) return "";
            if (row.data != null && row.data.Length == 0) return "";

            // lowered_names maps lowercased column names to column indexes. A column not in the
            // map gives null from the Hashtable, and that case is handled below through the
            // request parameters.
            IDataConvertor di = new ObjConvertor(lowered_names[db_column.ToLower()]);

            // Проверяем, не является ли она null
            if (di.isNull) // Если это нал, то это скорее всего параметр
            {
                // Looks up the parameter under db_column as written, not lowercased. If there is
                // no parameter, the result is empty.
                IDatabaseParameter dbp = pars.GetParameter(db_column);
                if (dbp != null)
                    return dbp.StringValue(false);
                return "";
            }

            // Reads row 0 at the mapped column index, so only the first row of the data is used.
            IDataConvertor answer = row.GetValue(0, di.asInteger);

            // Formatting depends on value_type. Dates use the configured date format with the
            // current UI culture. Times are 24-hour HH:mm or HH:mm:ss. Numbers use the culture's
            // number format. Money uses the culture's currency format, so 1234.5 under en-US gives
            // $1,234.50. Everything else is XML-safe text. A null value gives an empty string in
            // every case.
            switch (this._value_type)
            {
                case DataValueType.date:
                case DataValueType.date_plus:
                case DataValueType.date_minus:
                    if (!answer.isNull) return answer.asDateTime.ToString(elnotec.common_classes.setting.ws_setting_roles.date_format, CultureInfo.CurrentUICulture);
                    else return "";
                case DataValueType.time:
                    if (!answer.isNull) return answer.asDateTime.ToString("HH:mm");
                    else return "";
                case DataValueType.time_sec:
                    if (!answer.isNull) return answer.asDateTime.ToString("HH:mm:ss");
                    else return "";
                case DataValueType.number:
                case DataValueType.double_number:
                    if (answer.isNull) return "";
                    else return answer.asDouble.ToString(CultureInfo.CurrentUICulture);
                case DataValueType.money:
                    if (answer.isNull) return "";
                    else return answer.asDouble.ToString("C", CultureInfo.CurrentUICulture);
                default:
                    if (!answer.isNull) return answer.asXMLSafe;
                    else return "";                    
            }
        }

        #region CSS-классы
        protected virtual string get_css_html
        {
            get
            {
                return (!String.IsNullOrEmpty(this._css)) ? String.Format(" class=\"{0}\"", this._css) : "";
            }
        }
        #endregion

        #region Стиль
        protected virtual string get_style_html
        {
            get
            {
                return (!String.IsNullOrEmpty(this._style)) ? String.Format(" style=\"{0}\"", this._style) : "";
            }
        }
        #endregion

        #region Имя элемента
        private string get_name_html
        {
            get
            {
                // The control name becomes the element id, not its name attribute.
                return (!String.IsNullOrEmpty(this._name)) ? String.Format(" id=\"{0}\"", this._name) : "";
            }
        }
        #endregion

        #region Длина, которую требуется отобразить
        private string get_maxlength_html
        {
            get
            {
                if (!this.max_length.HasValue) return "";
                // Example: max_length 50 gives maxlength="50".
                return String.Format(" maxlength=\"{0}\"", this.max_length.Value);
            }
        }
        #endregion

        /// <summary>
        /// Получение строки атрибутов элемента для HTML
        /// </summary>
        /// <param name="lang">Язык представления</param>
        /// <returns>Строка со всеми доступными атрибутами</returns>
        protected virtual string get_attributes_html(string lang)
        {
            // The order is fixed: id, class, style, maxlength, then title. Each piece is empty
            // when its setting is unset, so a control with nothing configured yields an empty
            // string.
            return String.Format("{0}{1}{2}{3}{4}",
                this.get_name_html,
                this.get_css_html,
                this.get_style_html,
                this.get_maxlength_html,
                this.get_tooltip_html(this._lang_item(lang)));
        }

        #region Перевод
        /// <summary>
        /// Получение объекта перевода
        /// </summary>
        /// <param name="lang">Код языка, который следует проверять</param>
        /// <returns>Объект перевода</returns>
        protected virtual lang_item _lang_item(string lang)
        {
            // A registered translation wins outright: when lang_settings returns an item, the
            // control's own tooltip and required_text are not consulted. Without a lang_id, or
            // without a match, a fresh item carries the control's own values.
            lang_item li = null;

            if (!String.IsNullOrEmpty(lang_id)) li = lang_settings.get_title(lang, lang_id);
            if (li == null)
            {
                li = new lang_item(lang);

                li.tooltip = tooltip;
                li.required_text = required_text;
            }

            return li;
        }

        #region Форматирование данных для вывода в HTML

        /// <summary>
        /// Null becomes empty, and double and single quotes become entities so the text can sit
        /// inside either quote style. Example: a"b'c gives a&amp;quot;b&amp;apos;c.
        /// </summary>
        public string safe_html_attribute(string input)
        {
            return (input ?? "").Replace("\"", "&quot;").Replace("'", "&apos;");
        }

        private string get_tooltip_html(lang_item lang_item)
        {
            string tooltip = String.Empty;

            // A title is produced only for controls with a lang_id. It takes the item's tooltip,
            // which is the registered translation or, if none exists, the control's own tooltip.
            if (!String.IsNullOrEmpty(this.lang_id)) // Свой перевод важнее, чем общий перевод
            {
                if (lang_item != null) if (!String.IsNullOrEmpty(lang_item.tooltip)) tooltip = lang_item.tooltip;
            }

            if (!String.IsNullOrEmpty(tooltip)) return String.Format(" title=\"{0}\"", safe_html_attribute(tooltip));
            return "";
        }
        #endregion

        /// <summary>
        /// Получение текста выдачи, в случае отсутствия значения
        /// </summary>
        /// <param name="lang_item">Объект перевода</param>
        /// <returns></returns>
        protected virtual string get_requiered_text(lang_item lang_item)
        {
            // The translated text wins unless it is null. An empty translated string is returned
            // as it is.
            if (lang_item != null) return lang_item.required_text ?? this._required_text;
            else return this._required_text;
        }
        #endregion
    }
}

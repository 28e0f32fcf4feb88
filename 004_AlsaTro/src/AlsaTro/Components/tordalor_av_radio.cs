/*
 * Renders one radio-button input whose checked state comes from comparing its configured value
 * with the value read for its db_column. group becomes the input's name attribute, so radios
 * sharing a group form one browser choice, and group is also sent to the client in js_control.
 * parse_xml fills the settings from XML. html then assembles the base attributes, value and
 * checked, name, onclick and disabled in that fixed order.
 */
using System;
using System.Xml;
using System.Collections;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using AlsaTro.Authentication;

namespace AlsaTro.Components
{
    public class tordalor_av_radio : tordalor_av_render_control, spsi_av_elements
    {
        public string group
        {
            get { return this._group; }
            set { this._group = value; }
        }

        public string onclick
        {
            get { return this._onclick; }
            set { this._onclick = value; }
        }

        public string value
        {
            get { return this._value; }
            set { this._value = value; }
        }

        #region ПАРАМЕТРЫ

        /// <summary>
        /// Можно ли редактировать переключатель
        /// </summary>
        public bool editable
        {
            get { return _editable; }
            set { _editable = value; }
        }

        /// <summary>
        /// Defaults to true. The radio is disabled only if editable is set to false or html is
        /// called with read_only.
        /// </summary>
        private bool _editable = true;

        /// <summary>
        /// Операция для браузера
        /// </summary>
        private string get_editable_html(bool read_only)
        {
            // Если запрещено редактирование или текущее действие является действием "просмотр"
            return (!_editable || read_only) ? " disabled=\"disabled\"" : "";
        }

        /// <summary>
        /// Извлечение значения из БД
        /// </summary>
        /// <param name="row">Ряд данных</param>
        /// <param name="lowered_names">Имена колонок</param>
        /// <param name="row_id">Номер ряда</param>
        /// <param name="pars">Параметры</param>
        /// <returns></returns>
        protected override string get_db_value(IDataObject row, Hashtable lowered_names, IDatabaseParameters pars, string lang)
        {
            // The base result is the stored column text, or the same-named request parameter,
            // formatted according to value_type.
            string result = base.get_db_value(row, lowered_names, pars, lang);

            // With no configured value the radio gets no value attribute and is never checked.
            if (String.IsNullOrEmpty(this.value)) return "";
            // The comparison ignores case. Example: configured value Yes against stored yes gives
            // value="Yes" checked="checked", while against stored no it gives only value="Yes".
            return (this.value.ToLower() == result.ToLower()) ? String.Format(" value=\"{0}\" checked=\"checked\"", this.value) : String.Format(" value=\"{0}\"", this.value);
        }

        /// <summary>
        /// Создание данных для браузера - отображение в виде таблицы
        /// </summary>
        /// <param name="lang">Код языка</param>
        /// <returns></returns>
        public override string js_control(string lang)
        {
            // Unlike the base literal, this one adds elt and group and always sends rq:false. The
            // arguments are listed as name, type, max length, group, matching placeholders 0, 1, 2
            // and 3, so group fills the fourth slot even though it appears earlier in the text.
            return String.Format("{{element:'{0}',elt:4,element_code:'',group:'{3}',rq:false,rqm:'',rqc:'',type:'{1}'{2}}}",
                name,
                tordalor_av_action_value.convert_type_to_string(value_type),
                this.get_max_length_js,
                this.group);
        }

        #region Свойства и методы элемента

        public bool control_for_edit
        {
            get { return true; }
        }

        public spsi_av_elements parent_element { get { return _parent_element; } }

        #endregion

        private string onclick_html
        {
            get
            {
                // An empty or null onclick produces no attribute. Otherwise the script is placed
                // between double quotes as given.
                return (!String.IsNullOrEmpty(this._onclick)) ? String.Format(" onclick=\"{0}\"", this.onclick) : "";
            }
        }
        #endregion

        public tordalor_av_radio(spsi_av_elements parent)
        {
            this._parent_element = parent;
        }


        /// <summary>
        /// Статичный отрисовщик переключателя
        /// </summary>
        /// <param name="action">Интерфейс</param>
        /// <param name="data">Данные, на основании которых будет произведен вывод с учетом lowered_names</param>
        /// <param name="lowered_names">Имена колонок</param>
        /// <param name="params">Параметры запроса</param>
        /// <returns>Готовый для вывода текст</returns>
        public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
        {
            string lang = Auxiliary.get_language(sql_params);

            // Attribute order is the base id, class, style, maxlength and title, then value and
            // checked, then name from group, then onclick, then disabled. A null group still
            // writes name="", since String.Format renders null as empty.
            return new tordalor_av_window_prepared(
                String.Format("<input type=\"radio\"{0}{1} name=\"{2}\"{3}{4}/>",
                    get_attributes_html(lang),
                    get_db_value(row, lowered_names, sql_params, lang),
                    group,
                    this.onclick_html,
                    this.get_editable_html(read_only)),
                    this);
        }

        /// <summary>
        /// Выгняние пакета настроек из XML
        /// </summary>
        /// <param name="node">XML нод, который требуется разобрать</param>
        public void parse_xml(XmlNode radio)
        {
            // Attribute names are matched case-insensitively and unrecognised ones are skipped. An
            // editable value other than true or false leaves the default true in place.
            foreach (XmlAttribute a in radio.Attributes)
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
                    case "onclick":
                        this.onclick = a.Value;
                        break;                                            
                    case "value":
                        this.value = a.Value;
                        break;
                    case "editable":
                        bool e;
                        if (Boolean.TryParse(a.Value, out e)) this.editable = e;
                        break;
                    case "group":
                        this.group = a.Value;
                        break;
                }
            }
        }

        private string _group;

        private string _onclick;

        private string _value;

        private spsi_av_elements _parent_element;
    }
}

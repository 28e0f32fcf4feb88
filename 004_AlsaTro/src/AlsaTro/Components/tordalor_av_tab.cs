/*
 * Represents one tab page: a div holding child controls, optionally rendered against its own data
 * set instead of the caller's row. inner_html picks a resource query by action, loads data through
 * it, rebuilds the column-name map, and renders children only when the tab is listed in
 * visible_tabs. html wraps that output in a div with the base attributes. parametrized_html,
 * called by the tab control, builds the div itself and forces display to block for the default tab
 * and to none otherwise. The class also supplies the tab's title, translated where possible, and
 * the client script to run when the tab is selected.
 */
using System;
using DataInterfaces.Data;
using System.Xml;
using System.Collections;
using AlsaTro.Resouces;
using DataInterfaces.Resource;
using DataInterfaces.Enums;
using AlsaTro.Authentication;

namespace AlsaTro.Components
{
    public class tordalor_av_tab : tordalor_av_render_control, spsi_av_elements, spsi_av_select_holder
    {
        public tordalor_av_tab(spsi_av_elements parent)
        {
            this._parent_element = parent;
        }

        public string onselect
        {
            get { return this._onselect; }
            set { this._onselect = value; }
        }

        /// <summary>
        /// marushka_activation is wrapped in try/catch so that an error there does not stop
        /// onselect. Example: activation f() and onselect g(); gives try{f();}catch(ex){} g();.
        /// Null parts contribute nothing.
        /// </summary>
        public string get_onselect_script
        {
            get
            {
                string r = "";

                if (!String.IsNullOrEmpty(this._marushka_activation))
                    r += String.Format("try{{{0};}}catch(ex){{}} ", this._marushka_activation);

                r += this._onselect;
                return r;
            }
        }

        public string marushka_activation
        {
            get { return this._marushka_activation; }
            set { this._marushka_activation = value; }
        }

        public string title
        {
            get { return this._title; }
            set { this._title = value; }
        }

        public string oncheck
        {
            get { return this._oncheck; }
            set { this._oncheck = value; }
        }

        public string onload
        {
            get { return this._onload; }
            set { this._onload = value; }
        }

        public string get_title_text(string lang)
        {
            lang_item li = _lang_item(lang);
            // Returns the translated title when the item has one, otherwise the configured title.
            if (li != null) return li.title ?? title;

            return title;
        }



        /// <summary>
        /// Child controls rendered inside this tab. The default is an empty array, which renders an
        /// empty page.
        /// </summary>
        public spsi_av_elements[] controls
        {
            get { return _controls; }
            set { _controls = value; }
        }

        public bool control_for_edit
        {
            get { return false; }
        }

        public spsi_av_elements parent_element { get { return _parent_element; } }

        private tordalor_av_window_prepared inner_html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
        {
            tordalor_av_window_prepared result = new tordalor_av_window_prepared();

            IDataObject d = row;
            Hashtable ln = lowered_names;
            string resource_name = string.Empty;

            // если действие это обновление и select_for_update не пуст - срабаотает он,
            // если действие это вставка и select_for_insert - то срабатывает он
            switch (action.ToLower())
            {
                // Action codes are compared in lowercase: u uses select_for_update, while i and s
                // use select_for_insert. Any other action, or an empty setting, keeps the caller's
                // row and name map.
                case "u":
                    if (!String.IsNullOrEmpty(this.select_for_update)) resource_name = this.select_for_update;
                    break;
                case "i":
                case "s":
                    if (!String.IsNullOrEmpty(this.select_for_insert)) resource_name = this.select_for_insert;
                    break;
            }

            // рассчитано на то, что запрос будет быть полностью расписан
            // и в нем есть все необходимые параметры, учтены фиксированные
            // для контрола значения, умерло добавление параметров в запрос
            if (!String.IsNullOrEmpty(resource_name))
            {
                // The named resource is cast to ISimple, so a resource of another type throws
                // InvalidCastException. Its data replace the caller's row for every child of this
                // tab.
                object resource = GFResources.GetItem(resource_name);
                d = ((ISimple)resource).GetData(database, sql_params);

                ln = AlsaTro.Components.Auxiliary.hashed_names(d.columns);
            }

            // On a data error, the message is recorded on the result and the name map from before
            // is kept. Rendering still goes on.
            if (d.error != null) result.error = d.error.Message;
            else ln = AlsaTro.Components.Auxiliary.hashed_names(d.columns);

            // Tab names are matched case-insensitively, and a null visible_tabs hides the tab. The
            // query above runs before this check, so a hidden tab still loads its data and still
            // reports its error, but contributes no child output.
            bool this_tab_visible = false;
            if (visible_tabs != null) foreach (string visible in visible_tabs)
                {
                    if (this.name.Equals(visible, StringComparison.InvariantCultureIgnoreCase))
                    {
                        this_tab_visible = true;
                        break;
                    }
                }

            if (!this_tab_visible) return result;

            foreach (spsi_av_elements e in this._controls)
            {
                result.Merge(e.html(action, read_only, default_tab, visible_tabs, d, ln, sql_params, database));
            }

            return result;
        }

        /// <summary>
        /// Абстрактная функция отрисовки HTML
        /// </summary>
        /// <param name="action">Интерфейс</param>
        /// <param name="data">Данные, на основании которых будет произведен вывод с учетом lowered_names</param>
        /// <param name="lowered_names">Имена колонок</param>
        /// <param name="params">Параметры запроса</param>
        /// <returns>Готовый для вывода текст</returns>
        public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
        {
            string lang = Auxiliary.get_language(sql_params);

            tordalor_av_window_prepared result = inner_html(action, read_only, default_tab, visible_tabs, row, lowered_names, sql_params, database);

            result.html = String.Format("<div{0}>{1}</div>", get_attributes_html(lang), result.html);

            return result;
        }

        public tordalor_av_window_prepared parametrized_html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
        {
            // Here visible means shown at first. It requires an exact, case-sensitive match of
            // default_tab against the tab name.
            bool visible = default_tab == this.name;

            string dv = (style ?? "");

            // Any display rule written as display:value; is removed, and a new display rule is put
            // first. Example: style color:red;display:block; on a non-default tab becomes
            // display:none;color:red;.
            if (System.Text.RegularExpressions.Regex.IsMatch(dv, @"display:\w+;", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                dv = System.Text.RegularExpressions.Regex.Replace(dv, @"display:\w+;", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }

            // dv is never empty after this line, so the style attribute is always written.
            dv = String.Format("display:{0};{1}", visible ? "block" : "none", dv);


            tordalor_av_window_prepared result = inner_html(action, read_only, default_tab, visible_tabs, row, lowered_names, sql_params, database);
            // Only style, id and class are written here. The tooltip and maxlength from
            // get_attributes_html are not.
            result.html = String.Format("<div{0}{1}{2}>{3}</div>",
                String.IsNullOrEmpty(dv) ? "" : String.Format(" style=\"{0}\"", dv),
                String.IsNullOrEmpty(this.name) ? "" : String.Format(" id=\"{0}\"", this.name),
                String.IsNullOrEmpty(this.css) ? "" : String.Format(" class=\"{0}\"", this.css),
                result.html);

            return result;
        }

        #region SELECT
        public string select_for_insert
        {
            get { return this._select_for_insert; }
            set { this._select_for_insert = value; }
        }

        public string select_for_update
        {
            get { return this._select_for_update; }
            set { this._select_for_update = value; }
        }

        private spsi_av_elements _parent_element;

        private string _select_for_insert;
        private string _select_for_update;

        private spsi_av_elements[] _controls = new spsi_av_elements[0];

        private string _onselect;
        private string _marushka_activation;

        private string _title;

        private string _oncheck;

        private string _onload;
        #endregion

        /// <summary>
        /// Attribute names are matched case-insensitively. selectforinsert and selectforupdate name
        /// the resources looked up in inner_html. Child nodes are not read here, so controls must
        /// be assigned separately.
        /// </summary>
        public void parse_xml(XmlNode tab)
        {
            foreach (XmlAttribute a in tab.Attributes)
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
                    case "title":
                        this.title = a.Value;
                        break;
                    case "selectforinsert":
                        this.select_for_insert = a.Value;
                        break;
                    case "selectforupdate":
                        this.select_for_update = a.Value;
                        break;
                    case "oncheck":
                        this.oncheck = a.Value;
                        break;
                    case "onload":
                        this.onload = a.Value;
                        break;
                    case "onselect":
                        this.onselect = a.Value;
                        break;
                    case "langid":
                        this.lang_id = a.Value;
                        break;
                }
            }
        }
    }
}

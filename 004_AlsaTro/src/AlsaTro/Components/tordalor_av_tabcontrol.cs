/*
 * Renders a set of tabs as a list of links followed by each tab's page, and emits the script that
 * switches between them. html walks the tabs in order and keeps those named in visible_tabs. It
 * renders each kept tab through parametrized_html, so only the default tab starts visible, and
 * adds a link that calls show_tab with the tab's name. javascript builds the tab_pars object from
 * the same visible tabs and defines show_tab, which swaps link classes, hides the other pages,
 * shows the chosen one and calls its onselect handler. Both methods must receive the same
 * visible_tabs list for the links, pages and script to agree.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using DataInterfaces.Data;
using AlsaTro.Resouces;
using DataInterfaces.Resource;
using DataInterfaces.Enums;
using AlsaTro.Authentication;

namespace AlsaTro.Components
{
    /// <summary>
    /// Отрисовщик контрола с табами
    /// </summary>
    public class tordalor_av_tabcontrol : tordalor_av_placeable_area
    {
        #region КОНСТРУКТОРЫ И ДЕСТРУКТОРЫ
        public tordalor_av_tabcontrol(spsi_av_elements parent) : base(parent) { }
        public tordalor_av_tabcontrol() { }
        #endregion

        /// <summary>
        /// Exposes the tabs so generic code sees them as children. Assigning controls throws, so
        /// tabs must be set through the tabs property.
        /// </summary>
        public override spsi_av_elements[] controls
        {
            get { return tabs; }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Collects tordalor_av_layout children that sit directly inside each tab, one level deep.
        /// Layouts nested deeper inside other containers are not included.
        /// </summary>
        public tordalor_av_layout[] layouts 
        {
            get
            {
                List<tordalor_av_layout> rr = new List<tordalor_av_layout>();

                foreach (tordalor_av_tab t in this.tabs)
                {
                    foreach (tordalor_av_render_control e in t.controls)
                    {
                        if (e is tordalor_av_layout) rr.Add(e as tordalor_av_layout);
                    }
                }

                return rr.ToArray();
            }
        }

        #region ПАРАМЕТРЫ класса отрисовщика
        #region Закладки
        public tordalor_av_tab[] tabs
        {
            get { return _tabs; }
            set { _tabs = value; }
        }
        #endregion

        #region Стили классов закладок
        /// <summary>
        /// Класс выбранной закладки
        /// </summary>
        public string css_tab_selected
        {
            get { return this._css_tab_selected; }
            set { this._css_tab_selected = value; }
        }

        /// <summary>
        /// Класс обычной закладки
        /// </summary>
        public string css_tab_normal
        {
            get { return this._css_tab_normal; }
            set { this._css_tab_normal = value; }
        }

        private string _css_tab_selected;
        private string _css_tab_normal;
        #endregion

        /// <summary>
        /// Элементы управления, заголовки закладок, имена закладок
        /// </summary>
        private tordalor_av_tab[] _tabs = new tordalor_av_tab[0];
        #endregion

        #region Отрисовка HTML

        // Функция рисует HTML по таблице
        public override tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
        {
            tordalor_av_window_prepared result = new tordalor_av_window_prepared();

            // The opening div and list are built first. The ul always gets class="..." from
            // this.css, even when that value is empty.
            string tab_control = String.Format("<div{0}{1}><ul class=\"{2}\">",
                (String.IsNullOrEmpty(this.name) ? "" : String.Format(" id=\"{0}\"", this.name)),
                (String.IsNullOrEmpty(this.style) ? "" : String.Format(" style=\"{0}\"", this.style)),
                this.css);

            string lang = Auxiliary.get_language(sql_params);

            foreach (tordalor_av_tab t in this._tabs)
            {
                // Matching ignores case. The break stops a name listed twice in visible_tabs from
                // rendering the tab twice.
                foreach (string v in visible_tabs)
                {
                    if (t.name.Equals(v, StringComparison.InvariantCultureIgnoreCase))
                    {
                        result.Merge(t.parametrized_html(action, read_only, default_tab, visible_tabs, row, lowered_names, sql_params, database));
                        // The link id is the letter a followed by the tab name, so tab main gets
                        // link amain, and show_tab relies on that prefix to find the selected
                        // link. The selected class needs an exact default_tab match.
                        tab_control += String.Format("<li><a id=\"a{0}\" class=\"{1}\" href=\"javascript:show_tab('{0}');\">{2}</a></li>",
                            t.name,
                            (default_tab == t.name) ? this.css_tab_selected : this.css_tab_normal,
                            t.get_title_text(lang));
                        break;
                    }
                }
            }
            // Only the links are closed here. The tab pages follow after this markup.
            tab_control += "</ul></div>\r\n";

            // The links are placed before the merged tab pages.
            result.html = tab_control + result.html;
            return result;
        }

        public override string javascript(string[] visible_tabs)
        {
            string names = "";
            string onselects = "";

            foreach (tordalor_av_tab t in this.tabs)
            {
                foreach (string v in visible_tabs)
                {
                    if (t.name.Equals(v, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Produces comma-separated quoted names, so tabs one and two give
                        // 'one','two'.
                        names += (names != "") ? "," : "";
                        names += String.Format("'{0}'", t.name);

                        if (!String.IsNullOrEmpty(t.get_onselect_script))
                        {
                            onselects += (onselects != "") ? ", " : "";
                            // Each handler is keyed by tab name inside onselect, for example
                            // main:function(){...}. Tabs with no script are left out.
                            onselects += String.Format("{0}:function(){{{1}}}", t.name, t.get_onselect_script);
                        }
                    }
                }
            }

            // css_tab_selected and css_tab_normal fall back to ds_tab_selected and ds_tab_normal
            // when unset. show_tab finds the tab-control element by this control's name, so name
            // must be set for switching to work. It calls resize_layout and the onselect handler
            // inside try blocks, so if either is missing or fails, the error is ignored.
            return "" +
                "var tab_pars={" +
                    String.Format("css_s:'{2}',css_n:'{3}',tab_list:[{0}]," +
                                                                   "onselect:{{{1}}}",
                                                                   names, onselects, this.css_tab_selected ?? "ds_tab_selected", this.css_tab_normal ?? "ds_tab_normal") +
                "};" + //конец parameter - tab_pars
                // основная функция открытия закладки
                "function show_tab(a){" +
                    String.Format("var ts = document.getElementById('{0}');", this.name) +
                    "var tabs = ts.getElementsByTagName('a');" +
                    "for(var i=0;i<tabs.length;i++)" +
                        "if (tabs[i].id!='a'+a) tabs[i].className=tab_pars.css_n;" +
                        "else tabs[i].className=tab_pars.css_s;" +
                    "for(var i=0;i<tab_pars.tab_list.length;i++)" +
                        "if (tab_pars.tab_list[i].id!=a){" +
                            "var el =document.getElementById(tab_pars.tab_list[i]); if (el) el.style.display='none'};" +
                    "var e = document.getElementById(a);" +
                    "e.style.display='block';" +
                    "ts=tabs=e=null;" +
                    "try{resize_layout();}catch(ex){}" +
                    "try{var os=tab_pars.onselect[a];if (os!=undefined) os();}catch(ex){}" +
                "}";
        }
        #endregion
    }
}

/*
 * Web control that renders a div with one tab link per entry in windows and publishes those
 * windows to client script. OnPreRender joins each window's get_js() output into the object
 * global_settings.tabs.list and registers it as a startup script. RenderContents then writes the
 * container, the list and a hidden link per window; each link's href calls tab_click_function with
 * the window name. Settings live in plain fields, not ViewState, so they must be set again on
 * every request.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.HtmlControls;
using elnotec.common_classes.windows;

namespace elnotec
{
    public class detail_control : System.Web.UI.WebControls.WebControl
    {
        private string _tab_click_function = null;
        private string _css_tab_normal = null;
        private string _css_tab_selected = null;
        private string _css_tab_selector = null;
        private string _css_tab_container = null;
        private string _css_page_div = null;
        /// <summary>
        /// A null array and an empty array behave alike: no tab links are rendered and the client
        /// list is {}.
        /// </summary>
        private tordalor_window[] _windows = null;

        [Category("Tab selector")]
        [Description("Client function bind to click on TAB")]
        public string tab_click_function
        {
            get { return _tab_click_function; }
            set { _tab_click_function = value; }
        }

        [Category("Tab selector")]
        public string css_tab_normal
        {
            get { return _css_tab_normal; }
            set { _css_tab_normal = value; }
        }

        [Category("Tab selector")]
        public string css_tab_selected
        {
            get { return _css_tab_selected; }
            set { _css_tab_selected = value; }
        }

        [Category("Tab selector")]
        [Description("CSS for basic selector div")]
        public string css_tab_selector
        {
            get { return _css_tab_selector; }
            set { _css_tab_selector = value; }
        }

        [Category("Tab selector")]
        [Description("CSS for tab div container")]
        public string css_tab_container
        {
            get { return _css_tab_container; }
            set { _css_tab_container = value; }
        }

        [Category("Detail")]
        [Description("CSS for detail div")]
        public string css_page_div
        {
            get { return _css_page_div; }
            set { _css_page_div = value; }
        }

        /// <summary>
        /// definiujeme okna, ktere se maji v prubehu prevadet na specifickou funkci
        /// </summary>
        public tordalor_window[] windows
        {
            get { return _windows; }
            set { _windows = value; }
        }

        /// <summary>
        /// z definovanych oken vytvori klientsky objekt global_settings.tabs.list a zaregistruje ho jako startup skript
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            string windows_objects = "";

            if(windows != null)
            {
                // Entries are joined with commas: windows whose get_js() returns X and Y give
                // "X,Y".
                for (int i=0; i<windows.Length; i++) windows_objects += (windows_objects!=""?",": "") + windows[i].get_js();
            }


            // Doubled braces in the format string are literal, so "X,Y" becomes
            // "global_settings.tabs.list={X,Y};". With no windows, the script is
            // "global_settings.tabs.list={};".
            if (string.IsNullOrEmpty(windows_objects))
                windows_objects = "global_settings.tabs.list={};";
            else
                windows_objects = string.Format("global_settings.tabs.list={{{0}}};",windows_objects);

            // The key is the control type plus a fixed name. With several detail_controls on one
            // page, only the first to reach PreRender registers its list.
            if (!Page.ClientScript.IsStartupScriptRegistered(GetType(), "detail_control"))
                Page.ClientScript.RegisterStartupScript(GetType(), "detail_control", windows_objects, true);
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void AddAttributesToRender(System.Web.UI.HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);

            // Width and Height are always written as inline styles, whatever their value.
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, Height.ToString());

            if (CssClass != "")
                writer.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);

            // BorderStyle.NotSet has value 0 and None means no border. Border color, style and
            // width are emitted only for any other style.
            if (BorderStyle != BorderStyle.None && BorderStyle !=0) //defacto stejne, ale nechci zbytecne ostrnode lomeni na cast
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderColor, BorderColor.ToString());
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderStyle, BorderStyle.ToString());
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth, BorderWidth.ToString());
            }
        }

        protected override void RenderContents(System.Web.UI.HtmlTextWriter writer)
        {
            //v navrhari se vypisuje ukazkovy seznam tabu
            if (DesignMode)
            {
                // In the designer, a fixed sample list of four tabs is shown instead of the
                // configured windows.
                string init_content = @"<ul id=""detail_view_tab_list"" class=""detail_tab_control""><li class=""tab_normal""><a href=""javascript:show_window('detail');"">Detail</a></li><li class=""tab_selected""><a href=""javascript:show_window('prehled');"">Přehled</a></li><li class=""tab_normal""><a href=""javascript:show_window('vypraveni');"">Vypravení</a></li><li class=""tab_normal""><a href=""javascript:show_window('historie');"">Historie</a></li></ul>";

                writer.Write(init_content);
            }
            else
            {
                // IDs are built from ClientID: for ClientID "detail1", the container is
                // "detail1_tab_container" and the list is "detail1_tab_list".
                string tabs_html = string.Format("<div id=\"{0}_tab_container\" class=\"{1}\" >", ClientID, css_tab_container);
                tabs_html += string.Format("<ul  id=\"{1}_tab_list\" class=\"{0}\">", css_tab_selector, ClientID);

                if (windows != null)
                {
                    // Each link's id is the window name and its text is the title, and every link
                    // starts hidden with display:none. With tab_click_function "show_window" and
                    // name "prehled", the href is "javascript:show_window('prehled');".
                    foreach (tordalor_window w in windows)
                        tabs_html += string.Format("<li class=\"{1}\"><a id=\"{3}\" href=\"{0}\" style=\"display:none;\">{2}</a></li>", get_href_string(w.name), css_tab_normal, w.title, w.name);
                }

                tabs_html += "</ul></div>";

                writer.Write(tabs_html);
            }
            
        }

        private string get_href_string(string tab_id)
        {
            // A null name gives "#" instead of a script call.
            if (tab_id != null)
                return string.Format("javascript:{0}('{1}');", _tab_click_function, tab_id);
            else
                return "#";
        }
    }
}

/*
 * Turns configuration XML nodes into settings objects: a graphic client description, accessible
 * function records, folder buttons and folder tabs, plus static helpers that walk an element's
 * direct children and build folder and button collections. Button and tab parsers lower-case
 * attribute names before matching, while graphic client attribute names must match exactly;
 * attributes with other names are ignored. Buttons and tabs look up localized text in
 * lang_settings by lang_id and fall back to the text stored on the object. A folder tab resolves
 * its data resource lazily from GFResources and reuses it until the resource refresh time changes.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.Collections.Generic;
using DataInterfaces.Resource;
using AlsaTro.Resouces;
using AlsaTro.Authentication;
using DataInterfaces.Folders;


namespace elnotec.common_classes.setting
{
    /// <summary>
    /// Třída reprezentující grafický klient
    /// </summary>
    public class ws_graphic_client
    {
        private string _url;
        private bool _load_at_start;
        private int? _init_timeout;

        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
        public bool load_at_start
        {
            get { return _load_at_start; }
            set { _load_at_start = value; }
        }
        /// <summary>
        /// Čas, který se počká, pokud je na stránce více grafických klientů na s kerým začnu pracovat.
        /// </summary>
        public int? init_timeout
        {
            get { return _init_timeout; }
            set { _init_timeout = value; }
        }

        /// <summary>
        /// A new client is not loaded at start and waits 500 unless the XML supplies initTimeout.
        /// </summary>
        public ws_graphic_client()
        {
            this._load_at_start = false;
            this.init_timeout = 500;
        }

        /// <summary>
        /// The URL comes from the node's CDATA section. Attribute names are case-sensitive here.
        /// XmlConvert accepts only true, false, 1 or 0 for loadAtStart and a plain integer for
        /// initTimeout, and throws FormatException otherwise; nothing here catches it, so the
        /// caller receives the error.
        /// </summary>
        public void parseXML(XmlNode client)
        {
            this.url = GFResources.GetCdataSection(client);
            if (client.Attributes != null)
            {
                foreach (XmlAttribute tmp in client.Attributes)
                {
                    switch (tmp.Name)
                    {
                        case "loadAtStart":
                            this.load_at_start = XmlConvert.ToBoolean(tmp.Value);
                            break;
                        case "initTimeout":
                            this.init_timeout = XmlConvert.ToInt32(tmp.Value);
                            break;
                    }
                }
            }
        }
    }
    
    public class ws_accessible_function
    {
        private string _name;
        private string _title;
        private string _css;
        public ws_accessible_function(string name, string title,string css)
        {
            this.name = name;
            this.title = title;
            this.css = css;
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Titulek odkazu do klienta pro funkci
        /// </summary>
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// Css pro odkaz
        /// </summary>
        public string css
        {
            get { return _css; }
            set { _css = value; }
        }
    }

    public class ws_folders_helper
    {
        /// <summary>
        /// pomocná proměnná pro spočítání id jednotlivých adresářů
        /// </summary>
        public static int folder_id=0;
        /// <summary>
        /// Only direct children whose name is "folder" in any letter case become folders, each
        /// created with prior_folder as its parent. Text and comment nodes have names such as
        /// "#text" and are skipped. A node without children yields an empty array, never null. The
        /// result is a ws_role_folder array returned as IRoleFolder[] through array covariance.
        /// </summary>
        public static IRoleFolder[] read_folders(XmlNode folders,IRoleFolder prior_folder)
        {
            if (folders.HasChildNodes)
            {
                List<ws_role_folder> ret = new List<ws_role_folder>();
                for (XmlNode tmp = folders.FirstChild; tmp != null; tmp = tmp.NextSibling)
                {
                    switch (tmp.Name.ToLower())
                    {
                        case "folder":
                            ret.Add(new ws_role_folder(tmp,prior_folder));
                            break;
                    }
                }
                return ret.ToArray();
            }
            return new ws_role_folder[0];
        }
        /// <summary>
        /// Reads direct children named "button" in any letter case into buttons. A node without
        /// children yields an empty array rather than null.
        /// </summary>
        internal static ws_folder_button[] read_buttons(XmlNode buttons)
        {
            if (buttons.HasChildNodes)
            {
                List<ws_folder_button> ret = new List<ws_folder_button>();
                for (XmlNode tmp = buttons.FirstChild; tmp != null; tmp = tmp.NextSibling)
                {
                    switch (tmp.Name.ToLower())
                    {
                        case "button":
                            ret.Add(new ws_folder_button(tmp));
                            break;
                    }
                }
                return ret.ToArray();
            }
            return new ws_folder_button[0];
        }
        /// <summary>
        /// Unlike read_buttons, this accepts only element nodes named exactly "button"
        /// (case-sensitive) and returns a list. A node without children still yields an empty list,
        /// because FirstChild is null and the loop does not run.
        /// </summary>
        internal static List<IButton> read_dynamic_buttons(XmlNode buttons)
        {
            List<IButton> ret = new List<IButton>();
            for (XmlNode tmp = buttons.FirstChild; tmp != null; tmp = tmp.NextSibling)
            {
                if (tmp.NodeType == XmlNodeType.Element)
                    if (tmp.Name == "button")                        
                        ret.Add(new ws_folder_button(tmp));
            }
            return ret;
        }
    }

    public class ws_folder_button : IButton
    {
        public ws_folder_button()
        {
        }
        /// <summary>
        /// The exception returned by parse_xml is not examined. If an attribute fails to parse,
        /// fields read before it stay set and the remaining attributes are skipped.
        /// </summary>
        public ws_folder_button(XmlNode button)
            : this()
        {
            parse_xml(button);
        }

        /// <summary>
        /// Vytvoří nové tlačítko pouze s css, keré lze dodatečně nastavit do
        /// bližších parametrů možné je i následné použít v IDataResolver (Data2Class = exec)
        /// </summary>
        /// <param name="css"></param>
        public ws_folder_button(string name, string css, string click) 
        {
            this.name = name;
            this.css = css;
            this.click = click;
        }
        #region - get_html -

        private string _css;
        private string _lang_id;
        private string _tooltip;
        private string _click;
        public string css
        {
            get { return _css; }
            set { _css = value; }
        }
        public string lang_id
        {
            get { return _lang_id; }
            set { _lang_id = value; }
        }
        public string tooltip
        {
            get { return _tooltip; }
            set { _tooltip = value; }
        }
        public string click
        {
            get { return _click; }
            set { _click = value; }
        }
        private int? _system_index = null;
        public int? system_index
        {
            get { return _system_index; }
            set { _system_index = value; }
        }

        private string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Each fragment starts with a space, or is empty when its value is missing, so get_html
        /// can join the fragments directly.
        /// </summary>
        public string get_css_html()
        {
            return string.IsNullOrEmpty(_css) ? "" : string.Format(" class=\"{0}\"", _css);
        }
        /// <summary>
        /// If lang_id finds an item, the order is item.title, then item.tooltip, then the button's
        /// own tooltip. The ?? operator checks only for null, so an empty item.title produces no
        /// title attribute even when a tooltip exists. If there is no lang_id or no item, only the
        /// own tooltip is used.
        /// </summary>
        public string get_tooltip_html(string lang)
        {
            lang_item item = null;
            if (!string.IsNullOrEmpty(lang_id))
                item = lang_settings.get_title(lang, lang_id);
            if (item != null)
            {
                string tmp = item.title ?? item.tooltip ?? _tooltip;
                return string.IsNullOrEmpty(tmp) ? "" : string.Format(" title=\"{0}\"", tmp);
            }
            else
                return string.IsNullOrEmpty(_tooltip) ? "" : string.Format(" title=\"{0}\"", _tooltip);
        }
        public string get_click_html()
        {
            return string.IsNullOrEmpty(_click) ? "" : string.Format(" onclick=\"{0}\"", _click);
        }
        public string get_client_id()
        {
            return string.IsNullOrEmpty(_name) ? "" : string.Format(" id=\"{0}\"", _name);
        }

        /// <summary>
        /// tordalor_button_bar shows the button only when its variables table, looked up under the
        /// lower-cased variable_name, holds a value equal to variable_value (case ignored). Buttons
        /// without variable_name are always shown.
        /// </summary>
        private string _variable_name;

        public string variable_name
        {
            get { return _variable_name; }
            set { _variable_name = value; }
        }
        private string _variable_value;

        public string variable_value
        {
            get { return _variable_value; }
            set { _variable_value = value; }
        }
        #endregion
        /// <summary>
        /// Example: css "b_save", onclick "save()", no tooltip or name produces &lt;input
        /// type="button" class="b_save" onclick="save()" /&gt;.
        /// </summary>
        public string get_html(string lang)
        {
            return string.Format("<input type=\"button\"{0}{1}{2}{3} />", get_css_html(), get_tooltip_html(lang), get_click_html(),get_client_id());
        }

        /// <summary>
        /// Returns the error instead of throwing it. Values of name, css, tooltip and onclick are
        /// trimmed; variablename, variablevalue and langid are kept as written. A non-integer
        /// systemindex makes XmlConvert throw, and the exception is returned.
        /// </summary>
        private Exception parse_xml(XmlNode button)
        {
            try
            {
                if (button.Attributes == null)
                    return new Exception("nelze vytvořit button bez atributů!");
                foreach (XmlAttribute attribut in button.Attributes)
                {
                    switch (attribut.Name.ToLower())
                    {
                        case "name":
                            this._name = attribut.Value.Trim();
                            break;
                        case "css":
                            this._css = attribut.Value.Trim();
                            break;
                        case "tooltip":
                            this._tooltip = attribut.Value.Trim();
                            break;
                        case "onclick":
                            this._click = attribut.Value.Trim();
                            break;
                        case "systemindex":
                            this._system_index = XmlConvert.ToInt32(attribut.Value);
                            break;
                        case "variablename":
                            this._variable_name = attribut.Value;
                            break;
                        case "variablevalue":
                            this._variable_value = attribut.Value;
                            break;
                        case "langid":
                            this._lang_id = attribut.Value;
                            break;

                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }

    public class FolderTab : IFolderTab
    {
        string _lang_id;
        public FolderTab()
        {
        }
        /// <summary>
        /// Unlike ws_folder_button, an invalid systemindex is silently ignored through TryParse.
        /// title and select can only come from this XML, because they have no public setters.
        /// </summary>
        public FolderTab(XmlNode tab)
            : this()
        {
            if (tab.Attributes != null)
            {
                foreach (XmlAttribute attribut in tab.Attributes)
                {
                    switch (attribut.Name.ToLower())
                    {
                        case "name":
                            this.name = attribut.Value;
                            break;
                        case "langid":
                            this.lang_id = attribut.Value;
                            break;
                        case "title":
                            this._title = attribut.Value;
                            break;
                        case "systemindex":
                            int tmp;
                            if (int.TryParse(attribut.Value, out tmp))
                                _system_index = tmp;
                            break;
                        case "select":
                            this._select = attribut.Value;
                            break;
                        case "window":
                            this.window = attribut.Value;
                            break;
                    }
                }
            }
        }

        public string lang_id
        {
            get { return this._lang_id; }
            set { this._lang_id = value; }
        }

        string _name;
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        string _title;

        int? _system_index = null;
        public int? system_index
        {
            get { return _system_index; }
            set { _system_index = value; }
        }

        /// <summary>
        /// Records the GFResources refresh time of the last lookup, so the cached resource is
        /// reloaded only after the resources are refreshed.
        /// </summary>
        DateTime? last_resource_refresh = null;
        ISimple _sql_resource = null;
        /// <summary>
        /// Property sloužící k tomu, všude na jednom místě vracet pravou instanci objektu
        /// </summary>
        public ISimple sql_resource
        {
            get
            {
                // Returns the cached resource while the refresh time is unchanged and the cache is
                // not null. Otherwise it looks up the select key again and records the new time.
                // If the item is not an ISimple, the previous value is kept; if that value is
                // null, the next call looks it up again. Exceptions are swallowed and the current
                // field is returned.
                try
                {
                    if (GFResources.refreshTime.Equals(last_resource_refresh) && _sql_resource != null)
                        return _sql_resource;
                    object obj = GFResources.GetItem(this._select);
                    last_resource_refresh = GFResources.refreshTime;
                    if (obj is ISimple)
                        this._sql_resource = obj as ISimple;
                }
                catch
                {
                }
                return this._sql_resource;
            }
            // Setting the value does not update the refresh stamp, so the assigned resource lasts
            // only until the getter sees a different refresh time and finds an ISimple.
            set { _sql_resource = value; }
        }
        string _select;
        string _window;
        public string window
        {
            get { return this._window; }
            set { this._window = value; }
        }

        /// <summary>
        /// The localized title is used only if an item exists and its title is not empty; otherwise
        /// the XML title is used. For example, an item with an empty title for lang "en" returns
        /// the title attribute.
        /// </summary>
        public string get_title(string lang)
        {
            lang_item item = lang_settings.get_title(lang,this.lang_id);
            return  item!=null ? string.IsNullOrEmpty(item.title) ? _title : item.title : _title;
        }
    }
}

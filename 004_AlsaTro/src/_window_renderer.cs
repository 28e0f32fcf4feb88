/*
 * Builds HTML markup and client script for a window layout described in XML: tab containers
 * holding tabs, and tables holding rows, cells and column definitions. Leaf controls are resolved
 * from a caller-supplied array of prototype components, matched by tag name. Constructors do the
 * parsing: they walk the XML children and create nested objects, so one root node yields the whole
 * tree. Rendering then runs top-down through the html methods. Each passes the action, read-only
 * flag, default tab, visible tab names, data row, SQL parameters and database to its children,
 * merges their tordalor_av_window_prepared results and wraps them in its own element.
 * WindowRenderControl supplies the shared attribute, tooltip, language and value-formatting
 * helpers that the tab, table, row and cell classes inherit.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;

using DataInterfaces.Enums;
using DataInterfaces.Data;
using DataInterfaces.Resource;

using AlsaTro.Resouces;


/// <summary>
/// Control, ktery lze renderovat
/// </summary>
public class WindowRenderControl
{
   
    /// <summary>
    /// Column name that get_db_value reads from the data row. When the row lacks the column, it is
    /// looked up as a SQL parameter instead. If db_column is null, get_db_value returns an empty
    /// string.
    /// </summary>
    public string db_column { get; set; }
    public string css { get; set; }
    public string style { get; set; }
    /// <summary>
    /// Rendered as the element id; tab panels, tab links and the client show_tab function locate
    /// elements by this value.
    /// </summary>
    public string name { get; set; }
    public string tooltip { get; set; }

    /// <summary>
    /// Null means no maxlength attribute is rendered; a value such as 50 yields maxlength="50".
    /// </summary>
    private Nullable<int> _max_length = null;
    public Nullable<int> max_length {
        get { return this._max_length; }
        set { this._max_length = value; }
    }
    
    /// <summary>
    /// Key for lang_settings.get_title; when set, localized tooltip, title and required text come
    /// from that lookup instead of the plain properties.
    /// </summary>
    public string lang_id { get; set; }
    public string required_text { get; set; }
    public string value_interval { get; set; }
    
    /// <summary>
    /// Selects the formatting branch in get_db_value and the type token written by js_control;
    /// unknown falls through to the XML-safe string.
    /// </summary>
    private DataValueType _value_type = DataValueType.unknown;
    public DataValueType value_type
    {
        get { return _value_type; }
        set { _value_type = value; }
    }

    #region virtual funcs

    /// <summary>
    /// Produces a JavaScript object literal describing this control. For a control named txt it
    /// yields {element:'txt',element_code:'',rq:false,rqm:'',rqc:'',type:'…'}, where type is the
    /// string form of value_type and any fragment from get_max_length_js is inserted before the
    /// closing brace. The lang argument is not used by this base version.
    /// </summary>
    public virtual string js_control(string lang)
    {
        return string.Format("{{element:'{0}',element_code:'',rq:false,rqm:'',rqc:'',type:'{1}'{2}}}"
            , name
            , tordalor_av_action_value.convert_type_to_string(value_type)
            , get_max_length_js);
    }
    /// <summary>
    /// Empty in the base class, so js_control emits no length member; an override would need to
    /// return a fragment starting with a comma to keep the literal valid.
    /// </summary>
    protected virtual string get_max_length_js
    {
        get { return ""; }
    }

    protected virtual string get_db_value(IDataObject row, IDatabaseParameters pars, string lang)
    {
        // Missing input yields an empty string rather than an exception, so a blank field can be
        // rendered when there is no data.
        if (row == null || db_column == null) return "";
        // An empty data array is treated the same as having no row.
        if (row.data == null || row.data != null && row.data.Length == 0) return "";

        IDataConvertor v = null;
        // When the row has no such column, the SQL parameter of the same name supplies the value,
        // wrapped in ObjConvertor so both paths share the IDataConvertor interface; if neither
        // exists, v stays null and the empty string is returned.
        if (!row.ContainsColumn(db_column))
        {
            IDatabaseParameter p = pars.GetParameter(db_column);
            if (p != null) v = new ObjConvertor(p.RequiredTypeValue());
        }
        else v = row.GetValue(0, db_column);

        if (v == null || v.isNull) return "";

        // Dates use the configured date format in the current UI culture; times use fixed 24-hour
        // patterns, so 14:05:30 renders as 14:05 for time and 14:05:30 for time_sec.
        switch (_value_type)
        {
            case DataValueType.date:
            case DataValueType.date_plus:
            case DataValueType.date_minus:
                return v.isNull ? "" : v.asDateTime.ToString(elnotec.common_classes.setting.ws_setting_roles.date_format,CultureInfo.CurrentUICulture);
            case DataValueType.time:
                return v.isNull ? "" : v.asDateTime.ToString("HH:mm");
            case DataValueType.time_sec:
                return v.isNull ? "" : v.asDateTime.ToString("HH:mm:ss");
            case DataValueType.decimal_number:
            case DataValueType.decimal_number_plus:
            case DataValueType.decimal_number_minus:
                if (v.isNull) return "";
                // Decimals are written as plain numbers in the current UI culture, e.g. 1234.5 under
                // cs-CZ gives "1234,5".
                return v.asDouble.ToString(CultureInfo.CurrentUICulture);
        }
        // Every other type, including unknown, is written through asXMLSafe so it can be placed in
        // markup.
        return v.isNull ? "" : v.asXMLSafe;
    }

    #endregion

    #region html render functions ;]

    /// <summary>
    /// Each attribute helper returns either an empty string or a fragment starting with a space, so
    /// the fragments can be concatenated directly after a tag name.
    /// </summary>
    protected virtual string get_css_html
    {
        get { return string.IsNullOrEmpty(css) ? "" : string.Format(" class=\"{0}\"", css); }
    }

    protected virtual string get_style_html
    {
        get { return string.IsNullOrEmpty(style) ? "" : string.Format(" style=\"{0}\"", style); }
    }

    private string get_name_html
    {
        get { return string.IsNullOrEmpty(name) ? "" : string.Format(" id=\"{0}\"", name); }
    }

    private string get_maxlength_html
    {
        get { return max_length.HasValue ? string.Format(" maxlength=\"{0}\"", max_length.Value) : ""; }
    }

    /// <summary>
    /// Concatenates the id, class, style, maxlength and title fragments in that order; the table,
    /// cell and row subclasses call this and append their own attributes.
    /// </summary>
    protected virtual string get_attributes_html(string lang)
    {
        return string.Format("{0}{1}{2}{3}{4}",
            get_name_html,
            get_css_html,
            get_style_html,
            get_maxlength_html,
            get_tooltip_html(_lang_item(lang)));
    }

    /// <summary>
    /// Returns the localized item for lang_id when one is found. Otherwise it builds a fallback
    /// from this control's own tooltip and required_text, so the result is never null.
    /// </summary>
    protected virtual lang_item _lang_item(string lang)
    {
        lang_item l = null;
        if (!string.IsNullOrEmpty(lang_id))
            l = lang_settings.get_title(lang, lang_id);
        if (l == null)
        {
            l = new lang_item(lang);
            l.tooltip = tooltip;
            l.required_text = required_text;
        }
        return l;
    }

    /// <summary>
    /// Vraci hodnotu tak, aby mohla byt pouzita jako attribut v html/XML klientovi!
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public string safe_html_attribute(string input)
    {
        // A null input gives an empty string; quote characters become entities, so He said "hi"
        // becomes He said &quot;hi&quot; and stays inside a quoted attribute.
        return (input ?? "").Replace("\"", "&quot;").Replace("'", "&apos;");
    }

    /// <summary>
    /// Emits a title attribute only when lang_id is set and the language item carries a non-empty
    /// tooltip; the text passes through safe_html_attribute first.
    /// </summary>
    private string get_tooltip_html(lang_item lang_item)
    {
        string tooltip_string = string.Empty;
        if (!string.IsNullOrEmpty(lang_id))
        {
            if (lang_item != null && !string.IsNullOrEmpty(lang_item.tooltip))
                tooltip_string = lang_item.tooltip;
        }
        return (!string.IsNullOrEmpty(tooltip_string)) ? string.Format(" title=\"{0}\"", safe_html_attribute(tooltip_string)) : "";
    }

    /// <summary>
    /// Prefers the language item's required text and falls back to the control's own required_text
    /// when the item or its text is null.
    /// </summary>
    protected virtual string get_requiered_text(lang_item lang_item)
    {
        return lang_item == null ? required_text : lang_item.required_text ?? required_text;
    }
    #endregion
}
/// <summary>
/// Item kontejneru - Hlavne TABS
/// </summary>
public class WindowTabControlTab : WindowRenderControl, ISqlHolder
{
    /// <summary>
    /// parent_element is assigned before parse_xml because parse_xml hands it to every child
    /// component it creates.
    /// </summary>
    public WindowTabControlTab(WindowTabControlContainer parent, XmlNode node,IWindowComponent[] available)
    {
        parent_element = parent;
        parse_xml(node,available);
    }
    
    /// <summary>
    /// Script body that the client show_tab function runs when this tab is selected; the
    /// container's javascript method wraps it in a function.
    /// </summary>
    public string onselect { get; set; }
    public string get_onselect_script { get { return onselect; } }
    public string title { get; set; }
    public string oncheck { get; set; }
    public string onload { get; set; }


    /// <summary>
    /// Uses the localized title when the language item has one, else the title attribute read from
    /// XML.
    /// </summary>
    public string get_title_text(string lang)
    {
        lang_item l = _lang_item(lang);
        return l == null ? title : l.title ?? title;
    }

    /// <summary>
    /// Filled only by parse_xml; the controls property returns a copy, so callers cannot change the
    /// tab's contents through it.
    /// </summary>
    private List<IWindowComponent> _controls = new List<IWindowComponent>();
    public IWindowComponent[] controls
    {
        get { return _controls.ToArray(); }
    }
    public bool control_for_edit
    {
        get { return false; }
    }

    public WindowTabControlContainer parent_element { get;private set; }

    /// <summary>
    /// Chooses the data row for this tab: the selectforupdate resource for action u, the
    /// selectforinsert resource for i or s, otherwise the row passed in. The action is matched
    /// ignoring case, so U behaves like u. A named resource is fetched from GFResources as ISimple
    /// and queried with the current parameters, and its row replaces the incoming one for every
    /// child control of this tab.
    /// </summary>
    private tordalor_av_window_prepared inner_html(string action,bool read_only,string default_tab, string[] visible_tabs,IDataObject row,IDatabaseParameters sql_params,IDatabase database)
    {
        tordalor_av_window_prepared result = new tordalor_av_window_prepared();
        IDataObject tab_row = row;
        string table_name = string.Empty;
        switch (action.ToLower())
        {
            case "u":
                if (!string.IsNullOrEmpty(select_for_update))
                    table_name = select_for_update;
                break;
            case "i":
            case "s":
                if (!string.IsNullOrEmpty(select_for_insert))
                    table_name = select_for_insert;
                break;
        }

        if (!string.IsNullOrEmpty(table_name)){
            ISimple iSimpleResource = GFResources.GetItem(table_name) as ISimple;
            tab_row = iSimpleResource.GetData(database, sql_params);
        }

        // The data error is recorded before the visibility test, so a hidden tab still reports a
        // failed query even though it renders no controls.
        if (tab_row.error != null) result.error = tab_row.error.Message;
        bool tab_is_visible = false;

        // A tab renders its controls only if its name appears in visible_tabs, compared ignoring
        // case; a null list leaves it hidden.
        if (visible_tabs != null)
        {
            foreach (string item in visible_tabs)
            {
                if (name.Equals(item, StringComparison.InvariantCultureIgnoreCase))
                {
                    tab_is_visible = true;
                    break; 
                }
            }
        }
        
        if (!tab_is_visible) return result;
        // Child results are merged in XML order, and each child receives the tab-specific row
        // instead of the original one.
        foreach (IWindowComponent component in _controls) result.Merge(component.html(action, read_only, default_tab, visible_tabs, tab_row, sql_params, database));
        return result;
    }

    /// <summary>
    /// Wraps the tab content in a div whose display is forced to block for the default tab and to
    /// none for the others, so only one panel shows on first load. Any display:xxx; declaration in
    /// the configured style is removed first: display:block;color:red on a non-default tab becomes
    /// display:none;color:red. The default-tab test is an exact, case-sensitive comparison with
    /// name.
    /// </summary>
    public tordalor_av_window_prepared parametrized_html(string action,bool read_only,string default_tab,string[] visible_tabs,IDataObject row,IDatabaseParameters sql_params,IDatabase database)
    {
        bool show = default_tab == name;
        string t_style = this.style ?? "";
        if (Regex.IsMatch(t_style,@"display:\w+;",RegexOptions.IgnoreCase))
            t_style = Regex.Replace(t_style, @"display:\w+;",  ""  ,RegexOptions.IgnoreCase);
        t_style = string.Format("display:{0};{1}", show ? "block" : "none", t_style);
        tordalor_av_window_prepared res = inner_html(action,read_only,default_tab,visible_tabs,row,sql_params,database);

        // The wrapper div carries the tab name as id, which is how the client show_tab function
        // finds each panel.
        res.html = string.Format("<div{0}{1}{2}>{3}</div>",
            string.IsNullOrEmpty(t_style) ? "" : string.Format(" style=\"{0}\"", t_style),
            string.IsNullOrEmpty(name) ? "" : string.Format(" id=\"{0}\"", name),
            string.IsNullOrEmpty(css) ? "" : string.Format(" class=\"{0}\"", css),
            res.html);
        return res;
    }

    public string select_for_insert { get; set; }
    public string select_for_update { get; set; }

    /// <summary>
    /// Attribute names are matched ignoring case, and unknown attributes are ignored.
    /// </summary>
    public void parse_xml(XmlNode tab,IWindowComponent[] available)
    {
        foreach (XmlAttribute item in tab.Attributes)
        {
            switch (item.Name.ToLower())
            {
                case "name":
                    this.name = item.Value;
                    break;
                case "css":
                    this.css = item.Value;
                    break;
                case "style":
                    this.style = item.Value;
                    break;
                case "title":
                    this.title = item.Value;
                    break;
                case "selectforinsert":
                    this.select_for_insert = item.Value;
                    break;
                case "selectforupdate":
                    this.select_for_update = item.Value;
                    break;
                case "oncheck":
                    this.oncheck = item.Value;
                    break;
                case "onload":
                    this.onload = item.Value;
                    break;
                case "onselect":
                    this.onselect = item.Value;
                    break;
                case "langid":
                    this.lang_id = item.Value;
                    break;
            }
        };

        // Child elements are resolved against the available prototypes by tag, ignoring case.
        // Containers are built through the three-argument CreateObject so they can resolve their
        // own children. Elements with no matching prototype are skipped silently. The owning tab
        // container, not the tab itself, is passed as parent.
        XmlNode node = tab.FirstChild;
        while (node != null)
        {
            if (node.NodeType == XmlNodeType.Element)
            {
                // A prototype with a null tag is compared as an empty string, so it never matches
                // an element name.
                IWindowComponent temp = Array.Find(available, c => (c.tag ?? "").Equals(node.Name, StringComparison.CurrentCultureIgnoreCase));
                if (temp is IWindowContainer)
                    this._controls.Add((temp as IWindowContainer).CreateObject(parent_element,node,available) as IWindowComponent);
                else if (temp != null)
                this._controls.Add(temp.CreateObject(parent_element, node));
            }
            node = node.NextSibling;
        }
    }
}

/// <summary>
/// Kontejner - Hlavne TABS
/// </summary>
public class WindowTabControlContainer : IWindowContainer, IWindowComponent
{
    /// <summary>
    /// Element name under which this prototype is found in the available array when a tabControl
    /// element appears in XML.
    /// </summary>
    public string tag
    {
        get { return "tabControl"; }
    }

    public bool control_for_edit {
        get { return false; }
    }

    public IWindowComponent parent_element { get; set; }
    public string name { get; set; }
    public string css { get; set; }
    public string style { get; set; }
    public string css_tab_selected { get; set; }
    public string css_tab_normal { get; set; }

    /// <summary>
    /// Flattens the controls of all tabs, in tab order, into one array; any exception while
    /// gathering gives null instead of a partial array.
    /// </summary>
    public IWindowComponent[] controls
    {
        get
        {
            try
            {
                List<IWindowComponent> result = new List<IWindowComponent>();
                _tabs.ForEach(x => result.AddRange(x.controls));
                return result.ToArray();
            }
            catch { }
            return null;
        }
    }

    /// <summary>
    /// Tabs in XML order, which is also the order of rendering and of the client tab list.
    /// </summary>
    private List<WindowTabControlTab> _tabs = new List<WindowTabControlTab>();
    public WindowTabControlContainer() {}
    public WindowTabControlContainer(IWindowComponent parent,IWindowComponent[] available)
        : this()
    {
        parent_element = parent;
    }

    /// <summary>
    /// The chained constructor sets the parent before parse_xml runs, because parse_xml passes this
    /// container to each new tab.
    /// </summary>
    public WindowTabControlContainer(IWindowComponent parent, XmlNode input,IWindowComponent[] available) 
        : this(parent,available) 
    {
        parse_xml(input,available);
    }

    /// <summary>
    /// Reads name, css, style and the two tab-link classes from attributes, then creates a
    /// WindowTabControlTab for each child element named tab, ignoring case; other children are
    /// ignored.
    /// </summary>
    private void parse_xml(XmlNode input,IWindowComponent[] available)
    {
        if (input.Attributes != null)
            foreach (XmlAttribute attr in input.Attributes)
            {
                switch ((attr.Name??"").ToLower())
                {
                    case "name":
                        this.name = attr.Value; break;
                    case "css":
                        this.css = attr.Value; break;
                    case "csstabnormal":
                        this.css_tab_normal = attr.Value;
                        break;
                    case "csstabselected":
                        this.css_tab_selected = attr.Value;
                        break;
                    case "style":
                        this.style = attr.Value; break;
                }
            }
        XmlNode node = input.FirstChild;
        while (node != null)
        {
            if (node.NodeType == XmlNodeType.Element)
            {
                switch ((node.Name ?? "").ToLower())
                {
                    case "tab":
                        WindowTabControlTab temp = new WindowTabControlTab(this,node,available);
                        _tabs.Add(temp);
                        break;

                }
            }
            node = node.NextSibling;
        }
    }

    #region  IWindowContainer Members

    /// <summary>
    /// Containers must be created through the three-argument overload. The parsers here test for
    /// IWindowContainer first, so they never reach this method.
    /// </summary>
    public IWindowComponent CreateObject(IWindowComponent parent, XmlNode node)
    {
        throw new NotSupportedException("This is IWindowContainer component. Implement its CreateObject instead of IWindowComponent");
    }

    /// <summary>
    /// Nested tab controls are built as this class.
    /// </summary>
    public IWindowContainer CreateObject(IWindowComponent parent, XmlNode node, IWindowComponent[] available)
    {
        return new WindowTabControlContainer(parent, node, available);
    }

    /// <summary>
    /// The getter returns a copy; the setter replaces the whole tab list.
    /// </summary>
    public WindowTabControlTab[] tabs
    {
        get { return _tabs.ToArray(); }
        set { _tabs.Clear(); _tabs.AddRange(value); }
    }

    /// <summary>
    /// Produces a div holding a list of tab links, followed by the merged content of the visible
    /// tabs. Each tab is rendered in _tabs order, and only if its name is in visible_tabs, ignoring
    /// case. Its link gets id a plus the tab name, the selected or normal class depending on
    /// whether it is default_tab, and an href that calls show_tab with the name. Titles use the
    /// language taken from the SQL parameters.
    /// </summary>
    public tordalor_av_window_prepared html(string action,bool read_only,string default_tab,string[] visible_tabs,IDataObject row,IDatabaseParameters sql_params,IDatabase database)
    {
        tordalor_av_window_prepared result = new tordalor_av_window_prepared();

        // css goes into the list's class attribute even when it is empty.
        string tab_div = string.Format("<div{0}{1}><ul class=\"{2}\">",
            string.IsNullOrEmpty(name) ? "" : string.Format(" id=\"{0}\"", name),
            string.IsNullOrEmpty(style) ? "" : string.Format(" style=\"{0}\"", style),
            css);
        
        string temp = AlsaTro.Components.Auxiliary.get_language(sql_params);
        foreach (WindowTabControlTab item in _tabs)
        {
            foreach (string tab in visible_tabs)
            {
                if (item.name.Equals(tab, StringComparison.InvariantCultureIgnoreCase))
                {
                    result.Merge(item.parametrized_html(action, read_only, default_tab, visible_tabs, row, sql_params, database));
                    tab_div += string.Format("<li><a id=\"a{0}\" class=\"{1}\" href=\"javascript:show_tab('{0}');\">{2}</a></li>"
                        ,item.name 
                        ,default_tab == item.name ? css_tab_selected : css_tab_normal 
                        ,item.get_title_text(temp));
                    break;
                }
            }
        }
        // The tab strip is placed in front of the merged tab panels, so the links precede the
        // content.
        tab_div += "</div>\r\n";
        result.html = tab_div + result.html;
        return result;
    }

    /// <summary>
    /// Builds the client script: a tab_pars object holding the two link classes, the visible tab
    /// names and their onselect handlers, plus a show_tab function. For visible tabs t1 and t2,
    /// where t2 has onselect x(), this yields tab_list:['t1','t2'] and
    /// onselect:{t2:function(){x()}}. Tabs not in visible_tabs are left out of both lists.
    /// </summary>
    public string javascript(string[] visible_tabs)
    {
        string tablist = "";
        string onselect = "";
        foreach (WindowTabControlTab item in _tabs)
        {
            foreach (string tab in visible_tabs)
                if (item.name.Equals(tab,StringComparison.InvariantCultureIgnoreCase))
            {
                tablist += tablist != "" ? "," : "";
                tablist += string.Format("'{0}'",item.name);
                if (!string.IsNullOrEmpty(item.get_onselect_script))
                {
                    onselect += onselect != "" ? ", " : "";
                    onselect += string.Format("{0}:function(){{{1}}}", item.name, item.get_onselect_script);
                }
            }
        }
        // The script uses css_tab_selected and css_tab_normal, falling back to the fixed class
        // names ds_tab_selected and ds_tab_normal when they are not set.
        string res = string.Format("var tab_pars={{css_s:'{2}',css_n:'{3}',tab_list:[{0}],onselect:{{{1}}}}};",tablist,onselect,
            css_tab_selected ?? "ds_tab_selected", css_tab_normal ?? "ds_tab_normal");

        // show_tab(a) restyles every anchor inside the element whose id is this container's name,
        // giving the anchor with id 'a'+a the selected class. It then hides the listed panels,
        // shows panel a, and calls resize_layout and the tab's onselect handler, each inside try
        // so that a missing function does not stop the switch.
        res += "function show_tab(a){";
        res += string.Format("var ts = document.getElementById('{0}');", name);
    
        res += "var tabs = ts.getElementsByTagName('a');for(var i=0;i<tabs.length;i++)";
        res += "if (tabs[i].id!='a'+a) tabs[i].className=tab_pars.css_n;else tabs[i].className=tab_pars.css_s;";
        res += "for(var i=0;i<tab_pars.tab_list.length;i++)";
        res += "if (tab_pars.tab_list[i].id!=a){";
        res += "var el =document.getElementById(tab_pars.tab_list[i]); if (el) el.style.display='none'};";
        res += "var e = document.getElementById(a);e.style.display='block';ts=tabs=e=null;try{resize_layout();}catch(ex){}";
        res += "try{var os=tab_pars.onselect[a];if (os!=undefined) os();}catch(ex){}";
        res += "}";

        return res;
    }


    #endregion
}

/// <summary>
/// Kontejner - TABULKA div /table
/// </summary>
public class WindowTableContainer : WindowRenderControl, IWindowContainer, IWindowComponent
{
    /// <summary>
    /// rows and cols return copies, and their setters replace the stored lists.
    /// </summary>
    public WindowTableRow[] rows
    {
        get { return _rows.ToArray(); }
        set { _rows.Clear(); _rows.AddRange(value); }
    }

    public WindowTableCol[] cols
    {
        get { return _cols.ToArray(); }
        set { _cols.Clear(); _cols.AddRange(value); }
    }
    /// <summary>
    /// Tag under which this prototype matches table elements in XML.
    /// </summary>
    public string tag
    {
        get { return "table"; }
    }

    public bool control_for_edit {
        get { return false; }
    }

    public IWindowComponent parent_element { get; set; }

    /// <summary>
    /// Holds the controls of every cell, gathered row by row during parse_xml; nested containers
    /// appear as single entries, not expanded.
    /// </summary>
    public IWindowComponent[] controls
    {
        get { return _controls.ToArray(); }
        set { _controls.Clear(); _controls.AddRange(value); }
    }
    public IWindowComponent CreateObject(IWindowComponent parent, XmlNode node)
    {
        throw new NotSupportedException("This is IWindowContainer component. Implement its CreateObject instead of IWindowComponent");
    }

    public IWindowContainer CreateObject(IWindowComponent parent, XmlNode node, IWindowComponent[] available)
    {
        return new WindowTableContainer(parent, node, available);
    }

    /// <summary>
    /// Tables add no client script.
    /// </summary>
    public string javascript(string[] visible_tabs)
    {
        return "";
    }
    private List<WindowTableRow> _rows = new List<WindowTableRow>();
    private List<WindowTableCol> _cols = new List<WindowTableCol>();
    private List<IWindowComponent> _controls = new List<IWindowComponent>();
    public WindowTableContainer() {}
    public WindowTableContainer(IWindowComponent parent) : this() { parent_element = parent; }

    public WindowTableContainer(IWindowComponent parent, XmlNode table,IWindowComponent[] available)
        : this(parent)
    {
        parse_xml(table, available);
    }

    private string _cellpadding;
    public string cellpadding
    {
        get { return this._cellpadding; }
        set { this._cellpadding = value; }
    }

    private string _cellspacing;
    public string cellspacing
    {
        get { return this._cellspacing; }
        set { this._cellspacing = value; }
    }

    /// <summary>
    /// Adds cellpadding and cellspacing to the inherited attributes and starts the result with a
    /// line break, so the table tag's attributes begin on a new line.
    /// </summary>
    protected override string get_attributes_html(string lang)
    {
        string res = base.get_attributes_html(lang);
        res += string.IsNullOrEmpty(cellpadding) ? "" : string.Format(" cellpadding=\"{0}\"", cellpadding);
        res += string.IsNullOrEmpty(cellspacing) ? "" : string.Format(" cellspacing=\"{0}\"", cellspacing);
        return "\r\n" + res;
    }

    /// <summary>
    /// Concatenates one col element per parsed column definition, preceded by a line break; with no
    /// columns, only the break is emitted.
    /// </summary>
    private string get_cols_html
    {
        get
        {
            string res = "";
            foreach (WindowTableCol item in cols)
            {
                res += item.html;
            }
            return "\r\n"+res;
        }
    }

    /// <summary>
    /// Renders each row in order, with hidden rows contributing nothing, and wraps the merged
    /// markup in a table tag carrying the attributes and column definitions.
    /// </summary>
    public tordalor_av_window_prepared html(string action,bool read_only, string default_tab, string[] visible_tabs, IDataObject row, IDatabaseParameters sql_params, IDatabase database)
    {
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
        tordalor_av_window_prepared result = new tordalor_av_window_prepared();

        foreach (WindowTableRow item in rows)
            result.Merge(item.html(action, read_only, default_tab, visible_tabs, row, sql_params, database));

        result.html = string.Format("<table{0}>{1}{2}\r\n</table>",
            get_attributes_html(lang),
            get_cols_html,
            result.html);

        return result;
    }

    /// <summary>
    /// Reads table attributes, then turns col children into WindowTableCol and row children into
    /// WindowTableRow, both matched ignoring case. Each row's cell controls are copied into
    /// _controls as soon as the row is built, so the table can expose every cell control without
    /// walking its rows.
    /// </summary>
    public void parse_xml(XmlNode table, IWindowComponent[] available)
    {
        foreach (XmlAttribute item in table.Attributes)
        {
            switch (item.Name.ToLower())
            {
                case "name": this.name = item.Value; break;
                case "css": this.css = item.Value; break;
                case "style": this.style = item.Value; break;
                case "cellpadding": this.cellpadding = item.Value; break;
                case "cellspacing": this.cellspacing = item.Value; break;
            }
        }
        
        XmlNode node = table.FirstChild;
        while (node != null)
        {
            if (node.NodeType == XmlNodeType.Element)
            {
                switch ((node.Name ?? "").ToLower())
                {
                    case "col":
                        _cols.Add(new WindowTableCol(node));
                        break;
                    case "row":
                        WindowTableRow temp = new WindowTableRow(this,node,available);
                        _rows.Add(temp);
                        _controls.AddRange(temp.controls());
                        break;

                }
            }
            node = node.NextSibling;
        }
    }
}
/// <summary>
/// Bunka v Tabulce - div/td
/// </summary>
public class WindowTableCell : WindowRenderControl
{
    private List<IWindowComponent> _controls = new List<IWindowComponent>();
    private WindowTableRow _table_row = null;

    /// <summary>
    /// The getter returns a copy, while the setter appends to the existing list rather than
    /// replacing it.
    /// </summary>
    public IWindowComponent[] controls
    {
        get { return _controls.ToArray(); }
        set { _controls.AddRange(value); }
    }
    /// <summary>
    /// The owning row must be set before parse_xml runs, because parse_xml reads
    /// table_row.parent_table when creating nested components.
    /// </summary>
    public WindowTableCell(WindowTableRow row) { _table_row = row; }
    public WindowTableCell(WindowTableRow row, XmlNode cell, IWindowComponent[] available)
        : this(row) 
    {
        parse_xml(cell,available);
    }

    private string _align;
    public string align
    {
        get { return this._align; }
        set { this._align = value; }
    }

    private string _valign;
    public string valign
    {
        get { return this._valign; }
        set { this._valign = value; }
    }

    /// <summary>
    /// Adds align, valign, rowspan and colspan after the inherited attributes, with values copied
    /// from XML unchanged.
    /// </summary>
    protected override string get_attributes_html(string lang)
    {
        string res = base.get_attributes_html(lang);
        res += string.IsNullOrEmpty(align) ? "" : string.Format(" align=\"{0}\"",align);
        res += string.IsNullOrEmpty(valign) ? "" : string.Format(" valign=\"{0}\"", valign);
        res += string.IsNullOrEmpty(rowspan) ? "" : string.Format(" rowspan=\"{0}\"", rowspan);
        res += string.IsNullOrEmpty(colspan) ? "" : string.Format(" colspan=\"{0}\"", colspan);

        return res;
    }

    private string _colspan;
    public string colspan
    {
        get { return this._colspan; }
        set { this._colspan = value; }
    }

    private string _rowspan;
    public string rowspan
    {
        get { return this._rowspan; }
        set { this._rowspan = value; }
    }

    /// <summary>
    /// A cell holds other controls and has no value of its own, so reading a database value from it
    /// throws.
    /// </summary>
    protected override string get_db_value(IDataObject row, IDatabaseParameters pars, string lang)
    {
        throw new NotSupportedException("this property is not supported in this element!");
    }

    /// <summary>
    /// Unlike the tab and container classes in this file, a cell reports true.
    /// </summary>
    public bool control_for_edit
    {
        get { return true; }
    }


    public WindowTableRow table_row
    {
        get { return _table_row; }
    }

    /// <summary>
    /// Renders each contained control with the same row and parameters, then wraps the merged
    /// markup in a td with this cell's attributes.
    /// </summary>
    public tordalor_av_window_prepared html(string action,bool read_only,string default_tab,string[] visible_tabs, IDataObject row, IDatabaseParameters sql_params, IDatabase database)
    {
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
        tordalor_av_window_prepared result = new tordalor_av_window_prepared();

        foreach (IWindowComponent item in _controls)
            result.Merge(item.html(action, read_only, default_tab, visible_tabs, row, sql_params, database));
        result.html = string.Format("<td{0}>{1}</td>", 
            this.get_attributes_html(lang), result.html);
        return result;
    }

    /// <summary>
    /// Clears existing controls before reading the children, so calling parse_xml again rebuilds
    /// the cell instead of appending. Each child element is matched to a prototype by tag, ignoring
    /// case, and containers get the parent table as their parent. Names with no match are reported
    /// through write_debug_message and skipped.
    /// </summary>
    public void parse_xml(XmlNode cell,IWindowComponent[] available)
    {
        foreach (XmlAttribute item in cell.Attributes)
        {
            switch (item.Name.ToLower())
            {
                case "name": this.name = item.Value; break;
                case "css": this.css = item.Value; break;
                case "style": this.style = item.Value; break;
                case "align": this.align = item.Value; break;
                case "valign": this.valign = item.Value; break;
                case "colspan": this.colspan = item.Value; break;
                case "rowspan": this.rowspan = item.Value; break;
                case "tooltip": this.tooltip = item.Value; break;
            }
        }
        _controls.Clear();
        XmlNode node = cell.FirstChild;
        while (node != null)
        {
          if (node.NodeType == XmlNodeType.Element)
          {
              IWindowComponent temp = Array.Find(available, x => x.tag.Equals(node.Name, StringComparison.CurrentCultureIgnoreCase));
              if (temp is IWindowContainer)
                  this._controls.Add((temp as IWindowContainer).CreateObject(table_row.parent_table, node, available) as IWindowComponent);
              else if (temp != null)
                  this._controls.Add(temp.CreateObject(table_row.parent_table, node));
              else
                AlsaTro.Components.Auxiliary.write_debug_message("WindowTableCell", "parse_xml", "Nebyla nalezena komponenta: " + node.Name);
          }
          node = node.NextSibling;
        }
    }
}

/// <summary>
/// Sloupec v tabulce
/// </summary>
public class WindowTableCol
{
    private string _width;
    public WindowTableCol() { }

    /// <summary>
    /// Only the width attribute is read; any other attribute on a col element is ignored.
    /// </summary>
    public WindowTableCol(XmlNode col)
    {
        if (col.Attributes != null)
            foreach (XmlAttribute item in col.Attributes)
            {
                switch (item.Name.ToLower())
                {
                    case "width": this.width = item.Value; break;
                }
            }
    }

    public string width
    { 
        get { return this._width; }
        set { this._width = value; }
    }

    private string get_attributes_html
    {
        get
        {
            string res = "";
            if (!string.IsNullOrEmpty(_width))
                res += string.Format(" width=\"{0}\"", _width);
            return res;
        }
    }

    /// <summary>
    /// Yields &lt;col width="…"/&gt; when width is set and &lt;col/&gt; otherwise.
    /// </summary>
    public string html { get { return string.Format("<col{0}/>", get_attributes_html); } }
}

/// <summary>
/// Radek tabulky - tr
/// </summary>
public class WindowTableRow : WindowRenderControl
{
    private List<WindowTableCell> _cells = new List<WindowTableCell>();

    public WindowTableCell[] cells
    {
        get { return _cells.ToArray(); }
        // Clear runs before AddRange, so assigning null leaves the row with no cells; the
        // exception that follows is swallowed.
        set {
            try
            {
                _cells.Clear();
                _cells.AddRange(value);
            }
            catch { }
        }
    }

    /// <summary>
    /// Builds a new list on each call, collecting the controls of all cells in order.
    /// </summary>
    public List<IWindowComponent> controls()
    {
        List<IWindowComponent> result = new List<IWindowComponent>();
        _cells.ForEach(x => result.AddRange(x.controls));
        
        return result;
    }

    private string[] _visibility_value = null;
    private WindowTableContainer _parent_table = null;
    public WindowTableRow(WindowTableContainer parent) 
    {
        _parent_table = parent;
    }

    public WindowTableRow(WindowTableContainer parent, XmlNode row, IWindowComponent[] available)
        : this(parent)
    {
        parse_xml(row,available);
    }

    /// <summary>
    /// Name of the row column, or of the SQL parameter, whose value decides whether this row
    /// renders.
    /// </summary>
    private string _visibility_column;
    public string visibility_column
    {
        get { return _visibility_column; }
        set { _visibility_column = value; }
    }

    /// <summary>
    /// Accepted values from the comma-separated visibilityvalue attribute. Entries containing is
    /// null or is not null act as tests rather than literal values.
    /// </summary>
    public string[] visibility_value
    {
        get { return _visibility_value; }
        set { _visibility_value = value; }
    }

    private string _align;
    public string align
    {
        get { return this._align; }
        set { this._align = value; }
    }

    protected override string get_attributes_html(string lang)
    {
        string res = base.get_attributes_html(lang);
        res += string.IsNullOrEmpty(align) ? "" : string.Format(" align=\"{0}\"",align);
        return res;
    }

    /// <summary>
    /// Visible when no row is given or no rule is configured. Otherwise the value comes from the
    /// data row, or from the SQL parameter of that name when the row lacks the column; if neither
    /// exists, it stays null. Blank or whitespace counts as null. Any matching entry makes the row
    /// visible: is null when null, is not null when not, else a case-insensitive equal. With A,is
    /// null, value a or blank shows the row and B hides it.
    /// </summary>
    internal bool is_row_visible(IDataObject row, IDatabaseParameters pars)
    {
        if (row == null || string.IsNullOrEmpty(_visibility_column) || _visibility_value == null ||(_visibility_value != null && _visibility_value.Length == 0))
          return true;
        
        string val = null;
        bool val_is_null = true;

        if (row.ContainsColumn(visibility_column))
        {
            IDataConvertor val_db = row.GetValue(0, visibility_column);
            val_is_null = val_db.isNull;
            val = val_db.asString;
        }
        else
        {
            if (pars.ContainsKey(visibility_column))
            {
                IDatabaseParameter val_pars = pars.GetParameter(visibility_column);
                val_is_null = val_pars.isNull;
                val = val_pars.StringValue(false);
            }
        }

        bool is_null = string.IsNullOrWhiteSpace(val);

        foreach (string item in visibility_value)
        {
            string o_text = item ?? "";
            if (o_text.ToLower().Contains("is null"))
            {
                if (is_null)
                    return true;
            }
            else if (o_text.ToLower().Contains("is not null"))
            {
                if (!is_null)
                    return true;
            }
            else  if(!is_null)
            {
                if (item.Equals(val,StringComparison.CurrentCultureIgnoreCase))
                    return true;
            }
        }
        return false;
    }

    public WindowTableContainer parent_table
    {
        get { return _parent_table; }
    }

    /// <summary>
    /// A row that fails its visibility rule returns an empty result, so no tr is emitted for it.
    /// </summary>
    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject rows, IDatabaseParameters sql_params, IDatabase database)
    {
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
        tordalor_av_window_prepared result = new tordalor_av_window_prepared();
        
        if (!is_row_visible(rows, sql_params))
            return result;

        foreach (WindowTableCell item in cells)
            result.Merge(item.html(action,read_only,default_tab,visible_tabs, rows, sql_params,database));
        result.html = string.Format("<tr{0}>{1}</tr>", 
            this.get_attributes_html(lang), result.html);
        return result;
    }

    public void parse_xml(XmlNode row,IWindowComponent[] available)
    {
        foreach (XmlAttribute item in row.Attributes)
        {
            switch (item.Name.ToLower())
            {
                case "name": this.name = item.Value; break;
                case "css": this.css = item.Value; break;
                case "style": this.style = item.Value; break;
                case "align": this.align = item.Value; break;
                case "visibilitycolumn": this.visibility_column = item.Value; break;
                // The value is split on commas with empty entries dropped and no trimming, so A,,B
                // gives A and B, while A, B keeps a leading space in " B".
                case "visibilityvalue": this.visibility_value = item.Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries); break;
                case "tooltip": this.tooltip = item.Value; break;
            }
        }

        XmlNode node = row.FirstChild;
        while (node != null)
        {
          // Only child elements named exactly cell, compared case-sensitively, become cells;
          // anything else is ignored.
          if (node.NodeType == XmlNodeType.Element && node.Name.Equals("cell"))
          {
            _cells.Add(new WindowTableCell(this,node,available));
          }
          node = node.NextSibling;
        }
    }
}

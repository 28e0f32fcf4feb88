/*
 * Renders an iframe whose address is built from configured settings and, optionally, from query
 * parameters taken from data. html looks for the nearest enclosing tab and for a query-parameter
 * resource, then passes the tab and the chosen data to give_marushka_string. That method assembles
 * the URL. When the element sits in a tab other than the default one, it stores a script on the
 * tab's marushka_activation and leaves the iframe without src so the address loads later;
 * otherwise it returns the src attribute directly. parse_xml fills the settings and must run
 * before html.
 */
using System;
using DataInterfaces.Data;
using System.Xml;
using DataInterfaces.Enums;
using AlsaTro.Resouces;
using DataInterfaces.Resource;
using AlsaTro.Components;
using auth = AlsaTro.Authentication;
using DataInterfaces.Implementations;

/// <summary>
/// Element reprezentující html iframe sloužící pro zobrazení Marušky
/// </summary>
public class tordalor_av_marushka : tordalor_av_render_control, spsi_av_elements
{
    private string _frame_name;
    /// <summary>
    /// jméno html IFRAME elementu
    /// </summary>
    public string frame_name
    {
        get { return _frame_name; }
        set { _frame_name = value; }
    }
    private string _relative_url;
    /// <summary>
    /// Webová adresa, ze které je Maruška načítána
    /// </summary>
    public string relative_url
    {
        get { return _relative_url; }
        set { _relative_url = value; }
    }
    /// <summary>
    /// Odpovídá debug-stavu Marušky
    /// </summary>
    private bool _debug;
    public bool debug
    {
        get { return _debug; }
        set { _debug = value; }
    }
    private string _query_id;
    
    public string query_id
    {
        get { return _query_id; }
        set { _query_id = value; }
    }
    private int? _query_param_count;
    /// <summary>
    /// počet parametrů query
    /// </summary>
    public int? query_param_count
    {
        get { return _query_param_count; }
        set { _query_param_count = value; }
    }
    private string _range_select;
    /// <summary>
    /// select vracející z prvního sloupce odkaz na range, která se má zobrazit
    /// </summary>
    public string range_select
    {
        get { return _range_select; }
        set { _range_select = value; }
    }
    /// <summary>
    /// resource query_id_query_params, která vrací parametry query
    /// </summary>
    private string _query_param_select;
    public string query_param_select
    {
        get { return _query_param_select; }
        set { _query_param_select = value; }
    }
    private string _theme_id;
    /// <summary>
    /// Id tématu
    /// </summary>
    public string theme_id
    {
        get { return _theme_id; }
        set { _theme_id = value; }
    }
    private bool _mar_menu;
    public bool mar_menu
    {
        get { return _mar_menu; }
        set { _mar_menu = value; }
    }
    private string _control_id;
    /// <summary>
    /// řídící objekt
    /// </summary>
    public string control_id
    {
        get { return _control_id; }
        set { _control_id = value; }
    }
    private string _image_url;
     /// <summary>
    /// url obrázku, který se má v Marušce zobrazovat
    /// </summary>
    public string image_url
    {
        get { return _image_url; }
        set { _image_url = value; }
    }
    /// <summary>
    /// vrací true, pokud nemá element zdroj dat
    /// </summary>
    private bool is_range_locate
    {
        get { return string.IsNullOrEmpty(_range_select); }
    }

    public tordalor_av_marushka(spsi_av_elements parent)
    {
        this._parent_element = parent;
    }

    /// <summary>
    /// empty pro interface
    /// </summary>
    public bool control_for_edit
    {
        get { return false; }
    }

    private spsi_av_elements _parent_element;
    public spsi_av_elements parent_element
    {
        get { return _parent_element; }
    }

    #region jádro elementu
    /// <summary>
    /// Vrací html a javascript objektu marushca
    /// </summary>
    /// <param name="action"></param>
    /// <param name="read_only"></param>
    /// <param name="default_tab"></param>
    /// <param name="visible_tabs"></param>
    /// <param name="row"></param>
    /// <param name="sql_params"></param>
    /// <param name="lowered_names"></param>
    /// <param name="database"></param>
    /// <returns></returns>
    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, System.Collections.Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
    {
        var lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
        spsi_av_elements parent = this.parent_element;

        // Walks up the parent chain until a tordalor_av_tab is found; parent ends up null when
        // there is none.
        while (parent != null && !(parent is tordalor_av_tab))
        {
            parent = parent.parent_element;
        }
        tordalor_av_tab tab = parent != null ? parent as tordalor_av_tab : null;
        // A tab whose name matches default_tab, ignoring case, is treated as no tab. The iframe on
        // the default tab therefore gets its src immediately, and only other tabs defer loading.
        if (tab != null && tab.name.Equals(default_tab, StringComparison.CurrentCultureIgnoreCase))
            tab = null;

        // pars starts as the empty data object and is replaced only when the resource lookup below
        // succeeds.
        IDataObject pars = DataObject.empty;
        ISimple res = null;
        if (!string.IsNullOrEmpty(query_param_select))
        {
            // The as cast leaves res null for a missing or non-ISimple resource, which sends
            // control to the branch that uses the parent rows.
            res = AlsaTro.Resouces.GFResources.GetItem(query_param_select) as ISimple;
        }


        // When a query_param_select resource is found, its rows supply the query parameters.
        // Otherwise the parent rows (row) are used.
        if (res != null)
        {
            pars = res.GetData(database, sql_params);
            // Both branches produce the same iframe markup; only the data handed to
            // give_marushka_string differs.
            return new tordalor_av_window_prepared(string.Format("<iframe id=\"{0}\"{1}{2}></iframe>", frame_name, get_attributes_html(lang), give_marushka_string(tab, pars)), this);
        }
        else
        {
            return new tordalor_av_window_prepared(string.Format("<iframe id=\"{0}\"{1}{2}></iframe>", frame_name, get_attributes_html(lang), give_marushka_string(tab, row)), this);
        }
    }
    /// <summary>
    /// parsuje xml elementu
    /// </summary>
    /// <param name="marushka"></param>
    public void parse_xml(System.Xml.XmlNode marushka)
    {
        foreach (XmlAttribute attribute in marushka.Attributes)
        {
            var attribute_low = attribute.Name.ToLower();
            switch (attribute_low)
            {
                case "name":
                    this.name = attribute.Value;
                    break;
                case "css":
                    this.css = attribute.Value;
                    break;
                case "style":
                    this.style = attribute.Value;
                    break;
                case "valuetype":
                    this.value_type = tordalor_av_action_value.decode_type(attribute.Value);
                    break;
                case "debug":
                    // XmlConvert.ToBoolean accepts only XML boolean forms such as true, false, 1
                    // and 0 and throws on anything else, unlike the TryParse used for
                    // queryparamcount.
                    this.debug = XmlConvert.ToBoolean(attribute.Value);
                    break;
                case "themeid":
                    this.theme_id = attribute.Value;
                    break;
                case "framename":
                    this.frame_name = attribute.Value;
                    break;
                case "controlid":
                    this.control_id = attribute.Value;
                    break;
                case "queryid":
                    this.query_id = attribute.Value;
                    break;
                case "queryparamcount":
                    var parsed_param_count = 0;
                    // A non-integer count leaves query_param_count unset, and a null count makes
                    // give_marushka_string add no query id or parameters.
                    if (int.TryParse(attribute.Value, out parsed_param_count))
                        this.query_param_count = parsed_param_count;
                    break;
                case "queryparamselect":
                    query_param_select = attribute.Value;
                    break;
                case "relativeurl":
                    relative_url = attribute.Value;
                    break;
            }
        }
    }
    /// <summary>
    /// vrací html kód
    /// </summary>
    /// <param name="tab"></param>
    /// <param name="data"></param>
    /// <returns></returns>
    public string give_marushka_string(tordalor_av_tab tab, IDataObject data)
    {
        // Example: relative_url /map, theme_id 4, mar_menu false and debug true give
        // /map/default.aspx?themeId=4&MarMenu=false&debug=true; the debug part is left out when
        // debug is false.
        string _base = string.Format("{0}/default.aspx?themeId={1}&MarMenu={2}{3}", relative_url, theme_id, mar_menu ? "true" : "false",debug ? "&debug=true" : "");
        // A null query_param_count compares false with 0 here and is not equal to 0 below, so
        // neither branch runs and no MarQueryID is added.
        if (this.query_param_count > 0 && !string.IsNullOrEmpty(query_id))
        {
            // Null data, missing rows, an empty row set or a data error only log a debug message,
            // and the URL then carries no query at all.
            if (data == null || (data!=null && data.data==null || (data != null && data.data != null && data.data.Length==0 || (data != null && data.error!=null))))
            {
                Auxiliary.write_debug_message(string.Format("chyba v marushka -> příprava query ID, select: {0}{1}" , query_param_select,data != null && data.error!=null ? "\r\nERROR:\r\n" + data.error.Message : ""));
            }
            else
            {
                // MarQParamCount is taken from the number of result columns, not from
                // query_param_count, which here acts only as a switch.
                var q = string.Format("&MarQueryID={0}&MarQParamCount={1}", query_id,data.columns.Length);
                var ii = 0;
                // Only the first row is used. Its values become MarQParam0, MarQParam1 and so on,
                // escaped with Uri.EscapeDataString, and a null string form becomes empty.
                // Example: a row (12, a b) adds &MarQParam0=12&MarQParam1=a%20b.
                foreach (var o in data.data[0])
                {
                    var vo=new ObjConvertor(o);
                    q += string.Format("&MarQParam{0}={1}", ii++, Uri.EscapeDataString(vo.asString ?? ""));
                }
                _base += q;
            }
        }
        else
        if (this.query_param_count == 0 && !string.IsNullOrEmpty(query_id))
        {
            // With a count of exactly 0, only the query id is passed and no parameters follow.
            _base += string.Format("&MarQueryID={0}", query_id);
        }

        if (tab != null)
        {
            // The stored script sets the iframe src only while src is empty, so running it again
            // does not reload the frame.
            tab.marushka_activation = string.Format("var msrc=document.getElementById('{0}'); if ( msrc != undefined && (msrc.src == undefined||msrc.src=='') ) msrc.src='{1}';msrc=null;",
                       this.frame_name, _base);
            // Returning an empty string leaves the iframe without src until the tab runs its
            // marushka_activation script.
            return "";
        }
        else
            return string.Format(" src=\"{0}\"", _base);
    }
    #endregion
}

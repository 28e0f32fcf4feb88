using System;
using DataInterfaces.Data;
using AlsaTro.Components;
using System.Xml;

/// <summary>
/// Element reprezentující textový popisek
/// </summary>
public class tordalor_av_label : tordalor_av_render_control, spsi_av_elements
{
    private string _bound_element;

    /// <summary>
    /// Název uvazaného elementu
    /// </summary>
    public string bound_element
    {
        get { return _bound_element; }
        set { _bound_element = value; }
    }
    private string _text;
    /// <summary>
    /// Text popisku
    /// </summary>
    /// <param name="lang"></param>
    /// <returns></returns>
    public string text(string lang)
    {
        // A lang_settings title that is present and not empty for this lang_id wins over the
        // "text" attribute. _text is used only when that title is missing or empty.
        var x = lang_settings.get_title(lang, lang_id);

        if (x != null && !string.IsNullOrEmpty(x.title))
            return x.title;
        return _text;
    }

    private string _href;
    /// <summary>
    /// odkaz
    /// </summary>
    public string href {
        get { return _href; }
        set { _href = value; }
    }
    private string _target;
    /// <summary>
    /// Cíl odkazu
    /// </summary>
    public string target
    {
        get { return _target; }
        set { _target = value; }
    }
    /// <summary>
    /// Konstruktor určený pro pozdějí přiřazení hodnot metodou pars_xml
    /// </summary>
    /// <param name="parent"></param>
    public tordalor_av_label(spsi_av_elements parent)
    {
        _parent_element = parent;
    }
    /// <summary>
    /// Konstruktor, který rovnou načte data z xml uzlu
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="node"></param>
    public tordalor_av_label(spsi_av_elements parent, XmlNode node)
        : this(parent)
    {
        parse_xml(node);
    }
    /// <summary>
    /// vrací html s definicí atributů pro html tag
    /// </summary>
    /// <param name="lang"></param>
    /// <returns></returns>
    protected override string get_attributes_html(string lang)
    {
        var result= base.get_attributes_html(lang);
        result += string.IsNullOrEmpty(_bound_element) ? "" : string.Format(" for=\"{0}\"",_bound_element);
        if (!string.IsNullOrEmpty(href))
            result += string.Format(" href=\"{0}\"", href);
        if (!string.IsNullOrEmpty(target))
            result += string.Format(" target=\"{0}\"", target);
        return result;
    }
    /// <summary>
    /// html pro definici CSS.
    /// Vrací buď css_empty, pokud _isNull=true, nebo css.
    /// </summary>
    protected override string get_css_html
    {
        get
        {
            if (_isNull && !string.IsNullOrEmpty(css_empty))
                return string.Format(" class=\"{0}\"",css_empty);
            else
            if (!string.IsNullOrEmpty(css))
                return string.Format(" class=\"{0}\"",css);
            else
                return "";
        }
    }
    /// <summary>
    /// vrací text aktuální pozice, pokud je db_column enabled, jinak vrací text z atributu text
    /// </summary>
    /// <param name="row"></param>
    /// <param name="lowered_names"></param>
    /// <param name="pars"></param>
    /// <param name="lang"></param>
    /// <returns></returns>
    protected override string get_db_value(IDataObject row, System.Collections.Hashtable lowered_names, IDatabaseParameters pars, string lang)
    {
        // "systemobjecttitle" is matched without regard to case. It replaces the label text with
        // the title of the object found from the system columns of the first row.
        if (!string.IsNullOrEmpty(db_column) && db_column.ToLower() == "systemobjecttitle")
        {
            if (row != null && row.data != null && row.data.Length > 0)
            {
                // objectid has one slot per system column, in the same order. A slot stays null
                // when the row has no column of that name.
                var objectid = new object[elnotec.common_classes.setting.ws_setting_roles.system_columns.Length];

                for (int i = 0; i < elnotec.common_classes.setting.ws_setting_roles.system_columns.Length; i++)
                {
                    var systemcolumn = elnotec.common_classes.setting.ws_setting_roles.system_columns[i];

                    // The name check ignores case and uses GetUnifiedName. The value is read from
                    // row 0 at the index of the column whose name matches.
                    var col = Array.FindIndex(row.columns, p => systemcolumn.name.Equals(p.GetUnifiedName(), StringComparison.InvariantCultureIgnoreCase));
                    if (col > -1)
                        objectid[i] = row.GetValue(0, col).value;

                }
                var ws_object_def = ws_object_settings.get_instance().get_object(objectid);


                // Returns an empty text, not an error, when no object matches the collected ids.
                if (ws_object_def == null)
                    return "";

                return ws_object_def.title;
            }

            return "";
        }
        else
        {
            // Outside the system-title case, a non-empty text(lang) takes priority over the
            // database value from the base class.
            var x = text(lang);
            if (!string.IsNullOrEmpty(x))
                return x;
            return base.get_db_value(row, lowered_names, pars, lang);

        }
    }

    /// <summary>
    /// vrací, zda je sledovaná hodnota prázdná
    /// </summary>
    /// <param name="cursor"></param>
    /// <param name="names"></param>
    /// <returns></returns>
    private bool get_is_empty(IDataObject cursor, System.Collections.Hashtable names)
    {
        if (string.IsNullOrEmpty(_check_empty_column))
            return false;
        // Only the first row is checked. With no rows, the column lookup below gives null, and the
        // label then counts as empty unless get_value turns null into a non-empty string.
        object[] row = cursor.data.Length > 0 ? cursor.data[0] : new object[0];

        // lowered_names is keyed by lower-case column names, so the configured name is lowered
        // before the lookup. A missing column gives -1 and a null value.
        object x=names[_check_empty_column.ToLower()];
        int col = x != null ? (int)x : -1;

        var value=col > -1 ? row[col] : null;

        var column_type = elnotec.common_classes.setting.ws_folder_table_column.get_column_type(_check_empty_column.ToLower());

        return string.IsNullOrEmpty(elnotec.common_classes.setting.ws_folder_table_column.get_value(value, column_type.column_type).asString);
    }
    /// <summary>
    /// empty pro interface
    /// </summary>
    public bool control_for_edit
    {
        get { return false; }
    }

    private spsi_av_elements _parent_element;
    /// <summary>
    /// reference na parent element
    /// </summary>
    public spsi_av_elements parent_element
    {
        get { return _parent_element; }
    }

    bool _isNull = false;
    /// <summary>
    /// Vrací html a javascript objektu label
    /// </summary>
    /// <param name="action"></param>
    /// <param name="read_only">pro label se ignoruje</param>
    /// <param name="default_tab">pro label se ignoruje</param>
    /// <param name="visible_tabs">pro label se ignoruje</param>
    /// <param name="row"></param>
    /// <param name="sql_params"></param>
    /// <param name="lowered_names"></param>
    /// <param name="database"></param>
    /// <returns></returns>
    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, System.Collections.Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
    {
        var lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
        // _isNull must be set before get_attributes_html runs, because get_css_html reads it to
        // choose between css_empty and css.
        this._isNull = get_is_empty(row, lowered_names);

        string tagName = "span";

        // The tag is chosen in this order: "for" gives label, then href gives a, otherwise span.
        // When both "for" and href are set, the tag is label even though the href attribute is
        // still written.
        if (!string.IsNullOrEmpty(bound_element))
            tagName = "label";
        else
        if (!string.IsNullOrEmpty(href))
            tagName = "a";

        return new tordalor_av_window_prepared(string.Format("<{2}{0}>{1}</{2}>", get_attributes_html(lang),get_db_value(row, lowered_names, sql_params, lang),tagName),this);
    }

    private string _check_empty_column;
    /// <summary>
    /// název sloupce, který pokud je null, vypíše se css_empty
    /// </summary>
    public string check_empty_column
    {
        get { return _check_empty_column; }
        set { _check_empty_column = value; }
    }
    private string _css_empty;

    /// <summary>
    /// css definující prázdnou hodnotu _check_empty_column 
    /// </summary>
    public string css_empty
    {
        get { return _css_empty; }
        set { _css_empty = value; }
    }

    /// <summary>
    /// parser xml popisu elementu
    /// </summary>
    /// <param name="label"></param>
    public void parse_xml(XmlNode label)
    {
        // Attribute names are matched without regard to case. Unknown attributes are ignored, and
        // a repeated attribute keeps its last value.
        foreach (XmlAttribute attribute in label.Attributes)
        {
            switch (attribute.Name.ToLower())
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
                case "dbcolumn":
                    this.db_column = attribute.Value;
                    break;
                case "text":
                    _text = attribute.Value;
                    break;
                case "for":
                    bound_element = attribute.Value;
                    break;
                case "valuetype":
                    this.value_type = tordalor_av_action_value.decode_type(attribute.Value);
                    break;
                case "tooltip":
                    this.tooltip = attribute.Value;
                    break;
                case "langid":
                    this.lang_id = attribute.Value;
                    break;
                case "href":
                    _href = attribute.Value;
                    break;
                case "target":
                    _target = attribute.Value;
                    break;
            }
        }
    }
}

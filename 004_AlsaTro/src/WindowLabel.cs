/*
 * Renders read-only text whose HTML tag depends on its settings: label when it is bound to another
 * element through for, a link when href is set, and span otherwise. The content comes from
 * get_db_value. That method uses a system object title for the special column name; otherwise it
 * takes the language title or the static text, and only then the base class's database value. html
 * sets _isNull before it builds the attributes, because get_css_html reads that flag to switch to
 * the empty-value class. parse_xml loads the settings, and CreateObject builds new instances from
 * a prototype.
 */
using System;
using System.Xml;
using WebControl.treeView;
using AlsaTro.Authentication;
using DataInterfaces.Data;
using DataInterfaces.Implementations;
using AlsaTro.Resouces;
using elnotec.common_classes.setting;

public class WindowLabel : WindowRenderControl, IWindowComponent
{
    #region IWindowComponent Members

    public string tag
    {
        get
        {
            return "label";
        }
    }

    private string _bound_element;
    private string _text;
    private string _href;
    private string _target;

    public string bound_element
    {
        get { return _bound_element; }
        set { _bound_element = value; }
    }

    /// <summary>
    /// Returns the title stored under lang and lang_id when it is non-empty, otherwise the text
    /// attribute from the XML, which may be null.
    /// </summary>
    public string text(string lang)
    {
        lang_item li = lang_settings.get_title(lang, lang_id);
        if ((li != null) && (!String.IsNullOrEmpty(li.title)))
            return li.title;
        else
            return _text;
    }

    public string href
    {
        get { return _href; }
        set { _href = value; }
    }

    public string target
    {
        get { return _target; }
        set { _target = value; }
    }

    /// <summary>
    /// Set only through check_empty_column. While it is empty, get_is_empty returns false and
    /// css_empty never applies.
    /// </summary>
    private string _check_empty_column;
    private string _css_empty;
    /// <summary>
    /// Per-render state written at the start of html. The class used by get_css_html depends on the
    /// row of the most recent html call.
    /// </summary>
    private bool _isNull = false;

    private IWindowComponent _parent_element = null;

    #endregion

    #region Konstruktory
    public WindowLabel()
        : base()
    { }

    public WindowLabel(IWindowComponent parent)
        : this()
    {
        _parent_element = parent;
    }

    public WindowLabel(IWindowComponent parent, XmlNode node)
        : this(parent)
    {
        parse_xml(node);
    }
    #endregion


    #region WindowRenderControl members implementations

    /// <summary>
    /// Adds the bound element's for, href and target to the base attributes, each only when
    /// non-empty.
    /// </summary>
    protected override string get_attributes_html(string lang)
    {
        string s = base.get_attributes_html(lang);
        s +=  string.IsNullOrEmpty(_bound_element) ? "" : string.Format(" for=\"{0}\"", _bound_element);

        if (!String.IsNullOrEmpty(href))
            s += string.Format(" href=\"{0}\"", href);
        if (!String.IsNullOrEmpty(target))
            s += string.Format(" target=\"{0}\"", target);
        s += string.IsNullOrEmpty(_bound_element) ? "" : string.Format(" for=\"{0}\"", _bound_element);
        return s;
    }

    /// <summary>
    /// For example, with css "val" and css_empty "empty", a null checked column renders
    /// class="empty", otherwise class="val". With no css_empty the normal class is kept.
    /// </summary>
    protected override string get_css_html
    {
        get
        {
            if (_isNull && !String.IsNullOrEmpty(css_empty))
                return String.Format(" class=\"{0}\"", css_empty);
            else
                return String.IsNullOrEmpty(css) ? "" : string.Format(" class=\"{0}\"", css);
        }
    }

    protected override string get_db_value(IDataObject row, IDatabaseParameters pars, string lang)
    {
        // The name "systemobjecttitle" is compared without case and switches to a lookup of a
        // system object's title.
        if (!String.IsNullOrEmpty(db_column) && db_column.ToLower() == "systemobjecttitle")
        {
            if (row != null && row.data != null && row.data.Length > 0)
            {
                // create identifier and find title
                object[] path = new object[ws_setting_roles.system_columns.Length];
                for (int i = 0; i < ws_setting_roles.system_columns.Length; i++)
                {
                    ws_system_column sc = ws_setting_roles.system_columns[i];
                    // The comparison is by unified column name, ignoring case, and only row 0 is
                    // read.
                    int col_index = Array.FindIndex(row.columns, x => (sc.name.Equals(x.GetUnifiedName(), StringComparison.InvariantCultureIgnoreCase)));
                    if (col_index >= 0)
                        path[i] = row.GetValue(0, col_index).value;
                }

                ws_object_definition ws_object_def = ws_object_settings.get_instance().get_object(path);

                // An unknown object definition gives an empty string, not null.
                return ws_object_def != null ? ws_object_def.title : "";
            }
            return "";
        }
        else
        {
            string s = text(lang);
            // Static or localized text takes priority, so dbcolumn only matters when no text is
            // configured.
            return String.IsNullOrEmpty(s) ? base.get_db_value(row, pars, lang) : s;
        }
    }

    private bool get_is_empty(IDataObject cursor)
    {
        if (String.IsNullOrEmpty(this._check_empty_column))
                return false;
        // Reads row 0 of the cursor.
        return cursor.GetValue(0, _check_empty_column).isNull;
    }
    #endregion

    #region Prevodniky

    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, IDatabaseParameters sql_params, IDatabase database)
    {
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
        this._isNull = this.get_is_empty(row);
 
        // A label bound with for takes priority over a link. With both for and href set, the tag
        // is label.
        string html_tag = "span";
        if (!string.IsNullOrEmpty(bound_element))
            html_tag = "label";
        else if (!string.IsNullOrEmpty(this.href))
            html_tag = "a";
        
        return new tordalor_av_window_prepared(
            String.Format("<{2}{0}>{1}</{2}>", get_attributes_html(lang), this.get_db_value(row, sql_params, lang), html_tag),
            this);
    }

    public bool control_for_edit
    {
        get { return false; }
    }

    public IWindowComponent parent_element
    {
        get { return _parent_element; }
    }
    #endregion

    #region Nacitani ze souboru

    public string check_empty_column
    {
        get { return _check_empty_column; }
        set { _check_empty_column = value; }
    }

    public string css_empty
    {
        get { return _css_empty; }
        set { _css_empty = value; }
    }

    /// <summary>
    /// Attribute names are lowercased before matching and unknown names are skipped. valuetype is
    /// decoded by tordalor_av_action_value.decode_type.
    /// </summary>
    public void parse_xml(XmlNode label)
    {
        foreach (XmlAttribute a in label.Attributes)
            switch (a.Name.ToLower())
            {
                case "name": this.name = a.Value; break;
                case "css": this.css = a.Value; break;
                case "style": this.style = a.Value; break;

                case "dbcolumn": this.db_column = a.Value; break;
                case "text": this._text = a.Value; break;
                case "for": this.bound_element = a.Value; break;
                case "valuetype": this.value_type = tordalor_av_action_value.decode_type(a.Value); break;
                case "tooltip": this.tooltip = a.Value; break;
                case "langid": this.lang_id = a.Value; break;
                case "href": this.href = a.Value; break;
                case "target": this.target = a.Value; break;
                default: break;
            }
    }

    #endregion

    #region IWindowComponent Members


    /// <summary>
    /// Called on a prototype to build a new label for a child node.
    /// </summary>
    public IWindowComponent CreateObject(IWindowComponent parent, XmlNode input)
    {
        return new WindowLabel(parent, input);
    }

    #endregion
}

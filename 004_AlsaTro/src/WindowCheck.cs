/*
 * Renders an HTML checkbox bound to a data column and configured from an XML element. The box is
 * checked when the column value, read through the base class, equals the configured value,
 * ignoring case. html adds read-only or disabled flags and an optional onclick handler. It also
 * passes along a script that registers the default value with the client-side action. js_control
 * describes the box for client-side required-field checks.
 */
using System;
using DataInterfaces.Data;
using System.Xml;
using AlsaTro.Components;

/// <summary>
/// The check box with label
/// </summary>
public class WindowCheck : WindowRenderControl, IWindowComponent
{
    private string _default_value;
    private string _value;
    private bool _required;
    /// <summary>
    /// Defaults to false, so the box is rendered readonly unless the XML sets editable to true.
    /// </summary>
    private bool _editable;
    private string _css_error;
    private string _onclick;

    /// <summary>
    /// Tag - <![CDATA[check]]>
    /// </summary>
    public string tag
    {
        get { return "check"; }
    }

    /// <summary>
    /// Get or set Default value
    /// </summary>
    public string default_value
    {
        get { return _default_value; }
        set { _default_value = value; }
    }

    /// <summary>
    /// Get or set Data value if it is NULL
    /// </summary>
    public string value
    {
        get { return _value; }
        set { _value = value; }
    }

    /// <summary>
    /// Get or set Required when after page load
    /// </summary>
    public bool required
    {
        get { return _required; }
        set { _required = value; }
    }

    /// <summary>
    /// Get or set Editable when true readonly
    /// </summary>
    public bool editable
    {
        get { return _editable; }
        set { _editable = value; }
    }

    /// <summary>
    /// Get or set disabling tag
    /// </summary>
    public bool disabled
    {
        get { return _disabled; }
        set { _disabled = value; }
    }

    /// <summary>
    /// Get or set css for error element
    /// </summary>
    public string css_error
    {
        get { return _css_error; }
        set { _css_error = value; }
    }

    /// <summary>
    /// Get or set onclick action of wincheck
    /// </summary>
    public string onclick
    {
        get { return _onclick; }
        set { _onclick = value; }
    }

    private bool _disabled = false;
    private IWindowComponent _parent_element = null;

    public WindowCheck():base()
    {
    }

    public WindowCheck(IWindowComponent parent):this()
    {
        _parent_element = parent;
    }

    public WindowCheck(IWindowComponent parent, XmlNode input):this(parent)
    {
        parse_xml(input);
    }

    /// <summary>
    /// Empty when no handler is set; otherwise the leading space separates it from the earlier
    /// attributes.
    /// </summary>
    private string onclick_html
    {
        get
        {
            return string.IsNullOrEmpty(_onclick) ? "" : string.Format(" onclick=\"{0}\"", onclick);
        }
    }

    /// <summary>
    /// Example: configured value Y with column value y gives checked="true" value="Y". With no
    /// configured value the box is never checked and no value attribute is written.
    /// </summary>
    protected override string get_db_value(IDataObject data, IDatabaseParameters pars, string lang)
    {
        string s = base.get_db_value(data, pars, lang);
        string res = (string.IsNullOrEmpty(value) ? "" : (value.Equals(s ?? "", StringComparison.CurrentCultureIgnoreCase) ?
            " checked=\"true\"" : ""));
        res += !string.IsNullOrEmpty(_value) ? string.Format(" value=\"{0}\"", _value) : "";
        return res;
    }
    /// <summary>
    /// Has the same shape as the combo descriptor but uses elt:5. element_code names an element
    /// whose id is the name followed by _id. The required message comes from the language item and
    /// is escaped for a JS string.
    /// </summary>
    public override string js_control(string lang)
    {
        lang_item i = _lang_item(lang);
        return string.Format("{{element:'{0}',element_code:'{0}_id',rq:{1},rqm:'{2}',rqc:'{3}',type:'{4}',css:'{5}',elt:5}}",
            name, required.ToString().ToLower(), ObjConvertor.JSSafetyStringLB(i.required_text), css_error,
            tordalor_av_action_value.convert_type_to_string(value_type), css);
    }

    public bool control_for_edit
    {
        get { return true; }
    }

    public IWindowComponent parent_element
    {
        get { return _parent_element; }
    }

    /// <summary>
    /// read_only overrides both flags and always adds disabled; otherwise readonly and disabled are
    /// added independently of each other.
    /// </summary>
    protected string get_attributes_html(string lang, bool read_only)
    {
        string res = base.get_attributes_html(lang);
        if (read_only)
            res += " disabled";
        else
        {
            if (!editable)
                res += " readonly";
            if (disabled)
                res += " disabled";
        }
        return res;
    }

    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, IDatabaseParameters sql_params, IDatabase database)
    {
        string lang = Auxiliary.get_language(sql_params);
        // The third argument carries the default-value script alongside the markup.
        return new tordalor_av_window_prepared(
            string.Format("<input type=\"checkbox\"{0}{1}{2}/>", get_attributes_html(lang, read_only), get_db_value(row, sql_params, lang), onclick_html), this,
            get_default_value_script(action));
    }

    private string get_default_value_script(string action)
    {
        // Nothing is registered without a default value. Example: action edit, name active and
        // default 1 give
        // top.global_settings.actions['edit'].def_chks['active']={name:'active',value:'1',type:'...'};
        // where type is the converted value type.
        return string.IsNullOrEmpty(default_value) ? "" : string.Format("top.global_settings.actions['{0}'].def_chks['{1}']={{name:'{1}',value:'{2}',type:'{3}'}};", action, name, default_value,
            tordalor_av_action_value.convert_type_to_string(value_type));
    }

    /// <summary>
    /// parse XML config to member of class
    /// </summary>
    public void parse_xml(XmlNode check)
    {
        // Attribute names are lower-cased, so matching ignores case; unknown attributes are
        // ignored.
        foreach (XmlAttribute node in check.Attributes)
        {
            switch (node.Name.ToLower())
            {
                case "name":
                    this.name = node.Value;
                    break;
                case "css":
                    this.css = node.Value;
                    break;
                case "style":
                    this.style = node.Value;
                    break;
                case "dbcolumn":
                    this.db_column = node.Value;
                    break;
                case "value":
                    this.value = node.Value;
                    break;
                case "onclick":
                    this.onclick = node.Value;
                    break;
                case "langid":
                    this.lang_id = node.Value;
                    break;
                case "editable":
                    // editable, required and disabled use XmlConvert.ToBoolean, which throws on
                    // anything but true, false, 1 or 0. When parsing was started by
                    // DetailHeader.ParseXml, that method catches the exception and returns it.
                    this.editable = XmlConvert.ToBoolean(node.Value);
                    break;
                case "required":
                    this.required = XmlConvert.ToBoolean(node.Value);
                    break;
                case "disabled":
                    this.disabled = XmlConvert.ToBoolean(node.Value);
                    break;
                case "requiredmessage":
                    this.required_text = node.Value;
                    break;
                case "csserror":
                    this.css_error = node.Value;
                    break;
                case "defaultvalue":
                    this.default_value = node.Value;
                    break;
                case "valuetype":
                    this.value_type = tordalor_av_action_value.decode_type(node.Value);
                    break;
            }
        }
    }

    /// <summary>
    /// Factory called on a registered instance: builds a new checkbox from input and leaves this
    /// instance unchanged.
    /// </summary>
    public IWindowComponent CreateObject(IWindowComponent parent, XmlNode input)
    {
        return new WindowCheck(parent, input);
    }
}

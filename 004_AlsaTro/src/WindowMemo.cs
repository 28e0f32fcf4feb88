/*
 * Renders an editable multi-line text area bound to a database value and describes it to client
 * script. The constructor sets defaults: no wrapping, editable, not required. parse_xml then
 * changes only the attributes present in the XML node. html places the value from the base class's
 * get_db_value inside a textarea built with get_attributes_html. js_control emits a JavaScript
 * object literal with the element name, the required flag, the localized required message, the
 * error class, the value type and the css class.
 */
using System;
using System.Xml;
using DataInterfaces.Data;
using DataInterfaces.Resource;
using DataInterfaces.Implementations;
using AlsaTro.Authentication;

#region Internal classes

// Memo box


public class WindowMemo : WindowRenderControl, IWindowComponent
{
    #region vnitřní definice

    #endregion

    #region Členské proměnné
    private bool _disabled;
    private bool _read_only;
    #endregion

    #region Vlastnosti prvku

    public bool required { get; set; }
    
    public bool editable { get; set; }

    public string get_editable_html
    {
        // Empty when editable. Otherwise it is a readonly attribute with the value "true".
        get { return editable ? "" : " readonly=\"true\""; }
    }

    public bool word_wrap { get; set; }

    public string tag
    {
        get
        {
            return "memo";
        }
    }

    public string css_error { get; set; }

    /// <summary>
    /// Only values above 1 are written as cols and rows. The default 0, or 1, writes nothing.
    /// </summary>
    public int columns { get; set; }
    public int rows { get; set; }

    #endregion

    #region Konstruktory
    /// <summary>
    /// These defaults apply whenever the XML leaves an attribute out or holds an unparsable value
    /// for it.
    /// </summary>
    public WindowMemo()
    {
        word_wrap = false;
        editable = true;
        required = false;
    }

    public WindowMemo(IWindowComponent parent)
        : this()
    {
        parent_element = parent;
    }

    public WindowMemo(IWindowComponent parent, XmlNode input)
        : this(parent)
    {
        parse_xml(input);
    }

    #endregion

    #region Zpracování JS

    /// <summary>
    /// Doubled braces are literal braces in String.Format. Only the required text passes through
    /// JSSafetyStringLB; name, css_error and css are inserted as they are.
    /// </summary>
    public override string js_control(string lang)
    {
        lang_item li = _lang_item(lang);

        return string.Format("{{element:'{0}',rq:{1},rqm:'{2}',rqc:'{3}',type:'{4}',css:'{5}'}}", name, required.ToString().ToLower(), ObjConvertor.JSSafetyStringLB(li.required_text), css_error, tordalor_av_action_value.convert_type_to_string(value_type), css);
    }

    #endregion

    /// <summary>
    /// Wrapping is switched off unless word_wrap is set.
    /// </summary>
    protected override string get_attributes_html(string lang)
    {
        string s = base.get_attributes_html(lang);  // will take care of that 

        s += word_wrap ? "" : " wrap=\"off\"";

        // editable only matters when the control is neither disabled nor read_only. For example,
        // disabled with editable false writes only disabled="disabled".
        if ((!this.disabled) && (!this.read_only))
            s += editable ? "" : " readonly=\"readonly\"";
        else
        {
            s += this.disabled ? " disabled=\"disabled\"" : "";
            s += this.read_only ? " readonly=\"readonly\"" : "";
        }

        // For example, columns 40 and rows 1 give cols="40" and no rows attribute.
        s += this.columns > 1 ? String.Format(" cols=\"{0}\"", this.columns) : "";
        s += this.rows > 1 ? String.Format(" rows=\"{0}\"", this.rows) : "";


        return s;
    }

    #region IWindowComponent Members

    public bool control_for_edit
    {
        get { return true; }
    }

    public IWindowComponent parent_element { get; set; }

    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject data, IDatabaseParameters sql_params, IDatabase database)
    {
        // The language read from sql_params is passed to both the attribute builder and the value
        // lookup.
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);

        return new tordalor_av_window_prepared(
                string.Format("<textarea columns=\"\"{0}>{1}</textarea>",
                        get_attributes_html(lang),
                        get_db_value(data, sql_params, lang)
                    ),
                this);
    }
    #endregion

    #region  naplneni ze souboru

    public bool disabled
    {
        get { return _disabled; }
        set { _disabled = value; }
    }

    public bool read_only
    {
        get { return _read_only; }
        set { _read_only = value; }
    }

    /// <summary>
    /// Attribute names are lowercased before matching. disabled and readonly use
    /// XmlConvert.ToBoolean, which accepts "true", "false", "1" and "0" and throws on anything
    /// else. editable, required and wrap use bool.TryParse, which ignores invalid text and does not
    /// accept "1". Numeric attributes that fail int.TryParse leave the current value.
    /// </summary>
    public void parse_xml(XmlNode memo)
    {
        foreach (XmlAttribute a in memo.Attributes)
            switch (a.Name.ToLower())
            {
                case "name": this.name = a.Value; break;
                case "css": this.css = a.Value; break;
                case "style": this.style = a.Value; break;
                case "dbcolumn": this.db_column = a.Value; break;
                case "valuetype": this.value_type = tordalor_av_action_value.decode_type(a.Value); break;
                case "valuemaxlength": int n_max = 0; if (int.TryParse(a.Value, out n_max)) this.max_length = n_max; break;
                case "langid": this.lang_id = a.Value; break;
                case "disabled": this.disabled = XmlConvert.ToBoolean(a.Value); break;
                case "readonly": this.read_only = XmlConvert.ToBoolean(a.Value); break;
                case "editable": bool b = true; if (bool.TryParse(a.Value, out b)) this.editable = b; break;
                case "required": bool r = true; if (bool.TryParse(a.Value, out r)) this.required = r; break;
                case "requiredmessage": this.required_text = a.Value; break;
                case "tooltip": this.tooltip = a.Value; break;
                case "csserror": this.css_error = a.Value; break;
                case "columns": int nc = 0; if (int.TryParse(a.Value, out nc)) this.columns = nc; break;
                case "rows": int nr = 0; if (int.TryParse(a.Value, out nr)) this.rows = nr; break;
                case "wrap": bool bw = false; if (bool.TryParse(a.Value, out bw)) this.word_wrap = bw; break;
                default: break;
            }
    }

    #endregion

    #region IWindowComponent Members

    /// <summary>
    /// Called on a prototype to build a new memo for a child node.
    /// </summary>
    public IWindowComponent CreateObject(IWindowComponent parent, XmlNode input)
    {
        return new WindowMemo(parent, input);
    }

    #endregion
}
#endregion

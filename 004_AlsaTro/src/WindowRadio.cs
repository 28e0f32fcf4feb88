/*
 * Renders one radio input of a group and checks it when the bound database value equals the
 * radio's own value. parse_xml configures it from XML. html places the value fragment from
 * get_db_value between the base attributes and the group name, then adds the optional onclick and
 * disabled attributes. js_control describes the element to client script with its group and value
 * type.
 */
using System;
using System.Xml;
using DataInterfaces.Data;

public class WindowRadio : WindowRenderControl, IWindowComponent
{
    #region IWindowComponent Members

    public string tag
    {
        get
        {
            return "radio";
        }
    }

    #endregion

    #region Konstruktory
    public WindowRadio()
        : base()
    {
        // Radios start editable; the XML can turn this off.
        this.editable = true;
        this.parent_element = null;
    }

    public WindowRadio(IWindowComponent parent)
        : this()
    {
        parent_element = parent;
    }

    public WindowRadio(IWindowComponent parent, XmlNode input)
        : this(parent)
    {
        parse_xml(input);
    }
    #endregion


    /// <summary>
    /// Written as the HTML name attribute, so radios sharing a group form one exclusive set.
    /// </summary>
    public string group { get; set; }

    public string onclick { get; set; }

    public string value { get; set; }

    public bool editable { get; set; }

    private string get_editable_html(bool read_only)
    {
        // Disabled when the radio is configured as not editable or when the whole window renders
        // read-only.
        return (!this.editable | read_only) ? " disabled=\"disabled\"" : "";
    }


    #region WindowRenderControl members implementations
    /// <summary>
    /// vrati value atribut, pokud vystih
    /// </summary>
    protected override string get_db_value(IDataObject row, IDatabaseParameters pars, string lang)
    {
        string s = base.get_db_value(row, pars, lang);

        if(String.IsNullOrEmpty(value))
            return "";

        return value.ToLower() == s.ToLower() ? string.Format(" value=\"{0}\" checked=\"checked\"", value) : String.Format(" value=\"{0}\"", value);
    }

    #endregion

    #region Zpracování JS

    /// <summary>
    /// kazda akce by mela implementovat tuto metodu pro nacitani javascriptovych funkci, ktere jsou nutne pro
    /// </summary>
    public override string js_control(string lang)
    {
        // The required flag is always false and the messages are empty. Max-length text from the
        // base class follows the type.
        return string.Format("{{element:'{0}',elt:4,element_code:'',group:'{3}',rq:false,rqm:'',rqc:'',type:'{1}'{2}}}", name, tordalor_av_action_value.convert_type_to_string(value_type), get_max_length_js, group);
    }

    #endregion

    #region IWindowComponent Members

    public bool control_for_edit
    {
        get { return true; }
    }

    /// <summary>
    /// Set only by the constructors; the parameterless one leaves it null.
    /// </summary>
    public IWindowComponent parent_element { get; private set; }

    /// <summary>
    /// prepocita radu na prislusny html kod
    /// </summary>
    private string onclick_html
    {
        get { return String.IsNullOrEmpty(onclick) ? "" : string.Format(" onclick=\"{0}\"", onclick); }
    }

    /// <summary>
    /// The read_only argument reaches the output only through get_editable_html.
    /// </summary>
    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, IDatabaseParameters sql_params, IDatabase database)
    {
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);

        return new tordalor_av_window_prepared(string.Format("<input type=\"radio\"{0}{1} name=\"{2}\"{3}{4}/>", get_attributes_html(lang), this.get_db_value(row, sql_params, lang), group, onclick_html, get_editable_html(read_only)), this);
    }
    #endregion

    #region  naplneni ze souboru

    /// <summary>
    /// Attribute names are lowercased before matching. An editable value that is not a valid
    /// boolean keeps the default true.
    /// </summary>
    public void parse_xml(XmlNode radio)
    {
        foreach (XmlAttribute a in radio.Attributes)
            switch (a.Name.ToLower())
            {
                case "name": this.name = a.Value; break;
                case "css": this.css = a.Value; break;
                case "style": this.style = a.Value; break;
                case "dbcolumn": this.db_column = a.Value; break;
                case "valuetype": this.value_type = tordalor_av_action_value.decode_type(a.Value); break;
                case "onclick": this.onclick = a.Value; break;
                case "value": this.value = a.Value; break;
                case "editable": bool b = true; if (bool.TryParse(a.Value, out b)) this.editable = b; break;
                case "group": this.group = a.Value; break;
                default: break;
            }
    }

    #endregion

    #region IWindowComponent Members

    /// <summary>
    /// Called on a prototype to build a new radio for a child node.
    /// </summary>
    public IWindowComponent CreateObject(IWindowComponent parent, XmlNode input)
    {
        return new WindowRadio(parent, input);
    }

    #endregion
}

/*
 * Renders a hidden input whose value comes from the text attribute or, failing that, from the
 * database column, with an optional data-method attribute. parse_xml reads these settings from XML
 * attributes.
 */
using System;
using System.Web.UI;
using DataInterfaces.Data;
using System.Xml;
using elnotec.common_classes;
using AlsaTro.Resouces;
using AlsaTro.Components;

public class WindowHidden : WindowRenderControl, IWindowComponent
{
    public string tag { get { return "hidden"; } }

    public WindowHidden() : base() { }
    public WindowHidden(IWindowComponent parent) : this() { parent_element = parent; }
    public WindowHidden(IWindowComponent parent, XmlNode node) : this(parent) { parse_xml(node); }

    public bool control_for_edit { get { return true; } }
    public IWindowComponent parent_element { get; set; }

    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row,
        IDatabaseParameters sql_params, IDatabase database)
    {
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
        // Any non-null text, even an empty string, wins over the database value. data-method is
        // written only when method is not blank.
        return new tordalor_av_window_prepared(string.Format("<input type=\"hidden\"{0} value=\"{1}\"{2} />", 
            get_attributes_html(lang), text ?? get_db_value(row, sql_params, lang), (!string.IsNullOrWhiteSpace(method))?string.Format("data-method=\"{0}\"",method): ""), this);
    }

    string _text;
    public string text { get { return _text; } set { _text = value; } }

    public string method { get; set; }


    public void parse_xml(XmlNode hidden)
    {
        // Attribute names are compared in lower case; unknown attributes are ignored, and
        // valuetype is decoded into value_type.
        foreach (XmlAttribute node in hidden.Attributes)
        {
            switch (node.Name.ToLower())
            {
                case "name": name = node.Value; break;
                case "dbcolumn": db_column = node.Value; break;
                case "text": _text = node.Value; break;
                case "valuetype": value_type = tordalor_av_action_value.decode_type(node.Value); break;
                case "datamethod": method = node.Value; break;
            }
        }
    }

    public IWindowComponent CreateObject(IWindowComponent parent, XmlNode input) { return new WindowHidden(parent, input); }
}

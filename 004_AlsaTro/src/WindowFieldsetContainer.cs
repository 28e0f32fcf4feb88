/*
 * Groups child window components inside an HTML fieldset with a legend. parse_xml builds the
 * children by matching each child element's name against the tags of the prototype components in
 * available. Nested containers receive the same list, so they can build their own children. html
 * renders every child in order, merges their prepared output and wraps the merged HTML in the
 * fieldset. The legend is localized and its placeholders are filled from the current row or the
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Web.UI;
using DataInterfaces.Data;
using System.Text.RegularExpressions;
using AlsaTro.Components;
using AlsaTro.Resouces;

public class WindowFieldsetContainer : IWindowContainer, IWindowComponent
{
    public string tag { get { return "fieldset"; } }
    public bool control_for_edit { get { return false; } }

    List<IWindowComponent> _controls = new List<IWindowComponent>();
    public IWindowComponent parent_element { get; set; }

    public string name { get; set; }
    public string css { get; set; }
    public string style { get; set; }

    public string lang_id { get; set; }

    /// <summary>
    /// The getter returns a new array, so changing that array does not change the container; the
    /// setter replaces all children.
    /// </summary>
    public IWindowComponent[] controls { get { return _controls.ToArray(); } set { _controls.Clear(); _controls.AddRange(value); } }

    /// <summary>
    /// This overload always throws; containers are built through the three-argument overload, which
    /// also receives the prototype list.
    /// </summary>
    public IWindowComponent CreateObject(IWindowComponent parent, XmlNode node) { throw new NotSupportedException("This is IWindowContainer component. Implement its CreateObject instead of IWindowComponent"); }
    public IWindowContainer CreateObject(IWindowComponent parent, XmlNode node, IWindowComponent[] available) { return new WindowFieldsetContainer(parent, node, available); }

    public WindowFieldsetContainer() { }
    public WindowFieldsetContainer(IWindowComponent parent) : this() { parent_element = parent; }
    public WindowFieldsetContainer(IWindowComponent parent, XmlNode node, IWindowComponent[] available) : this(parent) { parse_xml(node, available); }

    string _legend;
    public string legend { get { return _legend; } set { _legend = value; } }

    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs,
        DataInterfaces.Data.IDataObject row, DataInterfaces.Data.IDatabaseParameters sql_params, DataInterfaces.Data.IDatabase database)
    {
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
        tordalor_av_window_prepared result = new tordalor_av_window_prepared();

        // Children render in document order, and their merged HTML is placed after the legend.
        foreach (IWindowComponent ic in controls) result.Merge(ic.html(action, read_only, default_tab, visible_tabs, row, sql_params, database));

        result.html = string.Format("<fieldset{0}>{1}{2}</fieldset>", get_attributes_html(lang), get_legend_html(lang,sql_params,row), result.html);
        return result;
    }
    string get_legend_html(string lang, DataInterfaces.Data.IDatabaseParameters pars, IDataObject row)
    {
        XmlDocument xml = new XmlDocument();
        XmlElement xleg = xml.CreateElement("legend");
        string pure = legend;

        if (!string.IsNullOrEmpty(lang_id))
        {
            lang_item li = lang_settings.get_title(lang, lang_id);
            if (li != null) pure = li.title;
        }

        if (!string.IsNullOrEmpty(pure) && Regex.IsMatch(pure, @"[\[|\{](?<param>\w+)[\]|\}]|[:|@](?<param>\w+)"))
        {
            MatchCollection matches = Regex.Matches(pure, @"[\[|\{](?<param>\w+)[\]|\}]|[:|@](?<param>\w+)");
            foreach (Match match in matches)
            {
                if (!match.Groups["param"].Success) continue;
                string replace = match.Groups["param"].Value;
                if (row != null && row.hasRows && row.ContainsColumn(replace)) pure = pure.Replace(match.Value, row.GetValue(0, replace).asString);
                else if (pars.ContainsKey(replace)) pure = pure.Replace(match.Value, pars.GetParameter(replace).StringValue(false));
            }
        }
        
        xleg.InnerText = AlsaTro.Components.Auxiliary.replace_params_in_string(pure, pars);
        return xleg.OuterXml;
    }

    public void parse_xml(XmlNode input, IWindowComponent[] available)
    {
        if (input.Attributes != null)
        {
            foreach (XmlAttribute atr in input.Attributes)
                switch (atr.Name.ToLower())
                {
                    case "name": name = atr.Value; break;
                    case "css": css = atr.Value; break;
                    case "style": style = atr.Value; break;
                    case "langid": lang_id = atr.Value; break;

                    case "legend": legend = atr.Value; break;
                }
        }

        // Children are cleared first, so a second call rebuilds the list instead of appending to
        // it.
        _controls.Clear();
        for (XmlNode child = input.FirstChild; child != null; child = child.NextSibling)
            if (child.NodeType == XmlNodeType.Element)
            {
                // The first prototype whose tag equals the element name, ignoring case, is used.
                // Elements with no match are skipped, and text and comment nodes never reach this
                // lookup.
                IWindowComponent iwc = Array.Find<IWindowComponent>(available, c => (c.tag ?? "").Equals(child.Name, StringComparison.CurrentCultureIgnoreCase));
                if (iwc is IWindowContainer) _controls.Add((iwc as IWindowContainer).CreateObject(this, child, available));
                else if (iwc != null) _controls.Add(iwc.CreateObject(this, child));
            }
    }

    string get_css_html() { return string.IsNullOrEmpty(css) ? "" : string.Format(" class=\"{0}\"", css); }
    string get_style_html() { return string.IsNullOrEmpty(style) ? "" : string.Format(" style=\"{0}\"", style); }
    /// <summary>
    /// The name becomes the fieldset id only when it is set.
    /// </summary>
    string get_name_html() { return string.IsNullOrEmpty(name) ? "" : string.Format(" id=\"{0}\"", name); }
    string get_attributes_html(string lang) { return string.Format("{0}{1}{2}", get_name_html(), get_css_html(), get_style_html()); }


    #region IWindowContainer Members


    public string javascript(string[] visible_tabs)
    {
        return "";
    }

    #endregion
}

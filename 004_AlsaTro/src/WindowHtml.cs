/*
 * Outputs a block of raw markup read from the element's CDATA section. Before output, {name}
 * placeholders are replaced with values from the first row of the current data or, failing that,
 * from the window parameters.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Web.UI;
using DataInterfaces.Data;
using System.Text.RegularExpressions;
using AlsaTro.Resouces;

public class WindowHtml : IWindowComponent
{

    #region IWindowComponent Members

    public string tag { get { return "html"; } }
    public bool control_for_edit { get { return false; } }
    string _text;
    public string text { get { return _text; } set { _text = value; } }

    public IWindowComponent parent_element { get; set; }

    /// <summary>
    /// name starts as empty rather than null, since parse_xml never sets it.
    /// </summary>
    public WindowHtml() { name = ""; }
    public WindowHtml(IWindowComponent parent) : this() { parent_element = parent; }
    public WindowHtml(IWindowComponent parent, XmlNode node) : this(parent) { parse_xml(node); }

    public string name { get; set; }

    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, IDatabaseParameters sql_params, IDatabase database)
    {
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);

        tordalor_av_window_prepared result = new tordalor_av_window_prepared();
        result.html = string.Format("{0}", replace_parameters(text, sql_params, row));

        return result;
    }

    /// <summary>
    /// Collects every {word} placeholder in lower case, then looks for a data column with that
    /// name, ignoring case. A matching column is wrapped as a text parameter holding the first
    /// row's value, or null when there are no rows; otherwise the window parameters are used. For
    /// example, "&lt;b&gt;{Code}&lt;/b&gt;" with column code = abc passes code and abc to
    /// GFResources.ReplaceParameter.
    /// </summary>
    string replace_parameters(string input, IDatabaseParameters parameters, IDataObject data)
    {
        string r = input;

        string regex = @"(\{)(?<param>\w+)(\})";

        List<string> ps = new List<string>();
        // With null text Regex.Matches throws; the catch leaves the list empty, so null is
        // returned unchanged.
        try
        {
            MatchCollection mc = Regex.Matches(r, regex, RegexOptions.IgnoreCase);
            foreach (Match m in mc) ps.Add(m.Groups["param"].Value.ToLower());
        }
        catch { }

        foreach (string par in ps)
        {
            int column_index = data == null || data.columns == null ? -1 : Array.FindIndex(data.columns, (x => x.name.Equals(par, StringComparison.CurrentCultureIgnoreCase)));
            if (column_index > -1)
            {
                DataInterfaces.Implementations.DatabaseParameter dbp = new DataInterfaces.Implementations.DatabaseParameter(par, DataInterfaces.Enums.DataValueType.text,
                    data.hasRows ? data.GetValue(0, column_index) : null);
                r = GFResources.ReplaceParameter(r, par, dbp, false);
            }
            else r = GFResources.ReplaceParameter(r, par, parameters, false);
        }
        return r;
    }

    public void parse_xml(XmlNode html)
    {
        // Only the CDATA content is kept; the element's attributes are not read.
        text = GFResources.GetCdataSection(html);
    }

    #endregion





    #region IWindowComponent Members


    public IWindowComponent CreateObject(IWindowComponent parent_element, XmlNode input) { return new WindowHtml(parent_element, input); }

    #endregion
}

/*
 * Renders an HTML input of type button, configured from an XML element. parse_xml copies the
 * recognised attributes into properties, and html then joins three fragments. The first holds id,
 * title, value, style and disabled, with title and value possibly taken from a language entry. The
 * second is a class attribute that can include a row-specific class taken from an object
 * definition keyed by system column values. The third is an onclick attribute whose column
 * placeholders are filled from the first data row. The button never edits data, since
 * control_for_edit is false.
 */
using System;
using System.Collections.Generic;
using DataInterfaces.Data;
using System.Xml;
using System.Text.RegularExpressions;
using WebControl.treeView;
using AlsaTro.Components;

/// <summary>
/// Interactive Button waiting for click
/// </summary>
public class WindowButton : WindowRenderControl, IWindowComponent
{
    private string _css_image;
    private string _onclick;
    private string _text;

    /// <summary>
    /// Tag for button
    /// </summary>
    public string tag
    {
        get { return "button"; }
    }
    
    /// <summary>
    /// Default constractor
    /// </summary>
    public WindowButton()
    {
    }

    /// <summary>
    /// Set only through the constructors and never changed afterwards.
    /// </summary>
    private IWindowComponent _parent_element = null;
    private bool _disabled = false;

    public WindowButton(IWindowComponent parent):this()
    {
        _parent_element = parent;
    }

    /// <summary>
    /// Parses at once; parse_xml iterates Attributes, so node must be an element.
    /// </summary>
    public WindowButton(IWindowComponent parent, XmlNode node):this(parent)
    {
        parse_xml(node);
    }

    /// <summary>
    /// Get or set Css-Class or file link of image to display on button when action type is Selected/Set
    /// </summary>
    public string css_image
    {
        get { return _css_image; }
        set { _css_image = value; }
    }

    /// <summary>
    /// Get or set JS events for button
    /// </summary>
    public string onclick
    {
        get { return _onclick; }
        set { _onclick = value; }
    }

    /// <summary>
    /// Get or set Button`s text
    /// </summary>
    public string text
    {
        get { return _text; }
        set { _text = value; }
    }

    /// <summary>
    /// Builds the onclick attribute and returns null when no script is set; string.Format in html
    /// writes that null as nothing.
    /// </summary>
    protected override string get_db_value(IDataObject row, IDatabaseParameters pars, string lang)
    {
        string js = (string.IsNullOrEmpty(onclick)) ? "" : string.Format(" onclick=\"{0}\"", onclick);
        // Matches a run of letters, digits or underscores between [ ], { } or ~ ~. The opening and
        // closing delimiters are matched independently, so [id} also counts.
        string patern = @"(\[|\{|~)(?<prop>\w+)(\]|\}|~)";
        if (string.IsNullOrEmpty(js))
            return null;
        if (Regex.IsMatch(js, patern, RegexOptions.IgnoreCase))
        {
            // A missing row or a row without columns cannot supply values, so the script is returned
            // with its placeholders untouched.
            if (row == null || row.columns == null || row.columns.Length == 0)
                return js;
            // Example: onclick open([id],'~name~') with id 42 and name Ann in the first row gives
            // onclick="open(42,'Ann')". A placeholder whose column is not in the row is left as
            // written.
            foreach (Match x in Regex.Matches(js, patern, RegexOptions.IgnoreCase))
            {
                string col_name = x.Groups["prop"].Value;
                IReaderColumn c = Array.Find(row.columns, y => y.name.Equals(col_name, StringComparison.CurrentCultureIgnoreCase));
                if (c != null && row.data != null && row.data.Length > 0)
                {
                    // Values always come from the first data row, at the column's index; a null
                    // value becomes an empty string.
                    ObjConvertor p = new ObjConvertor(row.data[0][c.index]);
                    // The value is then inserted through a match evaluator, so a character such as
                    // $ in the data is written literally rather than read as a substitution token.
                    string col_value = p.isNull ? "" : safe_html_attribute(ObjConvertor.JSSafetyStringLB(p.asString ?? ""));
                    // Only the placeholder text itself, such as "[id]", is replaced.
                    js = Regex.Replace(js, Regex.Escape(x.Value), m => col_value, RegexOptions.IgnoreCase);
                }
            }
        }
        return js;
    }

    /// <summary>
    /// Render button`s css style
    /// </summary>
    /// <param name="row"></param>
    /// <returns></returns>
    private string get_button_css_html(IDataObject row)
    {
        // Starts from the configured css; a row-specific class is considered only when css_image
        // is set.
        string cs = css;
        string cssimg = "", rowcss = "";

        if (!string.IsNullOrEmpty(css_image))
        {
            string[] key = null;
            if (row != null)
            {
                if (row.data != null && row.data.Length > 0)
                {
                    if (key == null || key.Length == 0)
                    {
                        List<string> k = new List<string>();
                        // Collects the value of each system column present in the row, taken from
                        // the last data row, in the order of the system column list.
                        foreach (ws_system_column c in elnotec.common_classes.setting.ws_setting_roles.system_columns)
                            if (row.ContainsColumn(c.name))
                                k.Add(row.GetValue(row.data.Length - 1, c.name).asString);
                        key = k.ToArray();
                    }
                    
                    ws_object_definition def = ws_object_settings.get_instance().get_object(key);
                    if (def != null)
                    {
                        // css_image is compared case-insensitively with three known names; any
                        // other value leaves the row class empty.
                        switch (css_image.ToLower())
                        {
                            case "systemobjectsmall":
                                rowcss = def.css_small;
                                break;
                            case "systemobjectlargecolor":
                                rowcss = def.css_large_color;
                                break;
                            case "systemobjectlargegray":
                                rowcss = def.css_large_gray;
                                break;
                        }
                    }
                }
            }
            // A separating space is added only when both parts are non-empty; css btn and row
            // class ico give btn ico.
            cs += string.IsNullOrEmpty(cs) ? "" : string.IsNullOrEmpty(rowcss) ? "" : " ";
            cs += rowcss;
        }
        // No class attribute is written when the combined value is empty.
        return string.IsNullOrEmpty(cs) ? "" : string.Format(" class=\"{0}\"", cs);
    }
    /// <summary>
    /// Prepare atributes of button
    /// </summary>
    /// <param name="lang"></param>
    /// <returns></returns>
    protected override string get_attributes_html(string lang)
    {
        // A language entry, when found, replaces the tooltip and text, but only with its non-empty
        // values.
        string tooltip_text = tooltip;
        string text_text = text;
        if (!string.IsNullOrEmpty(lang_id))
        {
            lang_item i = lang_settings.get_title(lang, lang_id);
            if (i != null)
            {
                if (!string.IsNullOrEmpty(i.tooltip))
                    tooltip_text = i.tooltip;
                if (!string.IsNullOrEmpty(i.title))
                    text_text = i.title;
            }
        }

        string ht = string.IsNullOrEmpty(name) ? "" : string.Format(" id=\"{0}\"",name);
        ht += (string.IsNullOrEmpty(tooltip_text)) ? "" : string.Format(" title=\"{0}\"", tooltip_text);
        ht += (string.IsNullOrEmpty(text_text)) ? "" : string.Format(" value=\"{0}\"", text_text);
        ht += string.IsNullOrEmpty(style) ? "" : string.Format(" style=\"{0}\"", style);
        ht += !disabled ? "" : " disabled=\"disabled\"";
        return ht;
    }

    public bool control_for_edit
    {
        get { return false; }
    }

    public IWindowComponent parent_element
    {
        get { return _parent_element; }
    }

    /// <summary>
    /// Get or set button where will be disabled
    /// </summary>
    public bool disabled
    {
        get { return _disabled; }
        set { _disabled = value; }
    }

    /// <summary>
    /// Called on the instance registered for the button tag; returns a new button bound to parent.
    /// </summary>
    public IWindowComponent CreateObject(IWindowComponent parent, XmlNode node)
    {
        WindowButton b = new WindowButton(parent);
        b.parse_xml(node);
        return b;
    }

    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, IDatabaseParameters sql_params, IDatabase database)
    {
        // The attributes come first, then class, then onclick, for example <input type="button"
        // id="save" value="Save" class="btn" onclick="..."/>.
        string lang = Auxiliary.get_language(sql_params);
        return new tordalor_av_window_prepared(string.Format("<input type=\"button\"{0}{1}{2}/>",
            get_attributes_html(lang), get_button_css_html(row), get_db_value(row, sql_params, lang)), this);
    }

    public void parse_xml(XmlNode button)
    {
        // Attribute names are lower-cased, so matching ignores case; unknown names are ignored.
        foreach (XmlAttribute node in button.Attributes)
        {
            switch (node.Name.ToLower())
            {
                case "name":
                    this.name = node.Value;
                    break;
                case "css":
                    this.css = node.Value;
                    break;
                case "cssimage":
                    this.css_image = node.Value;
                    break;
                case "style":
                    this.style = node.Value;
                    break;
                case "dbcolumn":
                    this.db_column = node.Value;
                    break;
                case "text":
                    this.text = node.Value;
                    break;
                case "tooltip":
                    this.tooltip = node.Value;
                    break;
                case "onclick":
                    this.onclick = node.Value;
                    break;
                case "langid":
                    this.lang_id = node.Value;
                    break;
                case "disabled":
                    // XmlConvert.ToBoolean accepts only true, false, 1 or 0 (surrounding
                    // whitespace allowed) and throws FormatException on anything else.
                    this.disabled = XmlConvert.ToBoolean(node.Value);
                    break;
            }
        }
    }
}

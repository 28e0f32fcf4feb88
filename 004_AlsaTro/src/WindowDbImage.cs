/*
 * Renders a non-editable image tag. Its source is the path from prepare_file when that is not
 * null, otherwise the src attribute. parse_xml reads the display settings and the file-related
 * settings from XML attributes; the language from the parameters is used only to build the tag's
 * attribute list.
 */
using System;
using System.Web.UI;
using System.Xml;
using DataInterfaces.Data;
using AlsaTro.Components;

public class WindowDbImage : WindowRenderControl, IWindowComponent
{
    public string tag { get { return "dbImage"; } }

    string _src;
    public string src { get { return _src; } set { _src = value; } }

    string _file_name;
    public string file_name { get { return _file_name; } set { _file_name = value; } }

    string _hash_method;
    public string hash_method { get { return _hash_method; } set { _hash_method = value; } }

    bool _overwrite;
    public bool overwrite { get { return _overwrite; } set { _overwrite = value; } }

    string _tmp_directory;
    public string tmp_directory { get { return _tmp_directory; } set { _tmp_directory = value; } }

    /// <summary>
    /// Never counted as an edit control.
    /// </summary>
    public bool control_for_edit { get { return false; } }

    IWindowComponent _parent_element = null;
    public IWindowComponent parent_element { get { return _parent_element; } }

    public WindowDbImage() : base() { }
    public WindowDbImage(IWindowComponent parent) : this() { _parent_element = parent; }
    public WindowDbImage(IWindowComponent parent, XmlNode node) : this(parent) { parse_xml(node); }

    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs,
        DataInterfaces.Data.IDataObject row, DataInterfaces.Data.IDatabaseParameters sql_params, DataInterfaces.Data.IDatabase database)
    {
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);

        string file = prepare_file(sql_params, row);

        return new tordalor_av_window_prepared(string.Format("<image{0}{1} />",get_attributes_html(lang),get_src_html(file??src)), this);
    }
    string prepare_file(DataInterfaces.Data.IDatabaseParameters sql_params, DataInterfaces.Data.IDataObject row)
    {
        return null;
    }

    /// <summary>
    /// An empty or null path gives no src attribute at all, rather than an empty one.
    /// </summary>
    string get_src_html(string file) { return string.IsNullOrEmpty(file) ? "" : string.Format(" src=\"{0}\"", file); }
    public void parse_xml(XmlNode image)
    {
        // Attribute names are compared in lower case, and unknown attributes are skipped.
        foreach (XmlAttribute node in image.Attributes)
        {
            switch (node.Name.ToLower())
            {
                case "name": name = node.Value; break;
                case "css": css = node.Value; break;
                case "style": style = node.Value; break;
                case "dbcolumn": db_column = node.Value; break;
                case "src": src = node.Value; break;
                case "tooltip": tooltip = node.Value; break;

                case "filename": file_name = node.Value; break;
                // XmlConvert.ToBoolean accepts only true, false, 1 or 0, with surrounding
                // whitespace allowed. Any other value throws FormatException and stops parsing of
                // the whole element.
                case "overwrite": overwrite = System.Xml.XmlConvert.ToBoolean(node.Value); break;
                case "tmpdirectory": tmp_directory = node.Value; break;
            }
        }
    }

    public IWindowComponent CreateObject(IWindowComponent parent, XmlNode node)
    {
        return new WindowDbImage(parent, node);
    }
}

/*
 * Builds an image tag for a window from an XML definition. The XML constructor calls parse_xml,
 * which fills the inherited name, css, style, column and tooltip members and the image's own src,
 * alt, width and height. html then joins three parts into one self-closing tag: the base
 * attributes, a src whose placeholders are filled from the data row or the request parameters, and
 * the optional alt and size attributes. CreateObject lets one instance act as a prototype that
 * builds a new image for each matching child XML node.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using DataInterfaces.Data;
using AlsaTro.Resouces;
using DataInterfaces.Implementations;
using Microsoft.Win32;
using System.Web;
using WebControl.treeView;
using AlsaTro.Authentication;
using DataInterfaces.Resource;
using elnotec.common_classes.setting;
using GalsaVia.language;
using AlsaTro.Components;

public class WindowImage : WindowRenderControl, IWindowComponent
{
    #region IWindowComponent Members

    /// <summary>
    /// Containers compare this value, ignoring case, with XML element names to pick the prototype
    /// that builds a child.
    /// </summary>
    public string tag
    {
        get
        {
            return "image";
        }
    }

    private string _alt;
    /// <summary>
    /// Null means no width or height attribute is written; get_additional_atrs checks HasValue.
    /// </summary>
    private int? _width = null;
    private int? _height = null;
    private string _src;
    private IWindowComponent _parent_element = null;


    #endregion

    #region Konstruktory
    public WindowImage()
        : base()
    { }

    public WindowImage(IWindowComponent parent)
        : this()
    {
        // Stays null when the parameterless constructor is used, as it is for a prototype
        // instance.
        _parent_element = parent;
    }

    public WindowImage(IWindowComponent parent, XmlNode image)
        : this(parent)
    {
        // The constructor chain sets the parent first, so parent_element is already set while the
        // XML is parsed.
        parse_xml(image);
    }
    #endregion

    #region Vlastnosti

    public string alt
    {
        get { return _alt; }
        set { _alt = value; }
    }

    public int? width
    {
        get { return _width; }
        set { _width = value; }
    }

    public int? height
    {
        get { return _height; }
        set { _height = value; }
    }

    public string src
    {
        get { return _src; }
        set { _src = value; }
    }

    #endregion

    #region IWindowComponent Members

    public bool control_for_edit
    {
        get { return false; }
    }

    public IWindowComponent parent_element
    {
        get { return _parent_element; }
    }

    #endregion

    #region Prevodniky

    /// <summary>
    /// The attribute order is base attributes, then src, then alt, width and height. The language
    /// read from sql_params only goes to the base attribute builder.
    /// </summary>
    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, IDatabaseParameters sql_params, IDatabase database)
    {
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);

        return new tordalor_av_window_prepared(
            String.Format("<image{0}{1}{2} />",
            get_attributes_html(lang),
            get_src_html(row, sql_params),
            get_additional_atrs()),
            this);
    }

    /// <summary>
    /// Each attribute is written only when set. For example, width 120 with no alt or height gives
    /// ` width="120"`.
    /// </summary>
    private object get_additional_atrs()
    {
        StringBuilder s = new StringBuilder();
        if (!String.IsNullOrEmpty(alt))
            s.AppendFormat(" alt=\"{0}\"", alt);
        if (width.HasValue)
            s.AppendFormat(" width=\"{0}\"", width);
        if (height.HasValue)
            s.AppendFormat(" height=\"{0}\"", height);
        return s.ToString();
    }


    /// <summary>
    /// A null src counts as empty, so the result is always a src attribute, possibly empty. Each
    /// placeholder name is looked up first as a column of dao and then as a key of pars. A name
    /// found in neither stays as it is. The final string is HTML-attribute-encoded.
    /// </summary>
    public string get_src_html(IDataObject dao, IDatabaseParameters pars)
    {
        string s = _src ?? "";

        List<string> repl_pars = GFResources.ReadReplaceableParameters(s);

        foreach (string rp in repl_pars)
            if (dao.ContainsColumn(rp))
            {
                // Only row 0 supplies values. When a column and a parameter share a name, the
                // column wins because pars is checked only in the else branch.
                s = GFResources.ReplaceParameter(s, rp, dao.GetValue(0, rp).asString);
            }
            else
            {
                if (pars.ContainsKey(rp))
                    s = GFResources.ReplaceParameter(s, rp, pars, false);
            }
        if (repl_pars.Count > 0)
            Auxiliary.write_debug_message("tordalor_av_image.get_src_html()", "INFO", string.Format("image src:{0}", s));

        return String.Format(" src=\"{0}\"", HttpUtility.HtmlAttributeEncode(s));
    }

    #endregion

    /// <summary>
    /// Attribute names are matched after ToLower, so "SRC" and "src" are treated the same. Unknown
    /// attributes are ignored. XmlConvert.ToInt32 throws on non-integer width or height, which
    /// stops the parse.
    /// </summary>
    public void parse_xml(XmlNode image)
    {
        foreach (XmlAttribute a in image.Attributes)
            switch (a.Name.ToLower())
            {
                case "name": this.name = a.Value; break;
                case "css": this.css = a.Value; break;
                case "style": this.style = a.Value; break;
                case "dbcolumn": db_column = a.Value; break;
                case "src": this.src = a.Value; break;
                case "tooltip": this.tooltip = a.Value; break;
                case "alt": this.alt = a.Value; break;
                case "width": this.width = XmlConvert.ToInt32(a.Value); break;
                case "height": this.height = XmlConvert.ToInt32(a.Value); break;
                default: break;
            }
    }

    #region IWindowComponent Members


    /// <summary>
    /// Called on a prototype. It returns a fresh image parsed from input and attached to parent.
    /// </summary>
    public IWindowComponent CreateObject(IWindowComponent parent, XmlNode input)
    {
        return new WindowImage(parent, input);
    }

    #endregion
}

/*
 * Wraps child controls in a single div with an optional id, class and style. parse_xml clears the
 * control list, reads the three attributes and builds a child for each element by matching its
 * name against the tag of a prototype in available. It passes the array on so nested containers
 * build their own children. html renders every child with the same row and parameters, merges the
 * results and wraps the merged markup. Unlike the layout container, it has no visibility rule and
 * no data source of its own.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DataInterfaces.Data;

/// <summary>
/// kontejner okna obsahující jeden panel, ve kterém se zobrazují prvky
/// </summary>
public class WindowPanelContainer : IWindowContainer, IWindowComponent
{
    #region IWindowComponent Members

    public string tag
    {
        get
        {
            return "panel";
        }
    }

    public bool control_for_edit
    {
        get { return false; }
    }

    /// <summary>
    /// vrati rodiče kontroly, tj. kontejner nevlastní
    /// </summary>
    public IWindowComponent parent_element { get; set;}

    public string name {get; set;}
    public string css {get; set;}
    public string style {get; set;}
    
    /// <summary>
    /// The getter returns a new array, so changing it leaves the panel unchanged. The setter
    /// replaces the whole list.
    /// </summary>
    public IWindowComponent[] controls {
        get 
        { 
            return _controls.ToArray();
        }
        set
        {
            _controls.Clear();
            _controls.AddRange(value);
        }
    }
    
    /// <summary>
    /// Containers are built only through the three-argument overload, which supplies the prototypes
    /// their children need.
    /// </summary>
    public IWindowComponent CreateObject(IWindowComponent parent, XmlNode node)
    {
        throw new NotSupportedException("This is IWindowContainer component. Implement its CreateObject instead of IWindowComponent");
    }

    public IWindowContainer CreateObject(IWindowComponent parent, XmlNode node, IWindowComponent[] available)
    {
        return new WindowPanelContainer(parent, node, available);
    }
    #endregion

    /// <summary>
    /// The panel contributes no script.
    /// </summary>
    public string javascript(string[] visible_tabs)
    {
        return "";
    }


    List<IWindowComponent> _controls = new List<IWindowComponent>();

    #region Konstruktory
    public WindowPanelContainer()
        : base()
    { }

    public WindowPanelContainer(IWindowComponent parent)
        : this()
    {
        parent_element = parent;
    }

    public WindowPanelContainer(IWindowComponent parent, XmlNode node, IWindowComponent[] available)
        : this(parent)
    {
        parse_xml(node, available);
    }
    #endregion
    #region Nacitani ze souboru

    /// <summary>
    /// Attribute names are lowercased before matching and unknown names are ignored.
    /// </summary>
    public void parse_xml(XmlNode panel, IWindowComponent[] available)
    {
        foreach (XmlAttribute a in panel.Attributes)
            switch (a.Name.ToLower())
            {
                case "name": this.name = a.Value; break;
                case "css": this.css = a.Value; break;
                case "style": this.style = a.Value; break;

                default: break;
            }
        // Clearing first means a repeated parse replaces the children instead of adding to them.
        _controls.Clear();

        // Only element nodes are used. Tag matching ignores case, and an element with no matching
        // prototype is skipped.
        for (XmlNode x = panel.FirstChild; x != null; x = x.NextSibling)
            if (x.NodeType == XmlNodeType.Element)
            {
                IWindowComponent wc = Array.Find<IWindowComponent>(available, c => (c.tag ?? "").Equals(x.Name, StringComparison.CurrentCultureIgnoreCase));

                // Containers are checked first because their two-argument CreateObject throws.
                if (wc is IWindowContainer)
                    _controls.Add((wc as IWindowContainer).CreateObject(this, x, available));
                else
                    if(wc != null) _controls.Add(wc.CreateObject(this,x));
            }
    }

    #endregion

    private string get_css_html() { return String.IsNullOrEmpty(css) ? "" : String.Format(" class=\"{0}\"", css); }
    private string get_style_html() { return String.IsNullOrEmpty(style) ? "" : String.Format(" style=\"{0}\"", style); }
    private string get_name_html() { return String.IsNullOrEmpty(name) ? "" : String.Format(" id=\"{0}\"", name); }
    
    /// <summary>
    /// Attributes come out in the order id, class, style, each omitted when empty.
    /// </summary>
    private string get_attributes_html(string lang)
    {
        return String.Format("{0}{1}{2}", get_name_html(), get_css_html(), get_style_html());
    }


    #region Prevodniky

    /// <summary>
    /// Every child receives the same rows. With no children, the output is an empty div with the
    /// panel's attributes.
    /// </summary>
    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject rows, IDatabaseParameters sql_params, IDatabase database)
    {
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
        tordalor_av_window_prepared retVal = new tordalor_av_window_prepared();


        foreach(IWindowComponent wc in this.controls)
            retVal.Merge(wc.html(action, read_only, default_tab, visible_tabs, rows, sql_params, database));
        
        retVal.html = String.Format("<div{0}>{1}</div>", get_attributes_html(lang), retVal.html);
        
        return retVal;
    }

    #endregion

}

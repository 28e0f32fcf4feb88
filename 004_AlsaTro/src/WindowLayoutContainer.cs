/*
 * Groups window controls into a div that can be hidden per row and can load its own data.
 * parse_xml reads the attributes and then builds a control for each child element. It picks, from
 * the available prototypes, the one whose tag matches the element name, and it passes the array on
 * to containers so nesting recurses. html first applies the visibility rule. It may then swap the
 * incoming row for data from a named select chosen by the action. After that it renders the
 * children in order and wraps the merged markup in one div, or in three nested divs when
 * scrollable.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DataInterfaces.Data;
using DataInterfaces.Resource;
using AlsaTro.Resouces;

/// <summary>
/// kontejner obsahující prvky, které tvoří layout okna pro editaci záznamu
/// </summary>
public class WindowLayoutContainer : IWindowContainer, IWindowComponent, ISqlHolder
{
    #region IWindowComponent Members

    public string tag
    {
        get
        {
            return "layout";
        }
    }

    public bool control_for_edit
    {
        get { return false; }
    }

    /// <summary>
    /// vrati rodiče kontroly, tj. kontejner nevlastní
    /// </summary>
    public IWindowComponent parent_element { get; set; }

    public string name { get; set; }
    public string css { get; set; }
    public string style { get; set; }
    public bool scrollable { get; set; }

    public IWindowComponent[] controls
    {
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
    /// Containers need the available prototypes to build their children, so only the three-argument
    /// overload creates them.
    /// </summary>
    public IWindowComponent CreateObject(IWindowComponent parent, XmlNode node)
    {
        throw new NotSupportedException("This is IWindowContainer component. Implement its CreateObject instead of IWindowComponent");
    }

    /// <summary>
    /// Builds an empty layout under parent and fills it from node, recursing into nested
    /// containers.
    /// </summary>
    public IWindowContainer CreateObject(IWindowComponent parent, XmlNode node, IWindowComponent[] available)
    {
        WindowLayoutContainer layout = new WindowLayoutContainer(parent);
        layout.parse_xml(node, available);
        return layout;
    }

    /// <summary>
    /// Together with visibility_value, this column decides in is_row_visible whether the layout
    /// renders at all.
    /// </summary>
    public string visibility_column { get; set; }
    public string[] visibility_value { get; set; }

    #endregion
    #region Konstruktory
    public WindowLayoutContainer()
        : base()
    { }

    public WindowLayoutContainer(IWindowComponent parent)
        : this()
    {
        parent_element = parent;
    }

    #endregion Konstruktory

    List<IWindowComponent> _controls = new List<IWindowComponent>();

    /// <summary>
    /// For example, name "main" gives "sda_main". The value is null when the layout is not
    /// scrollable.
    /// </summary>
    public string scrollable_name { get { return scrollable ? String.Format("sda_{0}", name) : null; } }

    /// <summary>
    /// The layout is visible when there is no row, no visibility column or no allowed values, and
    /// also when the column is null in row 0. Otherwise the layout needs a case-insensitive match.
    /// For example, allowed {"A","b"} with value "B" is visible, and value "c" is hidden.
    /// </summary>
    internal bool is_row_visible(IDataObject row, IDatabaseParameters pars)
    {
        if ((row == null) || String.IsNullOrEmpty(visibility_column) || (visibility_value == null)
            || ((visibility_value != null) && (visibility_value.Length == 0)))
            return true;

        IDataConvertor c = new ObjConvertor((object)null);
        // resolve visibility column name;

        IDataConvertor value = row.GetValue(0, visibility_column);
        if (value.isNull) return true;

        c = value;

        foreach (string allowed_value in this.visibility_value)
            if (allowed_value.ToLower() == c.asString.ToLower()) return true;

        return false;
    }

    // overideables - jednotlivé typy kontejnerů si sami řeší vztah k layoutu
    protected virtual string get_css_html() { return String.IsNullOrEmpty(css) ? "" : String.Format(" class=\"{0}\"", css); }
    protected virtual string get_style_html() { return String.IsNullOrEmpty(style) ? "" : String.Format(" style=\"{0}\"", style); }
    private string get_name_html() { return String.IsNullOrEmpty(name) ? "" : String.Format(" id=\"{0}\"", name); }

    /// <summary>
    /// Attributes come out in the order id, class, style, each omitted when empty.
    /// </summary>
    protected string get_attributes_html(string lang)
    {
        return String.Format("{0}{1}{2}", get_name_html(), get_css_html(), get_style_html());
    }


    #region Prevodniky

    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject rows, IDatabaseParameters sql_params, IDatabase database)
    {
        // A hidden layout returns an empty result and renders none of its children.
        if (!is_row_visible(rows, sql_params))
            return new tordalor_av_window_prepared();

        tordalor_av_window_prepared retVal = new tordalor_av_window_prepared();
        // určení datového zdroje pro metodu "u" v závislosti na dostupnosti dotazu
        IDataObject dao_loc = rows;
        string select = String.Empty;
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);

        // "u" uses select_for_update, while "i" and "s" use select_for_insert. Any other action,
        // or an empty select, keeps the passed row.
        switch (action.ToLower())
        {
            case "u":
                if (!String.IsNullOrEmpty(select_for_update))
                    select = select_for_update;
                break;
            case "i":
            case "s":
                if (!String.IsNullOrEmpty(select_for_insert))
                    select = select_for_insert;
                break;
            default: break;
        }

        if (!String.IsNullOrEmpty(select))
        {
            // The select is looked up by name in GFResources and run through ISimple.GetData. When
            // the name is not found, the passed row is kept and an error message is recorded.
            object obj = GFResources.GetItem(select);
            if (obj != null)
                dao_loc = (obj as ISimple).GetData(database, sql_params);
            else
                retVal.error = "Nenalezen zdrojový select!";

            // An error carried by the data object replaces any earlier message on the result.
            if (dao_loc.error != null)
                retVal.error = dao_loc.error.Message;
        }

        // Children receive dao_loc, so they see the layout's own data when a select ran. They
        // render in the order parse_xml added them.
        foreach (IWindowComponent wc in this.controls)
            retVal.Merge(wc.html(action, read_only, default_tab, visible_tabs, dao_loc, sql_params, database));

        // The outer div carries scrollable_name as its id and a fixed height, the middle div
        // scrolls, and the inner div gets the layout's own attributes.
        if (scrollable)
            retVal.html = String.Format("<div id=\"{2}\" style=\"height:calc(100% - 100px);\"><div style=\"height:100%;width:100%;overflow-x:auto;overflow-y:auto;\"><div{0}>{1}</div></div></div>", get_attributes_html(lang), retVal.html, scrollable_name);
        else
            retVal.html = String.Format("<div{0}>{1}</div>", get_attributes_html(lang), retVal.html);

        return retVal;
    }

    internal string combo_script = "";

    /// <summary>
    /// The layout contributes no script.
    /// </summary>
    public string javascript(string[] visible_tabs)
    {
        return "";
    }
    #endregion
    private bool controls_initialized = false;
    public string select_for_insert { get; set; }

    public string select_for_update { get; set; }

    #region Nacitani ze souboru

    /// <summary>
    /// Attribute names are lowercased before matching. A scrollable value that is not a valid
    /// boolean leaves the property unchanged.
    /// </summary>
    public void parse_xml(XmlNode layout, IWindowComponent[] available)
    {
        foreach (XmlAttribute a in layout.Attributes)
            switch (a.Name.ToLower())
            {
                case "selectforinsert": this.select_for_insert = a.Value; break;
                case "selectforupdate": this.select_for_update = a.Value; break;
                case "name": this.name = a.Value; break;
                case "css": this.css = a.Value; break;
                case "style": this.style = a.Value; break;
                case "scrollable": bool s = false; if (bool.TryParse(a.Value, out s)) this.scrollable = s; break;
                case "visibilitycolumn": this.visibility_column = a.Value; break;
                // Empty entries are dropped but spaces are kept. For example, "a,,b" gives
                // {"a","b"}, while "a, b" gives {"a"," b"}.
                case "visibilityvalue": this.visibility_value = a.Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries); break;

                default: break;
            }

        // Only element nodes are used. Elements whose name matches no prototype tag are skipped
        // without error, and a null tag counts as an empty string.
        for (XmlNode x = layout.FirstChild; x != null; x = x.NextSibling)
            if (x.NodeType == XmlNodeType.Element)
            {
                IWindowComponent wc = Array.Find<IWindowComponent>(available, c => (c.tag ?? "").Equals(x.Name, StringComparison.CurrentCultureIgnoreCase));

                // Containers are tested first because their two-argument CreateObject throws.
                if (wc is IWindowContainer)
                    _controls.Add((wc as IWindowContainer).CreateObject(this, x, available));
                else
                    if (wc != null) _controls.Add(wc.CreateObject(this, x));
            }
    }

    #endregion
}

/*
 * Builds a header block for a detail view from an XML element and renders it as HTML. ParseXml
 * reads the name, sql, css and style attributes. It turns each child element into a component by
 * finding an available component with a matching tag and asking it to create a new instance.
 * prepare loads one data object through the resource named by sql, when there is one, passes it to
 * each component's html method in order and merges their outputs. process_detail looks a header up
 * by name, prepares it read-only and wraps the result in a JavaScript object literal string.
 */
using DataInterfaces.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using WebControl.treeView;
using AlsaTro.Components;
using DataInterfaces.Implementations;
using DataInterfaces.Resource;
using AlsaTro.Resouces;

/// <summary>
/// Summary description for DetailHeader
/// </summary>
public class DetailHeader : IActionWindow
{
    /// <summary>
    /// Top-level components in document order; prepare renders them in this order.
    /// </summary>
    private List<IWindowComponent> _controls = new List<IWindowComponent>();

    public DetailHeader()
    {
        // A header requires a logged-in user by default; none of the attributes read by ParseXml
        // changes this.
        require_authentication = true;
    }

    /// <summary>
    /// Chains to the parameterless constructor so require_authentication is set before parsing. The
    /// exception ParseXml may return is not inspected here, so a failed parse leaves whatever was
    /// read before the failure.
    /// </summary>
    public DetailHeader(XmlNode node, IWindowComponent[] AvailableComponents):this()
    {
        ParseXml(node, AvailableComponents);
    }

    /// <summary>
    /// Called on a registered instance: that instance stays unchanged and a new header is parsed
    /// from input.
    /// </summary>
    public IActionWindow CreateObject(XmlNode input, IWindowComponent[] components)
    {
        return new DetailHeader(input, components);
    }

    public List<IWindowComponent> controls
    {
        get { return _controls; }
        set { _controls = value; }
    }
    /// <summary>
    /// Flattens only one level: each top-level control is followed by the direct children of a
    /// container, while children of nested containers are not added. Example: [A, C(B, D(E))] gives
    /// A, C, B, D.
    /// </summary>
    public List<IWindowComponent> all_controls()
    {
        List<IWindowComponent> result = new List<IWindowComponent>();
        _controls.ForEach(x =>
        {
            result.Add(x);
            if (x is IWindowContainer)
                result.AddRange((x as IWindowContainer).controls);
        });
        return result;
    }
    /// <summary>
    /// Get or set SQL for information of header
    /// </summary>
    public string sql { get; set; }

    /// <summary>
    /// Get or set Css style of container
    /// </summary>
    public string css { get; set; }

    /// <summary>
    /// Get or set Script of container
    /// </summary>
    public string script { get; set; }

    /// <summary>
    /// Get or set Style of container
    /// </summary>
    public string style { get; set; }

    /// <summary>
    /// Get or set require login to use this
    /// </summary>
    public bool require_authentication { get; set; }

    /// <summary>
    /// Get or set Name of Action Window
    /// </summary>
    public string name { get; set; }

    /// <summary>
    /// Tag - <![CDATA[detailHeader]]>
    /// </summary>
    public string tag
    {
        get { return "detailHeader"; }
    }

    public bool used_in_actions
    {
        get {return false;}
    }

    public string load_script(string[] visible_tabs)
    {
        return "";
    }

    public string check_script(string[] visible_tabs)
    {
        return "";
    }

    public tordalor_av_window_prepared prepare(string default_tab, IDatabaseParameters sql_params, string select, string action, string[] visible_tabs, IDatabase database)
    {
        // Components get an empty data object unless sql names a resource that implements ISimple;
        // a resource of any other type is ignored without error.
        IDataObject data = DataObject.empty;
        if (!string.IsNullOrEmpty(sql))
        {
           object o = GFResources.GetItem(sql);
                if (o is ISimple)
                    data = (o as ISimple).GetData(database, sql_params);
        }
        tordalor_av_window_prepared result = new tordalor_av_window_prepared();
        foreach (IWindowComponent c in _controls)
        {
            // Each control is rendered read-only, and all of them share the same data object and
            // parameters.
            result.Merge(c.html(action, true, default_tab, visible_tabs, data, sql_params, database));
        }
        return result;
    }

    /// <summary>
    /// Returns the caught exception instead of throwing it, and null on success; attributes read
    /// before a failure stay set, and unknown attribute names are ignored.
    /// </summary>
    public Exception ParseXml(XmlNode input, IWindowComponent[] AvailableComponents)
    {
        try
        {
            // Attributes is null for non-element nodes, in which case only the children are
            // parsed.
            if(input.Attributes != null)
                foreach (XmlAttribute at in input.Attributes)
            {
                switch (at.Name)
                {
                    case "name":
                        this.name = at.Value;
                        break;
                    case "sql":
                        this.sql = at.Value;
                        break;
                    case "css":
                        this.css = at.Value;
                        break;
                    case "style":
                        this.style = at.Value;
                        break;
                }
            }
            parse_allowed_controls(null, _controls, input, AvailableComponents);
        }
        catch (Exception e)
        {
            return e;
        }
        return null;
    }

    /// <summary>
    /// Parse Allowed controls
    /// </summary>
    private void parse_allowed_controls(IWindowComponent parent, List<IWindowComponent> control_list, XmlNode first, IWindowComponent[] available_components)
    {
        // Every element child is processed in order; text and comment nodes are skipped.
        XmlNode c = first.FirstChild;
        while (c != null)
        {
            if (c.NodeType == XmlNodeType.Element)
            {
                // The element name is compared case-insensitively with each component's tag and
                // the first match is used; an element with no match is skipped. Containers also
                // receive the available list so they can resolve their own children.
                IWindowComponent w = Array.Find<IWindowComponent>(available_components, x => (x.tag ?? "").Equals(c.Name, StringComparison.CurrentCultureIgnoreCase));
                if (w is IWindowContainer)
                    controls.Add((w as IWindowContainer).CreateObject(parent, c, available_components));
                else if (w != null)
                    control_list.Add(w.CreateObject(parent, c));
            }
            c = c.NextSibling;
        }
    }

    public static string process_detail(string headerDetail, IDatabase db, IDatabaseParameters ht)
    {
        // An empty name gives an empty string rather than an object literal.
        if (string.IsNullOrEmpty(headerDetail))
            return "";
        IActionWindow detail = UIComponentSettings.GetItem(headerDetail);
        // A name that resolves to no window or to a window of another type is logged and gives an
        // empty string.
        if (!(detail is DetailHeader))
        {
            Auxiliary.write_debug_message("av_detail_header", "process_detail", "The window [" + headerDetail + "] is not a member of av_detail_header");
            return "";
        }
        DetailHeader dhdr = detail as DetailHeader;
        // Prepared with action I, no default tab and no visible tabs, so components that use these
        // values see them empty.
        tordalor_av_window_prepared r = dhdr.prepare(null, ht, null, "I", new string[0], db);
        // Line breaks are escaped and single quotes become &apos; so the html fits inside the
        // quoted literal; name, style and css are inserted unescaped.
        return string.Format("{{\"name\":'{0}',\"style\":'{1}',\"css\":'{2}', \"html\":'{3}'}}",
            dhdr.name, dhdr.style, dhdr.css,
            (r.html ?? "").Replace("\n", "\\n").Replace("\r", "\\r").Replace("'", "&apos;"));

    }
}

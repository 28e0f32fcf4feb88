/*
 * Builds an in-memory tree of form controls from an XML layout description, and turns posted XML
 * values into database parameters. placeable_objects walks a run of sibling nodes and sends each
 * element, by lowercased name, to a parse_* method. Container parsers (layout, panel, fieldset,
 * tab, table cell) create their object first and pass it back into placeable_objects as the parent
 * of their children, so the recursion follows the XML nesting. Leaf controls are created with
 * their parent and fill themselves through parse_xml. get_value_table, get_object_array_value and
 * parse_default_values handle data rather than layout: default values, a <data> payload and
 * row-based object arrays.
 */
using System;
using System.Linq;
using System.Web;
using System.Collections.Generic;
using System.Xml;
using AlsaTro.Components;

using dbLayer = DataInterfaces.Data;
using System.Web.Security;
using DataObject = DataInterfaces.Implementations.DataObject;
using ObjectArrayAdditional = AlsaTro.Components.action_windows.SuggestionField.ObjectArrayAdditional;
using DatabaseParameter = DataInterfaces.Implementations.DatabaseParameter;


public class tordalor_av_xml_parser
{
    /// <summary>
    /// Names are matched case-insensitively, and unknown elements, text and comments are skipped; a
    /// null first node yields an empty array. For element nodes Attributes is an empty collection
    /// rather than null, so an element without attributes still produces a control. Whatever a
    /// parser returns, null included, is added to the array.
    /// </summary>
    private spsi_av_elements[] placeable_objects(spsi_av_elements parent, XmlNode first)
    {
        List<spsi_av_elements> lst_elems = new List<spsi_av_elements>();
        for (XmlNode c = first; c != null; c = c.NextSibling )
        {
            switch( c.Name.ToLower() )
            {
                case "layout":
                    lst_elems.Add(this.parse_layout(parent, c));
                    break;
                case "button":
                    lst_elems.Add(this.parse_button(parent, c));
                    break;
                case "table":
                    lst_elems.Add(this.parse_table(parent, c));
                    break;
                case "tabcontrol":
                    lst_elems.Add(this.parse_tabcontrol(parent, c));
                    break;
                case "image":
                    lst_elems.Add(this.parse_image(parent, c));
                    break;
                case "check":
                    lst_elems.Add(this.parse_check(parent, c));
                    break;
                case "label":
                    lst_elems.Add(this.parse_label(parent, c));
                    break;
                case "memo":
                    lst_elems.Add(this.parse_memo(parent, c));
                    break;
                case "radio":
                    lst_elems.Add(this.parse_radio(parent, c));
                    break;
                case "text":
                    lst_elems.Add(this.parse_text(parent, c));
                    break;
                case "hidden":
                    lst_elems.Add( this.parse_hidden(parent, c));
                    break;
                case "date":
                    lst_elems.Add( this.parse_date(parent, c));
                    break;
                case "combo":
                    lst_elems.Add( this.parse_combo(parent, c));
                    break;
                case "listbox":
                    lst_elems.Add(this.parse_listbox(parent, c));
                    break;
                case "dbtablecontainer":
                    lst_elems.Add(this.parse_database_table(parent, c));
                    break;
                case "marushka":
                    lst_elems.Add(this.parse_marushka(parent, c));
                    break;
                case "panel":
                    lst_elems.Add(this.parse_panel(parent, c));
                    break;
                case "fieldset":
                    lst_elems.Add(this.parse_fieldset(parent, c));
                    break;
                case "html":
                    lst_elems.Add(this.parse_html(parent, c));
                    break;
                case "suggestion":
                    // Suggestion fields parse themselves in their constructor, which receives the
                    // parent and the node directly.
                    lst_elems.Add(new AlsaTro.Components.action_windows.SuggestionField.tordalor_av_suggestion_field(parent, c));
                    break;
            }
        }
        return lst_elems.ToArray();
     }

    private spsi_av_elements parse_panel(spsi_av_elements parent, XmlNode panel)
    {
        // A null parent selects the parameterless constructor; otherwise the panel is linked to
        // its parent.
        tordalor_av_panel ppanel = parent != null ? new tordalor_av_panel(parent) : new tordalor_av_panel();
        if (panel.Attributes != null)
        {
            // Only name, css and style are read, in any letter case; other attributes are ignored.
            foreach (XmlAttribute at in panel.Attributes)
            {
                switch (at.Name.ToLower())
                {
                    case "name":
                        ppanel.name = at.Value;
                        break;
                        case "css":
                        ppanel.css = at.Value;
                        break;
                        case "style":
                        ppanel.style = at.Value;
                        break;
                }
            }
        }
        XmlNode first = panel.HasChildNodes ? panel.FirstChild : null;
        // Children are parsed with this panel as their parent. With no children the controls array
        // is empty, not null.
        ppanel.controls = this.placeable_objects(ppanel, first);
        return ppanel;
    }
    private spsi_av_elements parse_fieldset(spsi_av_elements parent, XmlNode panel)
    {
        // The XML node only reaches the two-argument constructor, so with a null parent the
        // fieldset's own attributes are not read. Its children are parsed either way.
        tordalor_av_fieldset a = parent != null ? new tordalor_av_fieldset(parent, panel) : new tordalor_av_fieldset();
        XmlNode first = panel.HasChildNodes ? panel.FirstChild : null;
        a.controls = this.placeable_objects(a, first);
        return a;
    }
    private spsi_av_elements parse_html(spsi_av_elements parent, XmlNode panel)
    {
        tordalor_av_html r;
        r = parent != null ? new tordalor_av_html(parent) : new tordalor_av_html();
        // Unlike panel and fieldset, the children here are not passed through placeable_objects;
        // the html object reads the whole node itself through parse_xml.
        r.parse_xml(panel);
        return r;
    }
    private spsi_av_elements parse_marushka(spsi_av_elements parent, XmlNode marusa)
    {
        // Returns null only for a node without an attribute collection. The other leaf parsers
        // below use the same guard.
        if (marusa.Attributes != null)
        {
            tordalor_av_marushka mar = new tordalor_av_marushka(parent);
            mar.parse_xml(marusa);
            return mar;
        }
        return null;
    }
    private spsi_av_elements parse_listbox(spsi_av_elements parent, XmlNode listview)
    {
        if (listview.Attributes != null)
        {
            tordalor_av_listbox lbox = new tordalor_av_listbox(parent);
            lbox.parse_xml(listview);
            return lbox;
        }
        return null;
    }
    private spsi_av_elements parse_database_table(spsi_av_elements parent, XmlNode table)
    {
        if (table.Attributes != null)
        {
            tordalor_av_database_table tb = new tordalor_av_database_table(parent);
            tb.parse_xml(table);
            // Apart from what parse_xml reads, only <sqlParams> children are scanned here. The
            // <param> elements from every such block are gathered into one list in document order,
            // and other children are skipped.
            XmlNode child = table.FirstChild;
            List<tordalor_av_database_table_param> prms = new List<tordalor_av_database_table_param>();
            while( child != null)
            {
                switch (child.Name.ToLower())
                {
                    case "sqlparams":
                        for (XmlNode prm = child.FirstChild; prm != null; prm = prm.NextSibling)
                        {                            
                            switch( prm.Name.ToLower())
                            {
                                case "param":
                                    prms.Add(new tordalor_av_database_table_param(prm));
                                    break;
                            }
                        }
                        break;
                }
                child = child.NextSibling;
            }
            tb.parameters = prms.ToArray();
            return tb;
        }
        return null;
    }
    public tordalor_av_tabcontrol parse_tabcontrol(spsi_av_elements parent, XmlNode tabcontrol)
    {
        // Reads name, css, csstabnormal, csstabselected and style. Only <tab> children become
        // tabs, each created with this tab control as its parent.
        tordalor_av_tabcontrol tab = parent != null ? new tordalor_av_tabcontrol(parent) : new tordalor_av_tabcontrol();
        if (tabcontrol.Attributes != null)
        {
            foreach (System.Xml.XmlAttribute atr in tabcontrol.Attributes)
            {
                switch (atr.Name.ToLower())
                {
                    case "name":
                        tab.name = atr.Value;
                        break;
                    case "css":
                        tab.css = atr.Value;
                        break;
                    case "csstabnormal":
                        tab.css_tab_normal = atr.Value;
                        break;
                    case "csstabselected":
                        tab.css_tab_selected = atr.Value;
                        break;
                    case "style":
                        tab.style = atr.Value;
                        break;
                }
            }
            List<tordalor_av_tab> tabs = new List<tordalor_av_tab>();
            for (XmlNode child = tabcontrol.FirstChild; child != null; child = child.NextSibling)
            {
                switch (child.Name.ToLower())
                {
                    case "tab":
                        tabs.Add(this.parse_tab(tab, child));
                        break;
                }
            }
            tab.tabs = tabs.ToArray();
            return tab;
        }
        return null;
    }
    private tordalor_av_tab parse_tab(tordalor_av_tabcontrol parent, XmlNode tab)
    {
        tordalor_av_tab rtab = new tordalor_av_tab(parent);
        if (tab.Attributes != null)
        {
            rtab.parse_xml(tab);
        }
        // controls is assigned only when the tab has a child node, so an empty tab keeps whatever
        // the tordalor_av_tab constructor left there.
        if (tab.FirstChild != null)
        {
            rtab.controls = this.placeable_objects(rtab, tab.FirstChild);
        }
        return rtab;
    }
    private spsi_av_elements parse_hidden(spsi_av_elements parent, XmlNode hidden)
    {
        if (hidden.Attributes != null)
        {
            tordalor_av_hidden r_hidden = new tordalor_av_hidden(parent);
            r_hidden.parse_xml(hidden);
            return r_hidden;
        }
        return null;
    }
    private spsi_av_elements parse_button(spsi_av_elements parent, XmlNode button)
    {
        if (button.Attributes != null)
        {
            tordalor_av_button r_button = new tordalor_av_button(parent);
            r_button.parse_xml(button);
            return r_button;
        }
        return null;
    }
    public tordalor_av_layout parse_layout(spsi_av_elements parent, XmlNode layout )
    {
        // Unlike the leaf parsers, a layout is returned even without an attribute collection, and
        // its controls are always assigned.
        tordalor_av_layout r_lay = parent != null ? new tordalor_av_layout(parent) : new tordalor_av_layout();
        if (layout.Attributes != null)
        {            
            r_lay.parse_xml(layout);
        }
        XmlNode first = layout.HasChildNodes ? layout.FirstChild : null;
        r_lay.controls = this.placeable_objects(r_lay, first);
        return r_lay;
    }
    private tordalor_av_check parse_check(spsi_av_elements parent, XmlNode check)
    {
        if (check.Attributes != null)
        {
            tordalor_av_check r_check = new tordalor_av_check(parent);
            r_check.parse_xml(check);
            return r_check;
        }
        return null;
    }

    private tordalor_av_image parse_image(spsi_av_elements parent, XmlNode image)
    {
        if (image.Attributes != null)
        {
            tordalor_av_image r_image = new tordalor_av_image(parent);
            r_image.parse_xml(image);
            return r_image;
        }
        return null;
    }
    private tordalor_av_label parse_label(spsi_av_elements parent, XmlNode label)
    {
        if (label.Attributes != null)
        {
            tordalor_av_label r_label = new tordalor_av_label(parent);
            r_label.parse_xml(label);
            return r_label;
        }
        return null;
    }
    private tordalor_av_memo parse_memo(spsi_av_elements parent, XmlNode memo)
    {
        if (memo.Attributes != null)
        {
            tordalor_av_memo r_memo = new tordalor_av_memo(parent);
            r_memo.parse_xml(memo);
            return r_memo;
        }
        return null;
    }
    private tordalor_av_radio parse_radio(spsi_av_elements parent, XmlNode radio)
    {
        if (radio.Attributes != null)
        {
            tordalor_av_radio r_radio = new tordalor_av_radio(parent);
            r_radio.parse_xml(radio);
            return r_radio;
        }
        return null;
    }
    private tordalor_av_text parse_text(spsi_av_elements parent, XmlNode text)
    {
        if (text.Attributes != null)
        {
            tordalor_av_text r_text = new tordalor_av_text(parent);
            r_text.parse_xml(text);
            return r_text;
        }
        return null;
    }
    private spsi_av_elements parse_date(spsi_av_elements parent, XmlNode date)
    {
        if (date.Attributes != null)
        {
            tordalor_av_date r_date = new tordalor_av_date(parent);
            r_date.parse_xml(date);
            return r_date;
        }
        return null;
    }
    private spsi_av_elements parse_combo(spsi_av_elements parent, XmlNode combo)
    {
        if (combo.Attributes != null)
        {
            tordalor_av_combo r_combo = new tordalor_av_combo(parent);
            r_combo.parse_xml(combo);
            return r_combo;
        }
        return null;
    }
    private tordalor_av_table parse_table(spsi_av_elements parent, XmlNode table)
    {
        tordalor_av_table r_table = new tordalor_av_table(parent);
        if (table.Attributes != null)
        {
            r_table.parse_xml(table);
        }
        List<tordalor_av_table_row> rows = new List<tordalor_av_table_row>();
        List<tordalor_av_table_col> cols = new List<tordalor_av_table_col>();
        // <row> children become rows owned by this table, and <col> children become column
        // definitions carrying only a width. Both keep document order.
        for (XmlNode child = table.FirstChild; child != null; child = child.NextSibling)
        {
            switch (child.Name.ToLower())
            {
                case "row":
                    rows.Add(this.parse_table_row( r_table, child ));
                    break;
                case "col":
                    cols.Add(this.parse_table_col(child));
                    break;
            }
        }
        r_table.rows = rows.ToArray();
        r_table.cols = cols.ToArray();
        return r_table;
    }

    private tordalor_av_table_col parse_table_col( XmlNode col)
    {
        // Columns are plain objects with no parent link; only the width attribute is read.
        tordalor_av_table_col tcol = new tordalor_av_table_col();
        if (col.Attributes != null)
        {
            foreach (XmlAttribute a in col.Attributes)
            {
                switch (a.Name.ToLower() )
                {
                    case "width":
                        tcol.width = a.Value;
                        break;
                }
            }
        }
        return tcol;
    }
    private tordalor_av_table_row parse_table_row(tordalor_av_table table, XmlNode row)
    {
        tordalor_av_table_row r_row = new tordalor_av_table_row( table );
        // Cells are parsed only inside this guard, so a row node without an attribute collection
        // comes back with no cells assigned.
        if (row.Attributes != null)
        {
            r_row.parse_xml(row);
            List<tordalor_av_table_cell> cells = new List<tordalor_av_table_cell>();
            for (XmlNode child = row.FirstChild; child != null; child = child.NextSibling)
            {
                switch (child.Name.ToLower())
                {
                    case "cell":
                        cells.Add(this.parse_table_cell( r_row, child));
                        break;
                }
            }
            r_row.cells = cells.ToArray();
        }
        return r_row;
    }
    private tordalor_av_table_cell parse_table_cell(tordalor_av_table_row row, XmlNode cell)
    {
        tordalor_av_table_cell r_cell = new tordalor_av_table_cell(row);
        if (cell.Attributes != null)
        {
            r_cell.parse_xml(cell);
            XmlNode child = cell.FirstChild;
            // Cell contents go through placeable_objects with the cell as parent, so a cell can
            // hold any control, including nested tables or layouts.
            r_cell.controls = this.placeable_objects( r_cell, child);
        }
        return r_cell;
    }

    /// <summary>
    /// Returns the first attribute named "type" in any letter case, such as TYPE="OA". Returns null
    /// when there is no such attribute or the node has no attributes.
    /// </summary>
    private static XmlAttribute findTypeAttribute(XmlNode node)
    {
        if (node.Attributes != null)
        {
            foreach (XmlAttribute aT in node.Attributes)
            {
                switch ((aT.Name ?? "").ToLower())
                {
                    case "type":
                        return aT;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Defaults go in first, then the &lt;data&gt; document is applied on top, so a posted value
    /// with the same name replaces a default's value and type. Any exception, such as malformed XML
    /// in values, is logged, and the parameters collected so far are still returned. Because
    /// defaults are added before LoadXml, invalid XML still yields the defaults.
    /// </summary>
    public static dbLayer.IDatabaseParameters get_value_table(tordalor_av_action_value[] default_values, string values)
    {
        XmlDocument doc = new XmlDocument();
        List<dbLayer.IDatabaseParameter> values_pm = new List<dbLayer.IDatabaseParameter>();
        try
        {
            if (default_values != null)
            {
                foreach (tordalor_av_action_value v in default_values)
                {
                    // Default names are lowercased and take get_native_value, while posted values
                    // below take getRawValue.
                    values_pm.Add(new DatabaseParameter(v.column_name.ToLower(), v.type, v.get_native_value));
                }
            }
            doc.LoadXml(values);
            // The root element must be named data; any other root leaves only the defaults.
            XmlNode root = doc["data"];
            if (root != null)
            {
                for (XmlNode c = root.FirstChild; c != null; c = c.NextSibling )
                {
                    switch (c.Name.ToLower())
                    {                       
                        case "values":
                            // root["values"] returns the first <values> child, so every "values"
                            // match in the loop reads that same element.
                            XmlElement e = root["values"];
                            if (e != null)
                            {
                                
                                for (XmlNode v = e.FirstChild; v != null; v = v.NextSibling)
                                {
                                    if (v.NodeType == XmlNodeType.Element)
                                    {
                                        XmlAttribute tp = tordalor_av_xml_parser.findTypeAttribute(v);
                                        // An element with a type attribute is handled only for the
                                        // exact value "OA", which builds an object array from the
                                        // element's rows; any other type value adds nothing.
                                        // Object-array parameters are appended without checking
                                        // for an existing name.
                                        if (v.Attributes != null && tp != null)
                                        {
                                            switch (tp.Value)
                                            {
                                                case "OA":
                                                    tordalor_av_action_value av = new tordalor_av_action_value(v.Name, DataInterfaces.Enums.DataValueType.object_array, tordalor_av_xml_parser.get_object_array_value(v));
                                                    values_pm.Add(new DatabaseParameter(v.Name.ToLower(), DataInterfaces.Enums.DataValueType.object_array, av.getRawValue));                                                
                                                    break;
                                            }
                                            
                                        }
                                        else
                                        {
                                            // Untyped elements are merged by name, ignoring case.
                                            // For example, a default "status" of 1 and a posted
                                            // <Status>3</Status> leave one "status" parameter,
                                            // whose value and type are read from av after
                                            // set_value.
                                            tordalor_av_action_value av = new tordalor_av_action_value(v.Name, "");
                                            av.set_value(v.InnerText);
                                            dbLayer.IDatabaseParameter fnd = values_pm.Find(x => x.name.Equals(av.column_name, StringComparison.InvariantCultureIgnoreCase));
                                            if (fnd == null)
                                                values_pm.Add(new DatabaseParameter(v.Name.ToLower(), av.type, av.getRawValue));
                                            else
                                            {
                                                fnd.value = av.getRawValue;
                                                fnd.type = av.type;
                                            }
                                            
                                        }
                                    }
                                }
                            }
                            break;
                        default:
                            // Other children of <data> are kept only when they match a system
                            // column name, ignoring case. The first match adds that column's type
                            // and the text converted through ObjConvertor.asString; break leaves
                            // only the inner foreach.
                            foreach (WebControl.treeView.ws_system_column scol in elnotec.common_classes.setting.ws_setting_roles.system_columns)
                            {
                                if (c.Name.Equals(scol.name, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    values_pm.Add(new DatabaseParameter(scol.name.ToLower(), scol.type, new ObjConvertor(c.InnerText).asString));
                                    break;
                                }
                            }
                            break;
                    }
                }
            }
        }
        catch(Exception e)
        {
            AlsaTro.Components.Auxiliary.write_debug_message("tordalor_av_xml_parser->get_value_table", "ERROR", e.Message);
        }
        return new AlsaTro.Resouces.GFParameters( values_pm);
    }
    // Element children of each <row> element form one row of the object array
    private static DataInterfaces.Data.IDataObject get_object_array_value(XmlNode array)
    {
        DataObject ret = new DataObject();
        List<object[]> rows = new List<object[]>();
        List<DataInterfaces.Data.IReaderColumn> cols = new List<DataInterfaces.Data.IReaderColumn>();
        // Column 0 is reserved for the per-row ObjectArrayAdditional entry, so data columns start
        // at index 1.
        cols.Add(new DataInterfaces.Implementations.ReaderColumn(0, "ObjectArrayAdditional", ""));
        try
        {
            for (XmlNode row = array.FirstChild; row != null; row = row.NextSibling )
            {
                if (row.NodeType == XmlNodeType.Element)
                {
                    if ((row.Name ?? "").Equals("row", StringComparison.CurrentCultureIgnoreCase))
                    {
                        XmlNode cNode = row.FirstChild;
                        ObjectArrayAdditional row_additional = new ObjectArrayAdditional();
                        // The row attributes min, max, itemType and eid are matched
                        // case-sensitively, and are read only when the row has at least one child
                        // node.
                        if (cNode != null && row.Attributes != null)
                        {
                            foreach (XmlAttribute a in row.Attributes)
                            {
                                switch (a.Name)
                                {
                                    case "min":
                                        row_additional.min = a.Value;
                                        break;
                                    case "max":
                                        row_additional.max = a.Value;
                                        break;
                                    case "itemType":
                                        row_additional.item_type = System.Xml.XmlConvert.ToInt16(a.Value);
                                        break;
                                    case "eid":
                                        row_additional.eid = a.Value;
                                        break;
                                }
                            }
                        }
                        List<object> vals = new List<object>();
                        vals.Add(row_additional);
                        while (cNode != null)
                        {
                            // A column is added the first time a child name appears in any row.
                            // Its index is the current column count and its type is the child's
                            // type attribute, or "" when that is absent. Values are appended in
                            // child order, so a value's position matches its column only when the
                            // row lists children in the order the columns were first seen.
                            // Example: <row min="1"><a>x</a><b>y</b></row> gives columns
                            // ObjectArrayAdditional, a, b and the row [additional, x, y].
                            if (!cols.Exists(x => x.name.Equals(cNode.Name, StringComparison.InvariantCultureIgnoreCase)))
                            {
                                XmlAttribute type = cNode != null && cNode.Attributes != null ? cNode.Attributes["type"] : null;
                                DataInterfaces.Implementations.ReaderColumn col = new DataInterfaces.Implementations.ReaderColumn(cols.Count, cNode.Name, type != null ? type.Value : "");
                                cols.Add(col);
                            }
                            vals.Add(AlsaTro.Components.Auxiliary.get_cdata_section(cNode));
                            cNode = cNode.NextSibling;
                        }
                        rows.Add(vals.ToArray());
                        // ToArray has already copied the values, so clearing the list does not
                        // change the stored row.
                        vals.Clear();
                    }
                }
            }
            ret.data = rows.ToArray();
            ret.columns = cols.ToArray();
        }
        catch (Exception e)
        {
            // Any failure, for example an itemType that is not a valid Int16, discards the partial
            // rows and returns the exception wrapped by DataObject.Exception.
            return DataObject.Exception(e);
        }
        return ret;
    }
    /// <summary>
    /// Only element children named "element" (in any case) are read. Their name, valuetype and
    /// defaultvalue attributes are applied in the order they appear, with valuetype going through
    /// decode_type. Entries that are still isEmpty afterwards are dropped.
    /// </summary>
    internal tordalor_av_action_value[] parse_default_values(XmlNode def_values)
    {
        List<tordalor_av_action_value> lst_values = new List<tordalor_av_action_value>();
        for (XmlNode child = def_values.FirstChild; child != null; child = child.NextSibling)
        {
            if (child.NodeType != XmlNodeType.Element)
                continue;
            switch (child.Name.ToLower())
            {
                case "element":
                    tordalor_av_action_value def_value = tordalor_av_action_value.Empty;
                    if (child.Attributes != null)
                    {
                        foreach (XmlAttribute at in child.Attributes)
                        {
                            switch (at.Name.ToLower())
                            {
                                case "name":
                                    def_value.column_name = at.Value;
                                    break;
                                case "valuetype":
                                    def_value.type = tordalor_av_action_value.decode_type(at.Value);
                                    break;
                                case "defaultvalue":
                                    def_value.set_value(at.Value);
                                    break;
                            }
                        }
                    }
                    if (!def_value.isEmpty)
                        lst_values.Add(def_value);
                    break;
            }
        }
        return lst_values.ToArray();
    }
}

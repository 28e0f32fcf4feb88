/*
 * Builds a detail-header window from an XML definition and renders it to HTML for the client. The
 * constructor reads the node's attributes, then recursively turns its child elements into a tree
 * of control models: tables hold cols and rows, rows hold cells, and cells and panels hold further
 * controls parsed by the same dispatcher. At render time prepare may load one data object through
 * the resource named by sql. It then asks each top-level control, in document order, for read-only
 * HTML and merges the pieces into one result. process_detail looks a window up by name and packs
 * its rendered output into a single-quoted object literal string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using AlsaTro.Resouces;
using DataInterfaces.Data;
using DataInterfaces.Implementations;
using AlsaTro.Components;
using elnotec.common_classes.setting;
using System.Xml.Serialization;
using System.Web;
using DataInterfaces.Resource;
using WebControl.treeView;

namespace AlsaTro.Components
{
    public class av_detail_header : IActionWindow
    {
        private string _sql;
        private string _css;
        private string _style;
        private string _name;
        /// <summary>
        /// Top-level controls in document order; prepare renders them in this order, while nested
        /// controls live inside their table cells and panels.
        /// </summary>
        private List<spsi_av_elements> _controls = new List<spsi_av_elements>();
        public av_detail_header(XmlNode node)
        {
            // ParseXml reports failure by returning the exception rather than throwing; this
            // constructor discards it, so a bad definition leaves a partly filled header holding
            // whatever was parsed before the error.
            ParseXml(node);
        }
        public IActionWindow CreateObject(XmlNode node, IWindowComponent[] components) { return new av_detail_header(node); }
        public List<spsi_av_elements> controls { get { return _controls; } set { _controls = value; } }
        public List<tordalor_av_render_control> all_controls() { return null; }
        public string sql { get { return _sql; } set { _sql = value; } }
        #region IActionWindow Members
        public string css { get { return _css; } set { _css = value; } }
        public string style { get { return _style; } set { _style = value; } }
        public string name { get { return _name; } set { _name = value; } }
        public string tag { get { return "detailHeader"; } }
        public bool used_in_actions { get { return false; } }
        public tordalor_av_window_prepared prepare(string default_tab, IDatabaseParameters sql_params, string select, string action, string[] visible_tabs, IDatabase database)
        {
            // Starts from the empty data object so controls still have a data object to bind to
            // when no sql is set or the named resource is not an ISimple.
            IDataObject data = DataInterfaces.Implementations.DataObject.empty;
            if (!string.IsNullOrEmpty(sql))
            {
                // sql holds a resource key rather than query text; the fetched resource is used
                // only when it implements ISimple.
                object obj = GFResources.GetItem(sql);
                if (obj is ISimple) data = (obj as ISimple).GetData(database, sql_params);
            }
            tordalor_av_window_prepared result = new tordalor_av_window_prepared();
            // Every control is rendered with read_only set to true, so a header shows values but
            // never offers editing; the lookup built by Auxiliary.hashed_names from the data's
            // columns is passed along with the data.
            foreach (var item in controls) result.Merge(item.html(action, true, default_tab, visible_tabs, data, Auxiliary.hashed_names(data.columns), sql_params, database));
            return result;
        }
        #endregion
        #region parsing
        public Exception ParseXml(XmlNode input)
        {
            try
            {
                // Only these four attribute names are recognised, matched case-sensitively; any
                // other attribute is ignored.
                if (input.Attributes != null) foreach (XmlAttribute attr in input.Attributes)
                        switch (attr.Name)
                        {
                            case "name":
                                name = attr.Value;
                                break;
                            case "sql":
                                sql = attr.Value;
                                break;
                            case "css":
                                css = attr.Value;
                                break;
                            case "style":
                                style = attr.Value;
                                break;
                        }
                // Child elements are parsed after the attributes, with no parent because they are
                // the top-level controls.
                parse_allowed_controls(null, controls, input);
            }
            catch (Exception ex) { return ex; }
            return null;
        }
        private void parse_allowed_controls(spsi_av_elements parent, List<spsi_av_elements> control_list, XmlNode first)
        {
            // Text, comments and other non-element children are skipped, and elements with unknown
            // names are dropped without notice; the parent is passed down so each control knows
            // the container it sits in.
            for (XmlNode node = first.FirstChild; node != null; node = node.NextSibling)
                if (node.NodeType == XmlNodeType.Element)
                    switch (node.Name)
                    {
                        case "table": control_list.Add(parse_table(parent, node)); break;
                        case "panel": control_list.Add(parse_panel(parent, node)); break;
                        case "image": control_list.Add(new tordalor_av_image(parent, node)); break;
                        case "button": control_list.Add(new tordalor_av_button(parent, node)); break;
                        case "label": control_list.Add(new tordalor_av_label(parent, node)); break;
                        case "html": control_list.Add(new tordalor_av_html(parent, node)); break;
                    }
        }
        private tordalor_av_table parse_table(spsi_av_elements parent, XmlNode table)
        {
            // The table model is created before its rows so that each row, and through it each
            // cell, can point back to it.
            tordalor_av_table table_model = new tordalor_av_table(parent);
            if (table.Attributes != null) table_model.parse_xml(table);
            List<tordalor_av_table_row> list_rows = new List<tordalor_av_table_row>();
            List<tordalor_av_table_col> col_list = new List<tordalor_av_table_col>();
            // Children are matched by lower-cased name, so Row and row both work; text nodes have
            // names such as #text and never match.
            for (XmlNode item = table.FirstChild; item != null; item = item.NextSibling)
                switch (item.Name.ToLower())
                {
                    case "col": col_list.Add(parse_table_col(item)); break;
                    case "row": list_rows.Add(parse_table_row(table_model, item)); break;
                }
            table_model.rows = list_rows.ToArray();
            table_model.cols = col_list.ToArray();
            return table_model;
        }
        private tordalor_av_panel parse_panel(spsi_av_elements parent, XmlNode panel)
        {
            // The panel itself is the parent for its children, and parse_allowed_controls
            // recurses, so panels can nest tables, panels and other controls to any depth.
            tordalor_av_panel panel_model = new tordalor_av_panel(parent, panel);
            List<spsi_av_elements> item_list = new List<spsi_av_elements>();
            parse_allowed_controls(panel_model, item_list, panel);
            panel_model.controls = item_list.ToArray();
            return panel_model;
        }
        private tordalor_av_table_col parse_table_col(XmlNode col)
        {
            tordalor_av_table_col tc = new tordalor_av_table_col();
            if (col.Attributes != null) foreach (XmlAttribute attr in col.Attributes)
                    switch (attr.Name.ToLower())
                    {
                        // Only width is read from a col element; other attributes are ignored.
                        case "width": tc.width = attr.Value; break;
                    }
            return tc;
        }
        private tordalor_av_table_row parse_table_row(tordalor_av_table table, XmlNode row)
        {
            tordalor_av_table_row tr = new tordalor_av_table_row(table);
            // For an element the attribute collection is empty rather than null, so cells are
            // parsed for every row element; the check only matters for other node kinds.
            if (row.Attributes != null)
            {
                tr.parse_xml(row);
                List<tordalor_av_table_cell> cells = new List<tordalor_av_table_cell>();
                for (XmlNode item = row.FirstChild; item != null; item = item.NextSibling)
                    switch (item.Name.ToLower())
                    {
                        case "cell": cells.Add(parse_table_cell(tr, item)); break;
                    }
                tr.cells = cells.ToArray();
            }
            return tr;
        }
        private tordalor_av_table_cell parse_table_cell(tordalor_av_table_row row, XmlNode cell)
        {
            tordalor_av_table_cell table_cell = new tordalor_av_table_cell(row);
            if (cell.Attributes != null)
            {
                // Cell attributes are read before its children, and the cell becomes the parent of
                // every control inside it.
                table_cell.parse_xml(cell);
                List<spsi_av_elements> item_list = new List<spsi_av_elements>();
                parse_allowed_controls(table_cell, item_list, cell);
                table_cell.controls = item_list.ToArray();
            }
            return table_cell;
        }
        #endregion
        /// <summary>
        /// Returns an empty string for an empty name, and also when the named window is not a
        /// detail header, which additionally writes a debug message.
        /// </summary>
        public static string process_detail(string headerDetail, IDatabase db, IDatabaseParameters ht)
        {
            if (string.IsNullOrEmpty(headerDetail)) return "";
            IActionWindow detailWindow = tordalor_av_windows.GetItem(headerDetail);
            if (!(detailWindow is av_detail_header))
            {
                AlsaTro.Components.Auxiliary.write_debug_message("av_detail_header", "process_detail", "The window [" + headerDetail + "] is not a member of av_detail_header");
                return "";
            }
            av_detail_header hd = detailWindow as av_detail_header;
            // Renders with action I, no default tab, no select and an empty visible-tab list.
            var preparedWindow = hd.prepare(null, ht, null, "I", new string[0], db);
            // The HTML sits inside single quotes, so a line break becomes a backslash followed by
            // n (or r) and an apostrophe becomes &apos;; name, style and css are inserted as they
            // are, without escaping.
            return string.Format("{{\"name\":'{0}',\"style\":'{1}',\"css\":'{2}', \"html\":'{3}'}}", hd.name, hd._style, hd.css, (preparedWindow.html ?? "").Replace("\n", @"\n").Replace("\r", @"\r").Replace("'", "&apos;"));
        }
    }
}

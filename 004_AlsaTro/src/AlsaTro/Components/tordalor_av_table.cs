/*
 * Renders an HTML table from its column definitions and row objects. html merges each row's
 * prepared output in array order. It then writes the table tag with the base attributes plus
 * cellpadding and cellspacing, followed by the col markup and the merged rows. parse_xml reads
 * only table-level attributes, and rows and cols stay empty arrays until they are assigned.
 */
using System;
using DataInterfaces.Data;
using System.Collections;
using DataInterfaces.Resource;
using System.Xml;
using AlsaTro.Authentication;

namespace AlsaTro.Components
{
    public class tordalor_av_table : tordalor_av_render_control, spsi_av_elements
    {
        public tordalor_av_table_row[] rows
        {
            get { return _rows; }
            set { _rows = value; }
        }

        public tordalor_av_table_col[] cols
        {
            get { return _cols; }
            set { _cols = value; }
        }

        private tordalor_av_table_row[] _rows = new tordalor_av_table_row[0];
        private tordalor_av_table_col[] _cols = new tordalor_av_table_col[0];

        public tordalor_av_table(spsi_av_elements parent)
        {
            this._parent_element = parent;
        }

        /// <summary>
        /// Constructing from a node stores the parent first and then reads the attributes.
        /// </summary>
        public tordalor_av_table(spsi_av_elements parent, XmlNode table)
            : this(parent)
        {
            parse_xml(table);            
        }
        
        public string cellpadding
        {
            get { return this._cellpadding; }
            set { this._cellpadding = value; }
        }

        public string cellspacing
        {
            get { return this._cellspacing; }
            set { this._cellspacing = value; }
        }

        protected override string get_attributes_html(string lang)
        {
            // Starts from the base id, class, style, maxlength and title attributes.
            string result = base.get_attributes_html(lang);

            // cellpadding and cellspacing are copied as strings unchanged, so cellpadding 4 gives
            // cellpadding="4".
            result += (String.IsNullOrEmpty(this.cellpadding)) ? "" : String.Format(" cellpadding=\"{0}\"", this.cellpadding);
            result += (String.IsNullOrEmpty(this.cellspacing)) ? "" : String.Format(" cellspacing=\"{0}\"", this.cellspacing);

            // The leading line break lands inside the opening tag, so the output reads <table
            // followed by a newline and then the attributes.
            return "\r\n" + result;
        }

        private string get_cols_html
        {
            get
            {
                string result = "";
                // Each column's html is appended in order. An empty cols array still yields the
                // leading line break.
                foreach (tordalor_av_table_col c in this.cols) result += c.html;

                return "\r\n" + result;
            }
        }

        #region Свойства и методы элемента

        public bool control_for_edit
        {
            get { return false; }
        }

        public spsi_av_elements parent_element { get { return _parent_element; } }
        #endregion

        public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
        {
            string lang = Auxiliary.get_language(sql_params);

            tordalor_av_window_prepared result = new tordalor_av_window_prepared();
            // Every row receives the same data row and name map, so cells in any row read the same
            // record.
            foreach (tordalor_av_table_row r in this.rows) result.Merge(r.html(action, read_only, default_tab, visible_tabs, row, lowered_names, sql_params, database));

            // The col markup is placed before the rows, and the closing tag goes on its own line.
            result.html = String.Format("<table{0}>{1}{2}\r\n</table>", get_attributes_html(lang), get_cols_html, result.html);
            return result;
        }

        /// <summary>
        /// Attribute names are matched case-insensitively and others are ignored. Rows and columns
        /// are not read from the node.
        /// </summary>
        public void parse_xml(XmlNode table)
        {
            foreach (XmlAttribute a in table.Attributes)
            {
                switch (a.Name.ToLower())
                {
                    case "name":
                        this.name = a.Value;
                        break;
                    case "css":
                        this.css = a.Value;
                        break;
                    case "style":
                        this.style = a.Value;
                        break;
                    case "cellpadding":
                        this.cellpadding = a.Value;
                        break;
                    case "cellspacing":
                        this.cellspacing = a.Value;
                        break;
                }
            }
        }

        private string _cellpadding;
        private string _cellspacing;
        private spsi_av_elements _parent_element;
    }
}

/*
 * Renders a database-backed grid as a placeholder div plus JavaScript that defines, fills and
 * draws the table. parse_xml copies attributes onto the control and loads the node's inner XML,
 * wrapped in a data element with the font attributes, into the tordalor_table_request held in
 * _table. html picks the rows: the caller's row set when select and structured are both empty,
 * otherwise data fetched from the structured object or a GFResources entry, whose columns also add
 * lookup aliases. javascript_code and dynamic_table_body both read the definition in _table, and
 * Clone deep-copies parameters and that request.
 */
using System;
using System.Data;
using System.Xml;
using elnotec.common_classes;
using elnotec.common_classes.setting;
using DataInterfaces.Resource;
using System.Collections;
using DataInterfaces.Data;
using DataInterfaces.Folders;
using DataInterfaces.Implementations;
using AlsaTro.Components;
using AlsaTro.Resouces;
using System.Web.UI;
namespace AlsaTro.Components
{
    /// <summary>
    /// Table control for a view; XML serialization maps it to the table element, and ICloneable
    /// lets a configured instance be duplicated through Clone.
    /// </summary>
    [Serializable, System.Xml.Serialization.XmlRoot("table", Namespace = "http://framework.example/frameworks/AlsaTro/actions_view.xsd", IsNullable = false)]
    public class tordalor_av_database_table : tordalor_av_render_control, spsi_av_elements, System.ICloneable
    {
        /// <summary>
        /// Parameter entries for the table. The default is an empty array; keep it non-null,
        /// because Clone passes it straight to Array.ConvertAll, which rejects a null array.
        /// </summary>
        public tordalor_av_database_table_param[] parameters
        {
            get
            {
                return _parameters;
            }
            set
            {
                _parameters = value;
            }
        }
        private tordalor_av_database_table_param[] _parameters = new tordalor_av_database_table_param[0];

        public string specialSource
        {
            get
            {
                return _specialSource;
            }
            set
            {
                _specialSource = value;
            }
        }

        /// <summary>
        /// Whether rows can be selected. parse_xml sets it true only for the values "1" or "true"
        /// (any case); the default is true.
        /// </summary>
        public bool select_row
        {
            get
            {
                return _select_row;
            }
            set
            {
                _select_row = value;
            }
        }

        /// <summary>
        /// Resource key resolved through GFResources.GetItem in html. It is used only when
        /// structured is null; if both are empty, html renders the caller's own rows.
        /// </summary>
        public string select
        {
            get
            {
                return _select;
            }
            set
            {
                _select = value;
            }
        }

        /// <summary>
        /// Data source object that takes priority over select; its columns also supply the name and
        /// title aliases registered in html.
        /// </summary>
        public IStructured structured
        {
            get
            {
                return _structured;
            }
            set
            {
                _structured = value;
            }
        }

        public bool system_column
        {
            get
            {
                return _system_column;
            }
            set
            {
                _system_column = value;
            }
        }

        /// <summary>
        /// Font size, default 8. parse_xml replaces it only when the fontsize attribute parses as
        /// an integer.
        /// </summary>
        public int font_size
        {
            get
            {
                return _font_size;
            }
            set
            {
                _font_size = value;
            }
        }
        public string font_weight
        {
            get
            {
                return _font_weight;
            }
            set
            {
                _font_weight = value;
            }
        }
        public string font_family
        {
            get
            {
                return _font_family;
            }
            set
            {
                _font_family = value;
            }
        }

        /// <summary>
        /// Marks the table as a required field. It also drives control_for_edit, the hidden input
        /// emitted by html and the rq flag in js_control.
        /// </summary>
        public bool required
        {
            get
            {
                return _required;
            }
            set
            {
                _required = value;
            }
        }

        /// <summary>
        /// Table request holding the definition loaded by parse_xml. Every render step reads its
        /// id, font definition and builders.
        /// </summary>
        public tordalor_table_request table
        {
            get
            {
                return _table;
            }
            set
            {
                _table = value;
            }
        }

        /// <summary>
        /// Defaults that apply until parse_xml or Clone overwrites them: rows selectable, system
        /// column on, 8-point normal Tahoma, not required.
        /// </summary>
        private bool _select_row = true;
        private string _specialSource;
        private string _select;
        private IStructured _structured;
        private bool _system_column = true;
        private int _font_size = 8;
        private string _font_weight = "normal";
        private string _font_family = "Tahoma";
        private bool _required = false;
        private tordalor_table_request _table = new tordalor_table_request();

        public tordalor_av_database_table(spsi_av_elements parent)
        {
            _parent_element = parent;
        }

        /// <summary>
        /// A table counts as an edit control only when it is required, because only then does it
        /// emit the hidden input that validation targets.
        /// </summary>
        public bool control_for_edit
        {
            get { return required; }
        }

        public spsi_av_elements parent_element
        {
            get
            {
                return _parent_element;
            }
            set
            {
                _parent_element = value;
            }
        }

        private spsi_av_elements _parent_element;

        /// <summary>
        /// Builds the script that declares tbl and global_params and defines ASP_TABLE(). Inside
        /// the function the steps run in a fixed order: table definition, column descriptors, body
        /// drawing, table_resize and the body's own code. Columns must exist before draw_body_table
        /// runs. A null row object or one carrying an error yields an empty string, so no table
        /// script is emitted.
        /// </summary>
        private string javascript_code(Pair selection,
                                        IDataObject row,
                                        Hashtable lowered_names,
                                        IStructuredDataColumn[] resource_columns,
                                        string lang)
        {
            if (row == null || row.error != null)
            {
                return "";
            }
            IReaderColumn[] columns = (row != null) ? row.columns : new ReaderColumn[0];
            string code = "";
            code += "var tbl;";
            // Doubled braces are string.Format escapes for a literal JavaScript object. For
            // example, the name "orders" gives var global_params={sysobj:null,template:'orders'};.
            code += string.Format("var global_params={{sysobj:null,template:'{0}'}};", name);
            code += "function ASP_TABLE(){";
            code += _table.create_table_definition();
            // Column descriptors are derived from the reader columns, the resource column
            // overrides, the data itself and the request's font definition.
            ws_folder_table_column[] cols = ws_folder_data_js.get_colum_array(lang,
                                                                                columns,
                                                                                resource_columns,
                                                                                row.data,
                                                                                _table.font_definition);
            code += _table.create_table_columns(new ws_folder_table_columns(cols));

            // The body HTML is placed inside a single-quoted JavaScript string argument of
            // draw_body_table, so create_table_body's html must already be valid in that context.
            code += "tbl.draw_body_table('";
            create_table_body_result table_body = _table.create_table_body(selection,
                                                                    lowered_names,
                                                                    row.data);
            code += table_body.html;

            code += "');";
            // The resize is called after the body is drawn. The body's extra code runs last, still
            // inside ASP_TABLE.
            code += "table_resize();";
            code += table_body.code;
            code += "}";
            return code;
        }

        /// <summary>
        /// Returns an empty string when css is empty, otherwise a leading-space class attribute;
        /// for example, css "grid" gives  class="grid".
        /// </summary>
        protected override string get_css_html
        {
            get
            {
                return (string.IsNullOrEmpty(this.css)) ? "" : string.Format(" class=\"{0}\"", css);
            }
        }

        protected override string get_style_html
        {
            get
            {
                return (string.IsNullOrEmpty(this.style)) ? "" : string.Format(" style=\"{0}\"", style);
            }
        }

        /// <summary>
        /// Concatenates the class and style fragments, so the wrapper div gets whichever of the two
        /// are set.
        /// </summary>
        protected override string get_attributes_html(string lang)
        {
            return string.Format("{0}{1}", get_css_html, get_style_html);
        }

        /// <summary>
        /// Client-side validation descriptor. The element id is the control name plus "_id", which
        /// matches the hidden input html emits when required is set. For example, name "orders"
        /// with required true gives
        /// {element:'orders_id',element_code:'',rq:true,rqm:'...',rqc:'',type:'...'} with the
        /// max-length fragment after type.
        /// </summary>
        public override string js_control(string lang)
        {
            lang_item item = _lang_item(lang);
            return string.Format("{{element:'{0}_id',element_code:'',rq:{3},rqm:'{4}',rqc:'',type:'{1}'{2}}}",
                                    this.name,
                                    this.value_type.ToString(),
                                    get_max_length_js,
                                    this.required ? "true" : "false",
                                    ObjConvertor.JSSafetyString(item.required_text)
                    );
        }

        /// <summary>
        /// Produces the wrapper div, the table container and the table script. On a lookup or data
        /// failure it instead returns a prepared window that carries only an error or is empty.
        /// </summary>
        public tordalor_av_window_prepared html(string action,
                                            bool read_only,
                                            string default_tab,
                                            string[] visible_tabs,
                                            IDataObject rows,
                                            Hashtable lowered_names,
                                            IDatabaseParameters sql_params,
                                            IDatabase database)
        {
            string lang = Auxiliary.get_language(sql_params);
            tordalor_av_window_prepared result = new tordalor_av_window_prepared();
            IDataObject container_data = null;
            Hashtable container_lowered_names = null;
            // Starts as an empty array so that the alias loop and get_colum_array receive an array
            // even when the source defines no columns.
            IStructuredDataColumn[] resource_columns = new GFDataColumn[0];
            if (string.IsNullOrEmpty(this.select) && this.structured == null)
            {
                container_data = rows;
                container_lowered_names = lowered_names;
            }
            else
            {
                // structured wins over select; select is only looked up when structured is null.
                object container_object = (this.structured != null) ? this.structured : GFResources.GetItem(this.select);

                // The error is recorded but processing continues. A null object matches neither
                // type test below, container_data stays null, and the early return hands back this
                // error result.
                if (container_object == null)
                {
                    result.error = string.Format("Nebyl nalezen zdroj selectu: {0}", this.select);
                }

                if (container_object is IStructured)
                {
                    IStructured structured = container_object as IStructured;
                    // A structured source with null columns keeps the empty default array.
                    resource_columns = (container_object as IStructured).columns ?? resource_columns;
                    container_data = structured.GetData(database, sql_params);
                }
                else if (container_object is ISimple)
                {
                    container_data = (container_object as ISimple).GetData(database, sql_params);
                }
                // Also reached when the source returns no data; then result has no error and no
                // HTML.
                if (container_data == null)
                {
                    return result;
                }
                // The lookup is rebuilt from the fetched data's columns; the caller's
                // lowered_names is not used on this path.
                container_lowered_names = Auxiliary.hashed_names(container_data.columns);
                // Registers each resource column's lowered name and lowered title as extra keys
                // pointing at the data column whose name matches case-insensitively. Existing keys
                // are kept, and a resource column with no matching data column adds nothing. For
                // example, name "Cust_Id" and title "Customer" matching data column index 2 add
                // "cust_id" and "customer", both mapping to 2.
                if (container_data.hasRows && resource_columns != null)
                {
                    foreach (IStructuredDataColumn column in resource_columns)
                    {
                        int column_index = Array.FindIndex(container_data.names, (x => x.Equals(column.name, StringComparison.CurrentCultureIgnoreCase)));
                        if (!container_lowered_names.ContainsKey((column.name ?? "").ToLower()) && column_index > -1)
                        {
                            container_lowered_names.Add(column.name.ToLower(), column_index);
                        }

                        // A null title becomes an empty string, so a matched column without a
                        // title can register the key "".
                        string title_lowered = (column.title ?? "").ToLower();
                        if (!container_lowered_names.ContainsKey(title_lowered) && column_index > -1)
                        {
                            container_lowered_names.Add(title_lowered, column_index);
                        }
                    }
                }
            }
            // A data-level error replaces the whole render with just that error message.
            if (container_data != null && container_data.error != null)
            {
                result.error = container_data.error.Message;
                return result;
            }

            // The current row selection travels as the TABLE_ROW_SELECTION request parameter. A
            // missing parameter, or a value that is not a Pair, leaves selection null.
            IDatabaseParameter pair_param = sql_params.GetParameter("TABLE_ROW_SELECTION");
            Pair selection = (pair_param != null) ? pair_param.value as Pair : null;

            // The container div's id is the table request's id, not the control name, and the
            // script draws into it. overflow:hidden with position:relative is placed before the
            // control's own style, so later rules in that style override it.
            string table_init = string.Format("<div id=\"{0}\" style=\"overflow:hidden;position:relative;{1}\"></div>\r\n", _table.table.id, this.style);
            // The hidden input's id, name plus "_id", is the element that js_control's validation
            // descriptor points at.
            if (this.required)
            {
                table_init += string.Format("<input type=\"hidden\" id=\"{0}_id\" />", this.name);
            }

            // The javascript_code result is handed to the prepared window as its script, alongside
            // the wrapped HTML and this control.
            return new tordalor_av_window_prepared(string.Format(@"<div{0}>{1}</div>", get_attributes_html(lang), table_init),
                                              this,
                                              javascript_code(selection,
                                                              container_data,
                                                              container_lowered_names,
                                                              resource_columns,
                                                              lang));
        }

        /// <summary>
        /// Attribute names match case-insensitively and unknown ones are ignored. The three font
        /// attributes are both stored and copied onto the data element. For example, &lt;table
        /// name="t" fontsize="10"&gt;X&lt;/table&gt; loads "&lt;data
        /// fontsize=\"10\"&gt;X&lt;/data&gt;" into the table request.
        /// </summary>
        public void parse_xml(XmlNode table)
        {
            string attrs = "";
            foreach (XmlAttribute atr in table.Attributes)
            {
                switch (atr.Name.ToLower())
                {
                    case "name":
                        this.name = atr.Value;
                        break;

                    case "css":
                        this.css = atr.Value;
                        break;

                    case "style":
                        this.style = atr.Value;
                        break;

                    // required changes only when the value parses as a boolean. Unlike select_row,
                    // "1" is not accepted here.
                    case "required":
                        bool rqd = false;
                        if (bool.TryParse(atr.Value, out rqd))
                        {
                            this.required = rqd;
                        }
                        break;

                    case "requiredmessage":
                        this.required_text = atr.Value;
                        break;

                    case "select_row":
                        this.select_row = (atr.Value == "1" || atr.Value.ToLower() == "true");
                        break;

                    case "select":
                        this.select = atr.Value;
                        break;

                    case "fontsize":
                        attrs += merge_attrs(atr);
                        int fnt_sz = 0;
                        if (int.TryParse(atr.Value, out fnt_sz))
                        {
                            this.font_size = fnt_sz;
                        }
                        break;

                    case "fontweight":
                        attrs += merge_attrs(atr);
                        this.font_weight = atr.Value;
                        break;

                    case "fontfamily":
                        attrs += merge_attrs(atr);
                        this.font_family = atr.Value;
                        break;
                }
            }

            string content = string.Format("<data{0}>", attrs);
            content += table.InnerXml;
            content += "</data>";
            this.table.deserialize(content);
        }

        /// <summary>
        /// Re-emits an attribute with its original name casing; for example, fontWeight="bold"
        /// gives  fontWeight="bold".
        /// </summary>
        private string merge_attrs(XmlAttribute atr)
        {
            return string.Format(" {0}=\"{1}\"", atr.Name, atr.Value);
        }

        /// <summary>
        /// Metoda pro dynamické obnovení těla tabulky
        /// </summary>
        /// <param name="resource_columns">Sloupce definované na zdroji pro odlišné renderování</param>
        /// <param name="rows">Vlastní data tabulky</param>
        /// <param name="lang">Jazyk</param>
        /// <param name="selection">aktuální výběr</param>
        /// <returns>JS méthody pro dynamické obnovení</returns>
        public string dynamic_table_body(string lang,
                                        IStructuredDataColumn[] resource_columns,
                                        IDataObject rows,
                                        Pair selection)
        {
            // Returns an empty string for null rows. Unlike javascript_code it does not check
            // rows.error, does not wrap anything in ASP_TABLE, and skips table_resize and the body
            // code.
            if (rows == null)
            {
                return "";
            }
            Hashtable container_lowered_names = Auxiliary.hashed_names(rows.columns);

            // Reassigns global_params instead of declaring it, with template set to the table
            // request's id. javascript_code uses the control name there.
            string result = string.Format("global_params={{sysobj:[{0}],template:'{1}'}};", "null", this.table.table.id);
            result += _table.create_table_definition();

            ws_folder_table_column[] cols = ws_folder_data_js.get_colum_array(lang,
                                                                                rows.columns,
                                                                                resource_columns,
                                                                                rows.data,
                                                                                this.table.font_definition);
            result += _table.create_table_columns(new ws_folder_table_columns(cols));
            result += "tbl.draw_body_table('";
            result += _table.create_table_body(selection, container_lowered_names, rows.data).html;
            result += "');";
            return result;
        }

        /// <summary>
        /// Copies every configured value. Parameters and the table request are cloned, while
        /// parent_element and structured are shared with the original by reference.
        /// </summary>
        public object Clone()
        {
            return new tordalor_av_database_table(parent_element)
            {
                parameters = Array.ConvertAll<tordalor_av_database_table_param, tordalor_av_database_table_param>(parameters, new Converter<tordalor_av_database_table_param, tordalor_av_database_table_param>(x => (tordalor_av_database_table_param)x.Clone())),
                name = name,
                css = css,
                style = style,
                specialSource = specialSource,
                select_row = select_row,
                select = select,
                structured = structured,
                system_column = system_column,
                font_size = font_size,
                font_weight = font_weight,
                font_family = font_family,
                required = required,
                required_text = required_text,
                table = table.Clone() as tordalor_table_request
            };
        }
    }
}

/*
 * Image control. html renders an <image> tag with the control's attributes, a src built from the
 * src template, and optional alt, width and height. Placeholders in src are filled from the first
 * data row or from request parameters, and the result is HTML-attribute-encoded. parse_xml reads
 * the attributes. The width and height values go through XmlConvert.ToInt32, which throws on
 * non-integer text.
 */
using System;
using System.Data;
using System.Xml;
using elnotec.common_classes;
using DataInterfaces.Resource;
using System.Collections;
using System.Collections.Generic;
using DataInterfaces.Data;
using DataInterfaces.Implementations;
using AlsaTro.Components;
using AlsaTro.Resouces;

namespace AlsaTro.Components
{
    [Serializable, System.Xml.Serialization.XmlRoot("image", Namespace = "http://framework.example/frameworks/AlsaTro/actions_view.xsd", IsNullable = false)]
    public class tordalor_av_image : tordalor_av_render_control, spsi_av_elements
    {
        public string alt
        {
            get { return _alt; }
            set { _alt = value; }
        }
        private string _alt;

        public int? width
        {
            get { return _width; }
            set { _width = value; }
        }
        private int? _width;

        public int? height
        {
            get { return _height; }
            set { _height = value; }
        }
        private int? _height;

        public string src
        {
            get { return _src; }
            set { _src = value; }
        }
        private string _src;
        public tordalor_av_image(spsi_av_elements parent)
        {
            _parent_element = parent;
        }

        /// <summary>
        /// Builds the control and immediately fills it from the given XML node.
        /// </summary>
        public tordalor_av_image(spsi_av_elements parent, XmlNode image)
            : this(parent)
        {
            parse_xml(image);
        }

        /// <summary>
        /// Always false: the image is display-only.
        /// </summary>
        public bool control_for_edit
        {
            get { return false; }
        }

        public spsi_av_elements parent_element
        {
            get
            {
                return _parent_element;
            }
        }
        private spsi_av_elements _parent_element;

        public tordalor_av_window_prepared html(string action,
                                            bool read_only,
                                            string default_tab,
                                            string[] visible_tabs,
                                            IDataObject row,
                                            Hashtable lowered_names,
                                            IDatabaseParameters sql_params,
                                            IDatabase database)
        {
            string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
            // Attributes come first, then src, then alt, width and height. src is always present,
            // even when empty.
            return new tordalor_av_window_prepared(string.Format("<image{0}{1}{2} />", get_attributes_html(lang), get_src_html(row, sql_params), get_additional_atrs()), this);
        }

        /// <summary>
        /// Adds only the parts that are set, each with a leading space; for example, alt "Logo" and
        /// width 120 give  alt="Logo" width="120".
        /// </summary>
        private object get_additional_atrs()
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            if (!String.IsNullOrEmpty(alt))
                result.AppendFormat(" alt=\"{0}\"", alt);
            if (width.HasValue)
                result.AppendFormat(" width=\"{0}\"", width);
            if (height.HasValue)
                result.AppendFormat(" height=\"{0}\"", height);

            return result.ToString();
        }

        /// <summary>
        /// Placeholder names come from GFResources.ReadReplaceableParameters. A row column of the
        /// same name wins, read from row 0. Otherwise the request parameter is used, and names
        /// found in neither place remain in the text. For example, a parameter id with row value 15
        /// is replaced by 15. A null src becomes an empty string, giving  src="".
        /// </summary>
        public string get_src_html(IDataObject dao, IDatabaseParameters pars)
        {
            string source = _src ?? "";
            List<string> parameters = GFResources.ReadReplaceableParameters(source);
            foreach (string parameter in parameters)
            {
                if (dao != null && dao.hasRows && dao.ContainsColumn(parameter))
                {
                    source = GFResources.ReplaceParameter(source, parameter, dao.GetValue(0, parameter).asString);
                }
                else if (pars.ContainsKey(parameter))
                {
                    source = GFResources.ReplaceParameter(source, parameter, pars, false);
                }
            }
            // A debug message is written only when the template had placeholders, so static
            // sources leave no trace.
            if (parameters.Count > 0)
            {
                Auxiliary.write_debug_message("tordalor_av_image.get_src_html()", "INFO", string.Format("image src:{0}", source));
            }
            // HtmlAttributeEncode escapes quotes, ampersands and angle brackets, so substituted
            // values cannot break out of the attribute.
            return string.Format(" src=\"{0}\"", System.Web.HttpUtility.HtmlAttributeEncode(source));
        }

        public void parse_xml(XmlNode image)
        {
            foreach (XmlAttribute atr in image.Attributes)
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

                    case "dbcolumn":
                        this.db_column = atr.Value;
                        break;

                    case "src":
                        this.src = atr.Value;
                        break;

                    case "tooltip":
                        this.tooltip = atr.Value;
                        break;

                    case "alt":
                        this.alt = atr.Value;
                        break;

                    // Unlike the TryParse used by other controls, non-integer text throws here and
                    // stops parsing the remaining attributes.
                    case "width":
                        this.width = System.Xml.XmlConvert.ToInt32(atr.Value);
                        break;

                    case "height":
                        this.height = System.Xml.XmlConvert.ToInt32(atr.Value);
                        break;
                }
            }
        }
    }
}

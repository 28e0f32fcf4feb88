/*
 * Groups child controls inside a fieldset. html renders each child in order, merges their prepared
 * output, then wraps the merged HTML in a fieldset tag with a generated legend. The legend text
 * comes from the lang_settings title when lang_id resolves, otherwise from the legend attribute.
 * Placeholders in it are replaced from the first data row, then from request parameters, then by
 * Auxiliary.replace_params_in_string. The result is written through an XmlElement so markup
 * characters are escaped.
 */
using System;
using System.Data;
using System.Xml;
using AlsaTro.Resouces;
using DataInterfaces.Data;
using System.Collections;
using AlsaTro.Authentication;
using AlsaTro;
using System.Web;
using System.Text.RegularExpressions;

namespace AlsaTro.Components
{
    /// <summary>
    /// Fieldset posloupnost komponent v časti sshtml
    /// </summary>
    [Serializable, System.Xml.Serialization.XmlRoot("fieldset", Namespace = "http://framework.example/frameworks/AlsaTro/actions_view.xsd", IsNullable = false)]
    public class tordalor_av_fieldset : tordalor_av_placeable_area
    {
        public string legend
        {
            get { return _legend; }
            set { _legend = value; }
        }
        private string _legend;

        public tordalor_av_fieldset()
        {
        }

        public tordalor_av_fieldset(spsi_av_elements parent)
            : base(parent)
        {
        }

        public tordalor_av_fieldset(spsi_av_elements parent, XmlNode node)
            : this(parent)
        {
            parse_xml(node);
        }

        /// <summary>
        /// Children are merged first, so their scripts and other prepared parts accumulate in
        /// result. Only afterwards is result.html replaced by the wrapped fieldset containing the
        /// merged child HTML.
        /// </summary>
        public override tordalor_av_window_prepared html(string action,
                                                    bool read_only,
                                                    string default_tab,
                                                    string[] visible_tabs,
                                                    IDataObject row,
                                                    Hashtable lowered_names,
                                                    IDatabaseParameters sql_params,
                                                    IDatabase database)
        {
            string lang = Auxiliary.get_language(sql_params);
            tordalor_av_window_prepared result = new tordalor_av_window_prepared();
            foreach (spsi_av_elements control in controls)
            {
                result.Merge(control.html(action,
                                            read_only,
                                            default_tab,
                                            visible_tabs,
                                            row,
                                            lowered_names,
                                            sql_params,
                                            database));
            }
            result.html = string.Format(@"<fieldset{0}>{1}{2}</fieldset>",
                                        get_attributes_html(lang),
                                        get_legend_html(lang, sql_params, row),
                                        result.html);
            return result;
        }

        /// <summary>
        /// Returns a serialized legend element. Setting InnerText escapes characters such as &lt;
        /// and &amp;, so data values cannot inject markup into the legend.
        /// </summary>
        private string get_legend_html(string lang, IDatabaseParameters pars, IDataObject row)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement elm = doc.CreateElement("legend");
            string legend_text = this.legend;
            

            if (!string.IsNullOrEmpty(lang_id))
            {
                // A missing title object or a null title leaves the attribute legend in place.
                legend_text = lang_settings.get_title(lang, lang_id)?.title ?? legend_text;
            }

            // Matches names written as [name], {name}, :name or @name. The | inside the brackets
            // is literal, so |name| also matches. For example, "Order {id} for @cust" with row
            // column id = 42 and parameter cust = 7 becomes "Order 42 for 7".
            if (!String.IsNullOrEmpty(legend_text) && System.Text.RegularExpressions.Regex.IsMatch(legend_text, @"[\[|\{](?<param>\w+)[\]|\}]|[:|@](?<param>\w+)"))
            {
                foreach (Match match in System.Text.RegularExpressions.Regex.Matches(legend_text, @"[\[|\{](?<param>\w+)[\]|\}]|[:|@](?<param>\w+)"))
                {
                    if (match.Groups["param"].Success)
                    {
                        string item = match.Groups["param"].Value;

                        // Row values take priority and are read from row 0. string.Replace swaps
                        // every occurrence of the matched token, not just the current one.
                        if (row != null && row.hasRows && row.ContainsColumn(item))
                        {
                            legend_text = legend_text.Replace(match.Value, row.GetValue(0, item).asString);
                        }

                        else if (pars.ContainsKey(item))
                        {
                            // Parameters are consulted only when the row lacks the column. Names
                            // found in neither place stay in the text for
                            // replace_params_in_string.
                            legend_text = legend_text.Replace(match.Value, pars.GetParameter(item).StringValue(false));
                        }
                    }
                }
            }

            elm.InnerText = Auxiliary.replace_params_in_string(legend_text, pars);
            return elm.OuterXml;
        }

        /// <summary>
        /// Reads only name, css, style, langid and legend, case-insensitively. Child controls come
        /// from the base class, not from here.
        /// </summary>
        public override void parse_xml(XmlNode date)
        {
            foreach (XmlAttribute atr in date.Attributes)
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

                    case "langid":
                        this.lang_id = atr.Value;
                        break;

                    case "legend":
                        this.legend = atr.Value;
                        break;
                }
            }
        }
    }
}

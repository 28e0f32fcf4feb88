/*
 * Free HTML block. parse_xml takes the node's CDATA content as the template, and html substitutes
 * {name} placeholders before returning it. Column values from the first data row win over request
 * parameters. The prepared window is built with only html set, so the block contributes no control
 * of its own.
 */
using System;
using System.Data;
using System.Xml;
using AlsaTro.Resouces;
using DataInterfaces.Data;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AlsaTro.Authentication;
using AlsaTro;
using System.Web;

namespace AlsaTro.Components
{
    [Serializable, System.Xml.Serialization.XmlRoot("html", Namespace = "http://framework.example/frameworks/AlsaTro/actions_view.xsd", IsNullable = false)]
    public class tordalor_av_html : tordalor_av_placeable_area
    {
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }
        private string _text;

        public tordalor_av_html()
        {
        }

        public tordalor_av_html(spsi_av_elements parent)
            : base(parent)
        {
        }

        public tordalor_av_html(spsi_av_elements parent, XmlNode node)
            : this(parent)
        {
            parse_xml(node);
        }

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
            // The template passes through replace_parameters unchanged apart from substitutions;
            // format "{0}" adds nothing.
            string html = string.Format(@"{0}", replace_parameters(text, sql_params, row));
            return new tordalor_av_window_prepared() { html = html };
        }

        /// <summary>
        /// Collects the lowercased placeholder names, then replaces each one in turn. If the regex
        /// throws, for example on a null input, the catch leaves the list empty and the input is
        /// returned as it is, so a null text renders as null.
        /// </summary>
        private string replace_parameters(string input, IDatabaseParameters parameters, IDataObject data)
        {
            string output = input;
            string PATTERN = @"(\{)(?<param>\w+)(\})";
            List<string> parameter_names = new List<string>();
            try
            {
                foreach (Match m in Regex.Matches(output, PATTERN, RegexOptions.IgnoreCase))
                {
                    parameter_names.Add(m.Groups["param"].Value.ToLower());
                }
            }
            catch { }

            foreach (string par in parameter_names)
            {
                // Column names match case-insensitively. When data or its columns are null the
                // index is -1, so request parameters are used instead.
                int column_index = (data != null && data.columns != null) ? Array.FindIndex(data.columns, x => x.name.Equals(par, StringComparison.CurrentCultureIgnoreCase)) : -1;
                if (column_index > -1)
                {
                    // The row value is wrapped as a text-type parameter named after the
                    // placeholder. A data object with columns but no rows supplies a null value.
                    IDatabaseParameter idb = new DataInterfaces.Implementations.DatabaseParameter(par, DataInterfaces.Enums.DataValueType.text, data.hasRows ? data.GetValue(0, column_index) : null);

                    output = GFResources.ReplaceParameter(output, par, idb, false);
                }
                else
                {
                    output = GFResources.ReplaceParameter(output, par, parameters, false);
                }
            }
            return output;
        }
        /// <summary>
        /// The whole content of the node's CDATA section becomes the template; attributes are not
        /// read.
        /// </summary>
        public override void parse_xml(XmlNode html)
        {
            this.text = GFResources.GetCdataSection(html);
        }
    }
}

/*
 * Image control: html renders an <image> tag with the control's attributes and a src. The path
 * comes from prepare_file when that gives a value, otherwise from the src attribute. Because
 * prepare_file returns null, the configured src is what appears. parse_xml reads the attributes,
 * including the file and directory settings, and the control never counts as an edit control.
 */
using System;
using System.Xml;
using AlsaTro.Resouces;
using DataInterfaces.Data;
using System.Collections;
using AlsaTro.Authentication;
using AlsaTro;
using System.Web;

namespace AlsaTro.Components
{
    [Serializable, System.Xml.Serialization.XmlRoot("dbimage", Namespace = "http://framework.example/frameworks/AlsaTro/actions_view.xsd", IsNullable = false)]
    public class tordalor_av_dbimage : tordalor_av_render_control, spsi_av_elements
    {
        public string src
        {
            get { return _src; }
            set { _src = value; }
        }
        private string _src;
        public string file_name
        {
            get { return _file_name; }
            set { _file_name = value; }
        }
        private string _file_name;
        public string hash_method
        {
            get { return _hash_method; }
            set { _hash_method = value; }
        }
        private string _hash_method;
        public bool overwrite
        {
            get { return _overwrite; }
            set { _overwrite = value; }
        }
        private bool _overwrite;
        public string tmp_directory
        {
            get { return _tmp_directory; }
            set { _tmp_directory = value; }
        }
        private string _tmp_directory;
        public tordalor_av_dbimage(spsi_av_elements parent)
        {
            _parent_element = parent;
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
            string lang = Auxiliary.get_language(sql_params);
            string file = prepare_file(sql_params, row);

            // file ?? src means a non-null prepare_file result overrides the configured src. When
            // both are empty the src attribute is omitted entirely.
            return new tordalor_av_window_prepared(string.Format("<image{0}{1} />", get_attributes_html(lang), get_src_html(file ?? this.src)), this);
        }

        private string prepare_file(IDatabaseParameters sql_params, IDataObject row)
        {
            return null;
        }

        /// <summary>
        /// Empty or null gives an empty string; for example, "/img/a.png" gives  src="/img/a.png".
        /// </summary>
        private string get_src_html(string file)
        {
            return string.IsNullOrEmpty(file) ? "" : string.Format(" src=\"{0}\"", file);
        }

        /// <summary>
        /// Attribute names match case-insensitively and unknown ones are ignored.
        /// </summary>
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

                    case "filename":
                        this.file_name = atr.Value;
                        break;

                    // XmlConvert.ToBoolean accepts only true, false, 1 or 0 and throws
                    // FormatException otherwise. That would abort parsing of the remaining
                    // attributes.
                    case "overwrite":
                        this.overwrite = XmlConvert.ToBoolean(atr.Value);
                        break;

                    case "tmpdirectory":
                        this.tmp_directory = atr.Value;
                        break;
                }
            }
        }
    }
}

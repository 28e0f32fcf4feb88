/*
 * Holds one parameter entry of a database table: an element string and a where string, read from
 * an XML node's attributes. Attribute names match case-insensitively and others are ignored. Clone
 * copies both strings into a new instance through the private parameterless constructor.
 */
using System;
using DataInterfaces.Folders;
using DataInterfaces.Data;
using System.Xml;

namespace AlsaTro.Components
{
    public class tordalor_av_database_table_param : System.ICloneable
    {
        public string element
        {
            get
            {
                return _element;
            }
            set
            {
                _element = value;
            }
        }

        public string where
        {
            get
            {
                return _where;
            }
            set
            {
                _where = value;
            }
        }

        private string _element;
        private string _where;
        private tordalor_av_database_table_param()
        {
        }

        /// <summary>
        /// A node whose Attributes collection is null, as XmlNode gives for non-element nodes,
        /// leaves both values null.
        /// </summary>
        public tordalor_av_database_table_param(XmlNode node)
            : this()
        {
            if (node.Attributes != null)
            {
                foreach (XmlAttribute atr in node.Attributes)
                {
                    switch (atr.Name.ToLower())
                    {
                        case "element":
                            element = atr.Value;
                            break;
                        case "where":
                            where = atr.Value;
                            break;
                    }
                }
            }
        }

        public object Clone()
        {
            return new tordalor_av_database_table_param()
            {
                element = element,
                where = where
            };
        }
    }
}

/*
 * Holds one column mapping read from an XML element. name is the check-select column, variable is
 * the parameter name its value is collected under, type comes from
 * DatabaseParameter.GetTypeFromString, and object_array_column is the object-array column compared
 * with name. The batch action builds its primaryKey and uniqueness lists from these.
 */
using DataInterfaces.Enums;
using DataInterfaces.Implementations;
using System;
using System.Xml;

namespace AlsaTro.Resouces
{
    public class GFBatchInsertArrayColumn
    {
        /* ***************************************
         * START OF CREATE CLASS PROPERTIES SECTION
         */
        private string _name;
        private DataValueType _type;
        private string _variable;
        private string _object_array_column;

        /*
         * END OF CREATE CLASS PROPERTIES SECTION
         * ***************************************
         */

        /* *************************************************
         * START OF CREATE CLASS PROPERTIES ACCESSOR SECTION
         */

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public DataValueType type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string variable
        {
            get { return _variable; }
            set { _variable = value; }
        }
        public string object_array_column
        {
            get { return _object_array_column; }
            set { _object_array_column = value; }
        }
        /*
         * END OF CREATE CLASS PROPERTIES ACCESSOR SECTION
         * *************************************************
         */
        internal GFBatchInsertArrayColumn() { }
        /// <summary>
        /// Attribute names are lower-cased before matching, so objectArrayColumn and
        /// OBJECTARRAYCOLUMN both fill object_array_column. Unknown attributes are ignored, and
        /// missing ones leave a property null or the type at its default.
        /// </summary>
        public GFBatchInsertArrayColumn (XmlNode insertArray)
        {
            if (insertArray.Attributes != null)
            {
                foreach (XmlAttribute attribute in insertArray.Attributes)
                {
                    switch (attribute.Name.ToLower())
                    {
                        case "name": this.name = attribute.Value;
                            break;
                        case "variable": this.variable = attribute.Value;
                            break;
                        case "type": this.type = DatabaseParameter.GetTypeFromString(attribute.Value);
                            break;
                        case "objectarraycolumn": this.object_array_column = attribute.Value;
                            break;
                        default: break;
                    }
                }
            }
        }

    }
}

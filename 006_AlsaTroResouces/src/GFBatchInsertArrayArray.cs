/*
 * Reads the element that describes the input array and adds column, the check-select column
 * compared as text with each item outside object-array mode. The constructor matches attribute
 * names after lower-casing them, ignores unknown ones and leaves missing ones null. It does not
 * read objectArrayColumn.
 */
using DataInterfaces.Implementations;
using System;
using System.Xml;

namespace AlsaTro.Resouces
{
    public class GFBatchInsertArrayArray : GFBatchInsertArrayColumn
    {
        private string _column;

        public string column
        {
            get { return _column; }
            set { _column = value; }
        }
        public GFBatchInsertArrayArray(XmlNode insertArray)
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
                        case "column": this.column = attribute.Value;
                            break;
                        default: break;
                    }
                }
            }
        }
    }
}

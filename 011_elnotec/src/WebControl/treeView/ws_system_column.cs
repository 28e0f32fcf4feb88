using System.Xml;
using DataInterfaces.Implementations;

namespace WebControl.treeView
{
    /// <summary>
    /// A system column (and a folder's primary key column) read from XML: attributes name, type
    /// and value, read as tordalor_av_action_value reads a variable.
    /// </summary>
    public class ws_system_column : DatabaseParameter
    {
        public ws_system_column(XmlNode column)
        {
            if (column.Attributes != null)
                foreach (XmlAttribute attr in column.Attributes)
                    switch (attr.Name.ToLower())
                    {
                        case "name":
                            name = attr.Value;
                            break;
                        case "value":
                            value = attr.Value;
                            break;
                        case "type":
                            type = GetTypeFromString(attr.Value);
                            break;
                    }
        }

        public static ws_system_column parsePrimaryKey(XmlNode key)
        {
            return new ws_system_column(key);
        }
    }
}

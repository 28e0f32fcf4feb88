using System.Xml;

namespace WebControl.treeView
{
    /// <summary>
    /// A column of the authorization select stored as a user parameter (attribute name).
    /// </summary>
    public class ws_authentication_parameters
    {
        public string name { get; set; }

        public ws_authentication_parameters(XmlNode column)
        {
            if (column.Attributes != null && column.Attributes["name"] != null)
                name = column.Attributes["name"].Value;
        }
    }
}

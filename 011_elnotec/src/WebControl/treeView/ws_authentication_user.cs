using System.Xml;

namespace WebControl.treeView
{
    /// <summary>
    /// A user allowed to log in, from authorizedUsers (attribute name).
    /// </summary>
    public class ws_authentication_user
    {
        public string name { get; set; }

        public ws_authentication_user(XmlNode user)
        {
            if (user.Attributes != null && user.Attributes["name"] != null)
                name = user.Attributes["name"].Value;
        }

        public bool IsValid()
        {
            return !string.IsNullOrEmpty(name);
        }
    }
}

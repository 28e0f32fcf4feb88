/*
 * Attribute holding a text description for an enum member, which EnumEx reads and matches.
 */
using System;
namespace DataInterfaces.Enums
{
    public class EnumStringDescription : Attribute
    {
        private string _description;
        public string description { get { return _description; } set { _description = value; } }
        public EnumStringDescription() { }
        public EnumStringDescription(string description) { this.description = description; }
    }
}

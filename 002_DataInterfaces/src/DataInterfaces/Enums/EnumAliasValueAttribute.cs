using System;
using System.Collections.Generic;

namespace DataInterfaces.Enums
{
    /// <summary>
    /// Allows to add custom alias values to any enumeration value
    /// </summary>
    public class EnumAliasValueAttribute : Attribute
    {
        /// <summary>
        /// Gets an internal alias value
        /// </summary>
        public List<string> alias
        {
            get { return _alias; }
            set { _alias = value; }
        }
        private List<string> _alias = new List<string>();

        /// <summary>
        /// Instantiates the attribute
        /// </summary>
        /// <param name="values">Internal alias values for a single enumeration value</param>
        public EnumAliasValueAttribute(params string[] values)
        {
            _alias.AddRange(values);
        }
    }
}

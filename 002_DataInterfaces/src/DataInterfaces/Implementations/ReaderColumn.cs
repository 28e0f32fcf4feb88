/*
 * Describes one result column: its position, name, provider type name, .NET TypeCode and an
 * optional tag. DataObject keys its name map by GetUnifiedName.
 */
using System;
using DataInterfaces;
using DataInterfaces.Data;

namespace DataInterfaces.Implementations
{
    public class ReaderColumn : IReaderColumn
    {
        private int _index;
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        private string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _type;
        public string type 
        {
            get { return _type; }
            set { _type = value; }
        }

        public System.TypeCode columnTypeCode { get; set; }

        /// <summary>
        /// Lower-cases the name, which must not be null, with the current culture. DataObject
        /// lower-cases lookup names the same way.
        /// </summary>
        public string GetUnifiedName()
        {
            return name.ToLower();
        }

        public ReaderColumn()
        {
            columnTypeCode = TypeCode.String;
        }
        /// <summary>
        /// Leaves columnTypeCode at its default, TypeCode.Empty, unlike the parameterless
        /// constructor; callers set it afterwards when they need it.
        /// </summary>
        public ReaderColumn(int id, string name, string type)
        {
            this.index = id;
            this.name = name;
            this.type = type;
        }

        #region Tagování
        private object _tag = null;

        /// <summary>
        /// <see cref="IReaderColumn.Tag"/>
        /// </summary>
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        #endregion

        public override string ToString()
        {
            // For example, index 2, name "price" and type "decimal" give "2. price(decimal)".
            return string.Format("{0}. {1}({2})", index, name, type);
        }
    }
}

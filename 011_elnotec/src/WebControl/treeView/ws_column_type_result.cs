/*
 * Plain data holder for one result column: its name, an alignment text and a column type. The
 * constructors chain, so the two-argument form sets the name before the type.
 */
using DataInterfaces.Enums;

namespace WebControl.treeView
{
    public class ws_column_type_result
    {
        private string _name;
        private string _align;
        /// <summary>
        /// Stays unknown unless the two-argument constructor or a caller sets it.
        /// </summary>
        private DataInterfaces.Enums.DataColumnType _column_type=DataColumnType.unknown;

        public ws_column_type_result()
        {
        }

        public ws_column_type_result(string name)
            : this()
        {
            this.name=name;
        }

        public ws_column_type_result(string name, DataInterfaces.Enums.DataColumnType column_type)
            : this(name)
        {
            this.column_type=column_type;
        }
        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        /// <summary>
        /// No constructor sets it; it stays null until a caller assigns it.
        /// </summary>
        public string align
        {
            get
            {
                return _align;
            }
            set
            {
                _align = value;
            }
        }
        public DataInterfaces.Enums.DataColumnType column_type
        {
            get
            {
                return _column_type;
            }
            set
            {
                _column_type = value;
            }
        }
    }

}

/*
 * Describes one column of a select: its database name and position, an optional export name and
 * position, a title with an optional language resource id, width limits, data type, alignment and
 * purpose. A column is built either from values in code or from the attributes of an XML node.
 * GetXML writes a self-closing col element whose attribute names the XML constructor reads back
 * case-insensitively. Clone copies every public property through reflection, and GetTitle resolves
 * a localized title, falling back to the plain one.
 */
using System;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using System.Xml;
using System.ComponentModel;

namespace AlsaTro.Resouces
{
    /// <summary>
    /// Struktura obsahující informace o jednom sloupci selectu
    /// </summary>
    public class GFDataColumn : IStructuredDataColumn, ICloneable
    {
        /// <summary>
        /// The type, align and purpose members are not set here, so type and align keep their enum
        /// defaults and purpose stays cpBoth from its field initializer.
        /// </summary>
        public GFDataColumn(string name, string title)
        {
            this.name = name;
            this.title = title;
        }

        public GFDataColumn(string name, string title, DataColumnType type)
            : this(name, title)
        {
            this.type = type;
        }


        public GFDataColumn()
        {
        }

        /// <summary>
        /// Attribute names are lowercased before matching, so "dbColumn" and "DBCOLUMN" are treated
        /// alike, and unknown attributes are ignored. Any attribute that is absent leaves its
        /// member null or at its default. XmlConvert.ToInt32 throws on non-numeric or out-of-range
        /// text, so one bad width or id aborts construction.
        /// </summary>
        public GFDataColumn(XmlNode column)
        {
            foreach (XmlAttribute atr in column.Attributes)
            {
                string myBuffer = atr.Name.ToLower();
                switch (myBuffer)
                {
                    case "dbcolumn":
                        _name = atr.Value;
                        break; ;
                    case "dbcolumnid":
                        _id = XmlConvert.ToInt32(atr.Value);
                        break;
                    case "exportcolumn":
                        _exportName = atr.Value;
                        break;
                    case "exportcolumnid":
                        _exportId = XmlConvert.ToInt32(atr.Value);
                        break;
                    case "title":
                        _title = atr.Value;
                        break;
                    case "langid":
                        _langId = atr.Value;
                        break;
                    case "width":
                        _width = XmlConvert.ToInt32(atr.Value);
                        break;
                    case "maxwidth":
                        _maxWidth = XmlConvert.ToInt32(atr.Value);
                        break;
                    case "minwidth":
                        _minWidth = XmlConvert.ToInt32(atr.Value);
                        break;
                    case "columntype":
                        // Unrecognized type names become DataColumnType.unknown rather than
                        // failing.
                        _type = getDataType(atr.Value);
                        break;
                    case "align":
                        // The value is matched against the Description of the DataColumnAlign
                        // members, not against their member names.
                        align = getColumnAlign(atr.Value);
                        break;
                    case "purpose":
                        // Only "showonly" and "exportonly", compared case-insensitively, restrict
                        // the purpose; any other value, including an empty one, gives cpBoth.
                        switch (atr.Value.ToLower())
                        {
                            case "showonly":
                                purpose = DataColumnPurpose.cpShowOnly;
                                break;
                            case "exportonly":
                                purpose = DataColumnPurpose.cpExportOnly;
                                break;
                            default:
                                purpose = DataColumnPurpose.cpBoth;
                                break;
                        }
                        break;

                }
            }
        }

        private DataColumnAlign getColumnAlign(string p)
        {
            return EnumEx.GetValueFromDescription<DataColumnAlign>(p);
        }

        /// <summary>
        /// Maps an XML type name case-insensitively to DataColumnType. For example "Integer" gives
        /// int32 and "string" gives text, while any unlisted name gives unknown. A null argument
        /// throws from ToLower.
        /// </summary>
        public static DataColumnType getDataType(string p)
        {
            switch (p.ToLower())
            {
                case "string":
                    return DataColumnType.text;
                case "date":
                    return DataColumnType.date;
                case "time":
                    return DataColumnType.time;
                case "percent":
                    return DataColumnType.percent;
                case "money":
                    return DataColumnType.money;
                case "html":
                    return DataColumnType.html;
                case "system_column":
                    return DataColumnType.system_column;
                case "hidden":
                    return DataColumnType.hidden;
                case "short":
                    return DataColumnType.int16;
                case "integer":
                    return DataColumnType.int32;
                case "long":
                    return DataColumnType.int64;
                case "decimal":
                    return DataColumnType.dec;
                default:
                    return DataColumnType.unknown;
            }
        }
        #region IDataColumn Members

        /// <summary>
        /// DisplayName and Description come from System.ComponentModel and supply the label and
        /// help text that metadata-driven editors, such as a property grid, show for each property.
        /// </summary>
        string _name;
        [DisplayName("Column name")]
        [Description("Column name in select")]
        public string name { get { return _name; } set { _name = value; } }

        /// <summary>
        /// cpBoth is also the value GetXML treats as the default, so it writes no purpose attribute
        /// for it.
        /// </summary>
        private DataColumnPurpose _purpose = DataColumnPurpose.cpBoth;

        public DataColumnPurpose purpose { get { return _purpose; } set { _purpose = value; } }

        /// <summary>
        /// Null means the attribute was not given, and GetXML then leaves it out; the same holds
        /// for the other nullable ints.
        /// </summary>
        int? _id;
        [DisplayName("Column ID")]
        [Description("Column order in select. ")]
        public int? id { get { return _id; } set { _id = value; } }
        string _exportName;
        [DisplayName("Export column name")]
        [Description("If the field is filled, is export used this field in export instead of the column name")]
        public string exportName { get { return _exportName; } set { _exportName = value; } }
        int? _exportId;
        [DisplayName("Export column ID")]
        [Description("If the field is filled, is export used this field in export instead of the column name")]
        public int? exportId { get { return _exportId; } set { _exportId = value; } }
        int? _width;
        [DisplayName("Column width")]
        [Description("Owerride the computed column width")]
        public int? width { get { return _width; } set { _width = value; } }
        int? _maxWidth;
        [DisplayName("Max column Width")]
        [Description("Maximum width of the column. If the computed width is greater, then the maximum width will be used")]
        public int? maxWidth { get { return _maxWidth; } set { _maxWidth = value; } }
        int? _minWidth;
        [DisplayName("Min column Width")]
        [Description("Minimum width of the column. If the computed width is lower, then the minimum width will be used")]
        public int? minWidth { get { return _minWidth; } set { _minWidth = value; } }
        string _title;
        [DisplayName("Title")]
        [Description("The column title")]
        public string title { get { return _title; } set { _title = value; } }
        string _langId;
        [DisplayName("Lang title ID")]
        [Description("Identifier of the lagnuage resource")]
        public string langId { get { return _langId; } set { _langId = value; } }
        DataColumnType _type;
        [DisplayName("Type")]
        [Description("Column type")]
        public DataColumnType type { get { return _type; } set { _type = value; } }

        /// <summary>
        /// Asks lang_settings for a translation only when langId is non-empty. A non-null item
        /// supplies the title; a null item or any exception from the lookup is swallowed, and the
        /// plain title is returned instead, which may itself be null.
        /// </summary>
        public string GetTitle(string lang)
        {
            if (!string.IsNullOrEmpty(langId))
                try
                {
                    lang_item li = lang_settings.get_title(lang, langId);
                    if (li != null)
                        return li.title;
                }
                catch { }
            return this.title;
        }
        DataColumnAlign _align;
        [DisplayName("Align")]
        [Description("Column data align")]
        public DataColumnAlign align { get { return _align; } set { _align = value; } }

        #endregion

        /// <summary>
        /// Builds the element by string concatenation. Text values pass through
        /// SecurityElement.Escape, which escapes &amp;, &lt;, &gt;, quotes and apostrophes; numbers
        /// are written as they are. Type, align and purpose are omitted when they equal text, left
        /// and cpBoth. For example, name "A&amp;B" with width 50 gives &lt;col
        /// dbColumn="A&amp;amp;B" width="50" /&gt; plus any non-default enum attributes.
        /// </summary>
        public String GetXML()
        {
            string xml = "<col";

            if (!string.IsNullOrEmpty(_name))
                xml += string.Format(" dbColumn=\"{0}\"", System.Security.SecurityElement.Escape(_name));
            if ( id.HasValue)
                xml += string.Format(" dbColumnId=\"{0}\"", id.Value);
            if ( !string.IsNullOrEmpty(exportName))
                xml += string.Format(" exportColumn=\"{0}\"", System.Security.SecurityElement.Escape(exportName));
            if ( exportId.HasValue)
                xml += string.Format(" exportColumnId=\"{0}\"", exportId.Value);
            if ( !string.IsNullOrEmpty(title))
                xml += string.Format(" title=\"{0}\"", System.Security.SecurityElement.Escape(title));
            if ( !string.IsNullOrEmpty(langId))
                xml += string.Format(" langId=\"{0}\"", System.Security.SecurityElement.Escape(langId));
            if ( width.HasValue)
                xml += string.Format(" width=\"{0}\"", width.Value);
            if ( maxWidth.HasValue)
                xml += string.Format(" maxWidth=\"{0}\"", maxWidth.Value);
            if ( minWidth.HasValue)
                xml += string.Format(" minWidth=\"{0}\"", minWidth.Value);
            // Enum attributes are written as the member's Description text, not as its member
            // name.
            if (type != DataColumnType.text)
                xml += string.Format(" columnType=\"{0}\"", type.GetDescription());
            if (align != DataColumnAlign.left)
                xml += string.Format(" align=\"{0}\"", align.GetDescription());
            if (purpose != DataColumnPurpose.cpBoth)
                xml += string.Format(" purpose=\"{0}\"", purpose.GetDescription());

            xml += " />";

            return xml;
        }
        #region ICloneable Members

        /// <summary>
        /// vytvoření kopie položky
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Starts from the empty constructor and copies the value of each public property.
            // Every property here has a public setter, so SetValue succeeds for each one, and the
            // copy shares the same string instances.
            GFDataColumn dc = new GFDataColumn();

            foreach (var p in GetType().GetProperties())
            {
                p.SetValue(dc, p.GetValue(this, null), null);
            }

            return dc;
        }

        #endregion

        /// <summary>
        /// vytvoření textové reprezentace
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A null name falls back to the title, but an empty name does not. For example, name
            // null, title "Price" and type money give "Price; money".
            return string.Format("{0}; {1}", this.name ?? this.title, Enum.GetName(typeof(DataColumnType), this.type));
        }
    }
}

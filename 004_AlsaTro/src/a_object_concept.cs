/*
 * Matches arrays of row values against object definitions to choose a CSS class or a definition
 * for a row. Each ws_object_definition, read from an object element, lists ws_object_column
 * conditions, each naming a position in the value array and the values accepted there.
 * ws_object_settings is a process-wide singleton that walks its definitions in order and returns
 * the first whose conditions all hold.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

using elnotec.common_classes.setting;

/// <summary>
/// One condition: the value at position index must equal one of values, a list taken from comma- or
/// semicolon-separated text.
/// </summary>
public class ws_object_column
{
    string _column;
    int _index;
    string[] _values;
    public ws_object_column(XmlNode column)
    {
        parse_xml(column);
    }
    public ws_object_column(string column, string values)
    {
        this.column = column;
        // "a;b,c" gives three entries; consecutive separators give empty entries, which
        // check_values treats as matching null.
        this.values = values.Split(new char[] { ',', ';' });
    }
    public string column { get { return _column; } set { _column = value; } }
    public ws_object_column(int index, string values)
    {
        this.index = index;
        this.values = values.Split(new char[] { ',', ';' });
    }
    public int index { get { return _index; } set { _index = value; } }
    public string[] values { get { return _values; } set { _values = value; } }
    /// <summary>
    /// A node not named column yields a returned, not thrown, exception; the id is lower-cased, an
    /// index that fails to parse becomes 0, and without a value attribute values stays as it was.
    /// </summary>
    public Exception parse_xml(XmlNode column)
    {
        try
        {
            if (column.Name.ToLower() != "column")
                return new Exception("Neplatný identifikátor");
            foreach (XmlAttribute a in column.Attributes)
                switch (a.Name.ToLower())
                {
                    case "id": _column = a.Value.ToLower(); break;
                    case "index": int.TryParse(a.Value, out _index); break;
                    case "value": values = a.Value.Split(new char[] { ',', ';' }); break;
                }
        }
        catch (Exception ex)
        {
            return ex;
        }
        return null;
    }
    public override string ToString()
    {
        return string.Format("{{{0},{1},{2}}}", index, _column, values.ToString());
    }
}

public class ws_object_definition
{
    string _css_small;
    string _css_large_color;
    string _css_large_gray;
    string _title;
    ws_object_column[] _columns = new ws_object_column[] { };

    public ws_object_definition()
    {
    }
    public ws_object_definition(XmlNode obj)
        : this()
    {
        parse_xml(obj);
    }

    public string css_small { get { return _css_small; } set { _css_small = value; } }
    public string css_large_color { get { return _css_large_color; } set { _css_large_color = value; } }
    public string css_large_gray { get { return _css_large_gray; } set { _css_large_gray = value; } }
    public string title { get { return _title; } set { _title = value; } }
    public ws_object_column[] columns { get { return _columns; } set { _columns = value; } }
    /// <summary>
    /// Needs a node named object; reads its CSS and title attributes case-insensitively and turns
    /// each child column element into a condition, replacing columns only after all children are
    /// read.
    /// </summary>
    public Exception parse_xml(XmlNode obj)
    {
        try
        {
            // test - if identificator is "object"
            if (obj.Name.ToLower() != "object")
                return new Exception("Neplatný identifikátor!");
            foreach (XmlAttribute a in obj.Attributes)
                // parse mandatory attributes
                switch (a.Name.ToLower())
                {
                    case "csssmall": _css_small = a.Value; break;
                    case "csslargecolor": _css_large_color = a.Value; break;
                    case "csslargegray": _css_large_gray = a.Value; break;
                    case "title": _title = a.Value; break;
                }
            List<ws_object_column> l_cols = new List<ws_object_column>();
            // child nodes are the columns of the object
            XmlNode container = obj.FirstChild;
            while (container != null)
            {
                if (container.NodeType != XmlNodeType.Element) { container = container.NextSibling; continue; }
                // check if it is column node
                string name = container.Name.ToLower();
                switch (name)
                {
                    case "column": l_cols.Add(new ws_object_column(container)); break;
                }
                container = container.NextSibling;
            }
            // create array with all finded columns
            _columns = l_cols.ToArray();
        }
        catch (Exception exc)
        {
            return exc;
        };
        // finded all correct, return null for good parse
        return null;
    }
    /// <summary>
    /// Every condition must hold. Within one, "!null" matches any non-null value, "null" or an
    /// empty entry matches null, and any other entry must equal the value's string
    /// case-insensitively; index 2 with values a;null passes when values[2] is "A" or null. A
    /// condition that throws, such as an index past the end, is skipped as met, and a definition
    /// with no conditions matches anything.
    /// </summary>
    internal bool check_values(object[] values)
    {
        foreach (ws_object_column col in columns)
        {
            try
            {
                int i_index = col.index;
                ObjConvertor val = new ObjConvertor(values[i_index]);
                bool result = false;
                foreach (string s in col.values)
                    // find value
                    if (
                        (s.ToLower() == "!null" && !val.isNull) ||
                        (s.ToLower() == "null" && val.isNull) ||
                        (string.IsNullOrEmpty(s) && val.isNull) ||
                        s.Equals(val.asString, StringComparison.OrdinalIgnoreCase)
                        )
                    { result = true; break; }
                if (!result) return false;
            }
            catch
            {
                // nothing, if index is not correct
            }
        }
        return true;
    }
}

public class ws_object_settings
{
    /// <summary>
    /// Static and so shared by every caller; the private constructor sets it to an empty array, in
    /// which state both lookups return their no-match result.
    /// </summary>
    static ws_object_definition[] _objects;
    DateTime last_file_write = DateTime.MinValue;
    ws_object_settings()
    {
        _objects = new ws_object_definition[] { };
    }
    static ws_object_settings instance =
            new ws_object_settings();

    /// <summary>
    /// Vrací instanci aplikace
    /// </summary>
    /// <returns>Instance aplikace</returns>
    public static ws_object_settings get_instance()
    {
        return instance;
    }
    /// <summary>
    /// The file name is not used; the same instance as the parameterless overload is returned.
    /// </summary>
    public static ws_object_settings get_instance(string file_name)
    {
        // Return the single instance of this class.
        return instance;
    }
    /// <summary>
    /// Definitions are tried in array order and the first match wins; no match gives an empty
    /// string here, whereas get_object returns null.
    /// </summary>
    public string get_object_css(object[] values)
    {
        if (_objects != null)
            foreach (ws_object_definition def in _objects)
                // función in definition
                if (def.check_values(values))
                    return def.css_small;
        return "";
    }
    public ws_object_definition get_object(object[] values)
    {
        if (_objects != null)
            foreach (ws_object_definition def in _objects)
                // función in definition
                if (def.check_values(values))
                    return def;
        return null;
    }
}

public class ws_object_types
{
    public ws_object_types()
    {
    }
}

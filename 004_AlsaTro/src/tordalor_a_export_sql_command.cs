/*
 * Holds the settings of an export action, read from the XML attributes of a window node, and
 * produces the client script that starts the export. The constructor copies the attributes it
 * recognises into fields. The code page goes through the text_codepage setter, so the Encoding
 * object stays matched to its name. javascript puts only the action name into the script; the
 * other settings stay on this object as properties.
 */
using System;
using System.Text;
using System.Xml;
using DataInterfaces.Data;
using AlsaTro.Components;

public class tordalor_a_export_sql_command : spsi_a_executable
{
    protected string _run_action;
    private string _delimiter;
    private string _file_name;
    private string _extension;
    private string _sql_command;
    /// <summary>
    /// The name and the Encoding start as the same windows-1250 pair, and the text_codepage setter
    /// keeps them in step after that.
    /// </summary>
    private string _text_codepage = "windows-1250";
    private Encoding _code_page = Encoding.GetEncoding("windows-1250");
    /// <summary>
    /// The default row limit is 1000. It is kept when maxcount is missing or is not a valid int.
    /// </summary>
    private int _max_count = 1000;

    public tordalor_a_export_sql_command(XmlNode window, tordalor_a_action action)
    {
        // action must be non-null, because its name is read before any attribute is checked.
        _run_action = action.name;
        // A window node with no attributes counts as a configuration error, so construction fails
        // rather than leaving every setting null.
        if (window.Attributes == null)
        {
            throw new Exception("Pro spuštění okna bylo předáno málo parametrů. Zkontrolujte nastavení!");
        }

        foreach (XmlAttribute attr in window.Attributes)
        {
            // Attribute names are lowercased, so matching ignores case, and names not listed here
            // are skipped.
            switch (attr.Name.ToLower())
            {
                case "delimiter":
                    _delimiter = attr.Value;
                    break;
                case "codepage":
                    // This goes through the property setter rather than the field, so code_page is
                    // resolved at the same time.
                    text_codepage = attr.Value;
                    break;
                case "ext":
                case "extension":
                    _extension = attr.Value;
                    break;
                case "filename":
                    _file_name = attr.Value;
                    break;
                case "sqlcommand":
                    _sql_command = attr.Value;
                    break;
                case "maxcount":
                    int i;
                    // If TryParse fails, _max_count keeps its previous value; for example,
                    // maxcount="abc" leaves it at 1000.
                    if (int.TryParse(attr.Value, out i))
                    {
                        _max_count = i;
                    }
                    break;
            }
        }
    }

    public string delimiter
    {
        get { return _delimiter; }
        set { _delimiter = value; }
    }

    public string text_codepage
    {
        get { return _text_codepage; }
        set
        {
            _text_codepage = value;
            // An unknown encoding name raises ArgumentException. code_page then falls back to
            // windows-1250, but _text_codepage keeps the rejected name: "foo" gives text_codepage
            // "foo" and code_page windows-1250.
            try
            {
                _code_page = Encoding.GetEncoding(value);
            }
            catch (ArgumentException)
            {
                _code_page = Encoding.GetEncoding("windows-1250");
            }
        }
    }

    public Encoding code_page
    {
        get { return _code_page; }
    }

    public string file_name
    {
        get { return _file_name; }
        set { _file_name = value; }
    }

    public string extension
    {
        get { return _extension; }
        set { _extension = value; }
    }

    public int max_count
    {
        get { return _max_count; }
        set { _max_count = value; }
    }

    public string sql_command
    {
        get { return _sql_command; }
        set { _sql_command = value; }
    }

    public virtual string javascript(IDatabaseParameters parameters)
    {
        // For an action named exp1, this emits top.run_csv_export('exp1');.
        return string.Format("top.run_csv_export('{0}');", _run_action);
    }
}

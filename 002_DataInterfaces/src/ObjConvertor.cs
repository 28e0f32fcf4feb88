/*
 * Wraps a single raw value, or an exception, and converts it on demand into strings, numbers,
 * dates, booleans or bytes. isNull treats null and DBNull as no value. The Na-prefixed properties
 * return null in that case, while the plain ones convert directly and throw FormatException, or
 * NullReferenceException when ToString is called on null, if the value does not fit. Several
 * string variants escape the text for embedding in XML or JavaScript. The DefaultProperty
 * attribute names asString as the default property.
 */
using System;
using System.Globalization;
using DataInterfaces.Data;
using DataInterfaces;
using System.ComponentModel;

[DefaultProperty("asString")]
public class ObjConvertor : DataInterfaces.Data.IDataConvertor
{
    private Exception _error;
    private object result;

    public Exception error
    {
        get { return _error; }
        set { _error = value; }
    }

    /// <summary>
    /// result is left null here, so isNull is true and every Na-prefixed property returns null for
    /// an error convertor.
    /// </summary>
    public ObjConvertor(Exception error)
    {
        this.error = error;
    }

    public ObjConvertor(object result)
    {
        this.result = result;
    }

    public DateTime? asNaDateTime { get { if (isNull) return null; return asDateTime; } }

    /// <summary>
    /// vraci prazdny string pokud je hodnota NULL
    /// </summary>
    public string asString { get { if (isNull) return string.Empty; else return result.ToString(); } }

    /// <summary>
    /// &amp; is replaced first so the &amp; inside later entities is not escaped twice;
    /// "a&lt;b&amp;c" becomes "a&amp;lt;b&amp;amp;c". Single quotes are left as they are.
    /// </summary>
    public string asXMLSafe { get { return asString.Replace("&", "&amp;").Replace(">", "&gt;").Replace("<", "&lt;").Replace("\"", "&quot;"); } }

    /// <summary>
    /// vraci NULL pokud je hodnota NULL
    /// </summary>
    public string asNullString { get { if (isNull) return null; else return result.ToString(); } }

    /// <summary>
    /// Vraci true pokud je hodnota null
    /// </summary>
    public bool isNull
    {
        get
        {
            // null, the DBNull.Value singleton and any DBNull instance all count as no value.
            if (result == null) return true;
            if (result == DBNull.Value) return true;
            if (result is DBNull) return true;
            return false;
        }
    }

    public byte[] asBytes
    {
        get
        {
            try
            {
                // Succeeds only when the stored object is a byte[]; a null value casts to null,
                // and any other type's InvalidCastException is replaced by FormatException.
                return ((byte[])value);
            }
            catch
            {
                throw new FormatException("Faild to write binary value");
            }
        }
    }

    public int asInteger
    {
        get
        {
            int result;
            // Parses the ToString text, so the string "42" or a long 42 works, but "3.5" or a
            // value beyond Int32 range throws FormatException; a null value throws
            // NullReferenceException before parsing.
            if (Int32.TryParse(this.result.ToString(), out result)) return result;
            throw new FormatException("Převáděný objekt není typu integer!\n" + this.result.ToString());
        }
    }

    public long asLong
    {
        get
        {
            long result;
            if (Int64.TryParse(this.result.ToString(), out result)) return result;
            throw new FormatException("Převáděný objekt není typu long!\n" + this.result.ToString());
        }
    }

    /// <summary>
    /// vraci null pokud je hodnota NULL
    /// </summary>
    public int? asNaInt { get { if (isNull) return null; return asInteger; } }

    public double asDouble
    {
        get
        {
            try
            {
                return Convert.ToDouble(result);
            }
            catch (Exception ex)
            {
                throw new FormatException("Převáděný objekt není typu double!\n" + ex.Message);
            }
        }
    }

    
    public double? asNaDouble
    {
        get
        {
            if (isNull) return null;
            return asDouble;
        }
    }

    public DateTime asDateTime
    {
        get
        {
            try
            {
                // A stored DateTime is returned as is; anything else is parsed from its text using
                // CurrentUICulture, so the accepted format depends on the thread's UI culture.
                if (result.GetType() == typeof(System.DateTime)) { return (DateTime)result; }
                return DateTime.Parse(result.ToString(), System.Globalization.CultureInfo.CurrentUICulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
            }
            catch (Exception ex)
            {
                throw new FormatException("Převáděný objekt není typu DateTime!\n" + ex.Message);
            }
        }
    }

    public string asJsString
    {
        get
        {
            // Escapes only double quotes, by prefixing a backslash.
            return result.ToString().Replace("\"", "\\\"");
        }
    }
    /// <summary>
    /// Removes CR and LF rather than escaping them, then escapes single and double quotes; null
    /// gives "".
    /// </summary>
    public string asJSSafetyString { get { if (result == null) return ""; return result.ToString().Replace("\r", "").Replace("\n", "").Replace("'", "\\'").Replace("\"", "\\\""); } }

    public string asJsDateString
    {
        get
        {
            // Any non-null value other than a DateTime throws InvalidCastException; the short date
            // format follows the current culture.
            if (result == null || result == DBNull.Value) { return ""; }
            return ((DateTime)result).ToShortDateString();
        }
    }
    
    public object value { get { return result; } }

    public override string ToString()
    {
        return asString;
    }

    public static string JSSafetyString(string input)
    {
        // Static form of asJSSafetyString for plain strings; null input gives "".
        return (input ?? "").ToString().Replace("\r", "").Replace("\n", "").Replace("'", "\\'").Replace("\"", "\\\"");
    }
    public static string JSSafetyStringLB(string input)
    {
        // Backslashes and line breaks are first swapped for placeholder tokens so the quote
        // escaping cannot touch them, and are then restored as escape text: a\b, a line break,
        // then c'd becomes a\\b\r\nc\'d.
        return (input ?? "").ToString().Replace("\\", "~double~").Replace("\r\n", "~~1310~~").Replace("\r", "~~1310~~").Replace("\n", "~~1310~~").Replace("'", "\\'").Replace("\"", "\\\"").Replace("~~1310~~", "\\r\\n").Replace("~double~", "\\\\");
    }

    public short asShort
    {
        get
        {
            // A stored short is returned directly; other values go through Int16.TryParse on their
            // text, so 70000 or "1.5" throw FormatException.
            if (value is short) return (short)value;
            short result;
            if (Int16.TryParse(value.ToString(), out result)) return result;
            throw new FormatException("Převáděný objekt není typu short!");
        }
    }

    public bool asBoolean
    {
        get
        {
            if (value is bool) return (bool)value;
            // Non-bool values are upper-cased and compared with ANO, TRUE, YES and 1; any other
            // text, including "0" and "", gives false, and a null value throws
            // NullReferenceException.
            string val=value.ToString().ToUpper();
            if (val == "ANO" || val == "TRUE" || val == "YES" || val=="1") return true;
            return false;
            
        }
    }
}

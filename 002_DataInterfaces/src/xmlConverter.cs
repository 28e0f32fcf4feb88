/*
 * Converts a single string value into dates, integers, longs, doubles or a string. IsNull treats
 * null, empty, "undefined" and "null" as no value. The AsNA properties and AsString return null in
 * that case, and the other properties throw NullReferenceException. Dates are parsed with the
 * fixed "d.M.yyyy" pattern, and text that does not parse throws instead of returning null.
 */
using System;
using System.Web;
using DataInterfaces.Data;

public class xmlConverter
{
    private string _value;
    public xmlConverter(string _value)
    {
        this._value = _value;
    }

    public DateTime AsDateTime
    {
        get
        {
            // Empty, "undefined" and "null" inputs throw here rather than being parsed.
            if (IsNull) throw new NullReferenceException();
            var result = FormatedDate("d.M.yyyy");
            if (result.HasValue) return result.Value;
            throw new NullReferenceException();
        }
    }

    public DateTime? AsNADateTime
    {
        get
        {
            if (IsNull) return null;
            var result = FormatedDate("d.M.yyyy");
            if (result.HasValue) return result.Value;
            throw new NullReferenceException();
        }
    }

    public DateTime? FormatedDate(string format)
    {
        // ParseExact with "d.M.yyyy" expects day, month and a four-digit year separated by dots,
        // where the day and month may have one or two digits. Text in any other shape throws
        // FormatException.
        if (!IsNull) return DateTime.ParseExact(_value, format, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
        return null;
        
    }
    public int AsInteger
    {
        get
        {
            if (IsNull) throw new NullReferenceException();
            int result;
            // Text such as "3.5", or numbers outside Int32 range, fail TryParse and throw
            // NotSupportedException.
            if (Int32.TryParse(_value, out result)) return result;
            throw new NotSupportedException("NULL nelze převést na int!");
        }
    }

    public long AsLong
    {
        get
        {
            if (IsNull) throw new NullReferenceException();
            long result;
            // Accepts the full Int64 range; anything else throws NotSupportedException.
            if (Int64.TryParse(_value, out result)) return result;
            throw new NotSupportedException("NULL nelze převést na int!");
        }
    }

    public int? AsNAInteger
    {
        get
        {
            if (IsNull) return null;
            int result;
            if (Int32.TryParse(_value, out result)) return result;
            throw new NotSupportedException("NULL nelze převést na int!");
        }
    }

    public double AsDouble
    {
        get
        {
            if (IsNull) throw new NullReferenceException("NULL nelze převést na double!");
            double result;
            // TryParse uses the current culture, so whether "1,5" or "1.5" is accepted depends on
            // the thread culture.
            if (Double.TryParse(_value, out result)) return result;
            throw new NotSupportedException("Předaná hodnota nelze převést na double!");
        }
    }
    public string AsString
    {
        get
        {
            if (IsNull) return null;
            return _value;
        }
    }

    public bool IsNull
    {
        get
        {
            // The comparisons are exact and case-sensitive, so "NULL", "Null" or whitespace-only
            // text count as values.
            return (_value == "" || _value == string.Empty || _value == null || _value == "undefined" || _value == "null");
        }
    }

    /// <summary>
    /// Does not consult IsNull; null, "" and "null" all give false because TryParse fails on them.
    /// </summary>
    public bool isNumeric { get { double _out; return Double.TryParse(_value, out _out);} }
    
}

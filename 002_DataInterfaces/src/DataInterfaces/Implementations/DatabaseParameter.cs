/*
 * Holds one named query parameter as a loosely typed value plus a DataValueType tag, and converts
 * that value between raw input text, typed .NET objects and query literal text. The type tag
 * drives every conversion: RequiredTypeValue yields the typed object, StringValue yields literal
 * text, CheckValue validates and replaces the stored value in place, and Serialize and Deserialize
 * pack name, type and value into a Base64 binary record. Date, decimal and time text is parsed
 * through the culture property, while emitted decimal and double text uses the invariant culture.
 * An optional list of allowed integers and ranges, set as text through valueInterval, further
 * restricts the number types in CheckValue. GetTypeFromString and convertTypeToString map types to
 * short codes and back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Data.Common;
using DataInterfaces.Data;
using DataInterfaces.Enums;

namespace DataInterfaces.Implementations
{
    /// <summary>
    /// Base parameter implementation. Its virtual members (prefix, CreateParameter,
    /// RequiredTypeValue, StringValue, DecodeType, convertTypeToString, Serialize, Deserialize) can
    /// be overridden by a derived class, while CheckValue and the interval logic are not virtual.
    /// </summary>
    public class DatabaseParameter : IDatabaseParameter, ICloneable
    {
        /// <summary>
        /// One allowed entry for the number checks in CheckValue: either value alone (a single
        /// permitted number) or both min and max (an inclusive range). Fields whose text did not
        /// parse stay null, and an entry that fits neither form matches nothing.
        /// </summary>
        private struct CheckIntervalValue
        {
            public int? min;
            public int? max;
            public int? value;
        }
        /// <summary>
        /// Culture used to parse date, time, decimal and money text. Every constructor sets it to
        /// the thread's current culture, and neither Clone nor Deserialize carries a changed
        /// culture over.
        /// </summary>
        public CultureInfo culture { get;set; }
        private string _name;
        private DataValueType _type;
        private object _value;

        /// <summary>
        /// Allowed values for the number types. An empty array means no restriction, and only the
        /// valueInterval setter replaces it.
        /// </summary>
        private CheckIntervalValue[] check_interval_values = new CheckIntervalValue[] { };

        /// <summary>
        /// Every other constructor chains here, directly or through another constructor, so culture
        /// is set on every instance.
        /// </summary>
        public DatabaseParameter()
            : base()
        {
            culture = System.Globalization.CultureInfo.CurrentCulture;
        }
        public DatabaseParameter(string name)
            : this()
        {
            this.name = name;
        }
        /// <summary>
        /// Infers the type from the runtime type of value. Null becomes dbNull, an int becomes
        /// int32, a string becomes text and a byte[] becomes byte_array, while a type
        /// ConvertToParamType does not map, such as float or char, becomes unknown.
        /// </summary>
        public DatabaseParameter(string name, object value)
            : this(name)
        {
            type = value == null ?
                DataValueType.dbNull :
                ConvertToParamType((value ?? "").GetType());
            this.value = value;
        }
        /// <summary>
        /// Sets the type without a value, so value stays null and isNull is true until a value is
        /// assigned.
        /// </summary>
        public DatabaseParameter(string name, DataValueType type)
            :this()
        {
            this.name = name;
            this.type = type;
        }
        /// <summary>
        /// Unlike the (name, value) constructor, the given type is kept as is and is not inferred
        /// from the value.
        /// </summary>
        public DatabaseParameter(string name, DataValueType type, object value)
            : this(name, type)
        {
            this.value = value;
        }

        /// <summary>
        /// A value counts as null when it is null, DBNull, or text exactly equal to "NULL". The
        /// test is case-sensitive, so "null" does not count. Serialize and CheckValue both rely on
        /// this test.
        /// </summary>
        public bool isNull { get { return (value == null || value is DBNull || (value != null && value.ToString() == "NULL")); } }

        public string name { get { return _name; } set { _name = value; } }
        public DataValueType type { get { return _type; } set { _type = value; } }
        /// <summary>
        /// Plain storage; assigning a value does not update type, so the tag and the value can
        /// disagree until CheckValue converts the value.
        /// </summary>
        public object value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Marker character for parameter names in query text; a derived class can override it.
        /// </summary>
        public virtual char prefix { get { return ':'; } }
        /// <summary>
        /// Returns null here; a derived class can override it to build a provider-specific
        /// DbParameter.
        /// </summary>
        public virtual DbParameter CreateParameter() { return null; }
        /// <summary>
        /// Converts the stored value to the .NET type its tag calls for, and returns null when the
        /// value is absent or does not parse. The outer catch swallows every exception, including
        /// one from a bad list element, and that case also yields null.
        /// </summary>
        public virtual object RequiredTypeValue()
        {
            try
            {
                // For scalar types, null or empty text returns null at once. List types skip this
                // so that they can decide their own empty result below.
                if ((type != DataValueType.list_of_number && type != DataValueType.list_of_string))
                {
                    if (_value == null || (_value != null && string.IsNullOrEmpty(_value.ToString())))
                        return null;
                }
                IFormatProvider fpv = culture;
                switch (_type)
                {                    
                    // Integer text is parsed with int.TryParse without a provider, so it uses the
                    // thread's culture rather than culture. For example "42" gives 42, while "4.5"
                    // fails and falls through to the final null.
                    case DataValueType.number:
                    case DataValueType.number_plus:
                    case DataValueType.year:
                    case DataValueType.int32:
                    case DataValueType.number_minus:
                        if (_value is int)
                            return _value;
                        int n;
                        if (int.TryParse(_value.ToString(), out n))
                        {
                            return n;
                        }
                        break;
                    // Same pattern as the int types, using the 16-bit parse, so text beyond the
                    // short range fails and gives null.
                    case DataValueType.int16:
                        if (_value is short)
                            return _value;
                        Int16 n16;
                        if (Int16.TryParse(_value.ToString(), out n16))
                        {
                            return n16;
                        }
                        break;
                    case DataValueType.int64:
                        if (_value is long)
                            return _value;
                        long n64;
                        if (long.TryParse(_value.ToString(), out n64))
                        {
                            return n64;
                        }
                        break;
                    // Decimal text is parsed with culture and NumberStyles.Any, which accepts
                    // grouping and the culture's decimal separator. For example "1,5" under a
                    // comma-decimal culture gives 1.5m. A float that is already stored is returned
                    // as a float, not converted.
                    case DataValueType.decimal_number:
                    case DataValueType.decimal_number_plus:
                    case DataValueType.decimal_number_minus:
                        if (_value is decimal || _value is float)
                            return _value;
                        decimal nd;
                        if (decimal.TryParse(_value.ToString(), System.Globalization.NumberStyles.Any, fpv, out nd))
                        {
                            return nd;
                        }
                        break;
                    // Same as decimals, but NumberStyles.Currency also accepts the culture's
                    // currency symbol.
                    case DataValueType.money:
                    case DataValueType.money_plus:
                    case DataValueType.money_minus:
                        if (_value is decimal || _value is float)
                            return _value;
                        decimal nm;
                        if (decimal.TryParse(_value.ToString(), System.Globalization.NumberStyles.Currency, fpv, out nm))
                        {
                            return nm;
                        }
                        break;
                    // The match is case-insensitive: "True" or "1" gives true, "FALSE" or "0"
                    // gives false, and any other text falls through to null.
                    case DataValueType.boolean:
                        switch (_value.ToString().ToLower())
                        {
                            case "true":
                            case "1":
                                return true;
                            case "false":
                            case "0":
                                return false;
                        }
                        break;
                    // Only the listed exact patterns are accepted. They hold no date part, so the
                    // parsed DateTime carries the current date; for example "08:05" becomes today
                    // at 08:05.
                    case DataValueType.time:
                        if (_value is DateTime)
                            return _value;
                        try
                        {
                            return DateTime.ParseExact(_value.ToString(), new string[] { "HH:mm", "HH:m" }, fpv, DateTimeStyles.None);
                        }
                        catch
                        {
                            return null;
                        }
                        break;
                    // Works like time, but with seconds; text that matches none of the four
                    // patterns returns null.
                    case DataValueType.time_sec:
                        if (_value is DateTime)
                            return _value;
                        try
                        {
                            DateTime date6 = DateTime.ParseExact(_value.ToString(),
                                new string[] { "HH:mm:ss", "HH:mm:s", "HH:m:s", "HH:m:ss" },
                                fpv, System.Globalization.DateTimeStyles.None);
                            return date6;
                        }
                        catch
                        {
                            return null;
                        }
                        break;
                    // Follows the decimal rule, with NumberStyles.Any and culture; a stored float
                    // is passed through unchanged.
                    case DataValueType.double_number:
                        if (_value is double || _value is float)
                            return _value;
                        double dbl;
                        if (double.TryParse(_value.ToString(), System.Globalization.NumberStyles.Any, fpv, out dbl))
                        {
                            return dbl;
                        }
                        break;
                    // Free-form date parse with culture that tolerates surrounding whitespace; an
                    // existing DateTime is returned as is.
                    case DataValueType.date:
                    case DataValueType.date_plus:
                    case DataValueType.date_minus:
                        if (_value is DateTime)
                            return _value;
                        DateTime date1;
                        if (DateTime.TryParse(_value.ToString(), fpv, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out date1))
                        {
                            return date1;
                        }
                        break;
                    // A string[] is returned directly. Text is split on commas with empty items
                    // dropped, so "a,,b" gives ["a","b"]; the items are not trimmed.
                    case DataValueType.list_of_string:
                        if (_value is string[])
                            return (_value as string[]);
                        string svalue =_value.ToString();
                        if (string.IsNullOrEmpty(svalue))
                            return null;
                        return svalue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    // An int[] is returned directly. Otherwise each comma-separated item goes
                    // through Convert.ToInt32, so "1,2" gives [1,2], while "1,x" throws and the
                    // whole result becomes null through the outer catch.
                    case DataValueType.list_of_number:
                        if (_value is int[])
                            return (_value as int[]);
                        string nvalue = _value.ToString();
                        if (string.IsNullOrEmpty(nvalue))
                            return null;
                        string[] arr = nvalue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        List<int> lst = new List<int>();
                        foreach (var item in arr)
                        {
                            lst.Add(Convert.ToInt32(item));
                        }
                        return lst.ToArray();
                    // Binary values are returned untouched, whatever their runtime type.
                    case DataValueType.byte_array:
                        return _value;
                    // An IDataObject passes through, and a string is handed to
                    // DatasetRequest.Create and converted to a data object. Any other value gives
                    // null.
                    case DataValueType.object_array:
                        if (_value is IDataObject)
                            return (_value as IDataObject);
                        if (_value is string)
                            return DatasetRequest.Create((string)_value).ConvertToDataObject();
                        break;
                    // Text, password and every other tag not handled above return the value's
                    // ToString.
                    default:
                        return _value.ToString();
                }
            }
            catch
            {
            }
            return null;
        }
        /// <summary>
        /// Renders the value as literal text for query building. With quots true, dates, times and
        /// plain text are wrapped in single quotes and an absent value becomes the word null; with
        /// quots false, an absent value becomes a null reference. Numbers are never quoted, and
        /// lists become "in (...)" or "is null" clauses.
        /// </summary>
        public virtual string StringValue(bool quots)
        {
            string quote = quots ? "'" : "";
            if ((type != DataValueType.list_of_number && type != DataValueType.list_of_string))
            {
                if (_value == null || (_value != null && string.IsNullOrEmpty(_value.ToString())))
                    return quots ? "null" : null;
            }
            // A second absence check through ObjConvertor, again skipped for list types.
            ObjConvertor a = new ObjConvertor(_value);
            if (a.isNull && (type != DataValueType.list_of_number && type != DataValueType.list_of_string))
                return quots ? "null" : null;
            switch (_type)
            {                    
                // Dates are re-rendered with culture's default date-time format, so the exact text
                // depends on culture. Unparseable text falls to the final return.
                case DataValueType.date:
                case DataValueType.date_plus:
                case DataValueType.date_minus:
                    if (_value is DateTime)
                        return string.Format("{1}{0}{1}", ((DateTime)_value).ToString(culture), quote);
                    DateTime date1;
                    if (DateTime.TryParse(_value.ToString(), culture, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out date1))
                    {
                        return string.Format("{1}{0}{1}", date1.ToString(culture), quote);
                    }
                    break;
                // Integers come out unquoted and normalised by parsing, so "007" gives "7". Text
                // that does not parse falls to the final return.
                case DataValueType.number:
                case DataValueType.number_plus:
                case DataValueType.year:
                case DataValueType.int32:
                case DataValueType.number_minus:
                    if (value is int)
                        return ((int)value).ToString();
                    int n;
                    if (int.TryParse(_value.ToString(), out n))
                    {
                        return n.ToString();
                    }
                    break;
                case DataValueType.int16:
                    if (value is short)
                        return ((short)value).ToString();
                    int n16;
                    if (int.TryParse(_value.ToString(), out n16))
                    {
                        return n16.ToString();
                    }
                    break;
                case DataValueType.int64:
                    if (value is long)
                        return ((long)value).ToString();
                    long n64;
                    if (long.TryParse(_value.ToString(), out n64))
                    {
                        return n64.ToString();
                    }
                    break;
                // Parsed with culture but written with the invariant culture, so "1,5" under a
                // comma-decimal culture becomes "1.5".
                case DataValueType.decimal_number:
                case DataValueType.decimal_number_plus:
                case DataValueType.decimal_number_minus:
                    decimal nd;
                    if (decimal.TryParse(_value.ToString(), System.Globalization.NumberStyles.Any, culture, out nd))
                    {
                        return nd.ToString(CultureInfo.InvariantCulture);
                    }
                    break;
                case DataValueType.money:
                case DataValueType.money_plus:
                case DataValueType.money_minus:
                    decimal ndc;
                    if (decimal.TryParse(_value.ToString(), System.Globalization.NumberStyles.Currency, culture, out ndc))
                    {
                        // Money is formatted as a plain invariant number, without currency symbol
                        // or grouping.
                        return ndc.ToString(CultureInfo.InvariantCulture);
                    }
                    break;
                // A stored double is written directly in invariant form; otherwise the text is
                // parsed with culture first.
                case DataValueType.double_number:
                    if (value is double)
                        return ((double)value).ToString(CultureInfo.InvariantCulture);
                    double dbl;
                    if (double.TryParse(_value.ToString(), System.Globalization.NumberStyles.Any, culture, out dbl))
                    {
                        return dbl.ToString(CultureInfo.InvariantCulture);
                    }
                    break;
                // The time is parsed and re-emitted in two-digit form, so "09:5" becomes "09:05".
                // Text outside the patterns returns a null reference even when quots is true.
                case DataValueType.time:
                    try
                    {
                        DateTime date5 = DateTime.ParseExact(_value.ToString(),
                            new string[] { "HH:mm", "HH:m" },
                            culture, System.Globalization.DateTimeStyles.None);
                        return string.Format("{1}{0}{1}", date5.ToString("HH:mm"), quote);
                    }
                    catch
                    {
                        return null;
                    }
                    break;
                // Same as time, emitted as HH:mm:ss, so "10:04:7" becomes "10:04:07".
                case DataValueType.time_sec:
                    try
                    {
                        DateTime date6 = DateTime.ParseExact(_value.ToString(), 
                            new string[] { "HH:mm:ss", "HH:mm:s", "HH:m:s", "HH:m:ss" },
                            culture, System.Globalization.DateTimeStyles.None);
                        return string.Format("{1}{0}{1}", date6.ToString("HH:mm:ss"), quote);
                    }
                    catch
                    {
                        return null;
                    }
                    break;
                // Each comma-separated item is quoted and its embedded quotes are doubled,
                // whatever quots is. For example "a,o'k" gives "in ('a','o''k')", and empty text
                // gives "is null".
                case DataValueType.list_of_string:
                    string svalue = _value.ToString();
                    if (string.IsNullOrEmpty(svalue))
                        return "is null";
                    string[] arr = svalue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    svalue = string.Empty;
                    foreach (var item in arr)
                    {
                        svalue += string.Format("{0}'{1}'", string.IsNullOrEmpty(svalue) ? "" : ",", item.Replace("'", "''"));
                    }
                    return string.Format("in ({0})", svalue);
                // An int[] is joined as is. Text items that do not parse as long are skipped, so
                // "1,x,3" gives "in (1,3)", and if every item is skipped the result is "in ()".
                case DataValueType.list_of_number:
                    if (_value == null)
                        return "is null";
                    string rvalue = "";
                    if (_value is int[])
                    {
                        foreach (var item in (_value as int[]))
                        {
                            rvalue += string.Format("{0}{1}", string.IsNullOrEmpty(rvalue) ? "" : ",", item);
                        }
                    }
                    else
                    {
                        string nvalue = _value.ToString();
                        if (string.IsNullOrEmpty(nvalue))
                            return "is null";
                        string[] narr = nvalue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var item in narr)
                        {
                            long num;
                            if (!long.TryParse(item, out num))
                                continue;
                            rvalue += string.Format("{0}{1}", string.IsNullOrEmpty(rvalue) ? "" : ",", num);
                        }
                    }
                    return string.Format("in ({0})", rvalue);
                // Text, boolean and other unhandled types: embedded quotes are doubled only when
                // quots is true, since only then is the value wrapped in quotes.
                default:
                    return string.Format("{1}{0}{1}", quots ? _value.ToString().Replace("'", "''") : _value.ToString(), quote);
            }
            // Reached when a typed parse failed. Unlike the absence checks above, this returns the
            // text "null" whatever quots is.
            return "null";
        }
        /// <summary>
        /// Maps a short type code to a DataValueType, ignoring case. Null, empty or unrecognised
        /// codes all map to text.
        /// </summary>
        public static DataValueType GetTypeFromString(string sType)
        {
            switch ((sType ?? "").ToUpper())
            {
                case "B":
                    return DataValueType.boolean;
                case "D":
                    return DataValueType.date;
                case "D+":
                    return DataValueType.date_plus;
                case "D-":
                    return DataValueType.date_minus;
                case "DR":
                    return DataValueType.year;
                case "DBL":
                    return DataValueType.double_number;
                case "DN":
                    return DataValueType.decimal_number;
                case "DN+":
                    return DataValueType.decimal_number_plus;
                case "DN-":
                    return DataValueType.decimal_number_minus;
                case "N":
                    return DataValueType.number;
                case "N+":
                    return DataValueType.number_plus;
                case "N-":
                    return DataValueType.number_minus;
                case "M+":
                    return DataValueType.money_plus;
                case "M-":
                    return DataValueType.money_minus;
                case "M":
                    return DataValueType.money;
                case "TM":
                    return DataValueType.time;
                case "TS":
                    return DataValueType.time_sec;
                case "P":
                    return DataValueType.password;
                case "LN":
                    return DataValueType.list_of_number;
                case "LS":
                    return DataValueType.list_of_string;
                case "IU":
                    return DataValueType.list_of_urls;

                // Width-specific integer codes are separate from N, which maps to number rather
                // than int32.
                case "BYTE":
                    return DataValueType.byte_number;
                case "INT16":
                    return DataValueType.int16;
                case "INT32":
                    return DataValueType.int32;
                case "INT64":
                    return DataValueType.int64;

                case "BIN":
                    return DataValueType.byte_array;
                case "OA":
                    return DataValueType.object_array;
                case "NULL":
                    return DataValueType.dbNull;
            }
            return DataValueType.text;
        }
        /// <summary>
        /// Instance entry point to the code table; it is virtual so that a derived class can read
        /// its own codes.
        /// </summary>
        public virtual DataValueType DecodeType(string sType)
        {
            return GetTypeFromString(sType);
        }
        /// <summary>
        /// Builds a throwaway base DatabaseParameter only to reuse convertTypeToString, so the base
        /// mapping is used even where a derived class overrides it.
        /// </summary>
        public static string TypeToString(DataValueType input)
        {
            DatabaseParameter p = new DatabaseParameter();
            p._type = input;
            return p.convertTypeToString();
        }
        /// <summary>
        /// Inverse of GetTypeFromString for the listed types. Text and any unlisted type give an
        /// empty string, which GetTypeFromString reads back as text, so text round-trips.
        /// </summary>
        public virtual string convertTypeToString()
        {
            switch (type)
            {
                case DataValueType.boolean:
                    return "B";
                case DataValueType.date:
                    return "D";
                case DataValueType.date_plus:
                    return "D+";
                case DataValueType.date_minus:
                    return "D-";
                case DataValueType.year:
                    return "DR";
                case DataValueType.decimal_number:
                    return "DN";
                case DataValueType.decimal_number_plus:
                    return "DN+";
                case DataValueType.decimal_number_minus:
                    return "DN-";
                case DataValueType.number:
                    return "N";
                case DataValueType.number_plus:
                    return "N+";
                case DataValueType.number_minus:
                    return "N-";
                case DataValueType.money:
                    return "M";
                case DataValueType.money_plus:
                    return "M+";
                case DataValueType.money_minus:
                    return "M-";
                case DataValueType.time:
                    return "TM";
                case DataValueType.time_sec:
                    return "TS";
                case DataValueType.password:
                    return "P";
                case DataValueType.list_of_number:
                    return "LN";
                case DataValueType.list_of_string:
                    return "LS";
                case DataValueType.list_of_urls:
                    return "IU";
                case DataValueType.byte_array:
                    return "BIN";

                case DataValueType.byte_number:
                    return "BYTE";
                case DataValueType.int16:
                    return "INT16";
                case DataValueType.int32:
                    return "INT32";
                case DataValueType.int64:
                    return "INT64";

                case DataValueType.double_number:
                    return "DBL";

                case DataValueType.object_array:
                    return "OA";
                case DataValueType.dbNull:
                    return "NULL";
            }
            return "";
        }
        /// <summary>
        /// Maps a runtime type to a DataValueType by its TypeCode. Unsigned integers share the
        /// signed tag of the same width, and unmapped codes such as Single, Char or SByte give
        /// unknown.
        /// </summary>
        protected DataValueType ConvertToParamType(Type tp)
        {
            switch(Type.GetTypeCode(tp))
            {
                case TypeCode.Empty:
                case TypeCode.DBNull:
                    return DataValueType.dbNull;
                case TypeCode.Boolean:
                    return DataValueType.boolean;
                case TypeCode.Int16:
                case TypeCode.UInt16:
                    return DataValueType.int16;
                case TypeCode.Int32:
                case TypeCode.UInt32:
                    return DataValueType.int32;
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    return DataValueType.int64;
                case TypeCode.String:
                    return DataValueType.text;
                case TypeCode.DateTime:
                    return DataValueType.date;
                case TypeCode.Decimal:
                    return DataValueType.decimal_number;
                case TypeCode.Double:
                    return DataValueType.double_number;
                case TypeCode.Byte:
                    return tp.IsArray ? DataValueType.byte_array : DataValueType.byte_number;
                // A byte[] has TypeCode.Object, so it lands here and is recognised by its element
                // type.
                default:
                    if (tp.IsArray && Type.GetTypeCode(tp.GetElementType()) == TypeCode.Byte)
                    {
                        return DataValueType.byte_array;
                    }
                    break;
            }
            return DataValueType.unknown;
        }
        /// <summary>
        /// Writes the name, the type as a short, the isNull flag and, for non-null values, a
        /// payload chosen by type group, then returns the bytes as Base64. Deserialize must read
        /// the same fields in the same order. BinaryWriter.Write(string) throws on a null name.
        /// </summary>
        public virtual string Serialize()
        {
            using (System.IO.MemoryStream ms = new MemoryStream())
            using (System.IO.BinaryWriter bw = new BinaryWriter(ms))
            {
                bw.Write(name);
                bw.Write((short)type);
                bw.Write(isNull);
                if (!isNull)
                {
                    // The type group is the enum's numeric value divided by 10, so 0–9 are
                    // texts, 10–19 dates, 20–29 decimals, 30–39 counts, 40–49 booleans and 50–59
                    // money.
                    int tpgrp = (int)type / 10;
                    // Each group has one fixed encoding: text as a length-prefixed string, dates
                    // through ToBinary, decimal and money as double, counts as Int64 and booleans
                    // as bool. As a result, Deserialize returns decimal and money values as
                    // double, not decimal.
                    switch (tpgrp)
                    {
                        case 0:
                            // Text A
                            if (!isNull)
                                bw.Write(Convert.ToString(_value));
                            break;
                        // Convert.ToDateTime parses text with the thread culture, and ToBinary
                        // keeps the DateTimeKind, so FromBinary restores local or UTC as stored.
                        case 1:
                            // Datum A
                            DateTime dtmv = Convert.ToDateTime(_value);
                            bw.Write(dtmv.ToBinary());
                            break;
                        case 2:
                        case 5:
                            // Double A
                            Double dblv = Convert.ToDouble(_value);
                            bw.Write(dblv);
                            break;
                        // Every count is widened to Int64, so Deserialize returns a long even when
                        // an int was stored.
                        case 3:
                            // Count A
                            bw.Write(System.Convert.ToInt64(_value));
                            break;
                        case 4:
                            // Bool A
                            bw.Write(Convert.ToBoolean(_value));
                            break;
                        // Any other group expects a byte[] written with an Int32 length prefix. If
                        // the value is not a byte array, the exception is swallowed and no payload
                        // is written.
                        default:
                            //byte[]
                            try
                            {
                                byte[] binv = _value as byte[];
                                bw.Write(binv.Length);
                                bw.Write(binv);
                            }
                            catch
                            {
                            }
                            break;
                    };
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }
        /// <summary>
        /// Reads a Base64 string produced by Serialize into a new parameter and leaves this
        /// instance unchanged. The new parameter gets the current culture and no interval list.
        /// Convert.FromBase64String throws on malformed input, and nothing here catches it.
        /// </summary>
        public virtual IDatabaseParameter Deserialize(string serialized)
        {
            byte[] data = Convert.FromBase64String(serialized);
            DatabaseParameter newp = new DatabaseParameter();
            using (MemoryStream ms = new MemoryStream(data))
            {
                using (BinaryReader br = new BinaryReader(ms))
                {
                    ms.Position = 0L;
                    newp.name = br.ReadString();
                    newp.type = (DataValueType)br.ReadInt16();
                    // A true null flag means no payload follows, so value stays null.
                    if (br.ReadBoolean())
                        return newp;
                    // Must use the same grouping as Serialize, because a mismatch shifts every
                    // later read.
                    int tpgrp = (int)newp.type / 10;
                    switch (tpgrp)
                    {
                        case 0:
                            // Text A
                            newp._value = br.ReadString();
                            break;
                        case 1:
                            // Datum A
                            long ival = br.ReadInt64();
                            newp._value = DateTime.FromBinary(ival);
                            break;
                        case 2:
                        case 5:
                            // Double A
                            newp._value = br.ReadDouble();
                            break;
                        case 3:
                            // Count A
                            newp._value = br.ReadInt64();
                            break;
                        case 4:
                            // Bool A
                            newp._value = br.ReadBoolean();
                            break;
                        // Reads the Int32 length prefix, then that many bytes.
                        default:
                            //byte[]
                            int count = br.ReadInt32();
                            newp._value = br.ReadBytes(count);
                            break;
                    };
                }
            }
            return newp;
        }

        /// <summary>
        /// Looks up a localized message for the key "sys_value_type_err_" plus id. When no entry
        /// exists it falls back to defText, or to the key itself when defText is null.
        /// </summary>
        static string langTitle(string lang, string id, string defText)
        {
            var text = lang_settings.get_title(lang, "sys_value_type_err_" + id);
            return text != null ? text.title : defText ?? "sys_value_type_err_" + id;
        }

        /// <summary>
        /// Validates the value against the given type, which also replaces this parameter's type.
        /// On success the stored text is replaced by its typed form (bool, DateTime, int or
        /// decimal) and null is returned. On failure it returns a message template with a {0}
        /// placeholder and leaves the value unconverted. The optional max_length is checked last.
        /// </summary>
        public string CheckValue(DataValueType type, int? max_length, string lang)
        {
            CultureInfo ci = culture;
            this.type = type;
            // A null, DBNull or "NULL" value counts as valid, with no conversion and no length
            // check.
            if (isNull)
                return null;
            switch(_type)
            {
                case DataValueType.boolean:
                    switch (_value.ToString().ToLower())
                    {
                        case "true":
                        case "1":
                            _value = true;
                            break;
                        case "false":
                        case "0":
                            _value = false;
                            break;
                        default:
                            return langTitle(lang, "boolean", "{0} musí být true/false");
                    }
                    break;
                // Stored as a boxed DateTime from getAsDate, which parses with culture.
                case DataValueType.date:
                    DateTime? date1 = getAsDate();
                    if (!date1.HasValue)
                        return langTitle(lang, "date", "{0} musí být datum ve formátu dd.mm.yyyy");
                    _value = date1;
                    break;
                case DataValueType.date_plus:
                    DateTime? date2 = getAsDate();
                    // The comparison is against the start of today, so any value from today on
                    // passes.
                    if (!date2.HasValue || date2.Value.CompareTo(DateTime.Today) < 0)
                        return langTitle(lang, "date_plus", "{0} musí být datum ve formátu dd.mm.yyyy mladší než je aktuální nebo aktuální");
                    _value = date2;
                    break;
                // Compared with DateTime.Now rather than Today, so a date later today fails; for
                // example today at 23:00 fails when checked at 10:00.
                case DataValueType.date_minus:
                    DateTime? date3 = getAsDate();
                    if (!date3.HasValue || date3.Value.CompareTo(DateTime.Now) > 0)
                        return langTitle(lang, "date_minus", "{0} musí být datum ve formátu dd.mm.yyyy starší než je aktuální nebo aktuální");
                    _value = date3;
                    break;
                // Only checks that the text parses as an int, then stores the int.
                case DataValueType.year:
                    int year;
                    if (!int.TryParse(_value.ToString(), out year))
                        return langTitle(lang, "year", "{0} musí být datum ve formátu RRRR, tzn. celé kladné číslo od 1753 do 2999 včetně"); 
                    _value = year;
                    break;
                // Decimal variants parse with culture and NumberStyles.Any. The plus variant
                // rejects values below 0, the minus variant rejects values above 0, and 0 passes
                // both.
                case DataValueType.decimal_number:
                    decimal decimal1;
                    if (!decimal.TryParse(_value.ToString(), System.Globalization.NumberStyles.Any, ci, out decimal1))
                        return langTitle(lang, "dn", "{0} musí být celé nebo desetinné číslo");
                    _value = decimal1;
                    break;
                case DataValueType.decimal_number_plus:
                    decimal decimal2 = decimal.MinValue;
                    if (!decimal.TryParse(_value.ToString(), System.Globalization.NumberStyles.Any, ci, out decimal2) || decimal2 < 0)
                        return langTitle(lang, "dn_plus", "{0} musí být kladné celé nebo desetinné číslo nebo 0");
                    _value = decimal2;
                    break;
                case DataValueType.decimal_number_minus:
                    decimal decimal3 = decimal.MaxValue;
                    if (!decimal.TryParse(_value.ToString(), System.Globalization.NumberStyles.Any, ci, out decimal3) || decimal3 > 0)
                        return langTitle(lang, "dn_minus", "{0} musí být záporné celé nebo desetinné číslo nebo 0");
                    _value = decimal3;
                    break;
                // Money variants follow the decimal rules but parse with NumberStyles.Currency.
                case DataValueType.money:
                    decimal money1;
                    if (!decimal.TryParse(_value.ToString(), System.Globalization.NumberStyles.Currency, ci, out money1))
                        return langTitle(lang, "money", "{0} musí být celé nebo desetinné číslo");
                    _value = money1;
                    break;
                case DataValueType.money_plus:
                    decimal money2 = decimal.MinValue;
                    if (!decimal.TryParse(_value.ToString(), System.Globalization.NumberStyles.Currency, ci, out money2) || money2 < 0)
                        return langTitle(lang, "money_plus", "{0} musí být kladné celé nebo desetinné číslo nebo 0");
                    _value = money2;
                    break;
                case DataValueType.money_minus:
                    decimal money3 = decimal.MaxValue;
                    if (!decimal.TryParse(_value.ToString(), System.Globalization.NumberStyles.Currency, ci, out money3) || money3 > 0)
                        return langTitle(lang, "money_minus", "{0} musí být záporné celé nebo desetinné číslo nebo 0");
                    _value = money3;
                    break;
                // After parsing, if intervals are set, the number must equal a single-value entry
                // or lie inside an inclusive min-max entry. For example, with "3;10-20", 3 and 15
                // pass and 5 fails. Entries with only one bound never match, and the failure
                // message lists the allowed set through valueInterval.
                case DataValueType.number:
                    int number1 = int.MinValue;
                    if (!int.TryParse(_value.ToString(), out number1))
                        return langTitle(lang, "number", "{0} musí být celé číslo");
                    // The interval list is consulted only for number, number_plus and
                    // number_minus; int16, int32 and int64 fall to the default branch without it.
                    if (check_interval_values != null && check_interval_values.Length > 0)
                    {
                        bool is_ok = false;
                        foreach (var itt in check_interval_values)
                        {
                            if ((itt.value.HasValue && (!itt.min.HasValue && !itt.max.HasValue && itt.value.Value == number1))
                                || ((!itt.value.HasValue && itt.min.HasValue && itt.max.HasValue) && (number1 >= itt.min.Value && number1 <= itt.max.Value)))
                                is_ok = is_ok || true;
                        }
                        if (!is_ok)
                            return langTitle(lang, "number_interval", "{0} není v povoleném intervalu hodnot: " + valueInterval);
                    }
                    _value = number1;
                    break;
                // Same interval check, after requiring the number to be 0 or above.
                case DataValueType.number_plus:
                    int number2 = int.MinValue;
                    if (!int.TryParse(_value.ToString(), out number2) || number2 < 0)
                        return langTitle(lang, "number_plus", "{0} musí být celé kladné číslo nebo 0");
                    if (check_interval_values != null && check_interval_values.Length > 0)
                    {
                        bool is_ok= false;
                        foreach (var itt in check_interval_values)
                        {
                            if ((itt.value.HasValue && (!itt.min.HasValue && !itt.max.HasValue && itt.value.Value == number2))
                                || ((!itt.value.HasValue && itt.min.HasValue && itt.max.HasValue) && (number2 >= itt.min.Value && number2 <= itt.max.Value)))
                                is_ok = is_ok || true;
                        }
                        if (!is_ok)
                            return langTitle(lang, "number_interval", "{0} není v povoleném intervalu hodnot: " + valueInterval);
                    }
                    _value = number2;
                    break;
                // Same interval check, after requiring the number to be 0 or below.
                case DataValueType.number_minus:
                    int number3 = int.MaxValue;
                    if (!int.TryParse(_value.ToString(), out number3) || number3 > 0)
                        return langTitle(lang, "number_minus", "{0} musí být celé záporné číslo nebo 0");
                    if (check_interval_values != null && check_interval_values.Length > 0)
                    {
                        bool is_ok = false;
                        foreach (var itt in check_interval_values)
                        {
                            if ((itt.value.HasValue && (!itt.min.HasValue && !itt.max.HasValue && itt.value.Value == number3))
                                || ((!itt.value.HasValue && itt.min.HasValue && itt.max.HasValue) && (number3 >= itt.min.Value && number3 <= itt.max.Value)))
                                is_ok = is_ok || true;
                        }
                        if (!is_ok)
                            return langTitle(lang, "number_interval", "{0} není v povoleném intervalu hodnot: " + valueInterval);
                    }
                    _value = number3;
                    break;
                // Tries the three exact patterns with culture. The resulting DateTime carries the
                // current date.
                case DataValueType.time:
                    try
                    {
                        DateTime td1 = DateTime.ParseExact(_value.ToString(),
                            new string[] { "HH:mm", "HH:m", "H:m" },
                            ci, System.Globalization.DateTimeStyles.None);
                        _value = td1;
                    }
                    catch
                    {
                        return langTitle(lang, "time", "{0} musí být čas ve formátu HH:MM");
                    }
                    break;
                // Tries six exact second-precision patterns, including single-digit hour forms,
                // and stores the DateTime on the current date.
                case DataValueType.time_sec:
                    try
                    {
                        DateTime td2 = DateTime.ParseExact(_value.ToString(), 
                            new string[] { "HH:mm:ss", "HH:mm:s", "HH:m:s", "H:m:s", "HH:m:ss", "H:mm:ss" },
                            ci, System.Globalization.DateTimeStyles.None);
                        _value = td2;
                    }
                    catch
                    {
                        return langTitle(lang, "time_sec", "{0} musí být čas ve formátu HH:MM:SS");
                    }
                    break;
                // Text, password, list, width-specific integer and other types are not converted;
                // only the length check applies to them.
                default:
                    break;
            };
            // The length is measured on the converted value's ToString, not on the input. For
            // example, number text "007" becomes 7 with length 1, while a date is measured in its
            // full date-time text.
            if (max_length != null && _value.ToString().Length > max_length.Value)
                return langTitle(lang, "value_length", "{0} překročena maximální povolená délka");
            return null;
        }
        /// <summary>
        /// Text form of check_interval_values: single values separated by ';', and ranges as
        /// "min-max" preceded by "; ". For example, entries 3, 7 and 1..10 give "3;7; 1-10", and
        /// the setter reads that back. A missing bound, int.MinValue or int.MaxValue prints as
        /// empty.
        /// </summary>
        public string valueInterval {
            get
            {
                string vstr = "";
                foreach (var itv in check_interval_values)
                {
                    vstr += (itv.value == null ? "" : ((string.IsNullOrEmpty(vstr) ? "" : ";") + itv.value.ToString()));
                    if (itv.min != null || itv.max != null)
                        vstr += string.Format("{0}{1}-{2}", 
                            (string.IsNullOrEmpty(vstr) ? "" : "; "),
                            (!itv.min.HasValue || itv.min.Value == int.MinValue ? "" : itv.min.Value.ToString()),
                            (!itv.max.HasValue || itv.max.Value == int.MaxValue ? "" : itv.max.Value.ToString()));
                }
                return vstr;
            }
            // Parses ';'-separated entries and replaces the whole list; null or empty text clears
            // it. Each entry is trimmed, and one with two non-empty parts becomes a range while
            // one with a single part becomes a value.
            set
            {
                string[] vals = string.IsNullOrEmpty(value) ? new string[0] : value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                var oval = new List<CheckIntervalValue>();
                try
                {
                    foreach (var item in vals)
                    {
                        // The first '-' after the first character separates the bounds, so a
                        // leading sign stays with its number, e.g. "-5--3" gives -5 and -3; empty
                        // parts are dropped.
                        string entry = item.Trim();
                        int sep = entry.Length > 1 ? entry.IndexOf('-', 1) : -1;
                        // A trailing dash leaves only one part, so "5-" becomes the single value
                        // 5. Text that is not a number produces an entry with no fields, which
                        // never matches in CheckValue.
                        string[] subitem = (sep > 0 ? new string[] { entry.Substring(0, sep), entry.Substring(sep + 1) } : new string[] { entry }).Where(s => s.Length > 0).ToArray();
                        int n;
                        switch (subitem.Length)
                        {
                            case 1:
                                // single value
                                CheckIntervalValue oval1 = new CheckIntervalValue();
                                oval1.value = null;
                                oval1.min = null;
                                oval1.max = null;
                                if (int.TryParse(subitem[0], out n))
                                    oval1.value = n;
                                oval.Add(oval1);
                                break;
                            case 2:
                                // interval value
                                CheckIntervalValue oval2 = new CheckIntervalValue();
                                oval2.value = null;
                                oval2.min = null;
                                oval2.max = null;
                                if (int.TryParse(subitem[0], out n))
                                    oval2.min = n;
                                if (int.TryParse(subitem[1], out n))
                                    oval2.max = n;
                                oval.Add(oval2);
                                break;
                        }
                    }
                }
                catch
                {
                    // do not parse wrong values
                }
                // Assigned after the loop, so entries parsed before an exception are kept.
                check_interval_values = oval.ToArray();
            }
        }

        /// <summary>
        /// Try convert current value as DateTime or return null
        /// </summary>
        /// <returns></returns>
        private DateTime? getAsDate()
        {
            if (_value is DateTime)
                return (DateTime)_value;
            DateTime date1;
            // Parses with culture and tolerates surrounding whitespace; text that does not parse
            // gives null.
            if (DateTime.TryParse(_value.ToString(), culture, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out date1))
            {
                return date1;
            }
            return null;
        }

        /// <summary>
        /// Copies the name, the type and the value reference, so an array value is shared by both
        /// parameters. The clone gets the current culture rather than this instance's culture, and
        /// an empty interval list.
        /// </summary>
        public object Clone()
        {
           return new DatabaseParameter(name, type, _value);
        }
        /// <summary>
        /// Each access returns a new instance, so a caller's changes never reach another caller.
        /// </summary>
        public static DatabaseParameter Empty { get { return new DatabaseParameter(); } }

        /// <summary>
        /// Formats the parameter as name;TypeName;value, using the enum member name and the
        /// unquoted StringValue; for example "id;int32;5".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0};{1};{2}",
                name,
                Enum.GetName(typeof(DataValueType), type),
                StringValue(false));
        }
    }
}

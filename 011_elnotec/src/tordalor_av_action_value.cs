/*
 * Wraps one named, typed value in a database parameter object that holds its name, type and value,
 * and adds local flags, a text length limit and a list of allowed values and ranges. Instances
 * come from a type given as text or as an enum, from an XML node's attributes, from deserialize,
 * or from Empty, which uses the private constructor. serialize writes name, type, a null flag and
 * then a value encoded by the type's block of ten, and deserialize reads the same layout back. The
 * flags, length limit and intervals are not in that layout and are only carried over by Clone.
 * get_javascript_parameter renders user parameters as an escaped JavaScript object literal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// user parameter pro definici napr. onclick
/// </summary>
public class tordalor_av_action_value : ICloneable
{
    /// <summary>
    /// Created here so the private constructor used by Empty and deserialize still has a parameter
    /// to write name, type and value into; the constructors taking a type string or an XML node
    /// replace it, while the one taking an enum type writes into this instance.
    /// </summary>
    DataInterfaces.Data.IDatabaseParameter parameter = new DataInterfaces.Implementations.DatabaseParameter();
    private bool _system_column;
    private bool _user_param;
    private int _max_length;
    /// <summary>
    /// Allowed values and ranges parsed by value_interval; it starts empty and is only ever
    /// replaced as a whole, never edited in place.
    /// </summary>
    check_interval_value[] check_interval_values = new check_interval_value[0];

    /// <summary>
    /// One entry holds either a single value or a min-max range, where a null bound means the range
    /// is open on that side.
    /// </summary>
    struct check_interval_value
    {
        public int? min;
        public int? max;
        public int? value;
    }

    private tordalor_av_action_value()
    {
    }

    public string prefix
    {
        get { return ":"; }
    }

    public bool system_column
    {
        get { return _system_column; }
        set { _system_column = value; }
    }

    /// <summary>
    /// konstruktor pro user parameter
    /// </summary>
    /// <param name="column_name">nazev formulare</param>
    /// <param name="sType">textovy retezec s udajem o typu</param>
    public tordalor_av_action_value(string column_name, string sType)
    {
        parameter = new DataInterfaces.Implementations.DatabaseParameter(column_name, DataInterfaces.Implementations.DatabaseParameter.GetTypeFromString(sType));
    }

    /// <summary>
    /// konstruktor pro user parameter nacteny z xml
    /// </summary>
    /// <param name="variable">node variable z xml</param>
    public tordalor_av_action_value(System.Xml.XmlNode variable)
    {
        parameter = new DataInterfaces.Implementations.DatabaseParameter();
        // Attributes is null for nodes that are not elements; the parameter then keeps its
        // defaults.
        if (variable.Attributes != null)
            foreach (System.Xml.XmlAttribute attr in variable.Attributes)
                switch (attr.Name.ToLower())
                {
                    case "name":
                        parameter.name = attr.Value;
                        break;
                    case "value":
                        parameter.value = attr.Value;
                        break;
                    case "type":
                        {
                            parameter.type = DataInterfaces.Implementations.DatabaseParameter.GetTypeFromString(attr.Value);
                        }
                        break;
                }
    }


    /// <summary>
    /// konstruktor pro user parameter
    /// </summary>
    /// <param name="column_name">nazev formulare</param>
    /// <param name="type">ciselny typ</param>
    /// <param name="value">hodnota</param>
    public tordalor_av_action_value(string column_name, DataInterfaces.Enums.DataValueType type, object value)
    {
        this.column_name = column_name;
        this.type = type;
        set_value(value);
    }

    /// <summary>
    /// konstruktor pro user parameter
    /// </summary>
    /// <param name="column_name">nazev formulare</param>
    /// <param name="sType">textovy retezec s udajem o typu</param>
    /// <param name="value">hodnota</param>
    public tordalor_av_action_value(string column_name, string sType, string value)
        : this(column_name, sType)
    {
        // The chained constructor has already built the parameter with name and type, so only the
        // value is left to set, and it stays a string.
        set_value(value);
    }

    /// <summary>
    /// konstruktor pro user parameter
    /// </summary>
    /// <param name="column_name">nazev sloupce</param>
    /// <param name="sType">text obsahujici typ</param>
    /// <param name="value">hodnota</param>
    /// <param name="user_param">priznak user parameter</param>
    public tordalor_av_action_value(string column_name, string sType, string value, bool user_param)
        : this(column_name, sType, value)
    {
        this.user_param = user_param;
    }

    /// <summary>
    /// priznak user parameter
    /// </summary>
    public bool user_param
    {
        get { return _user_param; }
        set { _user_param = value; }
    }



    /// <summary>
    /// ziskani max poctu znaků pro texty
    /// </summary>
    public int max_length
    {
        get { return _max_length; }
        set { _max_length = value; }
    }


    public string value_interval
    {
        get
        {
            string ret = "";
            // Rebuilds the text the setter parses: single values are joined with ';' and ranges
            // are added as 'min-max' after '; ', with a missing bound left empty. For entries 5,
            // 10 to 20, and no minimum to 7, the result is '5; 10-20; -7'.
            foreach (check_interval_value t in check_interval_values)
            {
                ret += (t.value == null ? "" : (string.IsNullOrEmpty(ret) ? "" : ";") + t.value);
                if (t.min != null || t.max != null)
                    ret += string.Format("{0}{1}-{2}", string.IsNullOrEmpty(ret) ? "" : "; ", t.min == null ? "" : (t.min.Value == float.MinValue ? "" : t.min.Value.ToString()),
                        t.max == null ? "" : (t.max.Value == float.MaxValue ? "" : t.max.Value.ToString()));
            }
            return ret;
        }
        set
        {
            // Empty pieces between semicolons are dropped, so '5;;7' gives two items.
            string[] items = string.IsNullOrEmpty(value) ? new string[] { } : value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            List<check_interval_value> lst_check_intervals = new List<check_interval_value>();
            try
            {
                foreach (string s in items)
                {
                    // Each item is split on '-', so a leading minus reads as an open lower bound,
                    // not a negative number: '-7' gives '' and '7', which becomes a range with no
                    // minimum and a maximum of 7. The space the getter writes before ranges is
                    // accepted because int.TryParse allows surrounding whitespace.
                    string[] interval_value = s.Split(new char[] { '-' }, StringSplitOptions.None);

                    switch (interval_value.Length)
                    {
                        case 1:
                            int parsed;
                            // Text that is not an integer becomes an entry with no value and no
                            // bounds, which the getter then writes as nothing.
                            lst_check_intervals.Add(new check_interval_value { value = int.TryParse(interval_value[0], out parsed) ? (int?)parsed : (int?)null });
                            break;
                        case 2:
                            lst_check_intervals.Add(new check_interval_value
                            {
                                min = int.TryParse(interval_value[0], out parsed) ? (int?)parsed : (int?)null,
                                max = int.TryParse(interval_value[1], out parsed) ? (int?)parsed : (int?)null
                            });
                            break;
                        //maximalne 2 hodnoty 
                        default:
                            // Items with more than one '-', such as '1-2-3', are skipped.
                            continue;
                    }
                }
            }
            catch { }
            // If anything throws, the entries parsed up to that point are still stored.
            check_interval_values = lst_check_intervals.ToArray();
        }
    }


    public bool isEmpty
    {
        // Depends only on the name; a value alone does not make the object non-empty.
        get { return string.IsNullOrEmpty(column_name); }
    }

    /// <summary>
    /// nazev sloupce
    /// </summary>
    public string column_name
    {
        get { return parameter.name; }
        set { parameter.name = value; }
    }

    /// <summary>
    /// zjistni typ hodnoty
    /// </summary>
    public DataInterfaces.Enums.DataValueType type
    {
        get { return parameter.type; }
        set { parameter.type = value; }
    }

    /// <summary>
    /// ziskani hodnoty
    /// </summary>
    private object _value
    {
        get { return parameter != null ? parameter.value : null; }
    }

    /// <summary>
    /// nastaveni hodnoty
    /// </summary>
    /// <param name="value">hodnota</param>
    public void set_value(object value)
    {
        parameter.value = value;
    }

    /// <summary>
    /// Ziskani hodnoty bez konverze na text
    /// </summary>
    public object get_native_value
    {
        get { return parameter.value; }
    }

    /// <summary>
    /// zjisteni zda je hodnota NULL
    /// </summary>
    public bool isNull
    {
        // Three cases count as null: no value, a value whose text is empty, and a value whose text
        // is 'null' in any letter case. So the string 'NULL' counts as null, and serialize writes
        // no value for it.
        get { return _value == null || string.IsNullOrEmpty(_value.ToString()) || (!string.IsNullOrEmpty(_value.ToString()) && _value.ToString().ToLower() == "null"); }
    }

    /// <summary>
    /// Prevod hodnoty na text bez uvozovek
    /// </summary>
    public string asStringWithoutQuots
    {
        get { return parameter.StringValue(false); }
    }

    /// <summary>
    /// Prevod hodnoty na text s uvozovkami
    /// </summary>
    public string asString
    {
        get { return parameter.StringValue(true); }
    }

    /// <summary>
    /// Zjisteni texu hodnoty
    /// </summary>
    private string valueString
    {
        get
        {
            return parameter.isNull ? " isNull: true;" : " value: " + asString;
        }
    }

    /// <summary>
    /// Prevod parametru na text
    /// </summary>
    /// <returns>text</returns>
    public override string ToString()
    {
        return String.Format("column: {0};{1}; type: {2}", column_name, valueString, type.ToString());
    }

    /// <summary>
    /// Dekodovani typu hodnoty podle vstupniho textoveho retezce
    /// </summary>
    /// <param name="sType">textovy retezec</param>
    /// <returns>cislena hodnota</returns>
    public static DataInterfaces.Enums.DataValueType decode_type(string sType)
    {
        return DataInterfaces.Implementations.DatabaseParameter.GetTypeFromString(sType);
    }

    /// <summary>
    /// prevod typu na retezec
    /// </summary>
    /// <param name="type">cislena hodnota</param>
    /// <returns></returns>
    public static string convert_type_to_string(DataInterfaces.Enums.DataValueType type)
    {
        return DataInterfaces.Implementations.DatabaseParameter.TypeToString(type);
    }

    /// <summary>
    /// Ziskani textoveho retezce pro chybove hlaseni
    /// </summary>
    /// <param name="lang">jazyk</param>
    /// <param name="id">id pozdaveku</param>
    /// <param name="defText">defaultni text</param>
    /// <returns></returns>
    private static string langTitle(string lang, string id, string defText)
    {
        // Looks up localized text under the id prefixed with 'sys_value_type_err_', passing
        // defText along.
        return Vyjadrovani.WebControl.Auxiliary.langTitle(lang, "sys_value_type_err_" + id, defText);
    }

    /// <summary>
    /// Ziskani textoveho retezce s chybovym hlasenim
    /// </summary>
    /// <param name="type">typ hodnoty</param>
    /// <param name="max_length">maximalni delka retezce</param>
    /// <param name="lang">jazyk</param>
    /// <returns>text s chybovym hlasenim; empty=bez chyby</returns>
    public string check_value(DataInterfaces.Enums.DataValueType type, int? max_length, string lang)
    {
        // Checks against the type and max_length given as arguments, not against this object's own
        // type and max_length property.
        return parameter.CheckValue(type, max_length, lang);
    }

    /// <summary>
    /// Prevod hodnoty na typ System.DateTime
    /// </summary>
    /// <returns>null nebo System.DateTime</returns>
    private DateTime? getAsDate()
    {
        // A DateTime value is returned as is. Anything else is parsed from its text with the
        // configured culture, allowing extra whitespace, and gives null if parsing fails. The
        // value must not be null, since ToString is called on it.
        if (_value is DateTime) return (DateTime)_value;
        DateTime value;
        if (DateTime.TryParse(_value.ToString(),
            elnotec.common_classes.setting.ws_setting_roles.culture_info,
            System.Globalization.DateTimeStyles.AllowWhiteSpaces, out value))
            return value;

        return null;
    }

    public string get_javascript_parameter
    {
        get
        {
            if (this.user_param)
                return string.Format("{{name:'{0}',value:'{1}',type:'{2}'}}", this.column_name, js_escape(this.asStringWithoutQuots), tordalor_av_action_value.convert_type_to_string(parameter.type));
            else
                return "";
        }
    }

    private static string js_escape(string s)
    {
        // A null input gives an empty string.
        if (s == null) return "";
        // Backslashes are doubled first so the backslashes added by the later replacements are not
        // doubled again. Quotes, line breaks, angle brackets and ampersands become escapes, so the
        // text cannot end the single-quoted literal or form HTML markup when the literal sits
        // inside a page.
        return s.Replace("\\", "\\\\").Replace("'", "\\u0027").Replace("\"", "\\u0022").Replace("\r", "\\r").Replace("\n", "\\n")
            .Replace("<", "\\u003c").Replace(">", "\\u003e").Replace("&", "\\u0026");
    }

    public static tordalor_av_action_value Empty
    {
        get
        {
            // Each call returns a new object, so a caller can change it without affecting other
            // callers.
            return new tordalor_av_action_value();
        }
    }

    public object getRawValue
    {
        get { return parameter.RequiredTypeValue(); }
    }

    /// <summary>
    /// Serializace parametru
    /// </summary>
    /// <returns></returns>
    public string serialize()
    {
        // Layout: the name as a length-prefixed string, the type as a 16-bit number, then a null
        // flag, with the value following only when the flag is false. deserialize reads in exactly
        // this order, so both methods must change together.
        using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
        {
            using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms))
            {
                //zapsani nazvu sloupce
                bw.Write(column_name);
                //zapsani typu
                bw.Write((short)type);
                //zapsani priznaku jestli je hodnota null
                bw.Write(isNull);
                if (!isNull)
                {
                    //podle typu se zapise hodnota
                    switch ((int)Math.Ceiling((double)(int)type / 10d))
                    {
                        case (int)DataInterfaces.Enums.DataValueType.text:
                            if (!isNull) bw.Write(Convert.ToString(_value));
                            break;
                        case (int)DataInterfaces.Enums.DataValueType.date:
                            {
                                DateTime tmp = Convert.ToDateTime(_value);
                                // ToBinary keeps the DateTime kind, and deserialize restores it
                                // with FromBinary.
                                bw.Write(tmp.ToBinary());
                            } break;
                        case (int)DataInterfaces.Enums.DataValueType.double_number:
                            {
                                bw.Write(Convert.ToDouble(_value));
                            } break;
                        case (int)DataInterfaces.Enums.DataValueType.number:
                            {
                                // Whole numbers are always written as 64-bit, so deserialize gives
                                // back a long whatever integer type was stored.
                                bw.Write(Convert.ToInt64(_value));
                            } break;
                        case (int)DataInterfaces.Enums.DataValueType.boolean:
                            {
                                bw.Write(Convert.ToBoolean(_value));
                            } break;
                        case (int)DataInterfaces.Enums.DataValueType.money:
                            {
                                // Money is written as a double and comes back as a double.
                                bw.Write(Convert.ToDouble(_value));
                            } break;
                        case (int)DataInterfaces.Enums.DataValueType.byte_array:
                        default: //typ object
                            try
                            {
                                // A value that is not a byte array fails the cast and is written
                                // as length 0, which deserialize reads back as an empty array.
                                byte[] data = (byte[])(_value);
                                bw.Write(data.Length);
                                bw.Write(data);
                            }
                            catch
                            {
                                bw.Write(0);
                            }
                            break;
                    };
                }

                // The stream bytes are Base64-encoded so the result can travel as text.
                return Convert.ToBase64String(ms.ToArray());
            }
        }
    }

    /// <summary>
    /// Deserializace dat
    /// </summary>
    /// <param name="serialized">Retezec serializovany</param>
    /// <returns></returns>
    public static tordalor_av_action_value deserialize(string serialized)
    {
        //prevedeni z base64 string
        byte[] data = Convert.FromBase64String(serialized);

        // Built with the private constructor, so the flags, max_length and intervals keep their
        // defaults, since they are not in the serialized data. Invalid Base64 input has already
        // thrown FormatException in the line above.
        tordalor_av_action_value data_avav = new tordalor_av_action_value();
        using (System.IO.MemoryStream ms = new System.IO.MemoryStream(data))
        {
            using (System.IO.BinaryReader br = new System.IO.BinaryReader(ms))
            {
                ms.Position = 0;
                //nacteni nazvu sloupce
                data_avav.column_name = br.ReadString();
                //nacteni typu
                data_avav.type = (DataInterfaces.Enums.DataValueType)br.ReadInt16();
                //nacteni priznaku jestli je hodnota null
                bool isNull = br.ReadBoolean();
                //pokud ne, nacte se hodnota
                if (isNull)
                    return data_avav;
                // Reached only when the null flag was false. The same block-of-ten rule as in
                // serialize picks the reader, and truncated data makes BinaryReader throw
                // EndOfStreamException.
                switch ((int)Math.Ceiling((double)(int)data_avav.type / 10d))
                {
                    case (int)DataInterfaces.Enums.DataValueType.text:
                        data_avav.set_value(br.ReadString());
                        break;
                    case (int)DataInterfaces.Enums.DataValueType.date:
                        {
                            Int64 tmp_time = br.ReadInt64();
                            data_avav.set_value(DateTime.FromBinary(tmp_time));
                        }
                        break;
                    case (int)DataInterfaces.Enums.DataValueType.double_number:
                        {
                            data_avav.set_value(br.ReadDouble());
                        }
                        break;
                    case (int)DataInterfaces.Enums.DataValueType.number:
                        {
                            data_avav.set_value(br.ReadInt64());
                        }
                        break;
                    case (int)DataInterfaces.Enums.DataValueType.boolean:
                        {
                            data_avav.set_value(br.ReadBoolean());
                        }
                        break;
                    case (int)DataInterfaces.Enums.DataValueType.money:
                        {
                            data_avav.set_value(br.ReadDouble());
                        }
                        break;
                    case (int)DataInterfaces.Enums.DataValueType.byte_array:
                    default: //typ object
                        // Reads the length written by serialize, then that many bytes; a stored 0
                        // gives an empty array.
                        int len = br.ReadInt32();
                        data_avav.set_value(br.ReadBytes(len));
                        break;
                };

                return data_avav;
            }
        }
    }

    /// <summary>
    /// Provedeni klonovani
    /// </summary>
    /// <returns>sklonovany objekt</returns>
    public object Clone()
    {
        // Copies name, type and value through the enum-type constructor; the value object is
        // handed to set_value with no copy made here.
        tordalor_av_action_value clone = new tordalor_av_action_value(this.column_name, this.type, this._value);
        clone._user_param = this._user_param;
        clone._system_column = this._system_column;
        clone._max_length = this._max_length;
        // The interval array is shared. value_interval's setter replaces the array instead of
        // editing it, so setting intervals on one object later does not affect the other.
        clone.check_interval_values = this.check_interval_values;
        return clone;
    }
}

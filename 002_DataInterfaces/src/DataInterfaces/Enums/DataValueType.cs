namespace DataInterfaces.Enums
{
    /// <summary>
    /// základní datové typy interního formátu
    /// pokud se přidává nový typ -> upravit EnumExtension:GetDataValueTypeAlies & EnumExtension:GetColumnDataValueTypeStrings
    /// </summary>
    public enum DataValueType : int
    {
        /// <summary>
        /// normální textový řetězec
        /// </summary>
        [EnumAliasValue("S", "T")]
        text = 0,
        /// <summary>
        /// textový řetezec který není zobrazen
        /// </summary>
        [EnumAliasValue("P")]
        password = 1,
        /// <summary>
        /// seznam čísel se středníkem ve formátu string
        /// </summary>
        [EnumAliasValue("LN")]
        list_of_number = 2,
        /// <summary>
        /// seznam textových řetezců se středníkem
        /// </summary>
        [EnumAliasValue("LS")]
        list_of_string = 3,
        /// <summary>
        /// seznam URL adressy ve formátu textový řetězec se středníkem
        /// </summary>
        [EnumAliasValue("IU")]
        list_of_urls = 4,
        /// <summary>
        /// datum ve formátu dd/mm/yyyy + výřezy ( jen datum )
        /// </summary>
        [EnumAliasValue("D")]
        date = 10,
        /// <summary>
        /// datum ve formátu dd/mm/yyyy + výřezy ( jen datum )
        /// </summary>
        [EnumAliasValue("D+")]
        date_plus = 11,
        /// <summary>
        /// datum ve formátu dd/mm/yyyy + výřezy ( jen datum )
        /// </summary>
        [EnumAliasValue("D-")]
        date_minus = 12,
        /// <summary>
        /// čas ve formátu hh24:mi + výřezy ( jen čas )
        /// </summary>
        [EnumAliasValue("TM")]
        time = 13,
        /// <summary>
        /// čas ve formátu hh24:mi:ss + výřezy ( jen čas )
        /// </summary>
        [EnumAliasValue("TS")]
        time_sec = 14,
        /// <summary>
        /// desetinné číslo ve formátu string (x.y)
        /// </summary>
        [EnumAliasValue("DN")]
        decimal_number = 20,
        /// <summary>
        /// desetinné číslo ve formátu string (x.y) + výřezy (kladné)
        /// </summary>
        [EnumAliasValue("DN+")]
        decimal_number_plus = 21,
        /// <summary>
        /// desetinné číslo ve formátu string (x.y) + výřezy (záporné)
        /// </summary>
        [EnumAliasValue("DN-")]
        decimal_number_minus = 23,
        /// <summary>
        /// desetinné číslo typu double
        /// </summary>
        [EnumAliasValue("DBL")]
        double_number = 22,
        /// <summary>
        /// peníze ve formátu string (10000000000.00000) 
        /// </summary>
        [EnumAliasValue("M")]
        money = 50,
        /// <summary>
        /// peníze ve formátu string (10000000000.00000) + výřezy (kladné)
        /// </summary>
        [EnumAliasValue("M+")]
        money_plus = 51,
        /// <summary>
        /// peníze ve formátu string (10000000000.00000) + výřezy (záporné)
        /// </summary>
        [EnumAliasValue("M-")]
        money_minus = 52,
        /// <summary>
        /// celé číslo v rozmezí string (-2147483648 .. 2147483647) (int)
        /// </summary>
        [EnumAliasValue("N")]
        number = 30,
        /// <summary>
        /// celé číslo v rozmezí string (-2147483648 .. 2147483647) (int) + výřezy (kladné)
        /// </summary>
        [EnumAliasValue("N+")]
        number_plus = 31,
        /// <summary>
        /// celé číslo v rozmezí string (-2147483648 .. 2147483647) (int) + výřezy (záporné)
        /// </summary>
        [EnumAliasValue("N-")]
        number_minus = 39,
        /// <summary>
        /// rok ve formátu string (yyyy)a výřezy (kladné)
        /// </summary>
        [EnumAliasValue("Y")]
        year = 32,
        /// <summary>
        /// byte number
        /// </summary>
        [EnumAliasValue("BYTE")]
        byte_number = 33,
        /// <summary>
        /// short number
        /// </summary>
        [EnumAliasValue("INT16")]
        int16 = 34,
        /// <summary>
        /// int number
        /// </summary>
        [EnumAliasValue("INT32")]
        int32 = 35,
        /// <summary>
        /// long number
        /// </summary>
        [EnumAliasValue("INT64")]
        int64 = 36,
        /// <summary>
        /// true / false hodnota
        /// </summary>
        [EnumAliasValue("B")]
        boolean = 40,
        /// <summary>
        /// pole objektu typu object
        /// </summary>
        [EnumAliasValue("OA")]
        object_array = 98,
        /// <summary>
        /// pole bytu
        /// </summary>
        [EnumAliasValue("BIN")]
        byte_array = 99,
        /// <summary>
        /// DBNULL hodnota
        /// </summary>
        [EnumAliasValue("NULL")]
        dbNull = 998,
        /// <summary>
        /// neznámý typ datového záznamu
        /// </summary>
        unknown = 999
    }
}

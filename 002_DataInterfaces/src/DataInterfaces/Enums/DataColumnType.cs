namespace DataInterfaces.Enums
{
    /// <summary>
    /// Data columb type allowed
    /// </summary>
    public enum DataColumnType : short
    {
        /// <summary>
        /// text
        /// </summary>
        [EnumStringDescription("string")]
        text,
        /// <summary>
        /// Date two digit day, two digit month and four digit year
        /// </summary>
        [EnumStringDescription("date")]
        date,
        /// <summary>
        /// Time in 24 hours mode (4 char)
        /// </summary>
        [EnumStringDescription("time")]
        time,
        /// <summary>
        /// Money has 10 integral, 2 fractional numbers, and four digit currency, values are rounded to 0.001
        /// </summary>
        [EnumStringDescription("money")]
        money,
        /// <summary>
        /// Percent
        /// </summary>
        [EnumStringDescription("percent")]
        percent,
        /// <summary>
        /// Html format
        /// </summary>
        [EnumStringDescription("html")]
        html,
        /// <summary>
        /// Hidden type for some plugins
        /// </summary>
        [EnumStringDescription("hidden")]
        hidden,
        /// <summary>
        /// Allows to personalize data
        /// </summary>
        [EnumStringDescription("system_extension")]
        system_extension,
        /// <summary>
        /// Allows to mark a system columns in select
        /// </summary>
        [EnumStringDescription("system_column")]
        system_column,
        /// <summary>
        /// Column with a decimal value
        /// </summary>
        [EnumStringDescription("decimal")]
        dec = 40,
        /// <summary>
        /// double
        /// </summary>
        [EnumStringDescription("double")]
        dbl = 41,
        /// <summary>
        /// int16
        /// </summary>
        [EnumStringDescription("short")]
        int16 = 50,
        /// <summary>
        /// int32
        /// </summary>
        [EnumStringDescription("integer")]
        int32 = 51,
        /// <summary>
        /// int64
        /// </summary>
        [EnumStringDescription("long")]
        int64 = 52,
        /// <summary>
        /// binary
        /// </summary>
        [EnumStringDescription("binary")]
        binary = 60,
        /// <summary>
        /// selector
        /// </summary>
        [EnumStringDescription("selector")]
        selector = 88,
        /// <summary>
        /// helper parameter
        /// </summary>
        [EnumStringDescription("separator")]
        passport_separator = 97,
        /// <summary>
        /// Unknown column type
        /// </summary>
        [EnumStringDescription("")]
        unknown = 99,
    }
}

namespace DataInterfaces.Enums
{
    /// <summary>
    /// Data bunky vyuziti (ve vysledcich zobrazeni i obojim v ramci exportu do csv a excelu)
    /// </summary>
    public enum DataColumnPurpose : short
    {
        /// <summary>
        /// využita je jen při zobrazení
        /// </summary>
        [EnumStringDescription("showOnly")]
        cpShowOnly,

        /// <summary>
        /// využita je jen při exportu
        /// </summary>
        [EnumStringDescription("exportOnly")]
        cpExportOnly,

        /// <summary>
        /// využita je v obojim
        /// </summary>
        [EnumStringDescription("both")]
        cpBoth,
    }
}

namespace WebControl.passport
{
    /// <summary>
    /// A passport column whose value is a key into a lookup table (ciselnik); it sorts by the
    /// lookup table's description column.
    /// </summary>
    public class pass_proj_column
    {
        public string table_name { get; set; }
        public string column_name { get; set; }
        public string ciselnik { get; set; }
        public string key_column { get; set; }
        public string desc_column { get; set; }

        /// <summary>
        /// Alias of the sort column: column_name and desc_column joined by an underscore.
        /// </summary>
        public string order_column_desc()
        {
            return string.Format("{0}_{1}", column_name, desc_column);
        }

        /// <summary>
        /// The lookup table's description column with its sort alias, for the select list.
        /// </summary>
        public string order_column_script()
        {
            return string.Format("{0}.{1} {2}", ciselnik, desc_column, order_column_desc());
        }
    }
}

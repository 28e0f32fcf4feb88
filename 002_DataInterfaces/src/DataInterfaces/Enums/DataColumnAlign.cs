namespace DataInterfaces.Enums
{
    /// <summary>
    /// Data bunka zarovnani
    /// </summary>
    public enum DataColumnAlign : short
    {
        /// <summary>
        /// Align left
        /// </summary>
        [EnumStringDescription("left")]
        left,

        /// <summary>
        /// Align center
        /// </summary>
        [EnumStringDescription("center")]
        center,

        /// <summary>
        /// Align right
        /// </summary>
        [EnumStringDescription("right")]
        right,
    }
}

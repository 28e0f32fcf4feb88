namespace DataInterfaces.Enums
{
    /// <summary>
    /// Informace pro odchytávání typu serveru - neimplementuji, ale pro vývoj jsou nutné
    /// </summary>
    public enum DatabaseConnectionType : int
    {
        /// <summary>
        /// Oracle through PostgreSQL take the implicit values 1 to 4, and ODAC is fixed at 101.
        /// Inserting a member in the middle would renumber the later implicit values wherever the
        /// numbers are stored.
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Oracle server
        /// </summary>
        Oracle ,
        /// <summary>
        /// MS SqlServer
        /// </summary>
        MSSQL ,
        /// <summary>
        /// MySql
        /// </summary>
        MySql ,
        /// <summary>
        /// PostgreSQL
        /// </summary>
        PostgreSQL,
        /// <summary>
        /// ODAC Oracle.DataAccess Data.Provider
        /// </summary>
        ODAC = 101,
    }
}

/*
 * Binds a named, typed value for SQL Server. CreateParameter hands the name, type and value to
 * dbMssql._CreateParameter, so null-like values become DBNull, and '@' is the prefix that marks
 * parameter names in SQL text.
 */
using DataInterfaces.Enums;
using DataInterfaces.Implementations;
using System.Data.Common;

namespace DatabaseLayer.DB.Mssql
{
    public class MssqlDatabaseParameter : DatabaseParameter
    {
        

        public override DbParameter CreateParameter()
        {
            return dbMssql._CreateParameter(name, type, value);
        }

        public override char prefix
        {
            get { return '@'; }
        } 
        public MssqlDatabaseParameter() : base() { }
        public MssqlDatabaseParameter(string name, object value)
            : base(name, value)
        { }
        public MssqlDatabaseParameter(string name, DataValueType type, object value)
            : base( name, type, value)
        { }
    }
}

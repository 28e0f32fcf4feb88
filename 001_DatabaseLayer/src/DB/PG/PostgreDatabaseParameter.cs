/*
 * Ties the generic DatabaseParameter to PostgreSQL. It reports ':' as its placeholder prefix and
 * builds its NpgsqlParameter through dbPostgre._CreateParameter, using the base class's converted
 * value from RequiredTypeValue.
 */
using System.Data.Common;
using Npgsql;
using DataInterfaces.Data;
using DataInterfaces.Enums;

namespace DatabaseLayer.DB.PG
{
    public class PostgreDatabaseParameter: DataInterfaces.Implementations.DatabaseParameter
    {

        public override DbParameter CreateParameter()
        {
            return dbPostgre._CreateParameter(base.name, base.type, base.RequiredTypeValue());
        }

        public override char prefix
        {
            get { return ':'; }
        }

        public PostgreDatabaseParameter() : base() { }
        public PostgreDatabaseParameter(string name, object value) : base(name, value) { }
        public PostgreDatabaseParameter(string name, DataValueType type, object value) : base(name, type, value) { }
        
    }
}

/*
 * Selects a backend implementation of IDatabase from the connection type passed to the constructor
 * and forwards each interface member to it unchanged, so callers switch databases through the enum
 * alone. The chosen backend holds all connection and transaction state, and this wrapper only
 * keeps the reference to it. The static CreateStringBuilder returns the matching ADO.NET
 * connection string builder for a type without needing an instance.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using Npgsql;
using System.Data.OleDb;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using DatabaseLayer.DB;
using DatabaseLayer.DB.ODAC;
using DatabaseLayer.DB.Mssql;
using Oracle.DataAccess.Client;





namespace DatabaseLayer.DB
{
    public class Database: DataInterfaces.Data.IDatabase
    {
        /// <summary>
        /// Stays null when the constructor gets an enum value without a case. Every forwarding
        /// member except Dispose then throws a NullReferenceException on first use.
        /// </summary>
        private DataInterfaces.Data.IDatabase dbObject = null;
        public Database(string conStr, DataInterfaces.Enums.DatabaseConnectionType conType)
        {
            switch (conType)
            {
                case DataInterfaces.Enums.DatabaseConnectionType.MSSQL:
                    dbObject = new dbMssql(conStr);
                    break;
                case DataInterfaces.Enums.DatabaseConnectionType.ODAC:
                    dbObject = new dbODAC(conStr);
                    break;
                // For PostgreSQL the dbPostgre constructor only stores the string. The connection
                // is created and opened by the first call that needs it.
                case DataInterfaces.Enums.DatabaseConnectionType.PostgreSQL:
                    dbObject = new PG.dbPostgre(conStr);
                    break;
                case DataInterfaces.Enums.DatabaseConnectionType.Oracle:
                    dbObject = new Oracle.dbOracle(conStr);
                    break;
                default:
                    this.dbObject = null;
                    break;
            }
        }

        public char parameterPrefix
        {
            get { return dbObject.parameterPrefix; }
        }

        /// <summary>
        /// Static and instance-free, so a connection string can be built before any Database
        /// exists. ODAC maps to the Oracle.DataAccess builder and Oracle to the
        /// System.Data.OracleClient one, which keeps the two Oracle cases apart as in the
        /// constructor. Any other value returns null.
        /// </summary>
        public static System.Data.Common.DbConnectionStringBuilder CreateStringBuilder(DataInterfaces.Enums.DatabaseConnectionType connection)
        {
            switch (connection)
            {
                case DatabaseConnectionType.MSSQL:
                    return new SqlConnectionStringBuilder();
                case DatabaseConnectionType.ODAC:
                    return new OracleConnectionStringBuilder();
                case DatabaseConnectionType.PostgreSQL:
                    return new NpgsqlConnectionStringBuilder();
                case DatabaseConnectionType.Oracle:
                    return new System.Data.OracleClient.OracleConnectionStringBuilder();
                default:
                    return null;
            }
        }

        public DbCommand CreateCommand(string sql)
        {
            return this.dbObject.CreateCommand(sql);
        }

        public DataInterfaces.Enums.DatabaseConnectionType ConnectionType
        {
            get { return this.dbObject.ConnectionType; }
        }
        public string ConnectionString
        {
            get { return this.dbObject.ConnectionString; }
        }

        public bool InTransaction
        {
            get { return dbObject.InTransaction; }
        }

        /// <summary>
        /// Returns the backend wrapper itself, not a connection. For PostgreSQL, the wrapper's own
        /// DatabaseObject returns the raw NpgsqlConnection instead.
        /// </summary>
        public object DatabaseObject
        {
            get { return dbObject; }
        }
        #region IDatabase Members

        public System.Data.Common.DbConnection dbConnection { get { return this.dbObject.dbConnection; } }

        public DbTransaction Transaction
        {
            get { return this.dbObject.Transaction; }
        }

        public IDataSimpleReturn StartTransaction()
        {
            return dbObject.StartTransaction();
        }

        public IDataSimpleReturn Commit()
        {
            return dbObject.Commit();
        }

        public IDataSimpleReturn Rollback()
        {
            return dbObject.Rollback();
        }

        public IDataSimpleReturn ProcessSQL(string sql)
        {
            return dbObject.ProcessSQL(sql);
        }

        public IDataSimpleReturn SafeProcessSQL(string sql, IDatabaseParameters dbParams)
        {
            return dbObject.SafeProcessSQL(sql, dbParams);
        }

        public IDatabaseReader SafeSelectToReader(string sql, IDatabaseParameters dbParams)
        {
            return dbObject.SafeSelectToReader(sql, dbParams);
        }

        public IDatabaseReader SafeSelectToReader(string sql, int limit, int offset, IDatabaseParameters dbParams)
        {
            return dbObject.SafeSelectToReader(sql, limit, offset, dbParams);
        }

        public IDatabaseReader SelectToReader(string sql)
        {
            return dbObject.SelectToReader(sql);
        }

        public IDataSimpleReturn TestConnection()
        {
            return dbObject.TestConnection();
        }

        /// <summary>
        /// For PostgreSQL this reaches dbPostgre's explicit IDatabase.ExecuteScalar, which wraps
        /// the raw result in an ObjConvertor, including the null it returns after a failure.
        /// </summary>
        public IDataConvertor ExecuteScalar(string sql)
        {
            return dbObject.ExecuteScalar(sql);
        }

        public IDataConvertor SafeExecuteScalar(string sql, IDatabaseParameters parameters)
        {
            return dbObject.SafeExecuteScalar(sql, parameters);
        }

        public void Close()
        {
            dbObject.Close();
        }



        public System.Data.Common.DbParameter CreateParameter(string name, DataInterfaces.Enums.DataValueType type, object value)
        {
            return this.dbObject.CreateParameter(name, type, value); 
        }

        public IDatabaseParameter CreateIDatabaseParameter(string name, object value)
        {
            return this.dbObject.CreateIDatabaseParameter(name, value);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Unlike the other members it checks for a null backend, so disposing a Database built
        /// with an unsupported type does not throw.
        /// </summary>
        public void Dispose()
        {
            if (this.dbObject != null) this.dbObject.Dispose();
        }

        #endregion
    }
}

// Stand-in for Oracle.DataAccess.Client (ODAC), which no package registry serves here.
// Only the types and members that DatabaseLayer (Database.cs, dbODAC.cs) calls; each hands on
// to Mono's System.Data.OracleClient. No Oracle server is run here: this path compiles, not runs.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using OC = System.Data.OracleClient;

namespace Oracle.DataAccess.Client
{
    public class OracleConnectionStringBuilder : DbConnectionStringBuilder
    {
        /// <summary>
        /// Reading a property whose key was never set or parsed throws here, because the
        /// DbConnectionStringBuilder indexer has no such key; ODP.NET's builder returns a default
        /// instead. A value parsed from a connection string is stored as text, so the bool cast
        /// here also fails.
        /// </summary>
        public bool PersistSecurityInfo { get => (bool)this["Persist Security Info"]; set => this["Persist Security Info"] = value; }
        public string UserID { get => (string)this["User ID"]; set => this["User ID"] = value; }
        public string Password { get => (string)this["Password"]; set => this["Password"] = value; }
        public string DataSource { get => (string)this["Data Source"]; set => this["Data Source"] = value; }
    }

    public class OracleConnection : DbConnection
    {
        internal readonly OC.OracleConnection inner;
        public OracleConnection(string connectionString) { inner = new OC.OracleConnection(connectionString); }
        public override string ConnectionString { get => inner.ConnectionString; set => inner.ConnectionString = value; }
        public override string Database => inner.Database;
        public override string DataSource => inner.DataSource;
        public override string ServerVersion => inner.ServerVersion;
        public override ConnectionState State => inner.State;
        public override void ChangeDatabase(string databaseName) => inner.ChangeDatabase(databaseName);
        public override void Open() => inner.Open();
        public override void Close() => inner.Close();
        public new OracleTransaction BeginTransaction() => new OracleTransaction(this, inner.BeginTransaction());
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => new OracleTransaction(this, inner.BeginTransaction(isolationLevel));
        protected override DbCommand CreateDbCommand() => new OracleCommand(null, this);
    }

    public class OracleTransaction : DbTransaction
    {
        internal readonly OC.OracleTransaction inner;
        private readonly OracleConnection connection;
        internal OracleTransaction(OracleConnection connection, OC.OracleTransaction inner) { this.connection = connection; this.inner = inner; }
        protected override DbConnection DbConnection => connection;
        public override IsolationLevel IsolationLevel => inner.IsolationLevel;
        public override void Commit() => inner.Commit();
        public override void Rollback() => inner.Rollback();
    }

    public class OracleParameter : DbParameter
    {
        internal readonly OC.OracleParameter inner;
        public OracleParameter(string name, object value) { inner = new OC.OracleParameter(name, value); }
        public override DbType DbType { get => inner.DbType; set => inner.DbType = value; }
        public override ParameterDirection Direction { get => inner.Direction; set => inner.Direction = value; }
        public override bool IsNullable { get => inner.IsNullable; set => inner.IsNullable = value; }
        public override string ParameterName { get => inner.ParameterName; set => inner.ParameterName = value; }
        public override int Size { get => inner.Size; set => inner.Size = value; }
        public override string SourceColumn { get => inner.SourceColumn; set => inner.SourceColumn = value; }
        public override bool SourceColumnNullMapping { get => inner.SourceColumnNullMapping; set => inner.SourceColumnNullMapping = value; }
        public override DataRowVersion SourceVersion { get => inner.SourceVersion; set => inner.SourceVersion = value; }
        public override object Value { get => inner.Value; set => inner.Value = value; }
        public override void ResetDbType() => inner.ResetDbType();
    }

    public class OracleCommand : DbCommand
    {
        private readonly OC.OracleCommand inner;
        private OracleConnection connection;
        private OracleTransaction transaction;
        public OracleCommand(string sql, OracleConnection connection) { this.connection = connection; inner = new OC.OracleCommand(sql, connection.inner); }
        /// <summary>Parameters as dbODAC adds them; handed to the inner command when it runs.</summary>
        public new List<DbParameter> Parameters { get; } = new List<DbParameter>();
        /// <summary>Kept for dbODAC; the inner System.Data.OracleClient command always binds by name.</summary>
        public bool BindByName { get; set; }
        public new OracleTransaction Transaction { get => transaction; set { transaction = value; inner.Transaction = value?.inner; } }
        public override string CommandText { get => inner.CommandText; set => inner.CommandText = value; }
        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
        public override CommandType CommandType { get => inner.CommandType; set => inner.CommandType = value; }
        public override bool DesignTimeVisible { get => inner.DesignTimeVisible; set => inner.DesignTimeVisible = value; }
        public override UpdateRowSource UpdatedRowSource { get => inner.UpdatedRowSource; set => inner.UpdatedRowSource = value; }
        protected override DbConnection DbConnection { get => connection; set => connection = (OracleConnection)value; }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbTransaction DbTransaction { get => Transaction; set => Transaction = (OracleTransaction)value; }
        public override void Cancel() => inner.Cancel();
        public override void Prepare() => inner.Prepare();
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();
        private OC.OracleCommand Bound()
        {
            // Each run rebuilds the inner parameters from the Parameters list alone. Anything
            // added through the base DbCommand.Parameters collection is cleared before execution,
            // whereas in ODP.NET both names refer to one collection.
            inner.Parameters.Clear();
            foreach (DbParameter p in Parameters) inner.Parameters.Add(((OracleParameter)p).inner);
            return inner;
        }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Bound().ExecuteReader(behavior);
        public override int ExecuteNonQuery() => Bound().ExecuteNonQuery();
        public override object ExecuteScalar() => Bound().ExecuteScalar();
    }
}

/*
 * Implements IDatabase over Npgsql with one lazily created NpgsqlConnection and an optional
 * NpgsqlTransaction, kept in fields that every method shares. Most methods build the connection
 * from the stored string when it is null, open it when closed or broken, and attach the
 * transaction to each command while one is active. StartTransaction must come before Commit or
 * Rollback, and both of those close, dispose and drop the connection, so the next call starts a
 * fresh one. Outside a transaction, Insert, Update, Delete and SafeProcessSQL close the connection
 * after executing, while reader, scalar and ProcessSQL calls leave it open until Close or Dispose.
 * Parameterised calls find ':name' placeholders in the SQL and bind them from IDatabaseParameters.
 */
using System;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using Npgsql;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using DataInterfaces;
using DataInterfaces.Data;
using DataInterfaces.Implementations;
using DataInterfaces.Enums;

namespace DatabaseLayer.DB.PG
{
    public class dbPostgre: IDatabase
    {     
        /// <summary>
        /// Set by StartTransaction and cleared by Commit and Rollback. InTransaction requires it to
        /// be non-null.
        /// </summary>
        private NpgsqlTransaction transaction;
        /// <summary>
        /// Matches the ':' placeholders that process_parameter_list searches for and the prefix
        /// reported by PostgreDatabaseParameter.
        /// </summary>
        public char parameterPrefix { get { return ':'; }
        }        

        DataInterfaces.Enums.DatabaseConnectionType conTyp = DataInterfaces.Enums.DatabaseConnectionType.PostgreSQL;
        /// <summary>
        /// The only source for new connections: every method that finds the connection null builds
        /// one from this string.
        /// </summary>
        private string conStr = string.Empty;
        private NpgsqlConnection connection = null;

        public dbPostgre(string connectionString)
        {
            this.conStr = connectionString;
        }

        /// <summary>
        /// Inside a transaction the shared connection is reused as is; otherwise it is created if
        /// null. In both cases it is opened when closed or broken. Any exception, such as a failed
        /// Open, yields null instead of a command, so callers must be ready for a null result.
        /// </summary>
        public DbCommand CreateCommand(string sql)
        {
            if (!this.InTransaction)
            {
                if (this.connection == null)
                {
                    this.connection = new NpgsqlConnection(this.conStr);
                }
            }
            try
            {
                switch (this.connection.State)
                {
                    case ConnectionState.Broken:
                    case ConnectionState.Closed:
                        this.connection.Open();
                        break;
                }

                return this.InTransaction ? new NpgsqlCommand(sql, this.connection, this.transaction) : new NpgsqlCommand(sql, this.connection);
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Assembles the connection string with NpgsqlConnectionStringBuilder instead of taking a
        /// ready one. Database is set only when non-empty, otherwise the builder's default is kept.
        /// </summary>
        public dbPostgre(string user_name, string password, string server_name, string database_name)
        {
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
            builder.Username = user_name;
            builder.Password = password;
            builder.Host = server_name;
            if (!string.IsNullOrEmpty(database_name))
                builder.Database = database_name;
            this.conStr = builder.ConnectionString;
        }
        
        #region IDatabase Members

        public System.Data.Common.DbConnection dbConnection
        {
            get { return this.connection; }
        }

        public DbTransaction Transaction
        {
            get { return this.transaction; }
        }

        public DataInterfaces.Enums.DatabaseConnectionType ConnectionType
        {
            get { return this.conTyp; }
        }
        public string ConnectionString
        {
            get { return this.conStr; }
        }

        /// <summary>
        /// Zacatek transakce
        /// </summary>
        /// <returns></returns>
        public IDataSimpleReturn StartTransaction()
        {
            // An active transaction is left as it is and yields SimpleReturn(0) without starting
            // another. Otherwise the existing connection is reused or created, opened if needed,
            // and a transaction is begun on it. Any failure comes back as a SimpleReturn carrying
            // the exception message.
            if (!InTransaction)
            {
                try
                {
                    this.connection = (this.connection != null) ? this.connection : new NpgsqlConnection(this.conStr);
                    if (this.connection.State == ConnectionState.Broken || this.connection.State == ConnectionState.Closed)
                    {
                        this.connection.Open();
                    }
                    this.transaction = connection.BeginTransaction();
                    return new SimpleReturn("transakce aktivována, spojení otevřeno", false);
                }
                catch (Exception ex)
                {
                    return new SimpleReturn(ex.Message);
                }
            }
            return new SimpleReturn(0);
        }

        /// <summary>
        /// Commits, then closes, disposes and nulls the connection so the next call builds a new
        /// one. Without an active transaction nothing is touched and an error SimpleReturn is
        /// returned.
        /// </summary>
        public IDataSimpleReturn Commit()
        {
            try
            {
                if (InTransaction)
                {
                    this.transaction.Commit();
                    this.transaction = null;
                    this.connection.Close();
                    this.connection.Dispose();
                    this.connection = null;
                    return new SimpleReturn("Commit proveden", false);
                }
                else
                    return new SimpleReturn("Commit nemohl být proveden, protože nebyla inicializována transackce", true);
            }
            catch (Exception ex)
            {
                return new SimpleReturn(ex.Message);
            }
        }
        /// <summary>
        /// Mirrors Commit: it rolls back, then tears down the connection the same way, so a later
        /// call reconnects from the stored string.
        /// </summary>
        public IDataSimpleReturn Rollback()
        {
            try
            {
                if (InTransaction)
                {
                    this.transaction.Rollback();
                    this.transaction = null;
                    this.connection.Close();
                    this.connection.Dispose();
                    this.connection = null;
                    return new SimpleReturn("Rollback proveden", false);
                }
                else
                    return new SimpleReturn("Rollback nemohl být proveden, protože nebyla inicializována transackce", true);

            }
            catch (Exception ex)
            {
                return new SimpleReturn(ex.Message);
            }
        }

        /// <summary>
        /// The command is disposed but the connection is not, so it stays open for later calls. If
        /// CreateCommand returned null, the call on it throws and its message comes back through
        /// the catch.
        /// </summary>
        public IDataSimpleReturn ProcessSQL(string sql)
        {
            try
            {
                using ( DbCommand command = this.CreateCommand(sql))
                {
                    int res = command.ExecuteNonQuery();
                    return new SimpleReturn(res);
                }
            }
            catch(Exception ex)
            {
                return new  SimpleReturn(ex.Message);
            }
        }
        /// <summary>
        /// The command goes to dbReader, whose Dispose closes the reader and disposes the command.
        /// The connection stays open because the reader still reads from it.
        /// </summary>
        public IDatabaseReader SelectToReader(string sql)
        {
            try
            {
                DbCommand command = CreateCommand(sql);
                return new dbReader(command.ExecuteReader(), command);
            }
            catch (Exception ex)
            {
                return new dbReader(ex);
            }
        }

        /// <summary>
        /// Builds the insert from the hashtable keys and binds each value under the same name,
        /// sending null as DBNull. Column list and placeholder list come from the same loop, so
        /// they stay aligned whatever order the Hashtable yields. Example: table t with keys id and
        /// name gives 'insert into t(id, name)values(:id, :name)'. Table and key names go into the
        /// SQL text as given.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public SimpleReturn Insert(string table, Hashtable values)
        {
            // Captured on entry so the closing step and the catch act on the transaction state at
            // the start, not after the connection was opened here.
            bool _itrans = this.InTransaction;
            try
            {
                string fields = string.Empty;
                string valuesb = string.Empty ;
                foreach (string key in values.Keys)
                {
                    fields += fields.Equals(string.Empty) ? string.Empty : ", ";
                    valuesb += valuesb.Equals(string.Empty) ? string.Empty : ", ";
                    fields += string.Format("{0}", key);
                    valuesb += string.Format(":{0}",key);
                }

                string strSQL = string.Format("insert into {0}({1})values({2})", table, fields, valuesb);
                if (this.connection == null)
                {
                    this.connection = new NpgsqlConnection(this.conStr);
                }
                switch (this.connection.State)
                {
                    case ConnectionState.Broken:
                    case ConnectionState.Closed:
                        this.connection.Open();
                        break;
                }
                using (NpgsqlCommand command = this.InTransaction ? new NpgsqlCommand(strSQL, this.connection, this.transaction) : new NpgsqlCommand(strSQL, connection))
                {
                    foreach (DictionaryEntry param in values)
                    {
                        NpgsqlParameter parameter = new NpgsqlParameter(param.Key.ToString(), param.Value != null ? param.Value : DBNull.Value);
                        command.Parameters.Add(parameter);
                    }
                    SimpleReturn ret = new SimpleReturn(command.ExecuteNonQuery());

                    if (!_itrans)
                    {
                        this.connection.Close();
                    }
                    return ret;
                }
            }
            catch (Exception ex)
            {
                if (!_itrans)
                {
                    this.Rollback();
                }
                return new SimpleReturn(ex.Message, true);
            }
        }
        /// <summary>
        /// where is appended after the SET list verbatim, so it must carry its own 'where' keyword.
        /// Only keys of values are bound, so a placeholder in where needs a matching key, which
        /// also puts that column into SET. Example: table t, keys id and name, where 'where id=:id'
        /// gives 'update t set id=:id, name=:name where id=:id'.
        /// </summary>
        public SimpleReturn Update(string table, Hashtable values, string where)
        {
            bool _itrans = this.InTransaction;
            try
            {
                string fields = string.Empty;

                foreach (string key in values.Keys)
                {
                    fields += fields.Equals(string.Empty) ? string.Empty : ", ";
                    fields += string.Format("{0}=:{0}", key);
                }

                string strSQL = string.Format("update {0} set {1} {2}", table, fields, where);
                if (this.connection == null)
                {
                    this.connection = new NpgsqlConnection(this.conStr);
                }
                switch (this.connection.State)
                {
                    case ConnectionState.Broken:
                    case ConnectionState.Closed:
                        this.connection.Open();
                        break;
                }
                using (NpgsqlCommand command = _itrans ? new NpgsqlCommand(strSQL, this.connection, this.transaction) : new NpgsqlCommand(strSQL, connection))
                {
                    foreach (DictionaryEntry param in values)
                    {
                        NpgsqlParameter parameter = new NpgsqlParameter(param.Key.ToString(), param.Value != null ? param.Value : DBNull.Value);
                        command.Parameters.Add(parameter);
                    }
                    SimpleReturn ret = new SimpleReturn(command.ExecuteNonQuery());

                    if (!_itrans)
                    {
                        this.connection.Close();
                    }
                    return ret;
                }
            }
            catch (Exception ex)
            {
                return new SimpleReturn(ex.Message, true);
            }
        }
        /// <summary>
        /// As in Update, where is appended verbatim with its own keyword. No parameters are bound
        /// here, so it can hold only literal values. Inside a transaction the connection is used
        /// without any check on its state.
        /// </summary>
        public SimpleReturn Delete(string table, string where)
        {
            bool _itrans = this.InTransaction;
            try
            {
                string strSQL = string.Format("delete from {0} {1}", table, where);
                if (!_itrans)
                {
                    if (this.connection == null)
                    {
                        this.connection = new NpgsqlConnection(this.conStr);
                    }
                    // Opens only a closed or broken connection; one left open by an earlier call
                    // is reused.
                    if (this.connection.State == ConnectionState.Closed || this.connection.State == ConnectionState.Broken) this.connection.Open();
                }
                using (NpgsqlCommand command = _itrans ? new NpgsqlCommand(strSQL, this.connection, this.transaction) : new NpgsqlCommand(strSQL, connection))
                {
                    SimpleReturn ret = new SimpleReturn(command.ExecuteNonQuery());
                    if (!_itrans)
                    {
                        this.connection.Close();
                    }
                    return ret;
                }
            }
            catch (Exception ex)
            {
                return new SimpleReturn(ex.Message, true);
            }
        }
        /// <summary>
        /// Requires both a connection and a transaction object. A fresh instance, Commit and
        /// Rollback each leave at least one of them null.
        /// </summary>
        public bool InTransaction
        {
            get { return this.connection != null && (this.connection.State != ConnectionState.Closed || this.connection.State != ConnectionState.Broken) && this.transaction != null; }
        }
        /// <summary>
        /// Exposes the raw NpgsqlConnection. It is null before first use and after Commit or
        /// Rollback.
        /// </summary>
        public object DatabaseObject
        {
            get { return this.connection; }
        }

        /// <summary>
        /// Runs a query against information_schema and returns its first value as text on success.
        /// If ExecuteScalar fails it returns null, the ToString call then throws, and the catch
        /// returns that exception's message.
        /// </summary>
        public IDataSimpleReturn TestConnection()
        {
            if (this.connection == null)
            {
                this.connection = new NpgsqlConnection(conStr);
            }
            bool opened = false;
            try
            {
                if (this.connection.State == ConnectionState.Closed || this.connection.State == ConnectionState.Broken) { this.connection.Open(); opened = true; }
                object res = this.ExecuteScalar("select * from information_schema.information_schema_catalog_name");
                return new SimpleReturn(res.ToString(), false);
            }
            catch (Exception ex)
            {
                return new SimpleReturn(ex.Message);
            }
            finally
            {
                // The connection is closed again only when this method opened it, so a connection
                // that was already open stays open.
                switch (this.connection.State)
                {
                    case ConnectionState.Closed:
                    case ConnectionState.Broken:
                        break;
                    default:
                        if (opened) this.connection.Close();
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the first column of the first row. On any error it returns null, which is also
        /// what ADO.NET gives when the query returns no rows. The connection is left open
        /// afterwards.
        /// </summary>
        public object ExecuteScalar(string sql)
        {
            bool _itrans = this.InTransaction;

            if (!_itrans)
            {
                if (this.connection == null)
                {
                    this.connection = new NpgsqlConnection(conStr);
                }
            }
            try
            {
                switch (this.connection.State)
                {
                    case ConnectionState.Broken:
                    case ConnectionState.Closed:
                        this.connection.Open();
                        break;
                }
                using (NpgsqlCommand command = this.InTransaction ? new NpgsqlCommand(sql, this.connection, this.transaction) : new NpgsqlCommand(sql, connection))
                {
                    return command.ExecuteScalar();
                }
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Same connection handling as ExecuteScalar, but it binds parameters first. A failure
        /// comes back as an ObjConvertor built from the exception instead of null.
        /// </summary>
        public IDataConvertor SafeExecuteScalar(string sql, IDatabaseParameters dbParams)
        {
            bool _itrans = this.InTransaction;

            if (!_itrans)
            {
                if (this.connection == null)
                {
                    this.connection = new NpgsqlConnection(conStr);
                }
            }
            try
            {
                switch (this.connection.State)
                {
                    case ConnectionState.Broken:
                    case ConnectionState.Closed:
                        this.connection.Open();
                        break;
                }
                NpgsqlCommand command = this.InTransaction ? new NpgsqlCommand(sql, this.connection, this.transaction) : new NpgsqlCommand(sql, connection);
                this.process_parameter_list(sql, dbParams, command);
                return new ObjConvertor(command.ExecuteScalar());
            }
            catch (Exception ex)
            {
                return new ObjConvertor(ex);
            }
        }

        public void Close()
        {
            if (this.connection != null)
            {
                this.connection.Close();
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Rolls back an active transaction before closing and disposing the connection. Every
        /// exception inside is swallowed, so Dispose itself does not throw.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (this.InTransaction)
                {
                    this.transaction.Rollback();
                    this.transaction.Dispose();
                }
                if (this.connection != null)
                {
                    this.connection.Close();
                    this.connection.Dispose();
                }
            }
            catch
            {
            }
        }

        #endregion

        #region IDatabase Members

        public object Connection
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Opens the connection as needed, binds parameters through process_parameter_list and
        /// hands the command to dbReader. A failure comes back as a dbReader that carries the
        /// exception and has no reader.
        /// </summary>
        public IDatabaseReader SafeSelectToReader(string sql, IDatabaseParameters dbParams)
        {
            bool _itrans = this.InTransaction;

            if (!_itrans)
            {
                if (this.connection == null)
                {
                    this.connection = new NpgsqlConnection(conStr);
                }
            }
            try
            {
                switch (this.connection.State)
                {
                    case ConnectionState.Broken:
                    case ConnectionState.Closed:
                        this.connection.Open();
                        break;
                }
                NpgsqlCommand command = this.InTransaction ? new NpgsqlCommand(sql, this.connection, this.transaction) : new NpgsqlCommand(sql, connection);
                this.process_parameter_list(sql, dbParams, command);
                return new dbReader(command.ExecuteReader(), command);
            }
            catch (Exception ex)
            {
                return new dbReader(ex);
            }
        }

        

        /// <summary>
        /// Wraps the query as a subquery and treats offset as 1-based. Example: limit 10 and offset
        /// 1 give 'select * from (sql) as lmt limit 10 offset 0', the first ten rows; offset 11
        /// gives the next ten.
        /// </summary>
        public IDatabaseReader SafeSelectToReader(string sql, int limit, int offset, IDatabaseParameters dbParams)
        {
            StringBuilder _sql = new StringBuilder();
            _sql.AppendFormat("select * from ({0}) as lmt limit {1} offset {2}", sql, limit, offset - 1);
            return this.SafeSelectToReader(_sql.ToString(), dbParams);
        }

        /// <summary>
        /// Unlike the other methods it has no catch, so errors from opening, binding or executing
        /// reach the caller as exceptions. The connection is closed afterwards only when no
        /// transaction was active on entry.
        /// </summary>
        public IDataSimpleReturn SafeProcessSQL(string sql, IDatabaseParameters dbParams)
        {
            bool _itrans = this.InTransaction;

            if (this.connection == null)
            {
                this.connection  = new NpgsqlConnection(conStr);
            }
            switch (this.connection.State)
            {
                case ConnectionState.Broken:
                case ConnectionState.Closed:
                    this.connection.Open();
                    break;
            }
            using (NpgsqlCommand command = this.InTransaction ? new NpgsqlCommand(sql, this.connection, this.transaction) : new NpgsqlCommand(sql, connection))
            {
                this.process_parameter_list(sql, dbParams, command);
                SimpleReturn ret = new SimpleReturn(command.ExecuteNonQuery());

                if (!_itrans)
                {
                    this.connection.Close();
                }
                return ret;
            }
        }

        /// <summary>
        /// Binds each distinct ':name' placeholder in sql that lies outside single-quoted text.
        /// Quoted ranges come from pairing apostrophes in order: first with second, third with
        /// fourth, and so on.
        /// </summary>
        private void process_parameter_list(string sql, IDatabaseParameters dbParams,NpgsqlCommand cmd)
        {
            List<helperTextMinMax> positions = new List<helperTextMinMax>();
            int idx = 0;
            int _min = -1, _max = -1;
            idx = sql.IndexOf("'");
            while (idx > -1)
            {
                // A finished pair is stored only when the next apostrophe is found, before that
                // apostrophe starts the following pair.
                if (_min != -1 && _max != -1)
                {
                    positions.Add(new helperTextMinMax(_min, _max, sql.Substring(_min + 1, _max - _min - 1)));
                    _min = _max = -1;
                }
                if (_min == -1)
                    _min = idx;
                else
                    _max = idx;

                idx = sql.IndexOf("'", idx + 1);
            }
            // Stores the last pair, which the loop leaves pending. An unmatched final apostrophe
            // opens no range.
            if (_min != -1 && _max != -1)
                positions.Add(new helperTextMinMax(_min, _max, sql.Substring(_min + 1, _max - _min - 1)));

            // The colon must follow a character other than a colon, so casts such as 'a::int'
            // never match. A placeholder at the very start of sql has no preceding character and
            // is not found. mPar.Index points at that preceding character, not at the colon.
            string pattern = @"[^\:]:(?<par>\w+)";
            Hashtable used_params = new Hashtable();
            if (Regex.IsMatch(sql, pattern))
            {
                foreach (Match mPar in Regex.Matches(sql, pattern))
                {
                    if (mPar.Success)
                    {
                        // Skips matches inside a quoted range. In "where a = :id and b = 'x:y'",
                        // the ':y' lies between the two apostrophes and is ignored, while ':id' is
                        // bound.
                        if (positions.FindIndex(delegate(helperTextMinMax x) { return x.min < mPar.Index && x.max > mPar.Index; }) > -1)
                        {
                            continue;
                        }

                        string par_name = mPar.Groups["par"].Value;
                        // Each name is bound only once, however often it appears in sql.
                        if (used_params.ContainsKey(par_name))
                            continue;
                        // dbParams must be non-null whenever sql holds a placeholder outside
                        // quotes.
                        IDatabaseParameter parameter = dbParams.GetParameter(par_name);
                        used_params.Add(par_name, par_name);
                        if (parameter != null)
                            cmd.Parameters.Add(CreateParameter(parameter));
                        else//muze se stat, ze je parametr nepojmenovany
                        {
                            // A name missing from dbParams is still bound, as DBNull with type
                            // unknown, so every placeholder found gets a parameter.
                            cmd.Parameters.Add(CreateParameter(par_name, DataValueType.unknown, DBNull.Value));
                        }
                    }
                }
            }
        }

        #endregion

        #region IDatabase Members


        /// <summary>
        /// Explicit IDatabase implementation that wraps the public ExecuteScalar result. A failure
        /// therefore becomes an ObjConvertor over null, not one built from the exception as in
        /// SafeExecuteScalar.
        /// </summary>
        IDataConvertor IDatabase.ExecuteScalar(string sql)
        {
            return new ObjConvertor(this.ExecuteScalar(sql));
        }

        #endregion


        public DbParameter CreateParameter(string name, DataValueType type, object value)
        {
            return _CreateParameter(name, type, value);
        }

        /// <summary>
        /// A PostgreDatabaseParameter builds itself, which also ends in _CreateParameter. Any other
        /// implementation is converted through its name, type and RequiredTypeValue.
        /// </summary>
        public DbParameter CreateParameter(IDatabaseParameter iParameter)
        {
            if (iParameter is PostgreDatabaseParameter)
                return iParameter.CreateParameter();
            else
                return _CreateParameter(iParameter.name, iParameter.type, iParameter.RequiredTypeValue());
        }

        public IDatabaseParameter CreateIDatabaseParameter(string name, object value)
        {
            return new PostgreDatabaseParameter(name, value);
        }

        /// <summary>
        /// Turns null into DBNull. DbType is set from the DataValueType only for a real value.
        /// Null, DBNull and any value whose text is 'null' in any case keep what the
        /// NpgsqlParameter constructor set, and so do text and any type not listed. Example: ('id',
        /// int32, 5) gets DbType.Int32, while ('id', int32, "NULL") keeps the string as its value
        /// with no DbType set.
        /// </summary>
        internal static DbParameter _CreateParameter(string name, DataValueType type, object value)
        {
            DbParameter dbp;
            dbp = new NpgsqlParameter(name, value ?? DBNull.Value);
            if (value != null && !(value is DBNull) && value.ToString().ToLower() != "null")
            {
                switch (type)
                {
                    case DataValueType.boolean:
                        dbp.DbType = DbType.Boolean;
                        break;
                    case DataValueType.date:
                        dbp.DbType = DbType.DateTime;
                        break;
                    case DataValueType.int16:
                        dbp.DbType = DbType.Int16;
                        break;
                    case DataValueType.int32:
                        dbp.DbType = DbType.Int32;
                        break;

                    case DataValueType.int64:
                        dbp.DbType = DbType.Int64;
                        break;
                    case DataValueType.decimal_number:
                        dbp.DbType = DbType.Decimal;
                        break;

                    case DataValueType.double_number:
                        dbp.DbType = DbType.Double;
                        break;
                        
                    case DataValueType.byte_array:
                        dbp.DbType = DbType.Binary;
                        break;

                    case DataValueType.text:
                        break;
                }
            }
            return dbp;
        }
    }
}

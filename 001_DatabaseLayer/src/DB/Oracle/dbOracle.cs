/*
 * Runs SQL against Oracle through one OracleConnection and an optional OracleTransaction, both
 * held in fields and shared by every method of an instance. Each execute method creates the
 * connection from the stored connection string on first use and reopens it when it is Closed or
 * Broken. Whenever InTransaction is true, new commands are bound to the transaction.
 * StartTransaction begins a transaction on that connection; Commit and Rollback end it and also
 * close, dispose and drop the connection, so the next call builds a fresh one. The Safe methods
 * scan the SQL for :name placeholders and bind values from the supplied parameter set through the
 * shared parameter factory. Most failures come back as result objects carrying the exception
 * message rather than as thrown exceptions.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.OracleClient;
using System.Data.Common;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using DataInterfaces.Implementations;
using System.Text.RegularExpressions;
using System.Text;

namespace DatabaseLayer.DB.Oracle
{
    /// <summary>
    /// Database Oracle conector
    /// </summary>
    public class dbOracle : IDatabase, IDisposable
    {
        /// <summary>
        /// Fixed at Oracle and reported through ConnectionType.
        /// </summary>
        DatabaseConnectionType conTyp = DatabaseConnectionType.Oracle;
        string conStr = string.Empty;

        public dbOracle(String connectionString)
        {
            this.conStr = connectionString;
        }

        /// <summary>
        /// Builds the connection string from its parts; PersistSecurityInfo set to true keeps the
        /// password in the string the provider reports once the connection is open.
        /// </summary>
        public dbOracle(String user_name, String password, String server_name)
        {
            OracleConnectionStringBuilder builder = new OracleConnectionStringBuilder();
            builder.PersistSecurityInfo = true;
            builder.UserID = user_name;
            builder.Password = password;
            builder.DataSource = server_name;

            this.conStr = builder.ConnectionString;
        }

        #region IDatabase<OracleConnection,OracleTransaction,OracleParameter> Members

        public char parameterPrefix
        {
            get { return ':'; }
        }

        public DbConnection dbConnection
        {
            get { return this.connection; }
        }

        /// <summary>
        /// Shared by all methods. The connection is created lazily, left open by reads and scalar
        /// calls, and closed, disposed and nulled by Commit and Rollback; transaction is non-null
        /// only between StartTransaction and Commit or Rollback.
        /// </summary>
        OracleConnection connection = null;
        OracleTransaction transaction = null;

        /// <summary>
        /// Returns a command that the caller owns and must dispose, and the connection stays open.
        /// When InTransaction is true the connection already exists, so the null check is only
        /// needed outside a transaction.
        /// </summary>
        public DbCommand CreateCommand(string sql)
        {
            if (!InTransaction && connection == null) connection = new OracleConnection(conStr);
            if (connection.State == ConnectionState.Closed || connection.State == ConnectionState.Broken) connection.Open();
            return InTransaction ? new OracleCommand(sql, connection, transaction) : new OracleCommand(sql, connection);
        }

        public DbTransaction Transaction
        {
            get { return this.transaction; }
        }

        public DatabaseConnectionType ConnectionType
        {
            get { return this.conTyp; }
        }

        public string ConnectionString
        {
            get { return this.conStr; }
        }

        /// <summary>
        /// Reuses any existing connection, reopening it if needed. When a transaction is already
        /// active it returns SimpleReturn(0) without touching it, so a repeated call does not start
        /// a second transaction.
        /// </summary>
        public IDataSimpleReturn StartTransaction()
        {
            IDataSimpleReturn result;
            if (!InTransaction)
            {
                try
                {
                    connection = connection != null ? connection : new OracleConnection(conStr);

                    if (connection.State == ConnectionState.Broken || connection.State == ConnectionState.Closed)
                        connection.Open();

                    transaction = connection.BeginTransaction();
                    result = new SimpleReturn("transakce aktivována, spojení otevřeno", false);
                }
                catch (Exception ex)
                {
                    result = new SimpleReturn(ex.Message);
                }
            }
            else
                return new SimpleReturn(0);
            return result;
        }

        public IDataSimpleReturn Commit()
        {
            try
            {
                if (InTransaction)
                {
                    transaction.Commit();
                    // The transaction is cleared before the connection is closed and nulled. After
                    // this InTransaction is false and the next call opens a new connection.
                    transaction = null;
                    connection.Close();
                    connection.Dispose();
                    connection = null;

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

        public IDataSimpleReturn Rollback()
        {
            try
            {
                if (InTransaction)
                {
                    // Mirrors Commit: it ends the transaction and then discards the connection, so
                    // later calls start outside any transaction.
                    transaction.Rollback();
                    transaction = null;
                    connection.Close();
                    connection.Dispose();
                    connection = null;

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
        /// Runs a statement without parameters and wraps the affected-row count from
        /// ExecuteNonQuery in SimpleReturn. Unlike Insert and Update, it leaves the connection open
        /// afterward.
        /// </summary>
        public IDataSimpleReturn ProcessSQL(String sql)
        {
            try
            {
                if (connection == null)
                    connection = new OracleConnection(conStr);
                if (connection.State == ConnectionState.Closed || connection.State == ConnectionState.Broken)
                    connection.Open();
                using (OracleCommand command = InTransaction ? new OracleCommand(sql, connection, transaction) : new OracleCommand(sql, connection))
                    return new SimpleReturn(command.ExecuteNonQuery());
            }
            catch (Exception ex)
            {
                return new SimpleReturn(ex.Message);
            }
        }

        public IDatabaseReader SelectToReader(String sql)
        {
            if (!InTransaction && connection == null)
            {
                connection = new OracleConnection(conStr);
            }
            try
            {
                if (connection.State == ConnectionState.Closed || connection.State == ConnectionState.Broken)
                    connection.Open();

                OracleCommand cmd = InTransaction ? new OracleCommand(sql, connection, transaction) : new OracleCommand(sql, connection);

                DbDataReader reader = cmd.ExecuteReader();

                // The command is not disposed here. Both the command and the reader go to
                // dbReader, and the connection must stay open while the reader is consumed.
                return new dbReader(reader, cmd);
            }
            catch (Exception ex)
            {
                return new dbReader(ex);
            }
        }

        /// <summary>
        /// create a parameter from sql string
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="dbParams"></param>
        /// <param name="cmd"></param>
        void process_parameter_list(string sql, IDatabaseParameters dbParams, OracleCommand cmd)
        {
            // Records the positions of single-quoted literals so that placeholders inside them are
            // not bound.
            List<helperTextMinMax> textInSQL = new List<helperTextMinMax>();

            int i = 0;
            int start = -1, end = -1;

            // Quotes are paired in order: the first sets start and the next sets end; the one
            // after that records the span and opens a new one. For 'it''s' with quotes at 0, 3, 4
            // and 7 this gives spans (0,3) and (4,7). An odd final quote leaves an open start that
            // is never recorded.
            i = sql.IndexOf("'");
            while (i > -1)
            {
                if (start != -1 && end != -1)
                {
                    textInSQL.Add(new helperTextMinMax(start, end, sql.Substring(start + 1, end - start - 1)));
                    start = end = -1;
                }

                if (start != -1)
                    end = i;
                else
                    start = i;

                i = sql.IndexOf("'", i + 1);
            }
            // Flushes the last closed pair, because the loop records a pair only when it finds a
            // further quote.
            if (start != -1 && end != -1)
                textInSQL.Add(new helperTextMinMax(start, end, sql.Substring(start + 1, end - start - 1)));

            // Each match begins one character before the colon and requires that character not to
            // be a colon. So ::name is skipped, a placeholder at the very start of the string
            // never matches, and mPar.Index points at the preceding character.
            string par_reqex = @"[^\:]:(?<par>\w+)";
            Hashtable added_pars = new Hashtable();
            if (Regex.IsMatch(sql, par_reqex))
                foreach (Match mPar in Regex.Matches(sql, par_reqex))
                {
                    if (mPar.Success)
                    {
                        // Skips a match whose start lies strictly between a quote pair. In x = 'a
                        // :b' and y = :y, the :b match starts at the space inside the quotes and
                        // is skipped, while :y is bound.
                        if (textInSQL.FindIndex(x => { return x.min < mPar.Index && x.max > mPar.Index; }) > -1)
                            continue;

                        string parName = mPar.Groups["par"].Value;
                        // Each name is added once, even when the placeholder repeats in the SQL.
                        if (added_pars.ContainsKey(parName))
                            continue;
                        IDatabaseParameter p = dbParams.GetParameter(parName);
                        added_pars.Add(parName, parName);

                        // Names with no matching entry in dbParams are still bound, as DBNull with
                        // type unknown, so the statement runs with NULL for them.
                        if (p != null)
                            cmd.Parameters.Add(CreateParameter(p));
                        else
                            cmd.Parameters.Add(CreateParameter(parName, DataValueType.unknown, DBNull.Value));
                    }
                }
        }

        /// <summary>
        /// Holds the start and end indexes of one quoted literal and the text between its quotes.
        /// </summary>
        class helperTextMinMax
        {
            public int min = -1;
            public int max = -1;

            public String value = String.Empty;

            public helperTextMinMax(int min, int max, String value)
            {
                this.min = min;
                this.max = max;
                this.value = value;
            }
        }

        public IDatabaseReader SafeSelectToReader(string sql, IDatabaseParameters dbParams)
        {
            if (!InTransaction && connection == null)
            {
                connection = new OracleConnection(conStr);
            }
            try
            {
                if (connection.State == ConnectionState.Closed || connection.State == ConnectionState.Broken)
                    connection.Open();

                OracleCommand cmd = InTransaction ? new OracleCommand(sql, connection, transaction) : new OracleCommand(sql, connection);

                // Parameters must be bound before ExecuteReader; their names are taken from the
                // same SQL text that the command runs.
                this.process_parameter_list(sql, dbParams, cmd);

                DbDataReader reader = cmd.ExecuteReader();

                return new dbReader(reader, cmd);
            }
            catch (Exception ex)
            {
                return new dbReader(ex);
            }
        }

        public IDatabaseReader SafeSelectToReader(String sql, int limit, int offset, IDatabaseParameters dbParams)
        {
            StringBuilder sb = new StringBuilder();

            // Wraps sql in a ROWNUM window with a 1-based offset: offset 11 and limit 10 give
            // ROWNUM <= 20 in the inner query and rnum >= 11 outside, which is rows 11 to 20. The
            // nesting is needed because ROWNUM is assigned as rows are produced and cannot be
            // filtered with >= directly. The extra quoted column appears in the result set.
            sb.Append("select * from ( select /*+ FIRST_ROWS*/ a.*, ROWNUM \"rnum|H|\" \r\n");
            sb.AppendFormat("from ({0}) a\r\n", sql);
            sb.AppendFormat("where ROWNUM <= {0} )\r\n ", offset + limit - 1);
            sb.AppendFormat("where \"rnum|H|\" >= {0}", offset);

            // Placeholders in sql survive the wrapping, and the wrapper adds no colons, so the
            // same dbParams bind correctly.
            return SafeSelectToReader(sb.ToString(), dbParams);
        }

        public IDataSimpleReturn SafeProcessSQL(String sql, IDatabaseParameters dbParams)
        {
            // Remembers whether a transaction was open on entry, so the connection is closed
            // afterward only when this call was not part of one. This method has no catch, so
            // database errors propagate to the caller.
            bool wasInTransaction = InTransaction;
            if (connection == null)
            {
                connection = new OracleConnection(conStr);
            }
            if (connection.State == ConnectionState.Closed || connection.State == ConnectionState.Broken)
                connection.Open();

            using (OracleCommand command = InTransaction ? new OracleCommand(sql, connection, transaction) : new OracleCommand(sql, connection))
            {
                process_parameter_list(sql, dbParams, command);

                SimpleReturn result = new SimpleReturn(command.ExecuteNonQuery());

                if (!wasInTransaction)
                    connection.Close();

                return result;
            }
        }

        public IDataSimpleReturn Insert(String table, Hashtable values)
        {
            bool wasInTransaction = InTransaction;
            try
            {
                string sloupce = string.Empty, hodnoty = string.Empty, sql;

                // Builds the column list and the placeholder list from the same keys, so {name,
                // age} gives insert into T(name, age)values(:name, :age), in the Hashtable's
                // order. Each parameter is added under its own key name. A key that is not a
                // string makes the cast throw, and the catch returns the message.
                foreach (string key in values.Keys)
                {
                    sloupce += sloupce.Equals(string.Empty) ? string.Empty : ", ";
                    hodnoty += hodnoty.Equals(string.Empty) ? string.Empty : ", ";

                    sloupce += string.Format(@"{0}", key);
                    hodnoty += string.Format(@":{0}", key);
                }

                sql = string.Format(@"insert into {0}({1})values({2})",
                    table, sloupce, hodnoty);

                if (connection == null)
                {
                    connection = new OracleConnection(conStr);
                }

                if (connection.State == ConnectionState.Closed || connection.State == ConnectionState.Broken)
                    connection.Open();

                using (OracleCommand cmd = InTransaction ? new OracleCommand(sql, connection, transaction) : new OracleCommand(sql, connection))
                {

                    foreach (DictionaryEntry item in values)
                    {
                        // Null values are sent as DBNull, so the column receives NULL.
                        OracleParameter param = new OracleParameter(item.Key.ToString(), item.Value != null ? item.Value : DBNull.Value);
                        cmd.Parameters.Add(param);
                    }

                    SimpleReturn result = new SimpleReturn(cmd.ExecuteNonQuery());

                    // Closes the connection only when the call began outside a transaction, which
                    // leaves a caller's transaction open.
                    if (!wasInTransaction)
                        connection.Close();

                    return result;
                }
            }
            catch (Exception ex)
            {
                if (!wasInTransaction)
                    Rollback();

                return new SimpleReturn(ex.Message, true);
            }
        }

        public IDataSimpleReturn Update(String table, Hashtable values, String where)
        {
            bool wasInTransaction = InTransaction;
            try
            {
                string hodnoty = string.Empty, sql;

                foreach (string key in values.Keys)
                {
                    hodnoty += hodnoty.Equals(string.Empty) ? string.Empty : ", ";
                    // Produces key=:key pairs, and where is appended verbatim, so it must contain
                    // the where keyword itself. {a} with "where id = 5" gives update T set a=:a
                    // where id = 5, and an empty where updates every row.
                    hodnoty += string.Format(@"{0}=:{0}", key);

                }

                sql = string.Format(@"update {0} set {1} {2}",
                    table, hodnoty, where);

                if (connection == null)
                {
                    connection = new OracleConnection(conStr);
                }
                if (connection.State == ConnectionState.Closed || connection.State == ConnectionState.Broken)
                    connection.Open();

                using (OracleCommand cmd = wasInTransaction ? new OracleCommand(sql, connection, transaction) : new OracleCommand(sql, connection))
                {
                    foreach (DictionaryEntry item in values)
                    {
                        OracleParameter param = new OracleParameter(item.Key.ToString(), item.Value != null ? item.Value : DBNull.Value);
                        cmd.Parameters.Add(param);
                    }

                    SimpleReturn result = new SimpleReturn(cmd.ExecuteNonQuery());

                    if (!wasInTransaction)
                        connection.Close();

                    return result;
                }
            }
            catch (Exception ex)
            {
                // Unlike Insert, a failure here returns the message without calling Rollback.
                return new SimpleReturn(ex.Message, true);
            }
        }

        public IDataSimpleReturn Delete(String table, String where)
        {
            bool wasInTransaction = InTransaction;
            try
            {
                // Oracle accepts delete without from, so this gives delete T followed by the where
                // text. As in Update, where is copied verbatim, and an empty value removes every
                // row.
                string sql = string.Format(@"delete {0} {1}",
                    table, where);

                // Inside a transaction the existing open connection is reused. Otherwise Open is
                // called only when the connection is not already open.
                if (!wasInTransaction)
                {
                    if (connection == null)
                    {
                        connection = new OracleConnection(conStr);
                    }
                    if (connection.State == ConnectionState.Closed || connection.State == ConnectionState.Broken)
                        connection.Open();
                }

                using (OracleCommand cmd = wasInTransaction ? new OracleCommand(sql, connection, transaction) : new OracleCommand(sql, connection))
                {
                    SimpleReturn result = new SimpleReturn(cmd.ExecuteNonQuery());

                    if (!wasInTransaction)
                        connection.Close();

                    return result;
                }
            }
            catch (Exception ex)
            {
                return new SimpleReturn(ex.Message, true);
            }
        }

        /// <summary>
        /// True only when a connection exists, is neither Closed nor Broken, and a transaction
        /// object is held. Calling Close therefore makes it false even though the transaction field
        /// stays set.
        /// </summary>
        public bool InTransaction
        {
            get
            {
                return connection != null ?
                    !(connection.State == ConnectionState.Closed ||
                    connection.State == ConnectionState.Broken)
                    && transaction != null : false;
            }
        }

        /// <summary>
        /// Exposes the raw OracleConnection, which stays null until a method creates it.
        /// </summary>
        public object DatabaseObject
        {
            get { return connection; }
        }

        public IDataSimpleReturn TestConnection()
        {
            if (connection == null)
            {
                connection = new OracleConnection(conStr);
            }
            // Records whether this call opened the connection, so finally closes only a connection
            // this call opened. A connection already in use, such as one carrying an open
            // transaction, is left untouched.
            bool opened = false;
            try
            {
                if (connection.State == ConnectionState.Closed || connection.State == ConnectionState.Broken)
                {
                    opened = true;
                    connection.Open();
                }

                return new SimpleReturn("OK, spojeno", false);
            }
            catch (Exception ex)
            {
                return new SimpleReturn(ex.Message);
            }
            finally
            {
                if (opened && connection.State != ConnectionState.Closed && connection.State != ConnectionState.Broken)
                    connection.Close();
            }
        }

        public IDataConvertor ExecuteScalar(String sql)
        {
            if (!InTransaction && connection == null)
            {
                connection = new OracleConnection(conStr);
            }
            try
            {
                if (connection.State == ConnectionState.Closed || connection.State == ConnectionState.Broken)
                    connection.Open();

                using (OracleCommand cmd = InTransaction ? new OracleCommand(sql, connection, transaction) : new OracleCommand(sql, connection))
                {
                    // Returns the first column of the first row; the connection stays open after
                    // the command is disposed.
                    return new ObjConvertor(cmd.ExecuteScalar());
                }
            }
            catch (Exception)
            {
                // Any failure yields null here, whereas SafeExecuteScalar wraps the exception in
                // an ObjConvertor, so callers of this method must check for null.
                return null;
            }
        }

        public IDataConvertor SafeExecuteScalar(String sql, IDatabaseParameters dbParams)
        {
            if (!InTransaction && connection == null)
            {
                connection = new OracleConnection(conStr);
            }
            try
            {
                OracleCommand cmd;
                if (connection.State == ConnectionState.Closed || connection.State == ConnectionState.Broken)
                    connection.Open();

                if (InTransaction)
                    cmd = new OracleCommand(sql, connection, transaction);
                else
                    cmd = new OracleCommand(sql, connection);

                // Binds :name placeholders from dbParams before executing. The command is not
                // disposed here, and the connection remains open.
                this.process_parameter_list(sql, dbParams, cmd);

                return new ObjConvertor(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                return new ObjConvertor(ex);
            }
        }

        /// <summary>
        /// Closes without disposing or nulling, so the next call reopens the same connection
        /// object, and InTransaction becomes false.
        /// </summary>
        public void Close()
        {
            if (connection != null)
                connection.Close();
        }

        public DbParameter CreateParameter(string name, DataValueType type, object value)
        {
            return _CreateParameter(name, type, value);
        }

        /// <summary>
        /// An OracleDatabaseParameter builds itself, which in turn calls _CreateParameter. Any
        /// other implementation is converted from its name, type and value, so both paths yield the
        /// same kind of parameter.
        /// </summary>
        public DbParameter CreateParameter(IDatabaseParameter iParameter)
        {
            if (iParameter is OracleDatabaseParameter)
                return iParameter.CreateParameter();

            return _CreateParameter(iParameter.name, iParameter.type, iParameter.value);
        }

        public IDatabaseParameter CreateIDatabaseParameter(string name, object value)
        {
            return new OracleDatabaseParameter(name, value);
        }

        internal static DbParameter _CreateParameter(string name, DataValueType type, object value)
        {
            DbParameter par;

            // A null reference, DBNull, or any value whose text is "null" in any letter case, such
            // as the string "NULL", becomes DBNull, and the type argument is ignored.
            if (value == null ||
                value is System.DBNull ||
                value.ToString().ToLower() == "null")
            {
                par = new OracleParameter(name, DBNull.Value);
            }
            else
            {
                par = new OracleParameter(name, value);

                // Sets DbType only for typed values. Unknown, text, list_of_string and any
                // unlisted type keep the type the provider infers from the value.
                switch (type)
                {
                    case DataValueType.unknown:
                    case DataValueType.text:
                    case DataValueType.list_of_string:
                        break;
                    case DataValueType.boolean:
                        par.DbType = DbType.Boolean;
                        break;
                    case DataValueType.date:
                        par.DbType = DbType.DateTime;
                        break;
                    case DataValueType.int16:
                        par.DbType = DbType.Int16;
                        break;
                    case DataValueType.int32:
                        par.DbType = DbType.Int32;
                        break;
                    case DataValueType.int64:
                        par.DbType = DbType.Int64;
                        break;
                    case DataValueType.decimal_number:
                        par.DbType = DbType.Decimal;
                        break;
                    case DataValueType.double_number:
                        par.DbType = DbType.Double;
                        break;
                    case DataValueType.byte_array:
                        par.DbType = DbType.Binary;
                        break;
                }
            }
            return par;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Rolls back an active transaction before closing and disposing the connection. Exceptions
        /// are swallowed, so Dispose never throws, and the fields keep their references afterward.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (InTransaction)
                {
                    transaction.Rollback();
                    transaction.Dispose();
                }
                if (connection != null)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
            catch
            {
            }
        }

        #endregion




        /// <summary>
        /// Always throws; DatabaseObject and dbConnection return the OracleConnection instead.
        /// </summary>
        public object Connection
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
    }
}

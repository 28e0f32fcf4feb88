/*
 * Runs Oracle SQL through ODP.NET using one lazily created OracleConnection and an optional
 * OracleTransaction, both held in fields and shared by every method. StartTransaction opens the
 * connection and begins the transaction. While InTransaction is true, every command is enlisted in
 * it, and Commit or Rollback ends it and disposes the connection. Outside a transaction,
 * SafeProcessSQL, Insert, Update and Delete close the connection after executing, while the
 * reader, scalar, ProcessSQL and CreateCommand paths leave it open. The parameterised methods find
 * :name placeholders outside quoted literals and bind them through _CreateParameter, which
 * ODACDatabaseParameter also uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Oracle.DataAccess.Client;
using System.Collections;
using System.Data.Common;
using DataInterfaces.Data;
using DataInterfaces.Implementations;
using DataInterfaces.Enums;
using System.Text.RegularExpressions;

namespace DatabaseLayer.DB.ODAC {
    public class dbODAC : IDatabase, IDisposable {
       
        /// <summary>
        /// Set by StartTransaction and cleared by Commit and Rollback; InTransaction requires it to
        /// be non-null.
        /// </summary>
        private OracleTransaction transaction;

        /// <summary>
        /// Same placeholder character that Insert and Update write into their SQL and that
        /// process_parameter_list searches for.
        /// </summary>
        public char parameterPrefix { get => ':'; }

        private DatabaseConnectionType conTyp = DatabaseConnectionType.ODAC;

        /// <summary>
        /// Stores the string only; no connection is created until a method first needs one.
        /// </summary>
        public dbODAC(string connectionString) {
            conStr = connectionString;
        }

        /// <summary>
        /// With PersistSecurityInfo set, the password stays in the ConnectionString that the
        /// provider reports, even after the connection is opened.
        /// </summary>
        public dbODAC(string user_name, string password, string server_name) {
            OracleConnectionStringBuilder sb = new OracleConnectionStringBuilder();
            sb.PersistSecurityInfo = true;
            sb.UserID = user_name;
            sb.Password = password;
            sb.DataSource = server_name;
            conStr = sb.ConnectionString;
        }

        /// <summary>
        /// Field initializers run before any constructor body, so the value assigned in the
        /// constructors replaces this empty default.
        /// </summary>
        private string conStr = string.Empty;
        /// <summary>
        /// Created on first use from conStr and reused by every later call. Commit and Rollback
        /// dispose it and set it back to null.
        /// </summary>
        private OracleConnection connection = null;

        public DbConnection dbConnection { get => connection; }

        public DbTransaction Transaction => transaction;

        public DatabaseConnectionType ConnectionType => conTyp;

        public string ConnectionString => conStr;

        /// <summary>
        /// If a transaction is already active, nothing is opened or begun: the existing transaction
        /// is kept and SimpleReturn(0) is returned. Any failure to open or begin is returned as the
        /// exception message rather than thrown.
        /// </summary>
        public IDataSimpleReturn StartTransaction() {
            if (!InTransaction) {
                try {
                    if (connection == null) connection = new OracleConnection(conStr);
                    if (connection.State == ConnectionState.Broken || connection.State == ConnectionState.Closed) { 
                        connection.Open();
                    }
                    // The transaction belongs to this connection, so the later commands only join
                    // it because they are built on the same connection field.
                    transaction = connection.BeginTransaction();
                    return new SimpleReturn("transakce aktivována, spojení otevřeno", false);
                } catch (Exception ex) {
                    return new SimpleReturn(ex.Message);
                }
            } else return new SimpleReturn(0);
        }

        public IDataSimpleReturn Commit() {
            try {
                if (InTransaction) {
                    transaction.Commit();
                    transaction = null;
                    // Ending the transaction also closes and releases the connection. The next
                    // call builds a new one from conStr.
                    connection.Close();
                    connection.Dispose();
                    connection = null;
                    return new SimpleReturn("Commit proveden", false);
                }
                // When no transaction is active, nothing is committed and the result is flagged
                // with true.
                return new SimpleReturn("Commit nemohl být proveden, protože nebyla inicializována transackce" , true);
            } catch (Exception ex) {
                return new SimpleReturn(ex.Message);
            }
        }

        public IDataSimpleReturn Rollback() {
            try {
                if (InTransaction) {
                    transaction.Rollback();
                    // As with Commit, the connection is released together with the transaction.
                    transaction = null;
                    connection.Close();
                    connection.Dispose();
                    connection = null;
                    return new SimpleReturn("Rollback proveden", false);
                }
                return new SimpleReturn("Rollback nemohl být proveden, protože nebyla inicializována transackce", true);
            } catch (Exception ex) {
                return new SimpleReturn(ex.Message);
            }
        }

        /// <summary>
        /// Returns an unexecuted command on the shared connection and leaves that connection open,
        /// so the caller owns the command. Any failure while opening the connection yields null
        /// instead of an exception.
        /// </summary>
        public DbCommand CreateCommand(string sql) {
            if (!InTransaction) {
                if (connection == null) {
                    connection = new OracleConnection(conStr);
                }
            }

            try {
                // otevřeni spojeni
                switch (connection.State) {
                    case ConnectionState.Closed:
                    case ConnectionState.Broken:
                        connection.Open();
                        break;
                }
                // nastaveni prikazu
                OracleCommand cmd = new OracleCommand(sql, connection);
                // pokud je aktivni transakce, tak je zaradena do prikazu
                if (InTransaction) cmd.Transaction = transaction;
                return cmd;
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Returns the affected row count from ExecuteNonQuery. The connection stays open
        /// afterwards, unlike in SafeProcessSQL.
        /// </summary>
        public IDataSimpleReturn ProcessSQL(string sql) {
            try {
                // Runs on the current connection, creating or opening it first when needed.
                if (connection == null) connection = new OracleConnection(conStr);
                if (connection.State == ConnectionState.Closed || connection.State == ConnectionState.Broken) connection.Open();
                using (OracleCommand cmd = new OracleCommand(sql, connection)) {
                    if (InTransaction) cmd.Transaction = transaction;
                    int result = cmd.ExecuteNonQuery();
                    return new SimpleReturn(result);
                }
            }
            catch (Exception ex) {
                return new SimpleReturn(ex.Message);
            }
        }

        /// <summary>
        /// The reader and its command are passed to dbReader, and the connection is left open for
        /// as long as the reader is read. Open or execute errors are not thrown; they come back
        /// inside a dbReader built from the exception.
        /// </summary>
        public IDatabaseReader SelectToReader(string sql) {
            // indikator toho, jestli v objektu existuje aktivní transakce
            bool inTRN = InTransaction;
            // pokud neexistuje aktivní transakce, tak otevri spojeni
            if (!inTRN) {
                if (connection == null) {
                    connection = new OracleConnection(conStr);
                }
            }
            // ziskani datove odpovedi vcetne chyboveho stavu, pokud nastal
            
            try {
                // otevřeni spojeni
                switch (connection.State) {
                    case ConnectionState.Closed:
                    case ConnectionState.Broken:
                        connection.Open();
                        break;
                }
                // nastaveni prikazu
                OracleCommand cmd = new OracleCommand(sql, connection);
                // pokud je aktivni transakce, tak je zaradena do prikazu
                if (inTRN) cmd.Transaction = transaction;
                // vraceni navratove hodnoty (pokud nastala ChybaDB, tak nastavi i stav ChybaDB automaticky
                return new dbReader(cmd.ExecuteReader(), cmd);
            } catch (Exception ex) {
                return new dbReader(ex);
            }
        }

        /// <summary>
        /// Adds one parameter to cmd for each distinct :name placeholder that lies outside a quoted
        /// literal. Values are taken from dbParams by name. First it records the spans of the
        /// quoted literals, then it matches placeholders and skips any that fall inside one of
        /// those spans.
        /// </summary>
        private void process_parameter_list(string sql, IDatabaseParameters dbParams, OracleCommand cmd) {
            List<helperTextMinMax> textList = new List<helperTextMinMax>();
            int index = 0;
            int quoteStart = -1;
            int quoteEnd = -1;
            // Apostrophes are paired in order: the first opens a span and the second closes it,
            // and the pair is stored when the next apostrophe arrives. For "a = 'x:y' and b =
            // 'it''s'", the pairs are 'x:y', then 'it', then 's'. A single unpaired apostrophe at
            // the end is ignored.
            for (index = sql.IndexOf("'"); index > -1; index = sql.IndexOf("'", index + 1)) {
                if (quoteStart != -1 && quoteEnd != -1) {
                    textList.Add(new helperTextMinMax(quoteStart, quoteEnd, sql.Substring(quoteStart + 1, quoteEnd - quoteStart - 1)));
                    quoteStart = quoteEnd = -1;
                }
                if (quoteStart == -1) quoteStart = index;
                else quoteEnd = index;
            }
            // Stores the last complete pair, which the loop has no later apostrophe to trigger.
            if (quoteStart != -1 && quoteEnd != -1) textList.Add(new helperTextMinMax(quoteStart, quoteEnd, sql.Substring(quoteStart + 1, quoteEnd - quoteStart - 1)));

            // The one required non-colon character before ':' stops "::" from being taken as a
            // placeholder, and \w+ stops ":=" from matching. A placeholder at the very start of
            // the string has no preceding character, so it is not matched. The match index points
            // at that preceding character, not at the colon.
            string pattern = @"[^\:]:(?<par>\w+)";
            Hashtable parLst = new Hashtable();
            // With binding by name, the order in which parameters are added does not have to
            // follow the order of the placeholders in the SQL.
            cmd.BindByName = true;
            if (Regex.IsMatch(sql, pattern)) {
                foreach (Match mPar in Regex.Matches(sql, pattern)) {
                    if (mPar.Success) {
                        // A placeholder inside a literal, such as the ':MI' in 'HH24:MI', lies
                        // strictly between the quotes of a recorded span, so it is not bound.
                        if (textList.FindIndex(x => x.min < mPar.Index && x.max > mPar.Index) > -1) {
                            continue;
                        }
                        string parName = mPar.Groups["par"].Value;
                        // The command binds by name, so each name is added only once, in the order
                        // it first appears. A name used again later reuses the same parameter.
                        if (parLst.ContainsKey(parName)) {
                            continue;
                        }
                        IDatabaseParameter inPr = dbParams.GetParameter(parName);
                        parLst.Add(parName, parName);
                        // A placeholder with no matching entry in dbParams is still bound, as a
                        // DBNull value of unknown type, so the statement can run.
                        if (inPr != null) cmd.Parameters.Add(CreateParameter(inPr));
                        else cmd.Parameters.Add(CreateParameter(parName, DataValueType.unknown, DBNull.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as SelectToReader, except that placeholders are bound from dbParams before
        /// execution. Errors come back inside the dbReader.
        /// </summary>
        public IDatabaseReader SafeSelectToReader(string sql, IDatabaseParameters dbParams) {
            // indikator toho, jestli v objektu existuje aktivní transakce
            bool inTRN = InTransaction;
            // pokud neexistuje aktivní transakce, tak otevri spojeni
            if (!inTRN) {
                if (connection == null) {
                    connection = new OracleConnection(conStr);
                }
            }

            
            try {
                // otevřeni spojeni
                switch (connection.State) {
                    case ConnectionState.Closed:
                    case ConnectionState.Broken:
                        connection.Open();
                        break;
                }
                // nastaveni prikazu
                OracleCommand cmd = new OracleCommand(sql, connection);
                // pokud je aktivni transakce, tak je zaradena do prikazu
                if (inTRN) cmd.Transaction = transaction;
                // zpracovani parametru
                process_parameter_list(sql, dbParams, cmd);
                // vraceni navratove hodnoty (pokud nastala ChybaDB, tak nastavi i stav ChybaDB automaticky
                return new dbReader(cmd.ExecuteReader(), cmd);
            } catch (Exception ex) {   
                return new dbReader(ex);
            }
        }

        /// <summary>
        /// Wraps the query in two ROWNUM filters. offset is the 1-based number of the first row.
        /// For offset 11 and limit 10, the inner filter keeps ROWNUM &lt;= 20 and the outer one
        /// keeps rnum &gt;= 11, which gives rows 11 to 20.
        /// </summary>
        public IDatabaseReader SafeSelectToReader(string sql, int limit, int offset, IDatabaseParameters dbParams) {
            StringBuilder per_page_sql = new StringBuilder();
            // The aliased ROWNUM column is added to the selected columns, so each returned row
            // carries it as an extra column after the query's own columns.
            per_page_sql.Append("select * from ( select /*+ FIRST_ROWS*/ a.*, ROWNUM \"rnum|H|\" \r\n");
            per_page_sql.AppendFormat("from ({0}) a\r\n", sql);
            per_page_sql.AppendFormat("where ROWNUM <= {0} )\r\n ", offset + limit - 1);
            per_page_sql.AppendFormat("where \"rnum|H|\" >= {0}", offset);
            return SafeSelectToReader(per_page_sql.ToString(), dbParams);
        }

        /// <summary>
        /// Binds placeholders like SafeSelectToReader and returns the affected row count. This
        /// method has no try/catch, so open and execute errors reach the caller as exceptions.
        /// </summary>
        public IDataSimpleReturn SafeProcessSQL(string sql, IDatabaseParameters dbParams) {
            bool inTRN = InTransaction;
            
            if (connection == null) {
                connection = new OracleConnection(conStr);
            }
            // otevřeni spojeni
            switch (connection.State) {
                case ConnectionState.Closed:
                case ConnectionState.Broken:
                    connection.Open();
                    break;
            }

            using (OracleCommand cmd = new OracleCommand(sql, connection)) {
                if (inTRN) cmd.Transaction = transaction;
                process_parameter_list(sql, dbParams, cmd);
                SimpleReturn sr = new SimpleReturn(cmd.ExecuteNonQuery());
                // Outside a transaction the connection is closed after each statement. Inside one
                // it must stay open until Commit or Rollback.
                if (!inTRN) {
                    connection.Close();
                }
                return sr;
            }
        }

        /// <summary>
        /// Builds the statement from the keys of values. For keys a and b it gives "insert into
        /// T(a, b)values(:a, :b)", in the order the Hashtable enumerates them. Errors are returned
        /// with the error flag set.
        /// </summary>
        public IDataSimpleReturn Insert(string table, Hashtable values) {
            bool inTRN = InTransaction;
            try {
                string flds = string.Empty;
                string prms = string.Empty;
                foreach (string fldName in values.Keys) {
                    flds += flds.Equals(string.Empty) ? string.Empty : ", ";
                    prms += prms.Equals(string.Empty) ? string.Empty : ", ";
                    flds += string.Format("{0}", fldName);
                    prms += string.Format(":{0}", fldName);
                }
                string sql = string.Format("insert into {0}({1})values({2})", table, flds, prms);
                if (connection == null) {
                    connection = new OracleConnection(conStr);
                }
                // otevřeni spojeni
                switch (connection.State) {
                    case ConnectionState.Closed:
                    case ConnectionState.Broken:
                        connection.Open();
                        break;
                }

                using (OracleCommand cmd = new OracleCommand(sql, connection)) {
                    if (inTRN) cmd.Transaction = transaction;
                    // BindByName is not set here, so values bind by position. Both loops enumerate
                    // the same unchanged Hashtable, so the parameter order matches the placeholder
                    // order. A null value is sent as DBNull.
                    foreach (DictionaryEntry de in values) {
                        OracleParameter parm = new OracleParameter(de.Key.ToString(), de.Value != null ? de.Value : DBNull.Value);
                        cmd.Parameters.Add(parm);
                    }
                    SimpleReturn sr = new SimpleReturn(cmd.ExecuteNonQuery());
                    if (!inTRN) {
                        connection.Close();
                    }
                    return sr;
                }
            }
            catch (Exception ex) {
                if (!inTRN) {
                    Rollback();
                }
                return new SimpleReturn(ex.Message, true);
            }
        }

        /// <summary>
        /// Produces "update T set a=:a, b=:b " followed by where exactly as given, so where must
        /// contain its own WHERE keyword, for example "where id = 5". Values bind by position, in
        /// Hashtable order, as in Insert.
        /// </summary>
        public IDataSimpleReturn Update(string table, Hashtable values, string where) {
            bool inTRN = InTransaction;
            try {
                string flds = string.Empty;
                foreach (string fldName in values.Keys) {
                    flds += flds.Equals(string.Empty) ? string.Empty : ", ";
                    flds += string.Format("{0}=:{0}", fldName);
                }
                flds = string.Format("update {0} set {1} {2}", table, flds, where);
                if (connection == null) {
                    connection = new OracleConnection(conStr);
                }
                // otevřeni spojeni
                switch (connection.State) {
                    case ConnectionState.Closed:
                    case ConnectionState.Broken:
                        connection.Open();
                        break;
                }

                using (OracleCommand cmd = new OracleCommand(flds, connection)) {
                    if (inTRN) cmd.Transaction = transaction;
                    foreach (DictionaryEntry de in values) {
                        OracleParameter parm = new OracleParameter(de.Key.ToString(), de.Value != null ? de.Value : DBNull.Value);
                        cmd.Parameters.Add(parm);
                    }
                    SimpleReturn sr = new SimpleReturn(cmd.ExecuteNonQuery());
                    if (!inTRN) {
                        connection.Close();
                    }
                    return sr;
                }
            }
            catch (Exception ex) {
                return new SimpleReturn(ex.Message, true);
            }
        }

        /// <summary>
        /// Produces "delete T " followed by where exactly as given, with no parameters. The
        /// affected row count is returned, and any error comes back as a flagged message.
        /// </summary>
        public IDataSimpleReturn Delete(string table, string where) {
            bool inTRN = InTransaction;
            try {
                string flds = string.Format("delete {0} {1}", table, where);
                // otevreni spojeni pokud neni v transakci
                if (!inTRN) {
                    if (connection == null) {
                        connection = new OracleConnection(conStr);
                    }
                    // Opens only a closed or broken connection; one left open by an earlier call
                    // is reused.
                    if (connection.State == ConnectionState.Closed || connection.State == ConnectionState.Broken) connection.Open();
                }

                using (OracleCommand cmd = new OracleCommand(flds, connection)) {
                    if (inTRN) cmd.Transaction = transaction;
                    SimpleReturn sr = new SimpleReturn(cmd.ExecuteNonQuery());
                    if (!inTRN) {
                        connection.Close();
                    }
                    return sr;
                }
            }
            catch (Exception ex) {
                return new SimpleReturn(ex.Message, true);
            }
        }

        /// <summary>
        /// Returns true only when both the connection and the transaction fields are non-null.
        /// Every method checks this to decide whether to enlist its command and whether to close
        /// the connection afterwards.
        /// </summary>
        public bool InTransaction {
            get {
                return connection != null && (connection.State != ConnectionState.Closed || connection.State != ConnectionState.Broken) && transaction != null;
            }
        }

        public object DatabaseObject => connection;

        /// <summary>
        /// Opens the connection only if it is closed or broken, and the finally block closes it
        /// again only in that case. A connection that was already open is left as it was found.
        /// </summary>
        public IDataSimpleReturn TestConnection() {
            if (connection == null) {
                connection = new OracleConnection(conStr);
            }
            bool opened = false;
            try {
                if (connection.State == ConnectionState.Closed || connection.State == ConnectionState.Broken) { connection.Open(); opened = true; }
                return new SimpleReturn("OK, spojeno", false);
            } catch (Exception ex) {
                return new SimpleReturn(ex.Message);
            } finally {
                // Runs after both the success and the error return. A connection that failed to
                // open is not closed again.
                switch (connection.State) {
                    case ConnectionState.Closed:
                    case ConnectionState.Broken:
                        break;
                    default:
                        if (opened) connection.Close();
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the first column of the first row wrapped in ObjConvertor. Any failure gives
        /// null, unlike SafeExecuteScalar. The connection is left open.
        /// </summary>
        public IDataConvertor ExecuteScalar(string sql) {
            bool inTRN = InTransaction;
            if (!inTRN) {
                if (connection == null) {
                    connection = new OracleConnection(conStr);
                }
            }
            try {
                // otevřeni spojeni
                switch (connection.State) {
                    case ConnectionState.Closed:
                    case ConnectionState.Broken:
                        connection.Open();
                        break;
                }
                using (OracleCommand cmd = new OracleCommand(sql, connection)) {
                    if (inTRN) cmd.Transaction = transaction;
                    return new ObjConvertor(cmd.ExecuteScalar());
                }
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Binds placeholders from dbParams before executing. An error is wrapped in an
        /// ObjConvertor instead of being returned as null.
        /// </summary>
        public IDataConvertor SafeExecuteScalar(string sql, IDatabaseParameters dbParams) {
            bool inTRN = InTransaction;
            if (!inTRN) {
                if (connection == null) {
                    connection = new OracleConnection(conStr);
                }
            }
            try {
                // otevřeni spojeni
                switch (connection.State) {
                    case ConnectionState.Closed:
                    case ConnectionState.Broken:
                        connection.Open();
                        break;
                }
                OracleCommand cmd = new OracleCommand(sql, connection);
                if (inTRN) cmd.Transaction = transaction;
                process_parameter_list(sql, dbParams, cmd);
                return new ObjConvertor(cmd.ExecuteScalar());
            } catch (Exception ex) {
                return new ObjConvertor(ex);
            }
        }

        /// <summary>
        /// Closes the connection but keeps the object, so a later call reopens it through the
        /// Closed state check.
        /// </summary>
        public void Close() {
            if (connection != null) {
                connection.Close();
            }
        }

        public DbParameter CreateParameter(string name, DataValueType type, object value) {
            return _CreateParameter(name, type, value);
        }

        /// <summary>
        /// Both branches end in _CreateParameter with the parameter's name, type and value.
        /// ODACDatabaseParameter simply reaches it through its own override.
        /// </summary>
        public DbParameter CreateParameter(IDatabaseParameter iParameter) {
            if (iParameter is ODACDatabaseParameter) return (iParameter as ODACDatabaseParameter).CreateParameter();
            else return _CreateParameter(iParameter.name, iParameter.type, iParameter.value);
        }

        public IDatabaseParameter CreateIDatabaseParameter(string name, object value) {
            return new ODACDatabaseParameter(name, value);
        }

        /// <summary>
        /// Builds an OracleParameter, sets DbType from the DataValueType, and sends empty values as
        /// DBNull. Types not listed in the switch keep the type the provider infers from the value.
        /// </summary>
        internal static DbParameter _CreateParameter(string name, DataValueType type, object value) {
            DbParameter parm;
            // A value counts as empty when it is null, DBNull, an empty string, or text equal to
            // "null" in any case. For example, both "" and "NULL" are sent as DBNull, and the type
            // mapping is skipped for them.
            if (value == null || value is DBNull || value.ToString().ToLower() == "null" || string.IsNullOrEmpty(value.ToString())) parm = new OracleParameter(name, DBNull.Value);
            else {
                parm = new OracleParameter(name, value);
                switch (type) {
                    case DataValueType.boolean:
                        parm.DbType = DbType.Boolean;
                        break;
                    case DataValueType.date:
                        parm.DbType = DbType.DateTime;
                        break;
                    case DataValueType.int16:
                        parm.DbType = DbType.Int16;
                        break;
                    // All four of these types are sent as Int32.
                    case DataValueType.number:
                    case DataValueType.byte_number:
                    case DataValueType.int32:
                    case DataValueType.number_plus:
                        parm.DbType = DbType.Int32;
                        break;
                    case DataValueType.int64:
                        parm.DbType = DbType.Int64;
                        break;
                    case DataValueType.money:
                        parm.DbType = DbType.Decimal;
                        break;
                    case DataValueType.double_number:
                        parm.DbType = DbType.Double;
                        break;
                    case DataValueType.byte_array:
                        parm.DbType = DbType.Binary;
                        break;
                }
            }
            return parm;
        }

        /// <summary>
        /// Rolls back a transaction that is still active rather than committing it, then closes and
        /// disposes the connection. Any exception is swallowed, so disposing never throws.
        /// </summary>
        public void Dispose() {
            try {
                if (InTransaction) {
                    transaction.Rollback();
                    transaction.Dispose();
                }
                if (connection != null) {
                    connection.Close();
                    connection.Dispose();
                }
            } catch { }
        }

        /// <summary>
        /// Any read of this property throws. The open connection is exposed through dbConnection
        /// and DatabaseObject instead.
        /// </summary>
        public object Connection => throw new Exception("The method or operation is not implemented.");
    }
}

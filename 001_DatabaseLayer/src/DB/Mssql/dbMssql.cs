/*
 * Runs SQL against SQL Server through one lazily created SqlConnection held in the connection
 * field and shared by every method, plus an optional SqlTransaction. Before running a command, the
 * methods create the connection if it is null and reopen it when it is Closed or Broken. The
 * command is bound to the transaction whenever InTransaction holds. StartTransaction begins a
 * transaction; Commit or Rollback ends it and disposes the connection, so the next call starts
 * from a fresh one. The parameterised methods scan the SQL for @names outside quoted literals and
 * bind each name from IDatabaseParameters through _CreateParameter, and the paging overload first
 * rewrites the query to suit the server's major version. Failures mostly come back as error
 * results rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Collections;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using DataInterfaces.Implementations;
using RegExp.parser;

namespace DatabaseLayer.DB.Mssql
{
    public class dbMssql : IDatabase, IDisposable
    {
        /// <summary>
        /// The same '@' is written literally by process_parameter_list and by the Insert and Update
        /// builders.
        /// </summary>
        public char parameterPrefix   { get { return '@'; } }
	
        /// <summary>
        /// Never changed, so ConnectionType always reports MSSQL; paging
        /// decides by the live ServerVersion instead.
        /// </summary>
        DatabaseConnectionType conTyp = DatabaseConnectionType.MSSQL;
        string conStr = string.Empty;
        #region Fields
        /// <summary>
        /// Created by the first method that needs it and then shared by all of them; Commit and
        /// Rollback dispose it and set it to null, so the next call builds a fresh one from conStr.
        /// </summary>
        private SqlConnection connection = null;
        /// <summary>
        /// Non-null only between StartTransaction and Commit or Rollback; Update passes it even
        /// when it is null, which SqlCommand treats as no transaction.
        /// </summary>
        private SqlTransaction transaction = null;
        #endregion

        #region public metody
        public dbMssql(string connectionString)
        {
            conStr = connectionString;
        }
        /// <summary>
        /// dbConnection and DatabaseObject both return the connection field, which is null until
        /// some method creates it.
        /// </summary>
        public DbConnection dbConnection { get { return this.connection; } }
        public DbTransaction Transaction { get { return this.transaction; } }
        public DatabaseConnectionType ConnectionType
        { get { return this.conTyp; } }

        public string ConnectionString
        {
            get { return this.conStr; }
        }
        /// <summary>
        /// Opens the connection if needed and begins a transaction on it; errors come back as a
        /// message result instead of being thrown. When a transaction is already active, nothing
        /// new is begun and the existing one stays in use.
        /// </summary>
        public IDataSimpleReturn StartTransaction()
        {
            if (!this.InTransaction)
            {
                try
                {
                    //pokud nebylo spojení navázáno, bude navázáno   
                    if (connection == null) { connection = new SqlConnection(conStr); }
                    //spojení s DB není, nebo se jeví jako nefunkční - tak otevři    
                    if (connection.State == System.Data.ConnectionState.Broken || connection.State == ConnectionState.Closed) { connection.Open(); }
                    // BeginTransaction needs an open connection, hence the open step just above.
                    transaction = connection.BeginTransaction();
                    return new SimpleReturn("transakce aktivována, spojení otevřeno", false);
                }
                catch (Exception ex) { return new SimpleReturn(ex.Message); }
            }
            return new SimpleReturn(0);

        }
        /// <summary>
        /// Commits, then closes, disposes and forgets the connection, so every later call opens a
        /// new one outside any transaction. With no active transaction it returns an error result
        /// instead of throwing.
        /// </summary>
        public IDataSimpleReturn Commit()
        {
            try
            {
                if (InTransaction)
                {
                    transaction.Commit();
                    transaction = null;
                    connection.Close();
                    connection.Dispose();
                    connection = null;
                    return new SimpleReturn("Commit proveden", false);
                }
                else
                { return new SimpleReturn("Commit nemohl být proveden, protože nebyla inicializována transackce", true); }
            }
            catch (Exception exc) { return new SimpleReturn(exc.Message); }
        }
        /// <summary>
        /// Mirrors Commit: it rolls back, then drops the connection the same way.
        /// </summary>
        public IDataSimpleReturn Rollback()
        {
            try
            {
                if (InTransaction)
                {
                    transaction.Rollback();
                    transaction = null;
                    connection.Close();
                    connection.Dispose();
                    connection = null;
                    return new SimpleReturn("Rollback proveden", false);
                }
                else
                { return new SimpleReturn("Rollback nemohl být proveden, protože nebyla inicializována transackce", true); }
            }
            catch (Exception exc) { return new SimpleReturn(exc.Message); }
        }
        /// <summary>
        /// Returns a command on the shared connection, enlisted in the transaction when one runs,
        /// or null when the connection cannot be opened; disposing the command is left to the
        /// caller.
        /// </summary>
        public DbCommand CreateCommand(string sql)
        {
            //pokud transakce neběží, tak aktivuj spojení s DB
            if (!InTransaction)
            {
                #region Otevření spojení s DB
                //pokud nebylo spojení navázáno, bude navázáno   
                if (connection == null)
                {
                    connection = new SqlConnection(conStr);
                }
                #endregion
            }
            // Inside a transaction the connection is already non-null, because InTransaction
            // checks it.
            try
            {
                //spojení s DB není, nebo se jeví jako nefunkční - tak otevři    
                switch (connection.State)
                {
                    case System.Data.ConnectionState.Broken:
                    case System.Data.ConnectionState.Closed: connection.Open(); break;
                }
                //pokud transakce běží - vytvoří se dbcommand v transakci    
                return (InTransaction) ? new SqlCommand(sql, connection, transaction) : new SqlCommand(sql, connection);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Executes a statement without parameters and returns the affected-row count; the
        /// connection is left open afterwards.
        /// </summary>
        public IDataSimpleReturn ProcessSQL(string sql)
        {
            try
            {
                using (SqlCommand comm = CreateCommand(sql) as SqlCommand)
                {
                    // A CommandTimeout of 0 lets the statement run without any time limit.
                    comm.CommandTimeout = 0;
                    comm.StatementCompleted += new StatementCompletedEventHandler(comm_StatementCompleted);


                    int k = comm.ExecuteNonQuery();

                    return new SimpleReturn(k); // jakákoliv > nula je OK  
                }
            }
            catch (Exception ex) { return new SimpleReturn(ex.Message); }
        }

        /// <summary>
        /// Unlike ProcessSQL this method has no catch, so exceptions reach the caller. Outside a
        /// transaction it closes the connection after the statement; inside one it leaves the
        /// connection open for the next step.
        /// </summary>
        public IDataSimpleReturn SafeProcessSQL(string sql, IDatabaseParameters dbParams)
        {
            bool intran = InTransaction;
            #region Otevření spojení s DB

            //pokud nebylo spojení navázáno, bude navázáno   
            if (connection == null)
            {
                connection = new SqlConnection(conStr);
                connection.Open();
            }//spojení s DB není, nebo se jeví jako nefunkční - tak otevři    
            else if (connection.State == ConnectionState.Broken || connection.State == ConnectionState.Closed) { connection.Open(); }
            #endregion


            using (SqlCommand c = (InTransaction) ? new SqlCommand(sql, connection, transaction) : new SqlCommand(sql, connection))
            {
                // Scans the SQL for @names and adds one parameter per distinct name before
                // execution.
                process_parameter_list(sql, dbParams, c);

                // The result is built before the connection is closed, so the affected-row count
                // is captured first.
                var q = new SimpleReturn(c.ExecuteNonQuery());
                if (!intran) { connection.Close(); }
                return q; // pokud je number of affected rows >0 pak je OK 
            }
        }
        void comm_StatementCompleted(object sender, StatementCompletedEventArgs e)
        {

        }
        /// <summary>
        /// Runs a query and wraps the live reader together with its command in dbReader. Neither is
        /// disposed here, because the reader needs its command and open connection while the caller
        /// reads. Failures become a dbReader that carries the exception.
        /// </summary>
        public IDatabaseReader SelectToReader(string sql)
        {
            bool intran = InTransaction;
            #region Otevření spojení s DB
            //pokud neběží transakce
            if (!intran)
            {
                //pokud nebylo spojení navázáno, bude navázáno   
                if (connection == null) { connection = new SqlConnection(conStr); }
            }
            #endregion
            try
            {
                switch (connection.State)
                {//spojení s DB není, nebo se jeví jako nefunkční - tak otevři      
                    case System.Data.ConnectionState.Broken:
                    case System.Data.ConnectionState.Closed: connection.Open(); break;
                }
                //pokud transakce bezi - vytvori se dbcommand v transakci
                SqlCommand comm = (InTransaction) ?
                    new SqlCommand(sql, connection, transaction)
                    : new SqlCommand(sql, connection);
                //a zkusi se vratit novy reader

                return new dbReader(comm.ExecuteReader(), comm);
            }
            catch (Exception ex)
            {
                return new dbReader(ex);

            }
        }
        public IDatabaseReader SafeSelectToReader(string sql, IDatabaseParameters dbParams)
        {
            SqlCommand cmd = null;
            bool intran = InTransaction;
            #region Otevření spojení s DB
            //pokud neběží transakce
            if (!intran)
            {
                //pokud nebylo spojení navázáno, bude navázáno   
                if (connection == null) { connection = new SqlConnection(conStr); }
            }
            #endregion
            try
            {
                switch (connection.State)
                {//spojení s DB není, nebo se jeví jako nefunkční - tak otevři      
                    case System.Data.ConnectionState.Broken:
                        //spojení s DB není, nebo se jeví jako nefunkční - tak otevři    
                    case System.Data.ConnectionState.Closed: connection.Open(); break;
                }
                switch (connection.State)
                {//spojení s DB není, nebo se jeví jako nefunkční - tak otevři      
                    case System.Data.ConnectionState.Broken:
                        //spojení s DB není, nebo se jeví jako nefunkční - tak otevři    
                    case System.Data.ConnectionState.Closed: connection.Open(); break;
                }
                // A backslash before @ escapes it. The server receives a plain @name, while
                // process_parameter_list, given the unmodified text, skips \@name; a T-SQL
                // variable written \@total is therefore not bound as a parameter.
                cmd = (InTransaction) ?
                    new SqlCommand(sql.Replace("\\@", "@"), connection, transaction)
                    : new SqlCommand(sql.Replace("\\@", "@"), connection);
                process_parameter_list(sql, dbParams, cmd);
                return new dbReader(cmd.ExecuteReader(), cmd);

            }
            catch (Exception ex)
            {
                // cmd is still null here if the failure came before the command was created.
                return new dbReader(ex, cmd);
            }
        }

        /// <summary>
        /// Pages a query by rewriting it to suit the server, then runs it through the non-paged
        /// overload. The offset is 1-based, so offset 1 with limit 10 asks for the first ten rows.
        /// This overload creates the connection even inside a transaction; the overload it calls
        /// decides whether to enlist.
        /// </summary>
        public IDatabaseReader SafeSelectToReader(string sql, int limit, int offset, IDatabaseParameters dbParams)
        {
            var actual_sql = sql;
            try
            {
                //pokud nebylo spojení navázáno, bude navázáno   
                if (connection == null) { connection = new SqlConnection(conStr); }
                switch (connection.State)
                {//spojení s DB není, nebo se jeví jako nefunkční - tak otevři      
                    case System.Data.ConnectionState.Broken:
                        //spojení s DB není, nebo se jeví jako nefunkční - tak otevři    
                    case System.Data.ConnectionState.Closed: connection.Open(); break;
                }


                // A major version of 11 or more selects the OFFSET/FETCH form, 9 or 10 selects the
                // ROW_NUMBER form, and anything lower selects get_2000_sql. When the version text
                // does not match the pattern, the SQL runs unchanged.
                var sv = connection.ServerVersion;
                var match = Regex.Match(sv, @"(?<major>\d+)\.(?<minor>\d+)\.(?<build>\d+)");
                if (match.Success && match.Groups["major"].Success)
                {
                    int x = 0;
                    int.TryParse(match.Groups["major"].Value, out x);
                    if (x >= 11) { actual_sql = get_2012_sql(sql, limit, offset); }
                    else if (x >= 9) { actual_sql = get_2005_sql(sql, limit, offset); }
                    else { actual_sql = get_2000_sql(sql, limit, offset); }
                }



                return SafeSelectToReader(actual_sql, dbParams);
            }
            catch (Exception ex)
            {
                return new dbReader(ex);
            }
        }
        /// <summary>
        /// T-SQL accepts OFFSET/FETCH only after an ORDER BY, so GenerateOrderBy runs before the
        /// query is rebuilt. The query skips offset - 1 rows: offset 21 with limit 10 gives OFFSET
        /// 20 ROWS FETCH NEXT 10 ROWS ONLY, which returns rows 21 to 30.
        /// </summary>
        string get_2012_sql(string sql, int limit, int offset)
        {
            var parser = new SQLParser(sql);
            parser.GenerateOrderBy();
            var sql_gen = parser.GetSqlCommand(true, true);
            return sql_gen + string.Format("\r\n OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", offset - 1, limit);
        }
        /// <summary>
        /// Builds the ORDER BY list for ROW_NUMBER() OVER, which requires one. Without sort
        /// columns, the first result column is used, by its alias when present. A positional sort
        /// item such as ORDER BY 2 is turned into a name, because a position has no meaning inside
        /// OVER: with columns a and b it gives b plus the item's direction. The column list is
        /// fetched at most once, and only when a positional item appears.
        /// </summary>
        string get_order_by_for_over(SQLParser parser, string sql)
        {
            var ret = "";
            List<SQLColumn> cols = null;
            if (parser.sort_columns == null || parser.sort_columns.Length == 0)
            {
                cols = ProcessSQLColumns(parser, sql);
                return cols[0].ProcessSQLAlias() ?? cols[0].name;
            }
            else
            {
                foreach (var item in parser.sort_columns)
                {
                    if (item.columnIndex.HasValue)
                    {
                        if (cols == null) cols = ProcessSQLColumns(parser, sql);
                        // columnIndex is 1-based as in SQL, hence the -1 when indexing the list.
                        var name = cols[(item.columnIndex.Value) - 1].ProcessSQLAlias() ?? cols[(item.columnIndex.Value) - 1].name;
                        ret += (ret != "" ? ", " : "") + name;
                        if (!string.IsNullOrEmpty(item.sort_direction)) ret += " " + item.sort_direction;
                    }
                    else if (!string.IsNullOrEmpty(item.name))
                    {
                        ret += (ret != "" ? ", " : "") + item.name;
                        if (!string.IsNullOrEmpty(item.sort_direction)) ret += " " + item.sort_direction;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// When the column list is empty or contains a star, the real column names are taken from a
        /// one-row probe that runs the query against the server; this probe runs in the current
        /// transaction, if any.
        /// </summary>
        List<SQLColumn> ProcessSQLColumns(SQLParser parser, string sql)
        {
            // Wrapping the query as derived table T lets any SELECT be probed, and TOP 1 keeps the
            // probe to one row. Field names are collected in result order, so column position 1
            // maps to ret[0]. The probe relies on the connection already being open, which the
            // paging caller ensures.
            var ret = new List<SQLColumn>();
            if (parser.columns == null || parser.columns.Length == 0 || Array.Exists(parser.columns, (x) => x.includeStar()))
            {
                using (var comm = new SqlCommand(string.Format("select top 1 * from ({0}) as T", sql), this.connection, this.transaction))
                {
                    using (var reader = comm.ExecuteReader())
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            var c = new SQLColumn();
                            c.name = reader.GetName(i);
                            ret.Add(c);
                        }
                    }
                }
            }
            else
            {
                // Explicitly listed columns are used as parsed, keeping their order.
                ret.AddRange(parser.columns);
            }
            return ret;
        }
        /// <summary>
        /// ROW_NUMBER numbers the rows of the rebuilt query, which is wrapped as derived table T.
        /// The outer filter keeps the requested window and also returns the added rowNum column to
        /// the caller.
        /// </summary>
        string get_2005_sql(string sql, int limit, int offset)
        {
            var parser = new SQLParser(sql);
            var order_by = get_order_by_for_over(parser, sql);
            var sql_gen = parser.GetSqlCommand(true, false);
            // BETWEEN is inclusive at both ends, so offset 1 with limit 10 selects rowNum 1 to 10,
            // the same rows as the OFFSET/FETCH form gives.
            return string.Format(@"select X.* from(select T.*, ROW_NUMBER() OVER( order by {0}) rowNum from ({1}) as T) as X where x.rownum between {2} and {3}", order_by, sql_gen, offset, offset + limit - 1);
        }
        string get_2000_sql(string sql, int limit, int offset)
        {
            return sql;
        }
        [System.Diagnostics.DebuggerStepThrough]
        public IDataSimpleReturn Insert(string table, Hashtable values)
        {
            bool wasInTransaction = InTransaction;
            try
            {
                string sloupce = string.Empty;
                string paramStr = string.Empty;
                foreach (string col in values.Keys)
                {
                    sloupce += sloupce.Equals(string.Empty) ? string.Empty : ", ";
                    paramStr += paramStr.Equals(string.Empty) ? string.Empty : ", ";
                    sloupce += string.Format("[{0}]", col);
                    paramStr += string.Format("@{0}", col);
                }
                string sql = string.Format("insert into {0}({1})values({2})", table, sloupce, paramStr);
                //pokud nebylo spojení navázáno, bude navázáno   
                if (connection == null) { connection = new SqlConnection(conStr); }
                //spojení s DB není, nebo se jeví jako nefunkční - tak otevři    
                switch (connection.State)
                {
                    case System.Data.ConnectionState.Broken:
                        //spojení s DB není, nebo se jeví jako nefunkční - tak otevři    
                    case System.Data.ConnectionState.Closed: connection.Open(); break;
                }

                using (SqlCommand cmd = InTransaction ? new SqlCommand(sql, connection, transaction) : new SqlCommand(sql, connection))
                {

                    // Null values are sent as DBNull so the column gets SQL NULL. Parameters are
                    // matched by name, so the Hashtable's enumeration order does not matter.
                    foreach (DictionaryEntry val in values) { SqlParameter pr = new SqlParameter(val.Key.ToString(), val.Value ?? DBNull.Value); cmd.Parameters.Add(pr); }
                    // The connection stays open after the insert; Commit, Rollback, Close or
                    // Dispose closes it.
                    return new SimpleReturn(cmd.ExecuteNonQuery());//Pokud je nejvýše 1-řádek změněno - ok
                }
            }
            catch (Exception ex) { if (!wasInTransaction) { Rollback(); } return new SimpleReturn(ex.Message, true); }
        }
        [System.Diagnostics.DebuggerStepThrough]
        public IDataSimpleReturn Update(string table, Hashtable values, string where)
        {
            bool wasInTransaction = InTransaction;
            try
            {
                string sloupce = string.Empty;
                foreach (string col in values.Keys)
                {
                    sloupce += sloupce.Equals(string.Empty) ? string.Empty : ", ";
                    sloupce += string.Format("{0}=@{0}", col);
                }
                sloupce = string.Format("update {0} set {1} {2}", table, sloupce, where);
                if (!wasInTransaction)
                {
                    //pokud nebylo spojení navázáno, bude navázáno   
                    if (connection == null) { connection = new SqlConnection(conStr); }
                    //spojení s DB není, nebo se jeví jako nefunkční - tak otevři    
                    switch (connection.State)
                    {
                        case System.Data.ConnectionState.Broken:
                            //spojení s DB není, nebo se jeví jako nefunkční - tak otevři    
                        case System.Data.ConnectionState.Closed: connection.Open(); break;
                    }
                }
                // Passing transaction directly works in both cases, since the field is null
                // outside a transaction.
                using (SqlCommand cmd = new SqlCommand(sloupce, connection, transaction))
                {
                    foreach (DictionaryEntry val in values) { SqlParameter pr = new SqlParameter(val.Key.ToString(), val.Value ?? DBNull.Value); cmd.Parameters.Add(pr); }
                    return new SimpleReturn(cmd.ExecuteNonQuery());//Pokud je nejvýše 1-řádek změněno - ok
                }
            }
            catch (Exception ex) { return new SimpleReturn(ex.Message, true); }
        }
        /// <summary>
        /// Produces delete {table} {where}. The where text must carry its own WHERE keyword, and an
        /// empty one deletes every row of the table.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public IDataSimpleReturn Delete(string table, string where)
        {
            bool wasInTransaction = InTransaction;
            try
            {
                string sql = string.Format("delete {0} {1}", table, where);
                if (!wasInTransaction)
                {
                    //pokud nebylo spojení navázáno, bude navázáno   
                    if (connection == null) { connection = new SqlConnection(conStr); }
                    //spojení s DB není, nebo se jeví jako nefunkční - tak otevři    
                    switch (connection.State)
                    {
                        case System.Data.ConnectionState.Broken:
                            //spojení s DB není, nebo se jeví jako nefunkční - tak otevři    
                        case System.Data.ConnectionState.Closed: connection.Open(); break;
                    }
                }
                using (SqlCommand cmd = (wasInTransaction) ? new SqlCommand(sql, connection, transaction) : new SqlCommand(sql, connection))
                {
                    // A timeout of 3600 seconds lets the delete run for up to one hour before it
                    // times out.
                    cmd.CommandTimeout = 3600;
                    return new SimpleReturn(cmd.ExecuteNonQuery());//Pokud je nejvýše 1-řádek změněno - ok
                }
            }
            catch (Exception ex) { return new SimpleReturn(ex.Message, true); }
        }
        #endregion



        #region Public Properties
        /// <summary>
        /// True only with a live connection and a started transaction; a Closed or Broken
        /// connection counts as no transaction even when the transaction field is set.
        /// </summary>
        public bool InTransaction { get { return (connection != null && (connection.State != ConnectionState.Closed && connection.State != ConnectionState.Broken) && transaction != null); } }
        public object DatabaseObject { get { return connection; } }
        #endregion
        /// <summary>
        /// Opens the connection if needed and returns the database name from it as a success
        /// result, or the error message on failure.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public IDataSimpleReturn TestConnection()
        {

            //pokud nebylo spojení navázáno, bude navázáno   
            if (connection == null) { connection = new SqlConnection(conStr); }
            bool opened = false;
            try
            {
                if (connection.State == ConnectionState.Closed || connection.State == ConnectionState.Broken) { connection.Open(); opened = true; }
                return new SimpleReturn(connection.Database, false);
            }
            catch (Exception ex) { return new SimpleReturn(ex.Message); }
            finally
            {
                // The connection is closed again only when this method opened it, so a connection
                // that was already open stays open.
                switch (connection.State)
                {
                    case ConnectionState.Broken:
                    case ConnectionState.Closed:
                        break;
                    default: if (opened) { connection.Close(); } break;
                }
            }

        }

        /// <summary>
        /// Returns the first column of the first row, wrapped in ObjConvertor. Any failure yields
        /// null rather than an error object, unlike SafeExecuteScalar.
        /// </summary>
        public IDataConvertor ExecuteScalar(string sql)
        {
            bool intran = InTransaction;
            #region Otevření spojení s DB
            //pokud neběží transakce
            if (!intran)
            {
                //pokud nebylo spojení navázáno, bude navázáno   
                if (connection == null) { connection = new SqlConnection(conStr); }
            }
            #endregion
            try
            {
                switch (connection.State)
                {//spojení s DB není, nebo se jeví jako nefunkční - tak otevři      
                    case System.Data.ConnectionState.Broken:
                    case System.Data.ConnectionState.Closed: connection.Open(); break;
                }
                //pokud transakce bezi - vytvori se dbcommand v transakci
                using (SqlCommand comm = (InTransaction) ? new SqlCommand(sql, connection, transaction) : new SqlCommand(sql, connection))
                {
                    return new ObjConvertor(comm.ExecuteScalar());
                }
            }
            catch 
            {
                return null;
 
            }
        }
        void process_parameter_list(string sql, IDatabaseParameters dbParams, SqlCommand cmd)
        {
            //values in text
            var text_in_quotes = new List<helperTextMinMax>();
            int next = 0;
            int min = -1;
            int max = -1;
            next = sql.IndexOf("'");
            while(next > -1)
            {
                if (min != -1 && max != -1)
                {
                    text_in_quotes.Add(new helperTextMinMax(min, max, sql.Substring(min + 1, max - min - 1)));
                    min = max = -1;
                }
                if(min==-1)
                    min = next;
                else
                    max = next;
            next = sql.IndexOf("'", next+1);
            }
            if (min!=-1 && max!=-1 )
                    text_in_quotes.Add(new helperTextMinMax(min, max, sql.Substring(min + 1, max - min - 1)));

            // The character before @ must exist and must not be a backslash. This excludes an
            // escaped \@name and also an @ at the very start of the text. mPar.Index points at
            // that preceding character.
            var regex = @"[^\\]\@(?<par>\w+)";
            var help = new Hashtable();
            if (Regex.IsMatch(sql, regex))
            {
                foreach (Match mPar in Regex.Matches(sql, regex))
                {
                    if (mPar.Success)
                    {
                        // A match whose position falls strictly inside a quoted range is literal
                        // text, not a parameter.
                        if(text_in_quotes.FindIndex((x)=>x.min < mPar.Index && x.max > mPar.Index)>-1)
                            continue;
                        var paramName = mPar.Groups["par"].Value;
                        if (help.ContainsKey(paramName)) continue;
                        var param = dbParams.GetParameter(paramName);
                        help.Add(paramName, paramName);
                        if (param != null)
                            cmd.Parameters.Add(CreateParameter(paramName, param));
                        else
                            cmd.Parameters.Add(CreateParameter(paramName, DataValueType.dbNull, DBNull.Value));
                    }


                }
            }

        }

        /// <summary>
        /// Works like ExecuteScalar but binds parameters first, and it returns a failure as an
        /// ObjConvertor holding the exception.
        /// </summary>
        public IDataConvertor SafeExecuteScalar(string sql, IDatabaseParameters dbParams)
        {
            bool intran = InTransaction;
            #region Otevření spojení s DB
            //pokud neběží transakce
            if (!intran)
            {
                //pokud nebylo spojení navázáno, bude navázáno   
                if (connection == null) { connection = new SqlConnection(conStr); }
            }
            #endregion
            try
            {
                switch (connection.State)
                {//spojení s DB není, nebo se jeví jako nefunkční - tak otevři      
                    case System.Data.ConnectionState.Broken:
                    case System.Data.ConnectionState.Closed: connection.Open(); break;
                }
                //pokud transakce bezi - vytvori se dbcommand v transakci
                SqlCommand comm = (InTransaction) ? new SqlCommand(sql, connection, transaction) : new SqlCommand(sql, connection);
                process_parameter_list(sql, dbParams, comm);
                return new ObjConvertor(comm.ExecuteScalar());
            }
            catch (Exception ex)
            {
                return new ObjConvertor(ex);

            }
        }

        public DbParameter CreateParameter(string name, DataInterfaces.Enums.DataValueType type, object value)
        {
            return _CreateParameter(name, type, value);
        }
        /// <summary>
        /// An MssqlDatabaseParameter builds itself with its own name and ignores the name argument.
        /// Other implementations use the argument, or their own name when it is empty, together
        /// with their RequiredTypeValue.
        /// </summary>
        public DbParameter CreateParameter(string name, IDatabaseParameter iParameter)
        {
            if (iParameter is MssqlDatabaseParameter)
                return iParameter.CreateParameter();
            else
                return _CreateParameter(string.IsNullOrEmpty(name) ? iParameter.name : name, iParameter.type, iParameter.RequiredTypeValue());
        }
        public IDatabaseParameter CreateIDatabaseParameter(string name, object value)
        {
            return new MssqlDatabaseParameter(name, value);

        }

        /// <summary>
        /// Null, DBNull and any value whose text is "null" in any letter case, such as the string
        /// NULL, become a DBNull parameter with no DbType set. Otherwise the DataValueType picks
        /// the DbType: number, money and decimal_number map to Decimal, and money_plus and
        /// money_minus map to Currency. Text and unlisted types keep the type SqlParameter infers
        /// from the value.
        /// </summary>
        internal static DbParameter _CreateParameter(string name, DataInterfaces.Enums.DataValueType type, object value)
        {
            if (value != null && value != System.DBNull.Value && value.ToString().ToLower() != "null")
            {
                var q = new SqlParameter(name, value);


                #region switch(type)
                switch (type)
                {

                    case DataValueType.text: break;
                    case DataValueType.date:
                        q.DbType = DbType.DateTime; break;
                    case DataValueType.number:
                    case DataValueType.money:
                    case DataValueType.decimal_number:
                        q.DbType = DbType.Decimal; break;
                    case DataValueType.double_number:
                        q.DbType = DbType.Double; break;
                    case DataValueType.boolean:
                        q.DbType = DbType.Boolean; break;
                    case DataValueType.int16:
                        q.DbType = DbType.Int16; break;
                    case DataValueType.int32:
                        q.DbType = DbType.Int32; break;
                    case DataValueType.int64:
                        q.DbType = DbType.Int64; break;
                    case DataValueType.money_minus:
                    case DataValueType.money_plus:
                        q.DbType = DbType.Currency; break;
                    case DataValueType.byte_array:
                        q.DbType = DbType.Binary; break;
                    default: break;
                }
                #endregion
                return q;
            }
            return new SqlParameter(name, DBNull.Value);
        }
        #region IDisposable Members
        /// <summary>
        ///    Uzavře spojení s DB 
        /// </summary>
        /// <returns>Void</returns>
        public void Close()
        {
            // Closes the connection but keeps the object, so the next call reopens the same
            // instance; InTransaction then reports false.
            if (connection != null)
            {
                connection.Close();
            }
        }
        /// <summary>
        ///    Agregovaná metoda - provádí cleanup 
        /// </summary>
        /// <remarks> Pokud transakce probíhá
        ///    1) vrací transakci
        ///    2) uzavírá spojení
        ///    3) uvolňuje objekty 
        /// </remarks> 
        /// <returns>Void</returns>
        public void Dispose()
        {
            // Swallowing exceptions here means Dispose does not throw, even when the connection is
            // broken.
            try
            {

                //*pokud běží transakce
                if (this.InTransaction)
                {
                    //vrátí transakci a uvolní objekt v paměti
                    if (transaction != null)
                    {
                        transaction.Rollback();
                        transaction.Dispose();
                    }

                }
                //pokud existuje spojení, uzavře se a uvolní se
                if (connection != null)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
            catch
            { }//protože se nechystáme dělat nic jiného dál
        }

        #endregion

    }


}

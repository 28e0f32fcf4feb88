/*
 * Wraps a query's outcome as either a DbDataReader plus the command that produced it, or the
 * exception that stopped it. Callers read values by column name or index as ObjConvertor instances
 * and check Error after a failed call. Disposing the wrapper closes the reader and disposes the
 * command.
 */
using System;
using System.Data.Common;
using DataInterfaces.Data;

namespace DatabaseLayer.DB
{
    public class dbReader: IDatabaseReader
    {
        private DbDataReader reader;
        private Exception error;
        private DbCommand _command;

        public DbCommand Command
        {
            get { return this._command; }
        }

        public DbDataReader Reader
        {
            get { return reader; }
            set { reader = value; }
        }

        public Exception Error
        {
            get { return error; }
            set { error = value; }
        }
        #region IDisposable Members

        /// <summary>
        /// Closes the reader, then disposes the command, ignoring errors from that step. The
        /// connection is left as it is.
        /// </summary>
        public void Dispose()
        {
            if (this.reader != null)
                this.reader.Close();
            try
            {
                if (this.Command != null)
                {
                    this.Command.Dispose();
                }
            }
            catch {}
        }

        #endregion

        public dbReader(Exception error)
        {
            // GetBaseException keeps the innermost exception, so Error holds the root cause rather
            // than any wrapping exception.
            this.error = error.GetBaseException();
        }
        public dbReader(Exception error, DbCommand command) : this(error)
        {
            this._command = command;
        }

        public dbReader(DbDataReader reader, DbCommand command)
        {
            this.reader = reader;
            this._command = command;
        }
        /// <summary>
        /// Any failure gives null instead of throwing, including an unknown column or a wrapper
        /// built from an exception that has no reader.
        /// </summary>
        public ObjConvertor this[string name]
        {
            get
            {
                try
                {
                    return new ObjConvertor(this.reader[name]);
                }
                catch { return null;}
            }
        }
        public ObjConvertor this[int index]
        {
            get
            {
                try
                {
                    return new ObjConvertor(this.reader[index]);
                }
                catch { return null;}
            }
        }

        public IDataConvertor GetValue(string column)
        {
            return this[column];
        }

        public IDataConvertor GetValue(int columnIndex)
        {
            return this[columnIndex];
        }
    }
}

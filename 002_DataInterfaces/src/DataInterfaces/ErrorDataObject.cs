/*
 * Represents a failed database command as an IDataObject. It keeps the exception, the command text
 * and the parameter list taken from the IDatabaseParameters passed in, and reports no rows, no
 * columns and no data. The row indexer, both GetValue overloads and getSystemColumns throw
 * NotImplementedException, and setting columns or data throws NotSupportedException, so callers
 * must check error or hasRows before reading values.
 */
using System;
using DataInterfaces.Data;

namespace DataInterfaces
{
    public class ErrorDataObject : IDataObject
    {

        public bool ContainsColumn(string column)
        {
            // Always false, because an error result carries no columns.
            return false;
        }

        public string[] names
        {
            // Returns a new empty array on every call rather than null, so callers can enumerate
            // names without a null check.
            get { return new string[0]; }
        }

        public ErrorDataObject(Exception error,string command, IDatabaseParameters parameters)
        {
            _error = error;
            _command = command;
            // Only the reference to parameters.list is stored, so a null parameters argument
            // throws NullReferenceException here.
            _parameters=parameters.list;
        }
        

        public object[] this[int index]
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        
        private DataInterfaces.Data.IDatabaseParameter[] _parameters;
        public IDatabaseParameter[] parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
        public IReaderColumn[] columns
        {
            get
            {
                // Returns null, not an empty array, unlike names, so callers enumerating columns
                // must test for null.
                return null;
            }
            set
            {
                throw new NotSupportedException("Method is not supported for object OKDataObject");
            }
        }
        public object[][] data
        {
            get
            {
                return null;
            }
            set
            {
                throw new NotSupportedException("Method is not supported for object OKDataObject");
            }
        }

        private Exception _error;
        /// <summary>Error Information
        /// 
        /// </summary>
        public Exception error
        {
            get { return _error; }
        }

        private string _command;
        /// <summary>Executed Command
        /// 
        /// </summary>
        public string command
        {
            get { return _command; }
        }
        /// <summary>Statement contains rows
        /// 
        /// </summary>
        public bool hasRows
        {
            get
            {
                return false;
            }
        }
        
        public Data.IStructuredDataColumn[] getSystemColumns(string lang)
        {
            throw new NotImplementedException();
        }
        public IDataConvertor GetValue(int rowIndex, string columnName)
        {
            throw new NotImplementedException();
        }

        public IDataConvertor GetValue(int rowIndex, int columnIndex)
        {
            throw new NotImplementedException();
        }
    }
}

/*
 * Represents a command that ran without error and produced no result set, as an IDataObject. It
 * stores the command text and the parameter list from the IDatabaseParameters passed in, reports
 * error as null and hasRows as false, and returns null for columns and data. The row indexer, both
 * GetValue overloads and getSystemColumns throw NotImplementedException, and setting columns or
 * data throws NotSupportedException, so only the command, parameters and status members are
 * usable.
 */
using System;
using DataInterfaces.Data;

namespace DataInterfaces
{
    public class OKDataObject : IDataObject
    {

        public bool ContainsColumn(string column)
        {
            return false;
        }

        public OKDataObject(string command, IDatabaseParameters parameters)
        {
            _command = command;
            // Keeps the reference to parameters.list, so a null parameters argument throws
            // NullReferenceException during construction.
            _parameters=parameters.list;
        }
        public IReaderColumn[] columns
        {
            get
            {
                // Returns null instead of an empty array, so callers must null-check before
                // enumerating columns or data.
                return null;
            }
            set
            {
                throw new NotSupportedException("Method is not supported for object OKDataObject");
            }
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

        private IDatabaseParameter[] _parameters;
        public IDatabaseParameter[] parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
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

        /// <summary>Error Information
        /// 
        /// </summary>
        public Exception error
        {
            // Always null; this is what distinguishes a successful result from ErrorDataObject
            // when callers test error.
            get { return null; }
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

        public string[] names
        {
            get { return new string[0]; }
        }
        

        public IStructuredDataColumn[] getSystemColumns(string lang)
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

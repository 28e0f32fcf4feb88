using System;
using System.Web;
using DataInterfaces;
using DataInterfaces.Data;

namespace DataInterfaces.Implementations
{
    /// <summary>
    /// jednoducha implementace vraceni <see cref="IDataSimpleReturn"/>
    /// </summary>
    public class SimpleReturn:IDataSimpleReturn
    {
        #region [ IDataSimpleReturn ]
        #region [ Členské proměnné a vlastnosti ]

        /// <summary>
        /// <see cref="IDataSimpleReturn.error"/>
        /// </summary>
        public Exception error 
        {
            get { return _error; }
            set { _error = value; }
        }
        private Exception _error = null;

        /// <summary>
        /// <see cref="IDataSimpleReturn.sql"/>
        /// </summary>
        public string sql
        {
            get { return _sql; }
            set { _sql = value; }
        }
        private string _sql = null;

        /// <summary>
        /// <see cref="IDataSimpleReturn.parameters"/>
        /// </summary>
        public IDatabaseParameter[] parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
        private IDatabaseParameter[] _parameters = null;

        /// <summary>
        /// objekt, ktery lubovlne poslouzi k predani potrebne vratne hodnoty
        /// </summary>
        public object Objekt
        {
            get { return objekt; }
            set { objekt = value; }
        }
        private object objekt = null;

        #endregion

        #region [ velké konstruktory ]
        /// <summary>
        /// Instantiates a new simple return
        /// </summary>
        /// <param name="Message">Message to set</param>
        public SimpleReturn(string Message, bool IsError)
            : this(-1)
        {
            if (IsError)
            {
                this.error = new Exception(Message);
            }
            this.Message = Message;
        }

        /// <summary>
        /// Instantiates a new simple return
        /// </summary>
        /// <param name="Message">Message to set</param>
        public SimpleReturn(string Message)
            : this(-1)
        {
            this.error = new Exception(Message);
            this.Message = Message;
            this.AffectedRows = -1;
        }

        /// <summary>
        /// Instantiates a new simple return
        /// </summary>
        /// <param name="AffectedRows">Affected rows returned by the database</param>
        public SimpleReturn(int AffectedRows)
        {
            this.AffectedRows = AffectedRows;
            this.Message = "OK";
        }

        /// <summary>
        /// Konstruktor, do kterého jde naplnit hodnoty chyby
        /// </summary>
        /// <param name="error">Exception</param>
        /// <param name="sql">Command</param>
        /// <param name="parameters">Parameters</param>
        public SimpleReturn(Exception error, string sql, IDatabaseParameters parameters)
        {
            this._parameters = parameters.list;
            this.error = error;
            this.sql = sql;
        }

        #endregion

        #region [ IDataSimpleReturn ]

        /// <summary>
        /// <see cref="IDataSimpleReturn.Message"/>
        /// </summary>
        public string Message 
        {
            get { return _message; }
            set { _message = value; }
        }
        private string _message;

        /// <summary>
        /// <see cref="IDataSimpleReturn.IsError"/>
        /// </summary>
        public bool IsError
        {
            // Derived only from error. Message and AffectedRows play no part in it.
            get { return error != null; }
        }

        /// <summary>
        /// <see cref="IDataSimpleReturn.AffectedRows"/>
        /// </summary>
        public int AffectedRows
        {
            get { return _affectedRows; }
            set { _affectedRows = value; }
        }
        private int _affectedRows;

        #endregion

        #endregion
    }
}

/*
 * Event data for one application message: its text, the method that sent it, its kind, and whether
 * a write time should be recorded. Each constructor calls the one with one fewer argument and then
 * sets one more field, so any prefix of message, method, kind and writeTimestamp can be given.
 * Fields that are not passed stay null, except writeTimestamp.
 */
using System;

namespace DataInterfaces.Events
{
    public class MessageWriterEvent : EventArgs
    {
        #region [ Členské proměnné a vlastnosti ]

        /// <summary>
        /// Applications message
        /// </summary>
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        private string _message;

        /// <summary>
        /// Emergency of the message in range u,l,n,w...
        /// </summary>
        public string kind
        {
            get { return _kind; }
            set { _kind = value; }
        }
        private string _kind;

        /// <summary>
        /// Metoda, která hodnotu poslala
        /// </summary>
        public string method
        {
            get { return _method; }
            set { _method = value; }
        }
        private string _method;

        /// <summary>
        /// Má se u zpravy zapisovat cas zapisu
        /// </summary>
        public bool writeTimestamp
        {
            get { return _writeTimestamp; }
            set { _writeTimestamp = value; }
        }
        /// <summary>
        /// Defaults to true, so only the four-argument constructor or a direct assignment can turn
        /// the timestamp off.
        /// </summary>
        private bool _writeTimestamp = true;

        #endregion

        #region [ Konstruktory ]
        public MessageWriterEvent() : base() { }
        /// <summary>
        /// Calls the parameterless constructor first, so writeTimestamp keeps its true default
        /// unless it is set later.
        /// </summary>
        public MessageWriterEvent(string message)            
            : this() 
        {
            this.message = message;
        }
        public MessageWriterEvent(string message, string method)
            : this(message)
        {
            this.method = method;
        }
        public MessageWriterEvent(string message, string method, string kind)
            : this(message, method)
        {
            this.kind = kind;
        }
        public MessageWriterEvent(string message, string method, string kind, bool writeTimestamp)
            : this(message, method, kind)
        {
            this.writeTimestamp = writeTimestamp;
        }
        #endregion
        
    }
}

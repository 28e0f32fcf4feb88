using System;
using System.Data.Common;

namespace DataInterfaces.Data

{
    /// <summary>
    /// Nativní interface pro proměnnou typu IDataReader + interní exception
    /// </summary>
    public interface IDatabaseReader : IDisposable
    {
        /// <summary>
        /// Implementation source of parsing
        /// </summary>
        DbDataReader Reader { get; set; }

        /// <summary>
        /// Exception
        /// </summary>
        Exception Error { get; set; }

        /// <summary>
        /// source command
        /// </summary>
        DbCommand Command { get; }

        /// <summary>
        /// DataObject copies every row out of the reader and then disposes it, so a reader cannot
        /// be used after being passed to DataObject.
        /// </summary>
        IDataConvertor GetValue(string column);

        IDataConvertor GetValue(int columnIndex);
    }
}

using System;
using System.Linq;
using DataInterfaces.Enums;

namespace DataInterfaces.Data
{
    /// <summary>
    /// Represents single data column
    /// </summary>
    public interface IStructuredDataColumn
    {
        /// <summary>
        /// Gets the name of this column
        /// </summary>
        string name { get; set; }

        /// <summary>
        /// Gets an id of the column
        /// </summary>
        System.Nullable<int> id { get; set; }

        /// <summary>
        /// Gets the export name of this column
        /// </summary>
        string exportName { get; set; }

        /// <summary>
        /// Gets an id of the column
        /// </summary>
        System.Nullable<int> exportId { get; set; }

        /// <summary>
        /// Gets the width of a column
        /// </summary>
        System.Nullable<int> width { get; set; }

        /// <summary>
        /// Gets the maximum width of a column
        /// </summary>
        System.Nullable<int> maxWidth { get; set; }

        /// <summary>
        /// Gets the minimum widht of a column
        /// </summary>
        System.Nullable<int> minWidth { get; set; }

        /// <summary>
        /// Gets or sets a title of this column
        /// </summary>
        string title { get; set; }

        /// <summary>
        /// Gets or sets a language id for this column title
        /// </summary>
        string langId { get; set; }

        /// <summary>
        /// Gets or sets a data column type
        /// </summary>
        DataColumnType type { get; set; }

        /// <summary>
        /// Gets the alignment
        /// </summary>
        DataColumnAlign align { get; set; }

        /// <summary>
        /// Gets the title of this column
        /// </summary>
        /// <returns>Title</returns>
        string GetTitle(string lang);

        /// <summary>
        /// Gets a structured xml data from this column
        /// </summary>
        /// <returns>Structured xml data</returns>
        string GetXML();

        /// <summary>
        /// Decides whether the column is used for display, for export, or for both, through
        /// DataColumnPurpose.
        /// </summary>
        DataColumnPurpose purpose { get; set; }
    }
}

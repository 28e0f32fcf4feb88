/*
 * Display settings for one table column: alignment, position, name, title, optional width and data
 * type. Its id can only be read.
 */
using DataInterfaces.Enums;

namespace DataInterfaces.Folders {
    public interface IFolderTableColumnItem {
        string align { get; set; }
        string column_id { get; }
        int column_index { get; set; }
        string column_name { get; set; }
        string column_title { get; set; }
        int? column_width { get; set; }
        DataColumnType type { get; set; }
    }
}

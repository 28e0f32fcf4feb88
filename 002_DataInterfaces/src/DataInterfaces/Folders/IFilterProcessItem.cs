/*
 * One applied filter entry: a column, its value kind and two string value slots.
 */
using DataInterfaces.Enums;

namespace DataInterfaces.Folders {
    public interface IFilterProcessItem {
        string column { get; set; }
        FolderFilterItemType type { get; set; }
        string value1 { get; set; }
        string value2 { get; set; }
    }
}

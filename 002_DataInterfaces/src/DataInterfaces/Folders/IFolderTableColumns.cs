/*
 * Exposes a folder table's column definitions through a getter-only array property.
 */
namespace DataInterfaces.Folders {
    public interface IFolderTableColumns {
        IFolderTableColumnItem[] columns { get; }
    }
}

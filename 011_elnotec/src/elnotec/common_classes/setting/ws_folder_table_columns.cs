/*
 * Holds a folder's table columns and indexes them by column_id in a hashtable.
 */
using System.Collections;
using DataInterfaces.Folders;

namespace elnotec.common_classes.setting
{
  public class ws_folder_table_columns : IFolderTableColumns
  {
    private ws_folder_table_column[] _columns;
    public IFolderTableColumnItem[] columns
    {
      get
      {
        return _columns;
      }
    }
    private Hashtable _ht_columns = new Hashtable();

    public ws_folder_table_columns(ws_folder_table_column[] columns)
    {
      _columns = columns;

      _ht_columns.Clear();
      for (int i = 0; i < columns.Length; i++)
      {
        ws_folder_table_column column = columns[i];
        // If two columns share a column_id, only the first is put in the hashtable; the columns
        // array keeps both.
        if (!_ht_columns.ContainsKey(column.column_id))
          _ht_columns.Add(column.column_id, column);
      }
    }
  }
}

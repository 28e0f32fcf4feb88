/*
 * Holds one filter condition: a column, one or two comparison values, a FolderFilterItemType, and
 * a no_diacritics flag. Its values can be set through properties or either constructor, and
 * neither constructor sets no_diacritics, which stays false until assigned.
 */
using DataInterfaces.Folders;
using DataInterfaces.Enums;

public class FilterProcessItem : IFilterProcessItem
{
    private string _value1;
    private string _value2;
    private string _column;
    private bool _no_diacritics;
    private DataInterfaces.Enums.FolderFilterItemType _type;

    public FilterProcessItem() { }

    public string value1 { get { return _value1; } set { _value1 = value; } }
    public string value2 { get { return _value2; } set { _value2 = value; } }
    public string column { get { return _column; } set { _column = value; } }
    public bool no_diacritics { get { return _no_diacritics; } set { _no_diacritics = value; } }
    public DataInterfaces.Enums.FolderFilterItemType type { get { return _type; } set { _type = value; } }
    /// <summary>
    /// The short is cast straight to FolderFilterItemType with no check that it names a defined
    /// member, so any number is accepted.
    /// </summary>
    public FilterProcessItem(string column, string value1, string value2, short type)
    {
        this.column = column;
        this.value2 = value2;
        this.value1 = value1;
        this.type = (FolderFilterItemType)type;
    }
    public FilterProcessItem(string column, string value1, string value2, DataInterfaces.Enums.FolderFilterItemType type)
    {
        this.column = column;
        this.value2 = value2;
        this.value1 = value1;
        this.type = type;
    }
}

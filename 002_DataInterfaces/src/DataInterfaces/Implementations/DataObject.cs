/*
 * Holds a whole query result in memory as an array of rows, with one column descriptor for each
 * field. It is filled either by draining an IDatabaseReader or from a parameter collection that
 * becomes a single row. Assigning columns rebuilds a lower-case name-to-index map that GetValue by
 * name relies on. Failures are stored in error and are not thrown, and values are handed out
 * wrapped in ObjConvertor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DataInterfaces;
using DataInterfaces.Data;

namespace DataInterfaces.Implementations
{
    /// <summary>
    /// objekt pro uchování dat ze selectu
    /// </summary>
    public class DataObject:IDataObject
    {
        #region [ implementační část ]
        private IReaderColumn[] _columns = null;

        /// <summary>
        /// Projects the column names in column order; it reads columns directly, so it expects
        /// columns to have been assigned.
        /// </summary>
        public string[] names
        {
            get
            {
                return Array.ConvertAll<IReaderColumn, string>(columns, x => x.name);
            }
        }

        /// <summary>
        /// Does a linear, culture-invariant, case-insensitive scan of the column names and does not
        /// use the map, so both columns of a duplicate name are found. It returns false when
        /// columns is null.
        /// </summary>
        public bool ContainsColumn(string column)
        {
            return columns != null && Array.Exists<IReaderColumn>(columns, x => x.name.Equals(column, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Maps each lower-case column name to its index. It is rebuilt only through the columns
        /// setter.
        /// </summary>
        private System.Collections.Hashtable inner_columns = new System.Collections.Hashtable();

        public DataObject()
        {
            

        }
        /// <summary>
        /// Drains the reader into rows and then disposes it. A null reader or a reader carrying an
        /// Error leaves only error set, with data and columns null. The parameters argument must
        /// not be null here.
        /// </summary>
        public DataObject(IDatabaseReader data, IDatabaseParameters parameters)
        {
            if (data == null)
            {
                _error = new ArgumentNullException("data", "Nelze vytvořit datový objekt!");
                return;
            }

            if (data.Error != null)
            {
                _error = data.Error;
                return;
            }

            this.parameters = parameters.list;
            _command = data.Command.CommandText;

            List < object[] > outdata = new List < object[] >();
            List<ReaderColumn> columnList = new List<ReaderColumn>();
            // Builds one descriptor for each reader field, including the provider's type name and
            // the .NET TypeCode of the field type.
            for(int f=0;f<data.Reader.FieldCount;f++)
            {
                ReaderColumn col = new ReaderColumn(f, data.Reader.GetName(f), data.Reader.GetDataTypeName(f));
                col.columnTypeCode = Type.GetTypeCode(data.Reader.GetFieldType(f));
                col.GetUnifiedName();
                columnList.Add(col);
            }
            // Assigned through the property so the name map is built, and before the row loop,
            // which sizes each row array from _columns.Length.
            this.columns = columnList.ToArray();

            if (data.Reader.HasRows)
            {
                while (data.Reader.Read())
                {
                    // Each row array has exactly one slot for each column, and GetValues copies
                    // the current record into it.
                    object[] d = new object[_columns.Length];
                    data.Reader.GetValues(d);
                    outdata.Add(d);
                }
            }

            this._data = outdata.ToArray();
            data.Dispose();
        }

        //for MULTISELECT
        public DataObject(IDatabaseParameters parameters)
        {
            // Builds one row from the parameter list: each parameter becomes a column at its own
            // position, typed by its type string, and its value is converted by RequiredTypeValue.
            // For example, parameters a and b give columns 0 and 1 and a single row holding their
            // two values.
            object[] values = new object[parameters.list.Length];
            List<ReaderColumn> columnList = new List<ReaderColumn>();
            for (int i = 0; i < parameters.list.Length; i++)
            {
                IDatabaseParameter par = parameters.list[i];
                columnList.Add(new ReaderColumn(i, par.name, par.convertTypeToString()));
                values[i] = par.RequiredTypeValue();
            }

            List<object[]> data = new List<object[]>();
            this.parameters = parameters.list;
            this.columns = columnList.ToArray();
            data.Add(values);
            this._data = data.ToArray();
        }

        #region [ IDataObject ]
        /// <summary>
        /// <see cref="IDataObject.this"/>
        /// </summary>
        /// <param name="index"><see cref="IDataObject.this"/></param>
        /// <returns><see cref="IDataObject.this"/></returns>
        public object[] this[int index]
        {
            // Works directly on the stored row; setting a row replaces the array as given, with no
            // check that its length matches the column count.
            get { return data[index]; }
            set { data[index] = value; }
        }

        /// <summary>
        /// <see cref="IDataObject.columns"/>
        /// </summary>
        public IReaderColumn[] columns 
        {
            get { return _columns; }
            set 
            {
                _columns = value;
                
                // Any exception while building the map is swallowed, and the map keeps whatever
                // entries were added before it, while _columns already holds the new value.
                try
                {
                    inner_columns.Clear();
                    if (value != null)
                    {
                        for (int i = 0; i < value.Length; i++)
                        {
                            // When a lower-case name repeats, the later column is stored under the
                            // name followed by its index. For example, "id" at 0 and "ID" at 3
                            // give the keys "id" and "id3", so a lookup of "id" returns column 0.
                            string name = value[i].GetUnifiedName();
                            if (!inner_columns.ContainsKey(name))
                            {
                                inner_columns.Add(name, i);
                            }
                            else
                            {
                                //uidRow má hash i ostatní nehasované
                                //dle standardů mají nehasované názvy propadnout
                                //uidRow se stává klíčem poknud kolizuje s jinde přítomným názvem
                                //v reálu se zde ale nemusí mít žádný jiný sloupec, jelikož je volán po výčtech...
                                inner_columns.Add(name + i.ToString(), i);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// <see cref="IDataObject.parameters"/>
        /// </summary>
        public IDatabaseParameter[] parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
        private IDatabaseParameter[] _parameters = null;
        /// <summary>
        /// <see cref="IDataObject.data"/>
        /// </summary>
        public object[][] data
        {
            get { return _data; }
            set { _data = value; }
        }
        private object[][] _data;

        /// <summary>
        /// <see cref="IDataObject.error"/>
        /// </summary>
        public System.Exception error
        {
            get { return _error; }
        }
        private System.Exception _error;

        /// <summary>
        /// <see cref="IDataObject.command"/>
        /// </summary>
        public string command
        {
            get { return _command;}
        }
        private string _command;

        /// <summary>
        /// <see cref="IDataObject.hasRows"/>
        /// </summary>
        public bool hasRows
        {
            // Returns false both when data is null, as on error objects, and when the query
            // returned no rows.
            get { return data != null? data.Length > 0: false; }
        }
        #endregion

        /// <summary>
        /// Lower-cases the requested name the same way ReaderColumn.GetUnifiedName lowers stored
        /// names, so name lookups are case-insensitive. It returns -1 when the name is not in the
        /// map.
        /// </summary>
        private int get_column_index(string name)
        {
            object value = inner_columns[name.ToLower()];
            return value != null ? (int)value : -1;
        }

        /// <summary>
        /// <see cref="IDataObject.GetValue(int, string)"/>
        /// </summary>
        /// <param name="rowIndex"><see cref="IDataObject.GetValue(int, string)"/></param>
        /// <param name="columnName"><see cref="IDataObject.GetValue(int, string)"/></param>
        /// <returns><see cref="IDataObject.GetValue(int, string)"/></returns>
        public IDataConvertor GetValue(int rowIndex, string columnName)
        {
            int columnIndex = get_column_index(columnName);

            // When the row or the column is not present, the caller gets a convertor built from an
            // exception, and nothing is thrown here.
            if (data != null && rowIndex < data.Length && columnIndex > -1)
            {
                return new ObjConvertor(data[rowIndex][columnIndex]);
            }
            else
            {
                return new ObjConvertor(new Exception("Desired value isn't present"));
            }
          }

        /// <summary>
        /// <see cref="IDataObject.GetValue(int, int)"/>
        /// </summary>
        /// <param name="rowIndex"><see cref="IDataObject.GetValue(int, int)"/></param>
        /// <param name="columnIndex"><see cref="IDataObject.GetValue(int, int)"/></param>
        /// <returns><see cref="IDataObject.GetValue(int, int)"/></returns>
        public IDataConvertor GetValue(int rowIndex, int columnIndex)
        {
            // Unlike the name overload, this one does not check columnIndex against the row
            // length.
            if (data != null && data.Length > rowIndex && columnIndex > -1)
            {
                return new ObjConvertor(data[rowIndex][columnIndex]);
            }
            else
            {
                return new ObjConvertor(new Exception("Desired value isn't present"));
            }
        }

        #region [ static ]
        /// <summary>
        /// metoda, která vrací datový objekt, který zachycuje chovaní při chybnem dotazu
        /// </summary>
        /// <param name="message">chybova zprava</param>
        /// <returns>vrací datový objekt, který zachycuje chovaní při chybnem dotazu</returns>
        public static IDataObject Exception(string message)
        {
            return Exception(new Exception(message));
        }

        /// <summary>
        /// metoda, která vrací datový objekt, který zachycuje chovaní při chybnem dotazu
        /// </summary>
        /// <param name="ex">chyba</param>
        /// <returns>vrací datový objekt, který zachycuje chovaní při chybnem dotazu</returns>
        public static IDataObject Exception(Exception ex)
        {
            // Creates an object whose only content is the error: columns and data stay null, so
            // hasRows is false.
            return new DataObject() { _error = ex };
        }
        /// <summary>
        /// <see cref="IDataObject.empty"/>
        /// </summary>
        public static IDataObject empty
        {
            // Returns a new instance on each read, with no columns, no data and no error.
            get { return new DataObject(); }
        }

        /// <summary>
        /// Runs the parameterised select and wraps its reader; the constructor disposes the reader
        /// once the rows are read.
        /// </summary>
        public static IDataObject SafeSelect(IDatabase db, string sql, IDatabaseParameters pars)
        {
            return new DataObject(db.SafeSelectToReader(sql, pars), pars);
        }

        public static IDataObject SafeSelect(IDatabase db, string sql, int limit, int offset, IDatabaseParameters pars)
        {
            return new DataObject(db.SafeSelectToReader(sql, limit, offset, pars), pars);
        }
        #endregion
        #endregion
    }
}

/*
 * Synchronizes stored rows with an array parameter. A check query loads the existing rows and each
 * one is matched against the array's items. Unmatched stored rows go to the delete statement,
 * matched pairs go to the update statement, and unmatched array items go to the insert statement,
 * in that order. CreateObject builds a configured instance from an XML element, filling the
 * statement texts, the array description and the primary key and uniqueness lists that Process and
 * its helpers read later. Each per-row statement runs through a GFBatchAction with a cloned
 * parameter collection that receives the row's values.
 */
using DataInterfaces;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using DataInterfaces.Implementations;
using DataInterfaces.Resource;
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace AlsaTro.Resouces
{
    public class GFBatchInsertArray : IBatchAction
    {
        /* ***************************************
         * START OF CREATE CLASS PROPERTIES SECTION
         */
        private string _comment;
        private string _onUpdate;
        private string _onInsert;
        private string _onDelete;
        private string _onCheck;
        /// <summary>
        /// Check-select columns whose values are collected a second time, under each entry's
        /// variable, when a stored row is bound for update or delete; update_local_parameters
        /// searches this list in those cases, so it must be set then.
        /// </summary>
        private List<GFBatchInsertArrayColumn> _primaryKey;
        /// <summary>
        /// Columns that decide whether a stored row and an array item are the same item in
        /// object-array mode; when a stored row is bound, their values are collected under the
        /// entry's variable instead of the column name.
        /// </summary>
        private List<GFBatchInsertArrayColumn> _uniqueness;
        private ExecuteOperation _executeIfOperation;
        private string _executeIfValue;
        private string _executeIfColumn;
        /// <summary>
        /// Describes the input: name is the parameter that holds it, variable names its single
        /// column for text and number arrays, type picks how the value is parsed, and column is the
        /// check-select column compared with it outside object-array mode.
        /// </summary>
        private GFBatchInsertArrayArray _array;

        /*
         * END OF CREATE CLASS PROPERTIES SECTION
         * ***************************************
         */

        /* *************************************************
         * START OF CREATE CLASS PROPERTIES ACCESSOR SECTION
         */
        #region Interface Members

        public string TAG
        {
            get { return "insertArray"; }
        }
        
        public string comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
        public string onUpdate
        {
            get { return _onUpdate; }
            set { _onUpdate = value; }
        }
        public string onInsert
        {
            get { return _onInsert; }
            set { _onInsert = value; }
        }
        public string onDelete
        {
            get { return _onDelete; }
            set { _onDelete = value; }
        }
        public string onCheck
        {
            get { return _onCheck; }
            set { _onCheck = value; }
        }
        public List<GFBatchInsertArrayColumn> primaryKey
        {
            get { return _primaryKey; }
            set { _primaryKey = value; }
        }
        public List<GFBatchInsertArrayColumn> uniqueness
        {
            get { return _uniqueness; }
            set { _uniqueness = value; }
        }

        public ExecuteOperation executeIfOperation
        {
            get { return _executeIfOperation; }
            set { _executeIfOperation = value; }
        }
        public string executeIfValue
        {
            get { return _executeIfValue; }
            set { _executeIfValue = value; }
        }
        public string executeIfColumn
        {
            get { return _executeIfColumn; }
            set { _executeIfColumn = value; }
        }
        public GFBatchInsertArrayArray array
        {
            get { return _array; }
            set { _array = value; }
        }
        #endregion

        /*
         * END OF CREATE CLASS PROPERTIES ACCESSOR SECTION
         * *************************************************
         */

        #region Private Methods
        private object locker = new object();
        bool initialized = false;
        /// <summary>
        /// Slot 0 holds names from onCheck, 1 from onInsert, 2 from onUpdate and 3 from onDelete.
        /// </summary>
        List<string>[] _replaceableParameters = new List<string>[4];
        List<string>[] _databaseParameters = new List<string>[4];
        /// <summary>
        /// Parses the statement texts once per instance, checking the flag both before and inside
        /// the lock so concurrent first calls parse only once; statement texts changed after the
        /// first call are not parsed again.
        /// </summary>
        public void initialize()
        {
            if (initialized) return;
            lock (locker)
            {
                if (initialized) return;
                _replaceableParameters[0] = GFResources.ReadReplaceableParameters(onCheck);
                _replaceableParameters[1] = GFResources.ReadReplaceableParameters(onInsert);
                _replaceableParameters[2] = GFResources.ReadReplaceableParameters(onUpdate);
                _replaceableParameters[3] = GFResources.ReadReplaceableParameters(onDelete);
                _databaseParameters[0] = GFResources._readDatabaseParameters(onCheck);
                _databaseParameters[1] = GFResources._readDatabaseParameters(onInsert);
                _databaseParameters[2] = GFResources._readDatabaseParameters(onUpdate);
                _databaseParameters[3] = GFResources._readDatabaseParameters(onDelete);

                initialized = true;
            }
        }

        private int[] createColumnIndexArray(List<GFBatchInsertArrayColumn> columns, string[] names)
        {
            int[] indexes = new int[columns.Count];
            for (int i = 0; i < columns.Count; i++)
            {
                var c = (columns[i]);
                int index = Array.FindIndex(names, x => x.Equals(c.name, StringComparison.CurrentCultureIgnoreCase));
                if (index > -1) indexes[i] = index;
                else throw new Exception("Can't find column [" + c.name + "] in check select");
            }
            return indexes;
        }

        /// <summary>
        /// Turns the array parameter's value into rows. A string[] or int[] that matches the
        /// configured type becomes a one-column object named array.variable, and an IDataObject in
        /// object_array mode is used as is. Any other value is converted to text and split on
        /// commas and semicolons. Example: type number with value "3,5;7" gives rows 3, 5 and 7.
        /// </summary>
        private IDataObject process_array_object_value(Object values)
        {
            IDataObject data = new DataObject();
            List<object[]> rows = new List<object[]>();

            if (values is string[] && array.type == DataValueType.text)
            {
                data.columns = new IReaderColumn[] { 
                    new ReaderColumn(1, array.variable, "")
                };
                Array.ForEach((string[])values, x => { rows.Add(new object[] { x }); });
                data.data = rows.ToArray();

            }
            else if (values is int[] && array.type == DataValueType.number)
            {
                // The "N" type string is turned into a parameter type by update_local_parameters
                // when this column is bound.
                data.columns = new IReaderColumn[] { 
                    new ReaderColumn(1, array.variable, "N")
                };
                Array.ForEach((int[])values, x => { rows.Add(new object[] { x }); });
                data.data = rows.ToArray();
            }
            else if (values is IDataObject && array.type == DataValueType.object_array)
            {
                data = values as IDataObject;
            }
            else
            {
                var text = values != null ? values.ToString() : "";
                // A null or empty value yields zero rows, so every stored row then lands on the
                // delete list.
                var temp = text.Length == 0 ? new string[0] : text.Split(new char[] { ',', ';' });
                switch (array.type)
                {
                    case DataValueType.number:
                        data.columns = new IReaderColumn[] { 
                            new ReaderColumn(1, array.variable, "N")
                        };
                        foreach (var x in temp)
                        {
                            // Convert.ToInt32 throws on a non-numeric item; Process catches it and
                            // returns the message.
                            rows.Add(new object[] { Convert.ToInt32(x) });
                        }
                        data.data = rows.ToArray();
                        break;
                    case DataValueType.text:
                        data.columns = new IReaderColumn[] { 
                            new ReaderColumn(1, array.variable, "")
                        };
                        Array.ForEach(temp, x => { rows.Add(new object[] { x }); });
                        data.data = rows.ToArray();
                        break;
                    // For object_array with a value that is not an IDataObject, the object is
                    // returned with columns and data left unset.
                    default:
                        break;
                }
            }


            return data;
        }

        private bool compare_string(object v1, object v2)
        {
            if (v1 == null && v2 == null)
                return true;
            if ((v1 != null && v2 == null) || (v2 != null && v1 == null))
                return false;
            var v1s = v1.ToString();
            var v2s = v2.ToString();
            return v1s.Equals(v2s);
        }
        private bool compare_int(object v1, object v2)
        {
            if (v1 == null && v2 == null)
                return true;
            if ((v1 != null && v2 == null) || (v2 != null && v1 == null))
                return false;
            var v1s = Convert.ToInt32(v1);
            var v2s = Convert.ToInt32(v2);
            return v1s == v2s;
        }
        private delegate bool compare_values(object v1, object v2);

        #endregion
        #region Interface Methods
        /// <summary>
        /// Matches stored rows to array items, then runs delete, update and insert. The first step
        /// that returns an error ends the run with that result, and rows already handled by earlier
        /// steps are not undone here. Example: stored ids 1, 2, 3 and array "2,3,4" delete id 1,
        /// update the pairs (row 1, item 0) and (row 2, item 1), and insert item 2.
        /// </summary>
        public IDataSimpleReturn Process(IDatabase database, IDatabaseParameters parameters, string lang)
        {
            GFResources.WriteMessage("*************** GFBatchInsertArray started *****************************",
                                      null, null, true);
            // Parameter names must be cached before slot 0 is read below.
            initialize();

            string query = this.onCheck;
            // Replaceable parameters are written into the query text, while the database
            // parameters named in onCheck are selected and passed separately.
            foreach (var parameter in this._replaceableParameters[0])
            {
                query = GFResources.ReplaceParameter(query, parameter, parameters.GetParameter(parameter));  
            }
            
            IDatabaseParameters dbParameters = parameters.GetSelectedCollection(this._databaseParameters[0].ToArray());
            IDatabaseReader check_select = database.SafeSelectToReader(query, dbParameters);
            // A failed check query returns here, before the try, so the finished banner is not
            // written.
            if (check_select.Error != null)
            {
                return writeError(check_select.Error);
            }

            try
            {
                var array_variable = parameters.GetParameter(array.name);
                // Check rows are copied into a DataObject so they can be read by row index and
                // column name.
                var check_select_rows = new DataObject(check_select, dbParameters);
                var array_variable_rows = process_array_object_value(array_variable.RequiredTypeValue());

                var new_rows = new List<int>();
                var delete_rows = new List<int>();
                var equal_rows = new List<KeyValuePair<int, int>>();

                // A stored row with no matching item is deleted; otherwise the pair is kept for
                // update. Several stored rows can pair with the same item, and each pair is
                // updated.
                for (int row = 0; row < check_select_rows.data.Length; row++)
                {
                    var array_row_index = find_id_in_data_object(check_select_rows, row, array_variable_rows, parameters);
                    if (array_row_index == -1)
                        delete_rows.Add(row);
                    else
                        equal_rows.Add(new KeyValuePair<int, int>(row, array_row_index));
                }
                // Items that no stored row matched are inserted; because matching returns the
                // first equal item, later duplicates of an item are never matched and are
                // inserted.
                for (int arrayRow = 0; arrayRow < array_variable_rows.data.Length; arrayRow++)
                {
                    var exists = equal_rows.Exists(x => x.Value == arrayRow);
                    if (!exists)
                        new_rows.Add(arrayRow);
                }


                var delete_result = delete_data(database, check_select_rows, delete_rows, parameters, lang);
                if (delete_result.IsError)
                    return delete_result;

                var update_result = update_data(database, check_select_rows, array_variable_rows, equal_rows, parameters, lang);
                if (update_result.IsError)
                    return update_result;

                var insert_result = insert_data(database, array_variable_rows, new_rows, parameters, lang);
                if (insert_result.IsError)
                    return insert_result;

                return new SimpleReturn(0);
            }
            catch (Exception e)
            {
                // Exceptions from conversion, matching or the steps come back as a result carrying
                // the message.
                return new SimpleReturn(e.Message);
            }
            finally
            {
                GFResources.WriteMessage("*************** GFBatchInsertArray finished *****************************",
                                      null, null, true);
            }
        }

        /// <summary>
        /// Collects the replaceable and database parameter names of a statement for the per-row
        /// log; a name found by both readers appears twice.
        /// </summary>
        private List<string> getParameterList(GFBatchAction action)
        {
            var list = new List<string>();
            list.AddRange(GFResources.ReadReplaceableParameters(action.action));
            list.AddRange(GFResources._readDatabaseParameters(action.action));
            return list;
        }
        /// <summary>
        /// Builds one log line. Example: cnt 2 with names id and title valued 5 and x gives "2. id:
        /// 5; title: x" followed by a line break.
        /// </summary>
        private string getUsedParamText(int cnt, List<string> param_list, IDatabaseParameters parameters)
        {
            string result = "";
            param_list.ForEach(x =>
            {
                result += string.IsNullOrEmpty(result) ? "" : "; ";
                result += string.Format("{0}: {1}", x, parameters.GetParameter(x).StringValue(false));
            });
            return string.Format("{0}. {1}\r\n", cnt, result);
        }


        /// <summary>
        /// Binds each new item's columns and runs onInsert once per item; returns the item count on
        /// success, zero when onInsert is blank, or the first error result.
        /// </summary>
        private IDataSimpleReturn insert_data(IDatabase database, IDataObject array_variable_rows,  List<int> insert_list, IDatabaseParameters parameters, string lang)
        {
            string param_log = "";
            try
            {
                if (string.IsNullOrWhiteSpace(onInsert)) return new SimpleReturn(0);

                // The clone is reused for every row, so each row's values are collected on top of
                // the previous row's.
                GFParameters local_parameters = parameters.Clone() as GFParameters;
                GFBatchAction process = new GFBatchAction();
                process.suppress_debug_message = true;
                process.action = onInsert;
                process.initialize();
                var param_list = getParameterList(process);


                GFResources.WriteMessage(process.action, "GFBatchInsertArray.insert_data", "INFO", true);
                int cnt = 1;
                foreach (var r in insert_list)
                {
                    // Only the item's own columns are bound; no uniqueness or primary key renaming
                    // applies to new items.
                    update_local_parameters(r, array_variable_rows, local_parameters, false, false);
                    param_log += getUsedParamText(cnt++, param_list, local_parameters);
                    
                    var result = process.Process(database, local_parameters, lang);
                    if (result.IsError) return result;
                }
                return new SimpleReturn(insert_list.Count); ;
            }
            catch (Exception e)
            {
                return new SimpleReturn(e.Message);
            }
            finally
            {
                // The log is written even when a row failed or threw, so it lists every row
                // attempted up to that point.
                if (!string.IsNullOrWhiteSpace(param_log))
                    GFResources.WriteMessage ("\r\n" + param_log, "parameters", "INFO", true);

            }
        }

        /// <summary>
        /// For each pair, binds the stored row first, with uniqueness and primary key variables,
        /// then the array item, so a name present in both is collected second from the item. Runs
        /// onUpdate once per pair and returns the pair count or the first error.
        /// </summary>
        private IDataSimpleReturn update_data(IDatabase database, IDataObject check_select_rows, IDataObject array_variable_rows, List<KeyValuePair<int, int>> update_list, IDatabaseParameters parameters, string lang)
        {
            string param_log = "";
            try
            {
                if (string.IsNullOrWhiteSpace(onUpdate)) return new SimpleReturn(0);

                GFParameters local_parameters = parameters.Clone() as GFParameters;
                GFBatchAction process = new GFBatchAction();
                process.suppress_debug_message = true;
                process.action = onUpdate;
                process.initialize();
                var param_list = getParameterList(process);

                GFResources.WriteMessage(process.action, "GFBatchInsertArray.update_data", "INFO", true);
                int cnt = 1;
                foreach (var r in update_list)
                {
                    update_local_parameters(r.Key, check_select_rows, local_parameters, true, true);
                    update_local_parameters(r.Value, array_variable_rows, local_parameters, false, false);
                    param_log += getUsedParamText(cnt++, param_list, local_parameters);
                    
                    var result = process.Process(database, local_parameters, lang);
                    if (result.IsError) return result;
                }
                return new SimpleReturn(update_list.Count);
            }
            catch (Exception e)
            {
                return new SimpleReturn(e.Message);
            }
            finally
            {
                if (!string.IsNullOrWhiteSpace(param_log))
                    GFResources.WriteMessage("\r\n" + param_log, "parameters", "INFO", true);

            }
        }
        /// <summary>
        /// Collects one row's values as parameters named after its columns. With
        /// checkUniquenesParameter set, a column listed in uniqueness is collected under that
        /// entry's variable instead. With checkPrimaryParameter set, a column listed in primaryKey
        /// is collected again under the key's variable. Example: column ID listed in primaryKey
        /// with variable old_id yields ID and old_id with the same value. A list must exist when
        /// its flag is set, or the search throws and the calling step returns the message.
        /// </summary>
        private void update_local_parameters(int rowIndex, IDataObject rows, IDatabaseParameters pars, bool checkUniquenesParameter, bool checkPrimaryParameter)
        {
            foreach (IReaderColumn column in rows.columns)
            {
                // Names are compared ignoring case under the current culture.
                var uns = checkUniquenesParameter ? uniqueness.Find(x => x.name.Equals(column.name, StringComparison.CurrentCultureIgnoreCase)) : null;
                IDatabaseParameter p = new DatabaseParameter((uns != null ? uns.variable : column.name), 
                        DatabaseParameter.GetTypeFromString(column.type), rows.GetValue(rowIndex, column.name).value);
                pars.CollectParameter(p, true);

                if ( checkPrimaryParameter && primaryKey.Exists(x => x.name.Equals(column.name, StringComparison.CurrentCultureIgnoreCase)))
                {
                    // add primary key
                    var pk = new DatabaseParameter(primaryKey.Find(x => x.name.Equals(column.name, StringComparison.CurrentCultureIgnoreCase)).variable, 
                        DatabaseParameter.GetTypeFromString(column.type), rows.GetValue(rowIndex, column.name).value);
                    pars.CollectParameter(pk, true);
 	            }
            }
            
        }

        /// <summary>
        /// Runs onDelete once for each stored row with no matching item, binding that row's
        /// check-select values with uniqueness and primary key variables; returns the row count,
        /// zero when onDelete is blank, or the first error.
        /// </summary>
        private IDataSimpleReturn delete_data(IDatabase db, IDataObject check_select_rows, List<int> delete_list, IDatabaseParameters parameters, string lang)
        {
            string param_log = "";

            try
            {
                if (string.IsNullOrWhiteSpace(onDelete)) return new SimpleReturn(0);

                GFParameters local_parameters = parameters.Clone() as GFParameters;
                GFBatchAction process = new GFBatchAction();
                process.suppress_debug_message = true;
                process.action = onDelete;
                process.initialize();
                var param_list = getParameterList(process);

                GFResources.WriteMessage(process.action, "GFBatchInsertArray.delete_data", "INFO", true);
                int cnt = 1;
                foreach (var r in delete_list)
                {
                    update_local_parameters(r, check_select_rows, local_parameters, true, true);
                    param_log += getUsedParamText(cnt++, param_list, local_parameters);
                    
                    var result = process.Process(db, local_parameters, lang);
                    if (result.IsError) return result;
                }
                return new SimpleReturn(delete_list.Count);
            }
            catch (Exception e)
            {
                return new SimpleReturn(e.Message);
            }
            finally
            {
                if (!string.IsNullOrWhiteSpace(param_log))
                    GFResources.WriteMessage("\r\n" + param_log, "parameters", "INFO", true);

            }
        }

        /// <summary>
        /// Returns the index of the first array item that matches the given stored row, or -1. In
        /// object_array mode the keys come from the uniqueness list; otherwise the stored row's
        /// array.column value is compared as text with the item's first column.
        /// </summary>
        private int find_id_in_data_object(IDataObject check_select_rows, int check_row, IDataObject array_variable_rows, IDatabaseParameters parameters)
        {
            if (array.type == DataValueType.object_array)
            {
                try
                {
                    for (int row = 0; row < array_variable_rows.data.Length; row++)
                    {
                        // Each key joins one "¤"-prefixed value per uniqueness entry, so the
                        // values "ab","c" and "a","bc" stay distinct unless a value contains that
                        // character.
                        string primary_hash = "";
                        string secondary_hash = "";
                        uniqueness.ForEach(x => 
                        {
                            // An entry's value comes from the item when the object has its
                            // object_array_column, otherwise from a parameter of that name;
                            // entries found in neither are left out of both keys. If no entry
                            // applies, both keys are empty and the first item matches every stored
                            // row.
                            if (array_variable_rows.ContainsColumn(x.object_array_column))
                            {
                                secondary_hash += "¤" + array_variable_rows.GetValue(row, x.object_array_column).asString;
                                primary_hash += "¤" + check_select_rows.GetValue(check_row, x.name).asString;
                            }
                            else if (parameters.ContainsKey(x.name))
                            {
                                secondary_hash += "¤" + parameters.GetParameter(x.name).StringValue(false);
                                primary_hash += "¤" + check_select_rows.GetValue(check_row, x.name).asString;
                            }
                        });

                        // Ordinal, case-sensitive string equality.
                        if (primary_hash.Equals(secondary_hash))
                        {
                            return row;
                        }
                    }
                }
                catch (Exception e)
                {
                    GFResources.WriteMessage(e.Message, "GFBatchInsertArray.find_id_in_data_object", "ERROR", true);
                    // The error is logged and rethrown, so Process reports it as its result.
                    throw;
                }
            }
            else
            {
                try
                {
                    for (int row = 0; row < array_variable_rows.data.Length; row++)
                    {
                        // Values are compared as text, so number 5 and text "5" match, while case
                        // differences do not.
                        if (check_select_rows.GetValue(check_row, array.column).asString.Equals(array_variable_rows.GetValue(row, 0).asString))
                            return row;
                    }
                }
                catch (Exception e)
                {
                    GFResources.WriteMessage(e.Message, "GFBatchInsertArray.find_id_in_data_object", "ERROR", true);
                    throw;
                }
            }
            return -1;
        }

        /// <summary>
        /// Wraps the check query's exception as an error result.
        /// </summary>
        private IDataSimpleReturn writeError(Exception exception)
        {
            return new SimpleReturn(exception.Message, true);
        }

        #endregion

        /* ***********************************************************
         * START OF CLASS CONSTRUCT AND CREATE OBJECT METHODSSECTION
         */

        public IBatchAction CreateObject (XmlNode insert, IBatch parent)
        {
            // Builds a new instance from the element rather than filling this one; any exception
            // while reading is swallowed and the partly filled instance is returned.
            var result = new GFBatchInsertArray();
            
            try
            {
                if (insert.Attributes != null)
                {
                    foreach (XmlAttribute attribute in insert.Attributes)
                    {
                        // Only the three executeIf attributes are read; other attributes are
                        // ignored.
                        switch (attribute.Name)
                        {
                            case "executeIfOperation":
                                result.executeIfOperation = GFResources.__GetExecuteEnumFromString(attribute.Value);
                                break;
                            case "executeIfColumn":
                                result.executeIfColumn = attribute.Value;
                                break;
                            case "executeIfValue":
                                result.executeIfValue = attribute.Value;
                                break;
                        }
                    }
                }
                
                XmlNode nodes;
                for( nodes = insert.FirstChild; nodes != null; nodes = nodes.NextSibling)
                {
                    switch (nodes.NodeType)
                    {
                        case XmlNodeType.Element:
                            // Unknown child elements are skipped; when a child repeats, the later
                            // one replaces the earlier text or list.
                            switch (nodes.Name)
                            {
                                case "checkSelect":
                                    result.onCheck = GFResources.GetCdataSection(nodes);
                                    break;
                                case "array":
                                    __readArray(result, nodes);
                                    break;
                                case "primaryKey":
                                    __readPrimary(result, nodes);
                                    break;
                                case "uniqueness":
                                    __readUniqueness(result, nodes);
                                    break;
                                case "onDelete":
                                    result.onDelete = GFResources.GetCdataSection(nodes);
                                    break;
                                case "onInsert":
                                    result.onInsert = GFResources.GetCdataSection(nodes);
                                    break;
                                case "onUpdate":
                                    result.onUpdate = GFResources.GetCdataSection(nodes);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case XmlNodeType.Comment:
                            // An XML comment node becomes the instance comment.
                            result.comment = GFResources.GetCdataSection(nodes);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Only column children are taken, and the list is created here, so it stays null when the
        /// element has no uniqueness child.
        /// </summary>
        private void __readUniqueness(GFBatchInsertArray result, XmlNode unique)
        {
            var current = unique.FirstChild;
            result.uniqueness = new List<GFBatchInsertArrayColumn>();
            for (; current != null; current = current.NextSibling)
            {
                if (current.NodeType == XmlNodeType.Element)
                {
                    var tag_name = current.Name;
                    switch (tag_name)
                    {
                        case "column" : result.uniqueness.Add (new GFBatchInsertArrayColumn(current));
                            break;
                    }
                }
            }
        }

        private void __readPrimary(GFBatchInsertArray result, XmlNode primary)
        {
            var current = primary.FirstChild;
            result.primaryKey = new List<GFBatchInsertArrayColumn>();
            for (; current != null; current = current.NextSibling)
            {
                if (current.NodeType == XmlNodeType.Element)
                {
                    var tag_name = current.Name;
                    switch (tag_name)
                    {
                        case "column": result.primaryKey.Add(new GFBatchInsertArrayColumn (current));
                            break;
                    }
                }
            }
        }

        private void __readArray(GFBatchInsertArray result, XmlNode node)
        {
            result.array = new GFBatchInsertArrayArray(node);
        }
        
        /*
         * END OF CLASS CONSTRUCT AND CREATE OBJECT METHODSSECTION
         * ***********************************************************
         */        

        private string __GetAttributes()
        {
            // Example: executeIfColumn c and executeIfValue v give executeIfColumn="c"
            // executeIfOperation="…" executeIfValue="v". The operation is written only together
            // with executeIfColumn.
            string result = "";

            if (!string.IsNullOrEmpty(executeIfColumn))
            {
                result += string.Format("executeIfColumn=\"{0}\"", executeIfColumn);
                result += string.Format("{0}executeIfOperation=\"{1}\"", (result != "" ? " " : ""), GFResources.__GetExecuteEnumToString(executeIfOperation));
            }

            if (!string.IsNullOrEmpty(executeIfValue))
            {
                result += string.Format("{0}executeIfValue=\"{1}\"", (result != "" ? " " : ""), executeIfValue);
            }

            return result;
        }

        public string GetXML()
        {
            // Only the executeIf attributes are written, not the statements, array or key lists;
            // with no attributes the result is "<insertArray  />".
            return string.Format("<{0} {1} />", TAG, __GetAttributes());
        }
    }
}

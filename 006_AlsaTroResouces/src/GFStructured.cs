/*
 * Stores one SQL query as five separate clauses (select, from, where, order by, count) together
 * with column definitions, and builds the commands that run it. Each clause sits in its own
 * __SqlHelper. Setting any clause clears the initialized flag, and initialize() then lazily
 * derives each clause's merged text and its replaceable and database parameter names before any
 * command is built. GetData joins SELECT and FROM with the stored and the caller's WHERE and ORDER
 * BY, substitutes replaceable parameters into the text, and hands the database only the parameters
 * that are referenced. GetCount and GetCountCommand build a count query, and GetXML and
 * CreateObject write and read the element form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataInterfaces.Resource;
using System.Xml;
using DataInterfaces.Data;
using DataInterfaces.Implementations;
using System.ComponentModel;
using AlsaTro.Resouces.editors;

namespace AlsaTro.Resouces
{
    public class GFStructured : IStructured
    {
        /// <summary>
        /// Guards initialize() so that only one thread at a time recomputes the derived clause
        /// data.
        /// </summary>
        private object locker = new object();
        /// <summary>
        /// Cleared by every clause setter, so the next initialize() call recomputes merged text and
        /// parameter names.
        /// </summary>
        private bool initialized = false;

        /// <summary>
        /// One helper per clause, indexed by the splitSqlParts values; the constructor replaces
        /// this array with five live instances.
        /// </summary>
        private __SqlHelper[] sqlHelper = new __SqlHelper[5];

        public GFStructured()
        {
            // Every slot must hold an instance because the clause properties and initialize()
            // dereference them without null checks.
            sqlHelper = new __SqlHelper[] { new __SqlHelper(), new __SqlHelper(), new __SqlHelper(), new __SqlHelper(), new __SqlHelper() };
        }

        private bool _system = false;
        private string _id;
        private string _comment;

        private IStructuredDataColumn[] _columns = new IStructuredDataColumn[0];
        /// <summary>
        /// Edited through StructuredColumnsEditor in a property grid, written by GetXML and
        /// replaced wholesale by read_columns.
        /// </summary>
        [Description("Nastavení sloupců selectu")]
        [Editor(typeof(StructuredColumnsEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public IStructuredDataColumn[] columns
        {
            get { return _columns; }
            set { _columns = value; }
        }

        [DisplayName("1. SELECT")]
        public string select
        {
            get { return sqlHelper[(int)splitSqlParts.__select].regular; }
            set { sqlHelper[(int)splitSqlParts.__select].regular = value; initialized = false; }
        }

        [DisplayName("2. FROM")]
        public string from
        {
            get { return sqlHelper[(int)splitSqlParts.__from].regular; }
            set { sqlHelper[(int)splitSqlParts.__from].regular = value; initialized = false; }
        }

        [DisplayName("3. WHERE")]
        public string where
        {
            get { return sqlHelper[(int)splitSqlParts.__where].regular; }
            set { sqlHelper[(int)splitSqlParts.__where].regular = value; initialized = false; }
        }

        [DisplayName("4. ORDER BY")]
        public string order
        {
            get { return sqlHelper[(int)splitSqlParts.__order].regular; }
            set { sqlHelper[(int)splitSqlParts.__order].regular = value; initialized = false; }
        }

        [DisplayName("5. SELECT COUNT")]
        public string count
        {
            get { return sqlHelper[(int)splitSqlParts.__countSelect].regular; }
            set { sqlHelper[(int)splitSqlParts.__countSelect].regular = value; initialized = false; }
        }

        public string nativeSQL
        {
            get
            {
                StringBuilder result = new StringBuilder();
                try
                {
                    // The loop stops before __countSelect, so the count clause is excluded and the
                    // text covers select, from, where and order by only; empty clauses are
                    // skipped.
                    for (int i = 0; i < (int)splitSqlParts.__countSelect; i++)
                    {
                        var s = sqlHelper[i];
                        if (!string.IsNullOrEmpty(s.regular))
                            result.AppendLine(s.regular);
                    }
                }
                catch { }
                return result.ToString();
            }
        }

        public string GetSqlCommand()
        {
            return GetSqlCommand(null, null);
        }

        /// <summary>
        /// Uses the raw select and from text; the where and order arguments are combined with the
        /// stored clauses by __get_where and __get_order, and blank results add no line.
        /// </summary>
        public string GetSqlCommand(string where, string order)
        {
            initialize();

            StringBuilder result = new StringBuilder();
            result.AppendLine(select);
            result.AppendLine(from);

            string w = __get_where(where);
            string o = __get_order(order);

            if (w != "") result.AppendLine(w);
            if (o != "") result.AppendLine(o);

            return result.ToString();
        }

        /// <summary>
        /// The caller's order replaces the stored one outright rather than being combined with it;
        /// with neither present the result is an empty string.
        /// </summary>
        private string __get_order(string order)
        {
            if (!string.IsNullOrEmpty(order)) return order;
            if (!string.IsNullOrEmpty(this.order)) return this.order;
            return "";
        }

        /// <summary>
        /// Parses the text behind a dummy "select a from b" prefix, and if the parser reports no
        /// WHERE part, the text is treated as a bare condition and gets "where " in front; text
        /// that already has its keyword is returned unchanged.
        /// </summary>
        private string test_where_fraze(string input)
        {
            RegExp.parser.SQLParser parser = new RegExp.parser.SQLParser("select a from b " + input);
            if (string.IsNullOrEmpty(parser.where))
            {
                return "where " + input;
            }
            else return input;
        }

        /// <summary>
        /// With both conditions present, stored "a=1" and caller "b=2" become "a=1 AND (b=2)", and
        /// test_where_fraze then turns this into "where a=1 AND (b=2)"; a stored "where a=1" still
        /// ends as "where a=1 AND (b=2)" because the keyword is already found.
        /// </summary>
        private string __get_where(string where)
        {
            string w1 = (this.where ?? "").Trim();
            string w2 = (where ?? "").Trim();

            if (string.IsNullOrEmpty(w1) && string.IsNullOrEmpty(w2)) return "";
            if (!string.IsNullOrEmpty(w1) && string.IsNullOrEmpty(w2)) return test_where_fraze(w1);
            if (string.IsNullOrEmpty(w1) && !string.IsNullOrEmpty(w2)) return test_where_fraze(w2);

            string result = w1;
            result += " AND (" + w2 + ")";
            return test_where_fraze(result);
        }

        /// <summary>
        /// Collects names from all five helpers, including count; the arrays stay empty until
        /// initialize() has run.
        /// </summary>
        public string[] replaceableParameters
        {
            get
            {
                List<string> list = new List<string>();
                foreach (var s in sqlHelper)
                {
                    var reps = s.replaceableParams;
                    foreach (var par in reps)
                    {
                        // Find returns null when no case-insensitive match exists, so each name is
                        // added once whatever its casing.
                        if (string.IsNullOrEmpty(list.Find(x => x.Equals(par, StringComparison.CurrentCultureIgnoreCase))))
                            list.Add(par);
                    }
                }
                return list.ToArray();
            }
        }

        public string[] databaseParameters
        {
            get
            {
                List<string> list = new List<string>();
                foreach (var s in sqlHelper)
                {
                    var reps = s.databaseParams;
                    foreach (var par in reps)
                    {
                        if (string.IsNullOrEmpty(list.Find(x => x.Equals(par, StringComparison.CurrentCultureIgnoreCase))))
                            list.Add(par);
                    }
                }
                return list.ToArray();
            }
        }

        public IDataObject GetData(IDatabase database, IDatabaseParameters parameters)
        {
            return GetData(database, parameters, null, null);
        }

        /// <summary>
        /// The order matters: clauses are initialized, the caller's where and order are merged, the
        /// command is composed, stored replaceable names are substituted from the whole collection,
        /// and only then is the reduced parameter set built and topped up with the names used in
        /// the caller's text.
        /// </summary>
        public IDataObject GetData(IDatabase database, IDatabaseParameters parameters, string where, string order)
        {
            initialize();

            string _where = __PprocessInputData(where, parameters);
            string _order = __PprocessInputData(order, parameters);


            string sql = GetSqlCommand(_where, _order);

            foreach (var par in this.replaceableParameters)
            {
                sql = GFResources.ReplaceParameter(sql, par, parameters);
            }

            // Narrows the caller's parameters to the database parameter names found in the stored
            // clauses.
            IDatabaseParameters selectedParams = parameters.GetSelectedCollection(this.databaseParameters);
            __ProcessInputDatabaseParameters(_where, parameters, selectedParams);
            __ProcessInputDatabaseParameters(_order, parameters, selectedParams);


            return new DataObject(database.SafeSelectToReader(sql, selectedParams), selectedParams);
        }

        private string __PprocessInputData(string input, IDatabaseParameters parameters)
        {
            string _input = input;
            List<string> pars = GFResources.ReadReplaceableParameters(_input);
            return GFResources.GetMergedData(_input, pars);
        }

        /// <summary>
        /// Changes reducted_collection in place: each database parameter named in the input that it
        /// lacks is copied from all_parameters, and names already present are not added twice.
        /// </summary>
        private void __ProcessInputDatabaseParameters(string input, IDatabaseParameters all_parameters, IDatabaseParameters reducted_collection)
        {
            List<string> pars = GFResources._readDatabaseParameters(input);
            foreach (var pname in pars)
            {
                if (reducted_collection.GetParameter(pname) == null)
                {
                    reducted_collection.AddParameter(all_parameters.GetParameter(pname));
                }
            }
        }

        /// <summary>
        /// Double-checked locking: the first test avoids the lock once the data is ready, and the
        /// second stops a thread that waited on the lock from repeating the work.
        /// </summary>
        private void initialize()
        {
            if (initialized) return;
            lock (this.locker)
            {
                if (initialized) return;
                foreach (var sh in sqlHelper)
                {
                    string source = sh.regular;
                    // For each clause, the replaceable names are read from the raw text, merged
                    // text is made from them, and the database names are then read from the merged
                    // text rather than the raw text.
                    List<string> repProps = GFResources.ReadReplaceableParameters(source);
                    sh.merged = GFResources.GetMergedData(source, repProps);
                    sh.replaceableParams = repProps.ToArray();
                    sh.databaseParams = GFResources._readDatabaseParameters(sh.merged).ToArray();
                }
                initialized = true;
            }
        }

        /// <summary>
        /// Follows the same steps as the four-argument GetData and differs only in passing limit
        /// and offset to SafeSelectToReader.
        /// </summary>
        public IDataObject GetData(IDatabase database, IDatabaseParameters parameters, string where, string order, int limit, int offset)
        {
            initialize();

            string _where = __PprocessInputData(where, parameters);
            string _order = __PprocessInputData(order, parameters);


            string sql = GetSqlCommand(_where, _order);
            foreach (var par in this.replaceableParameters)
            {
                sql = GFResources.ReplaceParameter(sql, par, parameters);
            }

            IDatabaseParameters selectedParams = parameters.GetSelectedCollection(this.databaseParameters);
            __ProcessInputDatabaseParameters(_where, parameters, selectedParams);
            __ProcessInputDatabaseParameters(_order, parameters, selectedParams);


            return new DataObject(database.SafeSelectToReader(sql, limit, offset, selectedParams), selectedParams);
        }

        /// <summary>
        /// Runs the count query as a scalar, passing only the parameters that the chosen clauses
        /// and the caller's condition use.
        /// </summary>
        public IDataConvertor GetCount(IDatabase database, string where, IDatabaseParameters parameters)
        {
            initialize();

            string command;
            IDatabaseParameters selectedParams;

            // A caller condition, or an empty merged count clause, makes the count come from the
            // merged FROM and WHERE; only with no caller condition and a count clause present is
            // that clause used directly.
            if (!string.IsNullOrEmpty(where) || string.IsNullOrEmpty(sqlHelper[(int)splitSqlParts.__countSelect].merged))
            {
                // Builds "select count(*)", a line break, the merged FROM text and, when the
                // stored WHERE is not blank, the WHERE text run through test_where_fraze.
                command = "select count(*)\r\n" + sqlHelper[(int)splitSqlParts.__from].merged + "\r\n" + (string.IsNullOrEmpty((sqlHelper[(int)splitSqlParts.__where].merged ?? "").Trim()) ? "" : test_where_fraze(sqlHelper[(int)splitSqlParts.__where].merged.Trim()));

                // The FROM and WHERE replaceable names are substituted one parameter at a time,
                // and the database names of both clauses select the parameters passed on.
                List<string> replaceable_names = new List<string>(sqlHelper[(int)splitSqlParts.__from].replaceableParams);
                List<string> params_list = new List<string>(sqlHelper[(int)splitSqlParts.__from].databaseParams);

                replaceable_names.AddRange(sqlHelper[(int)splitSqlParts.__where].replaceableParams);
                foreach (var replacable in replaceable_names)
                {
                    command = GFResources.ReplaceParameter(command, replacable, parameters.GetParameter(replacable));
                }
                params_list.AddRange(sqlHelper[(int)splitSqlParts.__where].databaseParams);
                selectedParams = parameters.GetSelectedCollection(params_list.ToArray());
            }
            else
            {
                command = sqlHelper[(int)splitSqlParts.__countSelect].merged;
                foreach (var replacable in sqlHelper[(int)splitSqlParts.__countSelect].replaceableParams)
                {
                    command = GFResources.ReplaceParameter(command, replacable, parameters.GetParameter(replacable));
                }
                selectedParams = parameters.GetSelectedCollection(sqlHelper[(int)splitSqlParts.__countSelect].databaseParams);
            }

            // Parsed once so the caller's condition below can tell whether the command already has
            // a WHERE part.
            RegExp.parser.SQLParser parser = new RegExp.parser.SQLParser(command);

            string w2 = where;
            if (!string.IsNullOrEmpty(w2))
            {
                List<string> additionalProps = GFResources.ReadReplaceableParameters(w2);
                w2 = GFResources.GetMergedData(w2, additionalProps);

                foreach (var replacable in additionalProps)
                {
                    w2 = GFResources.ReplaceParameter(w2, replacable, parameters.GetParameter(replacable));
                }
                // Example: if the command has no WHERE and the caller passes "a=1", the text
                // appended is " where a=1"; if it has one, " and a=1".
                w2 = (string.IsNullOrEmpty(parser.where) ? " where " : " and ") + w2;
                // Adds the database parameters named in the caller's condition to the selected set
                // before the command runs.
                __ProcessInputDatabaseParameters(w2, parameters, selectedParams);
            }

            return database.SafeExecuteScalar(command + w2, selectedParams);
        }

        /// <summary>
        /// Vrací SQL pro count
        /// </summary>
        public string GetCountCommand(string where, IDatabaseParameters parameters)
        {
            // Builds the same kinds of count text as GetCount without running it, but chooses its
            // branch by whether the raw count clause is empty, regardless of any caller condition.
            initialize();

            string command;
            IDatabaseParameters selectedParams;

            // FROM and WHERE are substituted separately here, and the WHERE is added only if it is
            // still non-blank after substitution.
            if (string.IsNullOrEmpty(sqlHelper[(int)splitSqlParts.__countSelect].regular))
            {
                command = "select count(*)\r\n";
                string from = sqlHelper[(int)splitSqlParts.__from].merged;
                foreach (var replacable in sqlHelper[(int)splitSqlParts.__from].replaceableParams)
                {
                    from = GFResources.ReplaceParameter(from, replacable, parameters.GetParameter(replacable));
                }
                command += from;
                string sw = sqlHelper[(int)splitSqlParts.__where].merged;
                foreach (var replacable in sqlHelper[(int)splitSqlParts.__where].replaceableParams)
                {
                    sw = GFResources.ReplaceParameter(sw, replacable, parameters.GetParameter(replacable));
                }
                if (!string.IsNullOrEmpty((sw ?? "").Trim()))
                    command += "\r\n" + test_where_fraze(sw.Trim());
            }
            else
            {
                command = sqlHelper[(int)splitSqlParts.__countSelect].merged;
                foreach (var replacable in sqlHelper[(int)splitSqlParts.__countSelect].replaceableParams)
                {
                    command = GFResources.ReplaceParameter(command, replacable, parameters.GetParameter(replacable));
                }
            }

            string w2 = where;
            if (!string.IsNullOrEmpty(w2))
            {
                List<string> additionalProps = GFResources.ReadReplaceableParameters(w2);
                w2 = GFResources.GetMergedData(w2, additionalProps);

                foreach (var replacable in additionalProps)
                {
                    w2 = GFResources.ReplaceParameter(w2, replacable, parameters.GetParameter(replacable));
                }
                // The caller's condition is joined with " where " or " and " depending on whether
                // the command built so far already has a WHERE part.
                w2 = (string.IsNullOrEmpty(new RegExp.parser.SQLParser(command).where) ? " where " : " and ") + w2;
            }

            return command + w2;
        }

        #region IBase Members

        public bool system
        {
            get
            {
                return _system;
            }
            set
            {
                _system = value;
            }
        }

        public string id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Used by GetXML as the name of the root element.
        /// </summary>
        public string TAG
        {
            get
            {
                return "structure";
            }
        }

        /// <summary>
        /// Read-only here; CreateObject fills it from an XML comment node.
        /// </summary>
        public string comment
        {
            get { return _comment; }
        }

        /// <summary>
        /// Writes columns first, then each non-empty clause in its own CDATA element (order is
        /// written as "orderBy"), wrapped in a root element that carries the name, an XML comment
        /// when one is set, and system="true" only when the flag is true.
        /// </summary>
        public string GetXML()
        {
            StringBuilder sb = new StringBuilder();
            string xml_columns = "";
            foreach (var col in this.columns)
            {
                xml_columns += "\r\n\t\t\t" + col.GetXML();
            }
            if (!string.IsNullOrEmpty(xml_columns))
                sb.AppendFormat("\r\n\t\t<columns>{0}\r\n\t\t</columns>", xml_columns);

            if (!string.IsNullOrEmpty(this.select))
                sb.AppendFormat("\r\n\t<{0}><![CDATA[\r\n{1}\r\n\t]]></{0}>", "select", this.select);
            if (!string.IsNullOrEmpty(this.from))
                sb.AppendFormat("\r\n\t<{0}><![CDATA[\r\n{1}\r\n\t]]></{0}>", "from", this.from);
            if (!string.IsNullOrEmpty(this.where))
                sb.AppendFormat("\r\n\t<{0}><![CDATA[\r\n{1}\r\n\t]]></{0}>", "where", this.where);
            if (!string.IsNullOrEmpty(this.order))
                sb.AppendFormat("\r\n\t<{0}><![CDATA[\r\n{1}\r\n\t]]></{0}>", "orderBy", this.order);
            if (!string.IsNullOrEmpty(this.count))
                sb.AppendFormat("\r\n\t<{0}><![CDATA[\r\n{1}\r\n\t]]></{0}>", "count", this.count);

            return string.Format("<{0} name=\"{1}\"{4}>{2}{3}</{0}>", TAG, this.id, string.IsNullOrEmpty(this.comment) ? "" : "\r\n\t<!--" + this.comment + "-->\r\n", sb.ToString(), this.system ? " system=\"true\"" : "");
        }

        /// <summary>
        /// Returns a new instance and leaves this one unchanged; attribute and element names are
        /// matched case-insensitively, unknown elements are ignored, and any exception gives null
        /// instead of a partly read object.
        /// </summary>
        public IBase CreateObject(XmlNode sql)
        {
            GFStructured result = new GFStructured();
            try
            {
                if (sql.Attributes != null)
                {
                    foreach (XmlAttribute att in sql.Attributes)
                    {
                        switch (att.Name.ToLower())
                        {
                            case "name":
                                result._id = att.Value;
                                break;
                            case "system":
                                result.system = XmlConvert.ToBoolean(att.Value);
                                break;
                        }
                    }
                }
                for (XmlNode node = sql.FirstChild; node != null; node = node.NextSibling)
                {
                    if (node.NodeType == XmlNodeType.Comment)
                    {
                        // If several comment nodes are present, the last one read is kept.
                        result._comment = node.InnerText;
                    }
                    else
                        switch (node.Name.ToLower())
                        {
                            case "select":
                                result.select = GFResources.GetCdataSection(node);
                                break;
                            case "from":
                                result.from = GFResources.GetCdataSection(node);
                                break;
                            case "where":
                                result.where = GFResources.GetCdataSection(node);
                                break;
                            case "orderby":
                                result.order = GFResources.GetCdataSection(node);
                                break;
                            // Both "selectcount" and "count" elements fill the count clause, so
                            // either spelling is read.
                            case "selectcount":
                            case "count":
                                result.count = GFResources.GetCdataSection(node);
                                break;
                            case "columns":
                                result.read_columns(node);
                                break;
                        }
                }
                return result;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Only child elements named "col", in any casing, become GFDataColumn entries; the result
        /// replaces the whole column array.
        /// </summary>
        private void read_columns(XmlNode columns)
        {
            List<IStructuredDataColumn> result = new List<IStructuredDataColumn>();
            for (XmlNode col = columns.FirstChild; col != null; col = col.NextSibling)
            {
                if (col.NodeType == XmlNodeType.Element && col.Name.Equals("col", StringComparison.InvariantCultureIgnoreCase))
                    result.Add(new GFDataColumn(col));
            }
            this._columns = result.ToArray();
        }


        #endregion



        #region ISimple Members

        /// <summary>
        /// Makes one DatabaseParameter per name from UsedParams, carrying names only.
        /// </summary>
        public IDatabaseParameter[] GetAllParameters()
        {
            initialize();

            GFParameters result = new GFParameters();
            List<string> names = this.UsedParams();
            foreach (var name in names)
                result.AddParameter(new DatabaseParameter(name));

            return result.list;
        }


        /// <summary>
        /// Replaceable names come first, followed by database names not already in the list;
        /// comparison ignores case, so "ID" and "id" give one entry.
        /// </summary>
        public List<string> UsedParams()
        {
            initialize();

            List<string> paramsName = new List<string>();
            paramsName.AddRange(replaceableParameters);
            foreach (string x in databaseParameters)
            {
                if (!paramsName.Exists(p => p.Equals(x, StringComparison.InvariantCultureIgnoreCase)))
                    paramsName.Add(x);
            }
            return paramsName;
        }
        #endregion
    }

    /// <summary>
    /// Per-clause holder: regular is the text as set or loaded, and merged plus the two name arrays
    /// are filled only by GFStructured.initialize().
    /// </summary>
    class __SqlHelper
    {
        public __SqlHelper()
        {
            // Empty arrays let the parameter properties iterate before initialize() without
            // meeting null.
            _databaseParams = new string[0];
            _replaceableParams = new string[0];
        }

        private string _regular;
        private string _merged;
        private string[] _replaceableParams;
        private string[] _databaseParams;

        public string regular
        {
            get { return _regular; }
            set { _regular = value; }
        }

        public string merged
        {
            get { return _merged; }
            set { _merged = value; }
        }

        public string[] replaceableParams
        {
            get { return _replaceableParams; }
            set { _replaceableParams = value; }
        }

        public string[] databaseParams
        {
            get { return _databaseParams; }
            set { _databaseParams = value; }
        }

    }

    /// <summary>
    /// Values index the sqlHelper array, and nativeSQL relies on __countSelect being the last index
    /// so it can stop just before it.
    /// </summary>
    internal enum splitSqlParts
    {
        __select = 0,
        __from = 1,
        __where = 2,
        __order = 3,
        __countSelect = 4
    }

}

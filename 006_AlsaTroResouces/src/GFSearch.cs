/*
 * Represents a named search read from XML, holding two SQL texts: the base select and a search
 * variant. initialize expands global parameters in both texts and records which replaceable and
 * database parameter names remain, and setting either text marks this data stale. GetData
 * substitutes the replaceable parameters, picks only the database parameters the SQL names, and
 * runs the query through SafeSelectToReader. The search overload also injects the search text at a
 * SEARCH marker. ParseXML and GetXML read and write the XML form.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using DataInterfaces.Data;
using DataInterfaces.Resource;
using System.Xml;
using System.ComponentModel;
using DataInterfaces.Enums;
using DataInterfaces.Implementations;

namespace AlsaTro.Resouces
{
    /// <summary>
    /// Select sql prikaz
    /// </summary>
    public class GFSearch : ISearch
    {
        #region Konstruktor
        /// <summary>
        /// Slot 0 holds the base select and slot 1 the search variant. Every loop over this array
        /// processes both.
        /// </summary>
        private __SqlHelper[] sqlHelper = new __SqlHelper[] { new __SqlHelper(), new __SqlHelper() };

        #endregion

        #region IBase Members

        string _id;
        public string id { get { return _id; } set { _id = value; } }

        #endregion

        #region ISimple Members

        string _comment;
        public string comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        #endregion



        #region ISimple

        /// <summary>
        /// Serializes initialize so that only one thread rebuilds the merged data.
        /// </summary>
        object locker = new object();

        /// <summary>
        /// Resetting initialized makes the next initialize rebuild the merged text and parameter
        /// lists from the new SQL.
        /// </summary>
        public string select { get { return sqlHelper[0].regular; } set { sqlHelper[0].regular = value; initialized = false; } }

        public string searchText { get { return sqlHelper[1].regular; } set { sqlHelper[1].regular = value; initialized = false; } }

        bool _system = false;
        public bool system { get { return _system; } set { _system = value; } } // vraci true jestlize jde o systemovou promennou

        /// <summary>
        /// Combines the names from both texts, with the base select's names first, and drops
        /// case-insensitive repeats while keeping the first spelling. The list is filled only after
        /// initialize.
        /// </summary>
        public string[] replaceableParameters
        {
            get
            {
                List<string> par_list = new List<string>();
                foreach (var sh in sqlHelper)
                {
                    foreach (var par in sh.replaceableParams)
                        if (string.IsNullOrEmpty(par_list.Find(new Predicate<string>(x => { return x.Equals(par, StringComparison.CurrentCultureIgnoreCase); }))))
                            par_list.Add(par);
                }
                return par_list.ToArray();
            }
        }

        public string[] databaseParameters
        {
            get
            {
                List<string> par_list = new List<string>();
                foreach (var sh in sqlHelper)
                {
                    foreach (var par in sh.databaseParams)
                        if (string.IsNullOrEmpty(par_list.Find(new Predicate<string>(x => { return x.Equals(par, StringComparison.CurrentCultureIgnoreCase); }))))
                            par_list.Add(par);
                }
                return par_list.ToArray();
            }
        }


        bool initialized = false;

        /// <summary>
        /// The unlocked check is a fast path once initialization is done; the check inside the lock
        /// stops a second thread from repeating work the first one finished while it waited.
        /// </summary>
        public void initialize()
        {
            if (initialized)
                return;

            lock (locker)
            {
                if (initialized)
                    return;

                // vytvoření merged dat
                foreach (var sh in sqlHelper)
                {
                    string input = sh.regular;
                    // The raw names are read first, and __GetMergedData then edits param_list,
                    // removing resolved globals and adding the names nested inside them. So only
                    // names that are not globals are stored as replaceable, while database
                    // parameters are read from the merged text.
                    List<string> param_list = GFResources.ReadReplaceableParameters(input);
                    sh.merged = __GetMergedData(input, param_list);
                    
                    // uložení výsledku
                    sh.replaceableParams = param_list.ToArray();
                    sh.databaseParams = GFResources._readDatabaseParameters(sh.merged).ToArray();
                }
                initialized = true;
            }
        }


        /// <summary>
        /// Walks param_list by index while changing it. For each name that resolves to a global, it
        /// substitutes the global's text, removes the entries equal to the global's id and steps i
        /// back to revisit the slot it shifted into, then appends the global's own parameters. The
        /// loop therefore also expands globals nested inside globals. For example, with [G, x] and
        /// G's text containing p: G is replaced, the list becomes [x], i drops to -1, p is
        /// appended, and x and p are then checked.
        /// </summary>
        private string __GetMergedData(string input, List<string> param_list )
        {
            string data = input;

            // nahrazení globálních parametrů
            for (int i = 0; i < param_list.Count; i++)
            {
                string par = param_list[i];

                IGlobalParam gpar = GFResources.GetParameter(par);

                if (gpar != null)
                {
                    data = GFResources.__ReplaceParameter(data, par, gpar.text);
                    if (param_list.RemoveAll(x => x.Equals(gpar.id, StringComparison.CurrentCultureIgnoreCase)) > 0)
                        i--;

                    foreach (var gparPar in GFResources.ReadReplaceableParameters(gpar.text))
                        if ( string.IsNullOrEmpty(param_list.Find(x => x.Equals(gparPar, StringComparison.CurrentCultureIgnoreCase))) )
                            param_list.Add(gparPar);
                }
            }

            return data;
        }


        /// <summary>
        /// Expands global parameters in the search text in the same way as in the stored SQL.
        /// </summary>
        private string __PprocessInputData(string input, IDatabaseParameters parameters)
        {
            string ret = input;

            List<string> param_list = GFResources.ReadReplaceableParameters(ret);

            // nahrazení globálních parametrů
            ret = __GetMergedData(ret, param_list);

            return ret;
        }

        /// <summary>
        /// doplní database parameters o chybějící
        /// </summary>
        /// <param name="input"></param>
        /// <param name="all_parameters"></param>
        /// <param name="reducted_collection"></param>
        private void __ProcessInputDatabaseParameters(string input, IDatabaseParameters all_parameters, IDatabaseParameters reducted_collection)
        {
            foreach (var par in GFResources._readDatabaseParameters(input))
            {
                if (reducted_collection.GetParameter(par) == null)
                    reducted_collection.AddParameter(all_parameters.GetParameter(par));
            }
        }
        #endregion

        #region ISearch Members

        /// <summary>
        /// Returns the merged select as of the last initialize; this method does not call
        /// initialize itself.
        /// </summary>
        public string GetSqlCommand()
        {
            return sqlHelper[0].merged;
        }

        /// <summary>
        /// Replaceable parameters are substituted into the SQL text. Only the database parameters
        /// named in either merged text are passed on, and they go to the database together with the
        /// SQL.
        /// </summary>
        public DataInterfaces.Data.IDataObject GetData(DataInterfaces.Data.IDatabase database, IDatabaseParameters parameters)
        {
             if (!initialized)
                initialize();
           
            string sql = GetSqlCommand();

            // odmazaní parametrů
            foreach (var par in replaceableParameters)
                sql = GFResources.ReplaceParameter(sql, par, parameters.GetParameter(par));

            IDatabaseParameters useParameters = parameters.GetSelectedCollection(databaseParameters);

            GFResources.WriteMessage(String.Format("preparing select [{2}]-> pars: {0}\r\n\t{1}", useParameters.ToString(), sql, this.id), "GFSimple.GetData", "GFSearch", true);
            return new DataObject(database.SafeSelectToReader(sql, useParameters), useParameters);
        }

        #endregion

        #region ISearch Members


        /// <summary>
        /// Uses the merged search variant and replaces every [SEARCH] or {SEARCH} marker, ignoring
        /// case and also matching mixed brackets. Dollar signs are doubled so that Regex.Replace
        /// inserts them literally instead of reading "$1" as a group reference. Without a marker
        /// the search SQL is returned unchanged. An empty search or empty search SQL falls back to
        /// the base select, and any exception yields "".
        /// </summary>
        public string GetSqlCommand(string search)
        {
            if (!initialized)
                initialize();

            string sql = sqlHelper[1].merged;

            try
            {
                if (!string.IsNullOrEmpty(search) && !string.IsNullOrEmpty(sql))
                {
                    string reg = @"(\[|\{)SEARCH(\}|\])";
                    if (Regex.IsMatch(sql, reg, RegexOptions.IgnoreCase))
                    {
                        return Regex.Replace(sql, reg, search.Replace("$", "$$"), RegexOptions.IgnoreCase);
                    }
                    else
                        return sql;
                }
                else
                    return GetSqlCommand();
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Stores the search text as the "search" text parameter, overwriting its type and value,
        /// and expands globals inside the search text before injecting it. The database parameters
        /// that the expanded search text names are then added to those the SQL texts name.
        /// </summary>
        public DataInterfaces.Data.IDataObject GetData(DataInterfaces.Data.IDatabase database, IDatabaseParameters parameters, string search)
        {
            // Called unconditionally; it returns at once when the data is already initialized.
            initialize();

            parameters.CollectParameter("search", DataValueType.text, search, true, true);

            string preprocessed_search = __PprocessInputData(search, parameters);

            string sql = GetSqlCommand(preprocessed_search);
            

            // odmazaní parametrů
            foreach (var par in replaceableParameters)
                sql = GFResources.ReplaceParameter(sql, par, parameters);
            
            IDatabaseParameters useParameters = parameters.GetSelectedCollection(databaseParameters);
            __ProcessInputDatabaseParameters(preprocessed_search, parameters, useParameters);

            GFResources.WriteMessage(String.Format("preparing select [{2}]-> pars: {0}\r\n\t{1}", useParameters.ToString(), sql, this.id), "GFSearch.GetData", "GFSearch", true);
            return new DataObject(database.SafeSelectToReader(sql, useParameters), useParameters);
        }

        #endregion

        /// <summary>
        /// Works as a factory: it returns a new instance parsed from the node and leaves this
        /// instance untouched.
        /// </summary>
        public IBase CreateObject(XmlNode node)
        {
            GFSearch tmp = new GFSearch();
            tmp.ParseXML(node);
            return tmp;
        }


        /// <summary>
        /// Reads the name and system attributes. An invalid system value is logged and leaves
        /// system false. Among child nodes, XML comments set comment, with the last one winning,
        /// and select, select_search or selectsearch supply the two SQL texts. Any other exception
        /// is swallowed, leaving a partly filled object.
        /// </summary>
        void ParseXML(XmlNode simple)
        {
            try
            {
                if (simple.Attributes != null)
                    foreach (XmlAttribute atr in simple.Attributes)
                        switch (atr.Name.ToLower())
                        {
                            case "name":
                                id = atr.Value;
                                break;
                            case "system":
                                try { system = XmlConvert.ToBoolean(atr.Value); }
                                catch (FormatException) { GFResources.WriteMessage(String.Format("invalid system attribute [{0}]: {1}", id, atr.Value), "GFSearch.ParseXML", "GFSearch", true); }
                                break;
                        }

                for (XmlNode cNode = simple.FirstChild; cNode != null; cNode = cNode.NextSibling)
                {
                    if (cNode.NodeType == XmlNodeType.Comment)
                    {
                        comment = cNode.InnerText;
                        continue;
                    }
                    switch (cNode.Name.ToLower())
                    {
                        case "select":
                            select = GFResources.GetCdataSection(cNode);
                            break;
                        case "select_search":
                        case "selectsearch":
                            searchText = GFResources.GetCdataSection(cNode);
                            break;

                    }
                }
            }
            catch { }
        }

        #region ISimple Members


        public string TAG { get { return "search"; } }

        #endregion

        /// <summary>
        /// Writes each non-empty SQL text in a CDATA block and the comment as an XML comment,
        /// adding system="true" only when it is set. The "selectSearch" tag is read back by
        /// ParseXML because tag names are lowercased there.
        /// </summary>
        public string GetXML()
        {
            StringBuilder strb = new StringBuilder();
            if (!string.IsNullOrEmpty(select))
                strb.AppendFormat("\r\n\t<{0}><![CDATA[\r\n{1}\r\n\t]]></{0}>", "select", select);
            if (!string.IsNullOrEmpty(searchText))
                strb.AppendFormat("\r\n\t<{0}><![CDATA[\r\n{1}\r\n\t]]></{0}>", "selectSearch", searchText);

            return string.Format("<{0} name=\"{1}\"{4}>{2}{3}</{0}>", TAG, id,
                !string.IsNullOrEmpty(comment) ? "\r\n\t<!--" + comment + "-->\r\n" : "",
                strb.ToString(), system ? string.Format(" system=\"true\"") : ""
                );
        }

        /// <summary>
        /// Lists the replaceable names first, then the database names that are not already present,
        /// ignoring case.
        /// </summary>
        public List<string> UsedParams()
        {
            this.initialize();
            List<string> ret = new List<string>();

            ret.AddRange(replaceableParameters);
            foreach (string dp in databaseParameters)
            {
                if (!ret.Exists(x => x.Equals(dp, StringComparison.InvariantCultureIgnoreCase)))
                    ret.Add(dp);
            }

            return ret;
        }
    }
}

/*
 * Holds one SQL select text and, on first use, merges global parameters into it, then lists the
 * placeholders the caller must still supply and the database parameters the merged text needs. The
 * merge result is cached in fields shared by GetSqlCommand, MergedSql, GetData and UsedParams, and
 * any change to select clears that cache. GetData fills the remaining placeholders from the
 * caller's values and runs the query with only the database parameters it uses. Instances can also
 * be built from an XML node and written back to XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using DataInterfaces.Data;
using DataInterfaces.Resource;
using DataInterfaces.Enums;

namespace AlsaTro.Resouces
{
    public class GFSimple : ISimple
    {
        private string _select;
        public string select
        {
            get { return _select; }
            set
            {
                _select = value;
                // Clearing the flag makes the next read of the merged SQL or the parameter lists
                // redo the merge against the new text.
                initialized = false;
            }
        }
        private List<string> _replaceableParameters = new List<string>();
        public string[] replaceableParameters
        {
            // Both getters return new arrays, so callers cannot change the internal lists through
            // them.
            get { return _replaceableParameters.ToArray(); }
        }
        private List<string> _databaseParameters = new List<string>();
        public string[] databaseParameters
        {
            get { return _databaseParameters.ToArray(); }
        }
        private string _mergedSql = string.Empty;
        public string GetSqlCommand()
        {
            // __Initialize returns at once when the cache is valid, so calling it on every request
            // is cheap.
            __Initialize();
            return _mergedSql;
        }

        private bool initialized = false;
        private void __Initialize()
        {
            try
            {
                if (!initialized)
                {
                    _replaceableParameters = GFResources.ReadReplaceableParameters(this.select);
                    this._mergedSql = this.select;
                    // The loop walks a snapshot because the list is changed inside it, so
                    // placeholders added from a global parameter's text are not resolved in this
                    // same pass.
                    foreach (string search_item in _replaceableParameters.ToArray())
                    {
                        IGlobalParam gp = GFResources.GetParameter(search_item);
                        if (gp != null)
                        {
                            this._mergedSql = GFResources.__ReplaceParameter(this._mergedSql, search_item, gp.text);
                            // The resolved name is removed case-insensitively, so it is no longer
                            // treated as a caller-supplied placeholder.
                            _replaceableParameters.RemoveAll(delegate(string x) { return x.Equals(gp.id, StringComparison.CurrentCultureIgnoreCase); });
                            // Placeholders inside the substituted text are added only when no
                            // entry with the same name already exists, ignoring case.
                            foreach (string gpPar in GFResources.ReadReplaceableParameters(gp.text))
                                if (string.IsNullOrEmpty(_replaceableParameters.Find(delegate(string x) { return x.Equals(gpPar, StringComparison.CurrentCultureIgnoreCase); })))
                                    _replaceableParameters.Add(gpPar);
                        }
                    }
                    //обнаружение необходимых параметров в запросе                    
                    _databaseParameters = GFResources._readDatabaseParameters(this._mergedSql);
                    // The flag is set only after every step succeeds; if any step throws, the
                    // empty catch leaves it false and the next call retries the whole merge.
                    initialized = true;
                }
            }
            catch { }
        }
        

        #region Реализация транспорта данных
        
        public string MergedSql
        {
            get
            {
                if (!initialized) __Initialize();
                return _mergedSql;
            }
        }

        public IDataObject GetData(IDatabase database, IDatabaseParameters parameters)
        {
            string sql = this.GetSqlCommand();
            // Placeholders that no global parameter resolved are replaced in the text with values
            // taken from the caller's parameters.
            foreach (string sx in _replaceableParameters)
                sql = GFResources.ReplaceParameter(sql, sx, parameters.GetParameter(sx));
            
            // Only the parameters found in the merged SQL are passed on to the database call.
            IDatabaseParameters pars = parameters.GetSelectedCollection(this.databaseParameters);

            GFResources.WriteMessage(String.Format("preparing select [{2}]-> pars: {0}\r\n\t{1}", pars.ToString(), sql, id), "GetData", "GFSimple", true); 

            return new DataInterfaces.Implementations.DataObject(database.SafeSelectToReader(sql, pars), pars);
        }
        #endregion
        #region Конструкторы

        public GFSimple(string sql)
        {
            // Assigning through the property resets the cache flag.
            this.select = sql;
        }
        public GFSimple()
        {
        }
        /// <summary>
        /// implementation of xml source mapping for query
        /// </summary>
        /// <param name="simple"></param>
        private void ParseXML(XmlNode simple)
        {
            try
            {
                if (simple.Attributes != null)
                    foreach (XmlAttribute attr in simple.Attributes)
                    {
                        switch (attr.Name.ToLower())
                        {
                            case "name":
                                id = attr.Value;
                                break;
                            case "system":
                                // A value that is not a valid XML boolean leaves the resource
                                // marked as not system.
                                try { system = XmlConvert.ToBoolean(attr.Value); }
                                catch (FormatException) { system = false; }
                                break;
                        }
                    }
                //работаем непосредственно с содержимым
                for (XmlNode xn = simple.FirstChild; xn != null; xn = xn.NextSibling)
                {
                    // When several comment nodes are present, the last one read becomes the
                    // comment.
                    if (xn.NodeType == XmlNodeType.Comment)
                    {
                        //нажали комментарий
                        this.comment = xn.InnerText;
                        continue;
                    }
                    string tag_name = xn.Name.ToLower();
                    switch (tag_name)
                    {
                        case "select":
                            // The field is set directly; a new instance still has the cache flag
                            // false, so the first use merges this text.
                            _select = GFResources.GetCdataSection(xn);
                            break;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Реализация абстрактного ресурса
        
        public string id { get; set; }

        public bool system { get; set; }
        /// <summary>
        /// тег реализующего класса
        /// </summary>
        public string TAG
        {
            get { return "simple"; }
        }
        /// <summary>
        /// комментарий к данному SQL запросу.
        /// </summary>
        private string _comment;
        /// <summary>
        /// извлекает или устанавливает комментарий оъекта
        /// </summary>
        public string comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
        public IBase CreateObject(XmlNode node)
        {
            // The node is parsed into a new instance, and the current object is left unchanged.
            GFSimple gf = new GFSimple();
            gf.ParseXML(node);
            return gf;
        }
        /// <summary>
        /// метод генерации XML кода для описания запроса
        /// </summary>
        /// <returns></returns>
        public string GetXML()
        {
            StringBuilder stb = new StringBuilder();
            if (!string.IsNullOrEmpty(select))
                stb.AppendFormat("\r\n\t<{0}><![CDATA[\r\n{1}\r\n\t]]></{0}>", "select", select);
            // With id q1, system true, no comment and select text S, this produces <simple
            // name="q1" system="true"> followed by a select element wrapping S in a CDATA section,
            // then the closing simple tag.
            return string.Format("<{0} name=\"{1}\"{4}>{2}{3}</{0}>", 
                TAG, 
                id, 
                string.IsNullOrEmpty(comment) ? "" : "\r\n\t<!--" + comment + "-->\r\n",
                stb.ToString(), 
                system ?  string.Format(" system=\"true\"") : "");
        }
        /// <summary>
        /// реализация метода, перечисляющего используемые в запросе параметры
        /// </summary>
        /// <returns>список использованных параметров</returns>
        public List<string> UsedParams()
        {
            __Initialize();
            List<String> pars = new List<string>();
            // With replaceable ["a"] and database ["A", "b"], the result is ["a", "b"], because
            // "A" matches "a" when case is ignored.
            pars.AddRange(replaceableParameters);
            foreach (string z in databaseParameters)
                if(!pars.Exists(delegate(string x) { return x.Equals(z, StringComparison.InvariantCultureIgnoreCase); }))
                    pars.Add(z);
            return pars;
        }
        #endregion
    }
}

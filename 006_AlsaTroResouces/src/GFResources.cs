/*
 * Keeps one process-wide registry of resources read from an XML file whose root element is
 * sql_source. On first creation it scans its own assembly, and then every DLL in an optional
 * plugin directory, for types that implement the resource interfaces. It keeps one prototype
 * object per tag in the shared modules table. Refresh reloads the file when its name or last write
 * time changes: each child element is handed to the prototype registered for its element name, and
 * the result is stored under its lowercased id. Static helpers find and substitute placeholders
 * and :name/@name/&name parameters in query text, expand global parameters, evaluate comparison
 * operations, build file paths and pass log messages to subscribers. Many static members read the
 * singleton, so CreateInstance or CreateEmpty must run before them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using DataInterfaces.Resource;
using DataInterfaces.Enums;
using DataInterfaces.Data;
using System.Security.Cryptography;
using DataInterfaces.Events;
using DataInterfaces.Implementations;
using System.Windows.Forms;


namespace AlsaTro.Resouces
{
    public class GFResources : IResources
    {
        
        /// <summary>
        /// Pairs a resource's tag with its id so that SortedNames can order resources by kind first
        /// and by id second.
        /// </summary>
        private class resource_sort
        {
            private string _tag;
            public string tag
            {
                get { return _tag; }
                set { _tag = value; }
            }
            private string _name;
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }
            public resource_sort(string tag, string name)
            {
                this.name = name;
                this.tag = tag;
            }
        }

        /// <summary>
        /// Sets the text as the InnerText of a throwaway element and reads back InnerXml, so markup
        /// characters come back as entities, e.g. "a&lt;b&amp;c" becomes "a&amp;lt;b&amp;amp;c".
        /// </summary>
        internal static string EscapeXmlAttribute(string unescaped)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement("x");
            element.InnerText = unescaped;
            return element.InnerXml;
        }

        /// <summary>
        /// Write time of the file last loaded by Refresh. It stays null until the first load; while
        /// it is null, the recheck inside Refresh's lock is skipped.
        /// </summary>
        private Nullable<DateTime> _lastFileWrite = null;
        public Nullable<DateTime> lastFileWrite 
        { 
            get { return _lastFileWrite; }
            set { _lastFileWrite = value; }
        }
        /// <summary>
        /// Reads the singleton directly, so an instance must already exist.
        /// </summary>
        public static Nullable<DateTime> refreshTime 
        {
            get
            {
                return instance.lastFileWrite;
            }
        }
        /// <summary>
        /// Path last passed to Refresh. Refresh compares it with the requested name to decide
        /// whether to reload.
        /// </summary>
        private string _sourceFileName;
        public string sourceFileName
        {
            get { return _sourceFileName; }
            set { _sourceFileName = value; }
        }

        /// <summary>
        /// Holds the exception caught by the last __LoadData, or null after a load that succeeds.
        /// Load failures are reported only here and are not thrown to the caller.
        /// </summary>
        private Exception _error;
        public Exception error
        {
            get { return _error; }
            set { _error = value; }
        }
        /// <summary>
        /// Returns null when the id is unknown or the stored object is not an IBase.
        /// </summary>
        public IBase GetResource(string name)
        {
            return GetItem(name) as IBase;
        }
        /// <summary>
        /// The single object built by CreateInstance or CreateEmpty. The constructor is private, so
        /// these are the only ways to create it.
        /// </summary>
        private static GFResources instance;
        /// <summary>
        /// static object locker
        /// </summary>
        private static object locker = new object();

        public static string selectedDatabaseType = "postgre";

        /// <summary>
        /// internal source data list
        /// </summary>
        private static Hashtable _list;
        /// <summary>
        /// source data list
        /// </summary>
        public static Hashtable list { get { return _list; } }

        /// <summary>
        /// modules binary inteface list
        /// </summary>
        private static Hashtable modules;

        /// <summary>
        /// list of the supported action in batch
        /// </summary>
        private static List<IBatchAction> supportedActions;

        /// <summary>
        /// Global parameters array
        /// </summary>
        private IGlobalParam[] _globalParameters;

        private string _applicationRoot = null;
        public string applicationRoot 
        { 
            get 
            {
                return _applicationRoot;
            }
            set 
            {
                _applicationRoot = value;
            }
        }
        public static string ApplicationRoot
        {
            get 
            {
                if (instance == null) return null;
                return instance.applicationRoot;
            }
        }

        /// <summary>
        /// Null until CreateEmpty or a completed load assigns an array.
        /// </summary>
        public static IGlobalParam[] globalParameters
        {
            get { return instance._globalParameters; }
        }
        /// <summary>
        /// Maps the known tags, in any case, to two-digit prefixes so that sorting puts global
        /// parameters first, then simple, search, structure and batch resources. Any other tag
        /// becomes "99" plus the tag, so unknown kinds sort after the known ones and group by tag
        /// text.
        /// </summary>
        private static string decodeTag(string tag)
        {
            switch (tag.ToLower())
            {
                case "globalparam":
                    return "01";
                case "simple":
                    return "02";
                case "search":
                    return "03";
                case "structure":
                    return "04";
                case "batch":
                    return "05";
                default:
                    return "99" + tag;
            }
        }
        /// <summary>
        /// Sorts by the key "prefix~id". For example, a global parameter "zeta" gets "01~zeta" and
        /// a simple resource "alpha" gets "02~alpha", so zeta comes first despite its name. Only
        /// the ids are returned. Every value in the list is expected to be an IBase.
        /// </summary>
        public static string[] SortedNames()
        {
            
            List<resource_sort> list = new List<resource_sort>();
            foreach (DictionaryEntry di in GFResources.list)
            {
                IBase src = di.Value as IBase;
                list.Add(new resource_sort(src.TAG, src.id));
            }
            list.Sort(delegate(resource_sort emp1, resource_sort emp2)
            {
                return (decodeTag(emp1.tag) + "~" + emp1.name).CompareTo(decodeTag(emp2.tag) + "~" + emp2.name);
            });
            string[] result = new string[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                resource_sort rs = list[i];
                result[i] = rs.name;
            }
            return result;
        }

        /// <summary>
        /// The tables are static, so constructing an instance replaces the module prototypes, the
        /// resource list and the batch actions for the whole process.
        /// </summary>
        private GFResources()
        {
            _list = new Hashtable();
            modules = new Hashtable();
            _globalParameters = null;
            supportedActions = new List<IBatchAction>();
        }
        
        /// <summary>
        /// Compares ids case-insensitively and returns null when none matches. It needs an instance
        /// whose global parameter array is not null.
        /// </summary>
        public static IGlobalParam GetParameter(string name)
        {
            return Array.Find(instance._globalParameters, delegate(IGlobalParam x)
            {
                return (x as IBase).id.Equals(name, StringComparison.InvariantCultureIgnoreCase);
            });
        }

        #region static instance creation
        /// <summary>
        /// метод позволяет создать экземпляр ресурса без чтения из файла
        /// полезен для тестов
        /// </summary>
        public static GFResources CreateEmpty(string file_name, bool read)
        {
            // With read set, this goes through CreateInstance with no plugin directory and no
            // root, so only this assembly's types are registered. Otherwise no file is touched: a
            // new instance gets an empty global parameter array and an empty module table, so no
            // element could be parsed by a later load.
            if(read)
                return CreateInstance(file_name, null, null);
            else
            {
                // An existing instance is returned as it is, whatever file name is given.
                if (instance == null)
                {
                    instance = new GFResources();
                    instance._globalParameters = new IGlobalParam[0];
                }
                return instance;
            }
        }

        /// <summary>
        /// Only the first call builds the instance. Later calls ignore pluginDirectory and
        /// applicationRoot and only refresh from fileName.
        /// </summary>
        public static GFResources CreateInstance(string fileName, string pluginDirectory, string applicationRoot)
        {
            if (instance == null)
            {
                instance = new GFResources();
                // The modules table must be filled before Refresh, because __LoadData finds the
                // prototype for each element through it.
                instance.__BuildNodeStructure(pluginDirectory);
                instance._applicationRoot = applicationRoot;
            }
            Refresh(fileName);
            return instance;
        }

        /// <summary>
        /// returns the static instance of GFResources singleton object
        /// </summary>
        public static GFResources GetInstance()
        {
            // Returns null if no instance has been created yet.
            return instance;
        }

        /// <summary>
        /// Refreshes only when an instance exists; otherwise it returns null without reading the
        /// file.
        /// </summary>
        public static GFResources GetInstance(string fileName)
        {
            if(instance != null)
                Refresh(fileName);
            return instance;
        }
        #endregion
        /// <summary>
        /// Reloads when the name differs from the last one, or when a write time was recorded and
        /// the file's time is now different. The first call always loads, because sourceFileName is
        /// still null.
        /// </summary>
        private static void Refresh(string fileName)
        {
            FileInfo fi = new FileInfo(fileName);
            if (instance.sourceFileName != fileName || 
                (instance.lastFileWrite.HasValue && instance.lastFileWrite.Value != fi.LastWriteTime))
            lock (locker)
            {
                //второй раз проверяем
                if (instance.lastFileWrite.HasValue)
                {
                    // Only the write time is rechecked under the lock, so a thread that waited
                    // while another one loaded the same file returns without loading again.
                    if (instance.lastFileWrite.Value == fi.LastWriteTime)
                        return;
                }
                // The name and time are recorded even when __LoadData caught an error, so a broken
                // file is read again only after it changes or a different name is requested.
                instance.__LoadData(fi);
                instance.sourceFileName = fileName;
                instance.lastFileWrite = fi.LastWriteTime;
            }
        }

        /// <summary>
        /// Adds one resource without reading a file. A global parameter is also appended to the
        /// parameter array, which must not be null at this point, e.g. after CreateEmpty.
        /// Hashtable.Add throws if the lowercased id is already present.
        /// </summary>
        public void AppendSource(IBase source)
        {
            if (_list == null)
                _list = new Hashtable();

            if (source is IGlobalParam)
            {
                int newIndex = _globalParameters.Length;
                Array.Resize<IGlobalParam>(ref _globalParameters, newIndex + 1);
                _globalParameters[newIndex] = source as IGlobalParam;
            }
            _list.Add(source.id.ToLower(), source);
        }

        private void __LoadData(FileInfo fi)
        {
            try
            {
                // The error is cleared first, so after this call it reflects only this load.
                error = null;    //обнуляем ошибку
                //первоначально, загружаем файл конфигурации
                XmlDocument xd = new XmlDocument();
                using (FileStream fs = fi.OpenRead())
                {
                    xd.Load(fs);
                }
                //рубим все этого чудовища на модули
                XmlNode xnList = xd["sql_source"].FirstChild;
                // The list is cleared before parsing. If parsing fails partway, the list holds
                // only the entries added before the failure, and the global parameter array keeps
                // its previous value.
                _list.Clear();
                List<IGlobalParam> gp_list = new List<IGlobalParam>();
                for (; xnList != null; xnList = xnList.NextSibling)
                {
                    if (xnList.NodeType == XmlNodeType.Element)
                    {
                        // Element names are lowercased for the lookup. Elements with no registered
                        // prototype, and comments or text nodes, are skipped silently.
                        Object m = modules[(xnList.Name??"").ToLower()];
                        if (m is IBase)
                        {
                            // The registered prototype acts as a factory for the element. A
                            // duplicate id makes Hashtable.Add throw, which ends the load and is
                            // recorded in error.
                            IBase src = (m as IBase).CreateObject(xnList);
                            if (src is IGlobalParam)
                                gp_list.Add(src as IGlobalParam);
                            _list.Add(src.id.ToLower(), src);
                        }
                    }
                }
                _globalParameters = gp_list.ToArray();
            }
            catch (Exception e)
            {
                error = e;
            }
        }

        /// <summary>
        /// Вычисляет принадлжность класса указанным типам. 
        /// если класс наследует указанный тип и он один из 
        /// допустимых, то сохраняет в ассоциативный массив
        /// для последующего создания экземпляров.
        /// </summary>
        /// <param name="asm">сборка для анализа</param>
        private void __ProcessAssembly(Assembly asm)
        {   //данные типы и только они могут быть созданы в конфигурации
            // Order matters. For each interface the type implements, a new instance is created
            // with Activator, which needs a public parameterless constructor. The check index < i
            // means the match with the highest index is kept: a type implementing both IBase (0)
            // and ISearch (3) ends with the ISearch instance and its TAG.
            Type[] types = 
            {
                typeof(IBase),
                typeof(ISimple),
                typeof(IStructured),
                typeof(ISearch),
                typeof(IGlobalParam),
                typeof(IBatch),
                typeof(IBatchAction)
            };
            List<IBatch> batch_list = new List<IBatch>();
            foreach (Type t in asm.GetTypes())
            {
                Object fnd = null;
                String res = null;
                int index = -1;
                for (int i = 0; i < types.Length; i++)
                {
                    if (!types[i].IsAssignableFrom(t)) continue;
                    switch (i)
                    {
                        case 0:
                            IBase b = (IBase)Activator.CreateInstance(t);
                            if (index < i)
                            {
                                fnd = b;
                                index = i;
                                res = b.TAG;
                            }
                            break;
                        case 1:
                            ISimple s = (ISimple)Activator.CreateInstance(t);
                            if (index < i)
                            {
                                index = i;
                                res = s.TAG;
                                fnd = s;
                            }
                            break;
                        case 2:
                            IStructured st = (IStructured)Activator.CreateInstance(t);
                            if (index < i)
                            {
                                index = i;
                                res = st.TAG;
                                fnd = st;
                            }
                            break;
                        case 3:
                            ISearch q = (ISearch)Activator.CreateInstance(t);
                            if (index < i)
                            {
                                fnd = q;
                                res = q.TAG;
                                index = i;
                            }
                            break;
                        case 4:
                            IGlobalParam gl = (IGlobalParam)Activator.CreateInstance(t);
                            if (index < i)
                            {
                                fnd = gl;
                                res = gl.TAG;
                                index = i;
                            }
                            break;
                        case 5:
                            // Batch modules are stored here directly under their TAG as given, and
                            // the first one with a TAG wins. Clearing fnd keeps the registration
                            // at the end of the loop from storing the batch module a second time.
                            fnd = null;
                            IBatch batch_modul = (IBatch)Activator.CreateInstance(t);
                            if (modules.ContainsKey(batch_modul.TAG)) continue;
                            modules.Add(batch_modul.TAG, batch_modul);
                            batch_list.Add(batch_modul);
                            break;
                        case 6:
                            // Actions are deduplicated by TAG, and the first one found is kept.
                            fnd = null;
                            IBatchAction batch_action_modul = (IBatchAction)Activator.CreateInstance(t);
                            if (supportedActions.Find(delegate(IBatchAction x) { return batch_action_modul.TAG == x.TAG; }) == null)
                                supportedActions.Add(batch_action_modul);
                            break;
                    }
                }
                // Keys are lowercased, and a tag that is already registered is never replaced.
                // Because this assembly is scanned first, its tags take precedence over those in
                // plugins.
                if (fnd != null && !modules.ContainsKey(res.ToLower()))
                    modules.Add(res.ToLower(), fnd);
            }
            // Each batch module found in this assembly receives a snapshot of every action
            // collected so far, including actions from assemblies scanned earlier.
            foreach (IBatch b in batch_list)
            {
                b.supportedActions = supportedActions.ToArray();
            }
        }
        private void __BuildNodeStructure(string directory)
        {
            // This assembly's own types are always registered, even when no plugin directory is
            // given.
            __ProcessAssembly(this.GetType().Assembly);
            if (string.IsNullOrEmpty(directory)) return;
            DirectoryInfo pluginDirectoryInfo = new DirectoryInfo(directory);
            // Only the top level of the directory is searched. An exception from loading or
            // scanning a DLL is not caught here and reaches the caller of CreateInstance.
            foreach (FileInfo fi in pluginDirectoryInfo.GetFiles("*.dll"))
            {
                Assembly asm = Assembly.LoadFile(fi.FullName);
                if (asm == null)
                    continue;
                __ProcessAssembly(asm);
            }
        }
        
        /// <param name="cData">XmlCDataSection или XmlNode</param>
        public static string GetCdataSection(XmlNode cData)
        {
            // Returns the value of the first CDATA child, or an empty string if that value is
            // null. Without one it falls back to the whole InnerText, so <sql><![CDATA[select
            // 1]]></sql> and <sql>select 1</sql> both give "select 1".
            if (cData.HasChildNodes)
                for (XmlNode node = cData.FirstChild; node != null; node = node.NextSibling)
                {
                    if (node is XmlCDataSection)
                        return (node as XmlCDataSection).Value ?? "";
                }
            return cData.InnerText;

        }

        /// <summary>
        /// простой регулярный разбор строки с целью получить пары найденных в строке переменных типа ~param~ или {param}.
        /// </summary>
        /// <param name="input">строка запроса</param>
        /// <returns>найденная переменная</returns>
        /// <seealso cref="ReplaceParameter"/>
        public static List<string> ReadReplaceableParameters(string input)
        {
            string source = input;
            // Opening and closing marks may differ, so "{id~" also matches. The literal "[search]"
            // is the only bracketed form recognised. For example, "a=~Id~ and b={x} [search]"
            // gives ["id","x","search"], and repeated names are kept.
            string regex = @"(\{|\~)(?<param>\w+)(\}|\~)|(\[(?<param>search)\])";
            List<String> result = new List<string>();
            try
            {
                foreach (Match m in Regex.Matches(source, regex, RegexOptions.IgnoreCase))
                {
                    result.Add(m.Groups["param"].Value.ToLower());
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// редактирует строку, подставляя значение параметра known
        /// </summary>
        /// <param name="input">строка для обработки</param>
        /// <param name="name">искомое имя параметра</param>
        /// <param name="parameters">входы с известными значениями</param>
        /// <param name="quots">возвращать ли результат в кавычках</param>
        /// <returns>резултат</returns>
        public static string ReplaceParameter(string input, string name, IDatabaseParameters parameters, bool quots)
        {
            // Looks the parameter up by name in the collection and passes the found value on.
            return ReplaceParameter(input, name, parameters.GetParameter(name), quots);
        }
        public static string ReplaceParameter(string input, string name, IDatabaseParameters parameters)
        {
            return ReplaceParameter(input, name, parameters.GetParameter(name));
        }

        internal static string ReplaceParameter(string sql, string param, IDatabaseParameter parameter)
        {
            // Values are quoted by default.
            return ReplaceParameter(sql, param, parameter, true);
        }

        public static string ReplaceParameter(string input, string name, IDatabaseParameter param, bool quots)
        {
            // A missing parameter turns the placeholder into an empty string.
            return __ReplaceParameter(input, name, param == null ? "" : param.StringValue(quots));
        }

        public static string ReplaceParameter(string input, string name, string replacement)
        {
             return __ReplaceParameter(input, name, replacement);
        }

        internal static string __ReplaceParameter(string input, string name, string replacement)
        {
            // The name is put into the pattern unescaped, so it is read as regex syntax. It
            // matches [name], {name} or ~name~, with mixed marks allowed and case ignored.
            string regex = @"(\[|\{|\~)(" + name + @")(\]|\}|\~)";
            // "$" is doubled so the replacement text is never read as a group reference. For
            // example, name "id" with replacement "5" turns "x=~ID~ or y=[id]" into "x=5 or y=5".
            return Regex.Replace(input, regex, (replacement??"").Replace("$", "$$"), RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// implementation of outer convertation framework
        /// </summary>
        internal static ExecuteOperation __GetExecuteEnumFromString(string input)
        {
            // Matching is exact and case-sensitive. Unknown text, including null, is treated as
            // equal.
            switch (input)
            {
                case "=":
                    return ExecuteOperation.equal;
                case "<=":
                    return ExecuteOperation.equal_or_lower;
                case ">=":
                    return ExecuteOperation.equal_or_greater;
                case "!=":
                    return ExecuteOperation.different;
                case "<":
                    return ExecuteOperation.lower;
                case ">":
                    return ExecuteOperation.greater;
                case "in":
                    return ExecuteOperation.is_in;
                case "not in":
                    return ExecuteOperation.not_in;
                default:
                    return ExecuteOperation.equal;
            }
        }

        /// <summary>
        /// &lt; and &gt; are written as XML entities, so the text is meant to sit inside XML.
        /// Parsing that XML decodes them back to the forms __GetExecuteEnumFromString accepts. An
        /// unknown value gives an empty string.
        /// </summary>
        internal static string __GetExecuteEnumToString(ExecuteOperation input)
        {
            switch (input)
            {
                case ExecuteOperation.equal:
                    return "=";
                case ExecuteOperation.equal_or_lower:
                    return "&lt;=";
                case ExecuteOperation.equal_or_greater:
                    return "&gt;=";
                case ExecuteOperation.different:
                    return "!=";
                case ExecuteOperation.lower:
                    return "&lt;";
                case ExecuteOperation.greater:
                    return "&gt;";
                case ExecuteOperation.is_in:
                    return "in";
                case ExecuteOperation.not_in:
                    return "not in";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Expands global parameters recursively and edits the caller's list in place. For example,
        /// input "select ~cond~" with list ["cond"], global cond = "a = {x}" and global x = "1"
        /// first becomes "select a = {x}" with the list ["x"], then "select a = 1" with an empty
        /// list. Names that are not global parameters stay in the list. An instance must exist.
        /// </summary>
        public static string GetMergedData(string input, List<string> param_list)
        {
            string source = input;
            for (int i = 0; i < param_list.Count; i++ )
            {
                string search_item = param_list[i];
                IGlobalParam gp = GFResources.GetParameter(search_item);
                if (gp != null)
                {
                    source = __ReplaceParameter(source, search_item, gp.text);
                    param_list.RemoveAll(delegate(string x) { return x.Equals(gp.id, StringComparison.CurrentCultureIgnoreCase); });
                    // The expanded name has been removed, so the index steps back and the item
                    // that slid into position i is examined next.
                    i--;
                    // Placeholders inside the global's own text are queued, unless they are
                    // already listed, so that they are expanded in later passes.
                    foreach (string gpPar in ReadReplaceableParameters(gp.text))
                        if (string.IsNullOrEmpty(param_list.Find(delegate(string x) { return x.Equals(gpPar, StringComparison.CurrentCultureIgnoreCase); })))
                            param_list.Add(gpPar);
                }
            }
            return source;
        }
        /// <summary>
        /// performs the evaluating operation
        /// </summary>
        internal static bool __ComputeExecution(string input, ExecuteOperation operation, string comparedValue, IDatabaseParameters parameters)
        {
            // Each operand is first looked up as a parameter name, and if found, its unquoted
            // value is used. Otherwise its :name, @name and &name references are substituted. For
            // example, input "status" with value "3", compared with "1,2,3" under is_in, gives
            // true.
            IDatabaseParameter param1 = parameters.GetParameter(input);
            IDatabaseParameter param2 = parameters.GetParameter(comparedValue);
            string s1 = input, s2 = comparedValue;
            if (param1 == null)
                s1 = __ReplaceDatabaseParameters(s1, parameters);
            else
                s1 = param1.StringValue(false);
            if (param2 == null)
                s2 = __ReplaceDatabaseParameters(s2, parameters);
            else
                s2 = param2.StringValue(false);

            switch (operation)
            {
                case ExecuteOperation.equal:
                    return instance.equal(s1, s2);
                case ExecuteOperation.equal_or_lower:
                    return instance.lower_or_equal(s1, s2);
                case ExecuteOperation.equal_or_greater:
                    return instance.greater_or_equal(s1, s2);
                case ExecuteOperation.lower:
                    return instance.lower(s1, s2);
                case ExecuteOperation.greater:
                    return instance.greater(s1, s2);
                case ExecuteOperation.different:
                    return !instance.equal(s1, s2);
                case ExecuteOperation.is_in:
                    // The list is split on commas and semicolons, and empty pieces are dropped.
                    // Pieces are not trimmed and are compared case-sensitively, so "1, 2" yields "
                    // 2", which does not equal "2".
                    foreach (string e1 in s2.Split(new string[]{",",";"}, StringSplitOptions.RemoveEmptyEntries))
                        if (s1 == e1) return true;
                    return false;
                case ExecuteOperation.not_in:
                    string[] sx = s2.Split(new string[] { ",", ";" }, StringSplitOptions.RemoveEmptyEntries);
                    bool result = false;
                    foreach (string sc in sx)
                        result = result || sc.Equals(s1);
                    return !result;
                default:
                    return false;
            }
        }
        private bool equal(string dynamic_value, string static_value)
        {
            // Null and empty strings count as equal to each other. Any other pair is compared
            // ignoring case with the invariant culture.
            if (string.IsNullOrEmpty(dynamic_value) && string.IsNullOrEmpty(static_value))
                return true;
            else
                return string.Equals(dynamic_value, static_value, StringComparison.InvariantCultureIgnoreCase);
        }
        /// <summary>
        /// Tries integers first, then doubles parsed with the current culture, and only then
        /// culture-sensitive text comparison. For example, "10" &gt; "9" is true numerically,
        /// although as text "10" sorts before "9".
        /// </summary>
        private bool greater(string dv, string sv)
        {
            int dcmp, cmp;
            if (int.TryParse(dv, out dcmp) && int.TryParse(sv, out cmp))
                return dcmp > cmp;
            double ttdcmp, ttcmp;
            if (double.TryParse(dv, out ttdcmp) && double.TryParse(sv, out ttcmp))
                return ttdcmp > ttcmp;
            
            return dv.CompareTo(sv) > 0;
        }
        /// <summary>
        /// Same order of attempts as greater: integer, then double, then text.
        /// </summary>
        private bool lower(string dv, string sv)
        {
            int dcmp, cmp;
            if (int.TryParse(dv, out dcmp) && int.TryParse(sv, out cmp))
                return dcmp < cmp;
            double ttdcmp, ttcmp;
            if (double.TryParse(dv, out ttdcmp) && double.TryParse(sv, out ttcmp))
                return ttdcmp < ttcmp;
            
            return dv.CompareTo(sv) < 0;
        }
        /// <summary>
        /// Same order of attempts as greater, including the equal case.
        /// </summary>
        private bool greater_or_equal(string dv, string sv)
        {
            int dcmp, cmp;
            if (int.TryParse(dv, out dcmp) && int.TryParse(sv, out cmp))
                return dcmp >= cmp;
            double ttdcmp, ttcmp;
            if (double.TryParse(dv, out ttdcmp) && double.TryParse(sv, out ttcmp))
                return ttdcmp >= ttcmp;

            return dv.CompareTo(sv) >= 0;
        }
        /// <summary>
        /// Same order of attempts as greater, including the equal case.
        /// </summary>
        private bool lower_or_equal(string dv, string sv)
        {
            int dcmp, cmp;
            if (int.TryParse(dv, out dcmp) && int.TryParse(sv, out cmp))
                return dcmp <= cmp;
            double ttdcmp, ttcmp;
            if (double.TryParse(dv, out ttdcmp) && double.TryParse(sv, out ttcmp))
                return ttdcmp <= ttcmp;

            return dv.CompareTo(sv) <= 0;
        }

        #region new interface implementation

        /// <summary>
        /// метод извлекает ресурс из списка ресурсов по его идентификатору (id)
        /// </summary>
        /// <param name="itemId">имя извелкаемого ресура</param>
        /// <returns>результат поиска либо null в случае отстутсвия иденитификатора</returns>
        public static Object GetItem(string itemId)
        {
            // The key is lowercased to match how entries are stored. A null id, or a list that
            // does not exist yet, raises an exception that is swallowed, giving null.
            try
            {
                return list[itemId.ToLower()];
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Replaces each parameter written with its prefix (:name, @name, &amp;name) by its plain
        /// value; a parameter that is not in the collection becomes empty.
        /// </summary>
        internal static string __ReplaceDatabaseParameters(string input, IDatabaseParameters parameters)
        {
            // The \b after each name keeps ":id" from matching inside ":identity". For example,
            // ":id and @ID" with id = 7 becomes "7 and 7". Names come from \w+ matches, so they
            // form a plain literal in the pattern.
            foreach (string d_param in _readDatabaseParameters(input))
            {
                IDatabaseParameter p = parameters.GetParameter(d_param);
                input = Regex.Replace(input, @"(\:|\@|\&)" + d_param + @"\b", (p == null ? "" : p.StringValue(false)).Replace("$", "$$"), RegexOptions.IgnoreCase);
            }
            return input;
        }

        internal static List<string> _readDatabaseParameters(string input) 
        {
            string source = input;
            string regex = @"(\:|\@|\&)(?<param>\w+)";
            List<String> result = new List<string>();
            try
            {
                foreach (Match m in Regex.Matches(source, regex, RegexOptions.IgnoreCase))
                {
                    Group param = m.Groups["param"];
                    if (param.Success && string.IsNullOrEmpty(result.Find(delegate(string x) { return x.Equals(param.Value, StringComparison.CurrentCultureIgnoreCase); })))
                        result.Add(param.Value.ToLower());
                }
            }
            catch { }
            return result;
        }

        private static event EventHandler<MessageWriterEvent> _onWriteMessage;
        public static event EventHandler<MessageWriterEvent> OnWriteMessage
        {
            // Subscribing and unsubscribing share the lock that Refresh uses.
            add { lock (locker) _onWriteMessage += value; }
            remove { lock (locker) _onWriteMessage -= value; }
        }

        public static void WriteWarningMessage(string message, System.Reflection.MethodBase method){
            // The method is reported as "Type.Method", using the type it was reflected from.
            WriteMessage(message, string.Format("{0}.{1}", method.ReflectedType.Name, method.Name), "WARNING", true);
        }
        public static void WriteErrorMessage(Exception ex, System.Reflection.MethodBase method)
        {
            WriteMessage(ex.Message, string.Format("{0}.{1}", method.ReflectedType.Name, method.Name), "ERROR", true);
        }
        public static void WriteMessage(String message, string method, string kind, bool useTimestamp)
        {
            // Nothing happens when no handler is subscribed. The sender is the singleton, which is
            // null if none has been created.
            if(_onWriteMessage != null)
                _onWriteMessage(instance, new MessageWriterEvent(message, method, kind, useTimestamp));
        }

        public static IBase CreateObject(string type, XmlNode node)
        {
            // The type is used as the key exactly as given. Prototypes are stored under lowercased
            // tags, except batch modules, which keep their TAG as declared. Null is returned when
            // there is no matching prototype.
            Object obj = modules[type];
            if (obj is IBase)
                return (obj as IBase).CreateObject(node);
            return null;
        }
        #endregion

        /// <summary>
        /// process path combining
        /// </summary>
        public static string process_path_name(IDatabaseParameters pars, EDirectoryLocation pathType, string fileName, string path)
        {
            // Builds base + path + file name. absolute uses the application root,
            // relativeToRepository uses the FILE_REPOSITORY_ROOT parameter, and any other location
            // uses no base. For example, repository root "R", path "docs" and file "a.txt" give
            // "R\docs\a.txt". Any exception, such as a missing root or parameter, returns null.
            try
            {
                string phase_1 = "";
                switch (pathType)
                {
                    case EDirectoryLocation.absolute:
                        phase_1 = GFResources.ApplicationRoot;
                        if (!phase_1.EndsWith(@"\"))  //как то смущает...
                            phase_1 += @"\";
                        break;
                    case EDirectoryLocation.relativeToRepository:
                        phase_1 = pars.GetParameter("FILE_REPOSITORY_ROOT").StringValue(false);
                        if (!phase_1.EndsWith(@"\"))
                            phase_1 += @"\";
                        break;
                }
                // path and fileName are each treated as a parameter name when the collection
                // contains one by that name; otherwise they are used as literal text.
                string phase_2 = (pars.ContainsKey(path) ? pars.GetParameter(path).StringValue(false) : path);
                // A separator is added only to a non-empty path, so an empty path contributes
                // nothing.
                if (!string.IsNullOrEmpty(phase_2) && !phase_2.EndsWith(@"\"))
                    phase_2 += @"\";
                phase_1 += phase_2;
                string filename = pars.ContainsKey(fileName) ? pars.GetParameter(fileName).StringValue(false) : fileName;
                // The combined name is logged as INFO before it is returned.
                GFResources.WriteMessage("dest file name:" + phase_1 + filename, "GFSetDataToFileRepository.process_path_name", "INFO", true);
                return (phase_1 + filename);
            }
            catch { return null; }
        }
    }
};

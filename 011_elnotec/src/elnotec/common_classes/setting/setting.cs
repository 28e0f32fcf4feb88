/*
 * Loads a settings XML file into one process-wide object and turns its role elements into role
 * objects that the client windows are built from. refresh checks the file's last write time
 * outside and inside a lock, so an unchanged file is not read again. It then reads display
 * settings from the root attributes and parses the child elements. A role's folders, buttons and
 * tabs are read by ws_user_role, and the folders of passport_role are merged in front of each
 * role's own. The new role table is swapped in only after the whole file parses. A role then lists
 * its tabs as tordalor_window entries, which render themselves as JavaScript object literals and
 * build the allowed-tab list sent to the client.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Reflection;
using System.Xml;
using System.Web;
using System.Web.SessionState;
using System.Linq;
using System.Globalization;
using DataInterfaces.Data;
using DataInterfaces.Folders;
using elnotec.common_classes.windows;
using AlsaTro.Resouces;
using System.Collections;

namespace elnotec.common_classes.setting
{
    /// <summary>
    /// Most settings are static fields, so they are shared by the whole process; the private
    /// constructor leaves the static instance as the only object that holds roles, passport_role
    /// and the last error.
    /// </summary>
    public sealed class ws_setting_roles
    {
        /// <summary>
        /// Created when the type initializes, so get_instance returns the same object before any
        /// refresh, with an empty role table.
        /// </summary>
        private static ws_setting_roles instance = new ws_setting_roles();
        private static CultureInfo _culture_info = new CultureInfo("cs-CZ");

        /// <summary>
        /// Filled by the marushka element during refresh; parseXML is called on this existing
        /// object rather than on a new one.
        /// </summary>
        ws_graphic_client _graphic_client = new ws_graphic_client();
        ws_user_role _passport_role;
        string _file_name = string.Empty;
        String _treeview_restriction_sql_resource;
        static String _normal_table_xml = "";
        static String _filtered_table_xml = "";
        static int _max_col_width;
        static int _initial_detail_height = 50;
        static String _initial_folder_list_width = "300px";
        static int _records_per_page;
        static String _date_format = "dd.MM.yyyy";
        static String _time_format = "dd.MM.yyyy HH:mm:ss";
        /// <summary>
        /// Maps role name to ws_user_role; refresh builds a separate table and assigns it here only
        /// after the whole file has parsed, so readers see either the old set or the new one
        /// complete.
        /// </summary>
        Hashtable roles = new Hashtable();

        /// <summary>
        /// Empty until a systemcolumns element is read; each such element replaces the whole array.
        /// </summary>
        public static WebControl.treeView.ws_system_column[] system_columns = new WebControl.treeView.ws_system_column[] {  };

        /// <summary>
        /// Null after a successful load; otherwise holds the exception that stopped the last
        /// refresh.
        /// </summary>
        Exception _last_error = null;
        static object locker = new object();

        static DateTime? _minimal_date = null;

        static WebControl.treeView.ws_authentication _authentication = new WebControl.treeView.ws_authentication();

        static bool _collapsible = false;
        // jmeno souboru s (vlastnima) rozsirenim javascriptu
        static string _user_script;
        static string _select_for_visible_tab;

        private ws_setting_roles() { }

        /// <summary>
        /// Last write time of the file at the last successful load; DateTime.MinValue until then,
        /// so the first refresh always parses.
        /// </summary>
        DateTime _last_change;

        public static CultureInfo culture_info { get { return _culture_info; } set { _culture_info = value; } }

        /// <summary>
        /// When set before refresh, its folders are put in front of every role's own folders as
        /// each role is parsed.
        /// </summary>
        public ws_user_role passport_role
        {
            get { return _passport_role; }
            set { _passport_role = value; }
        }

        /// <summary>
        /// Vraci roli na zaklade jejiho jmena (UserRole z tabulky loginy) pokud zadane jmeno nebo role 
        /// nenajde vraci null.
        /// </summary>
        public static ws_user_role FindUserRole(string UserRole)
        {
            // A missing name gives null through the Hashtable indexer and the as cast; unlike the
            // instance indexer, this does not catch the exception a null key raises.
            return instance == null ? null : instance.roles[UserRole] as ws_user_role;
        }

        public static WebControl.treeView.ws_authentication authentication
        {
            get { return _authentication; }
            set { _authentication = value; }
        }

        public String treeview_restriction_sql_resource
        {
            get { return _treeview_restriction_sql_resource; }
            set { _treeview_restriction_sql_resource = value; }
        }

        public static int max_col_width
        {
            get { return _max_col_width; }
            set { _max_col_width = value; }
        }

        public ws_graphic_client graphic_client { get { return _graphic_client; } set { _graphic_client = value; } }
        
        public static int records_per_page
        {
            get { return _records_per_page; }
            set { _records_per_page = value; }
        }

        public static string user_script
        {
            get { return _user_script; }
            set { _user_script = value; }
        }

        /// <summary>
        /// Returns default normal table view - passed to the client.
        /// </summary>
        public static string normal_table_xml
        {
            get { return _normal_table_xml; }
        }

        /// <summary>
        /// Returns default filtered table view - passed to the client.
        /// </summary>
        public static string filtered_table_xml
        {
            get { return _filtered_table_xml; }
        }

        /// <summary>
        /// Returns default percentual height of details.
        /// </summary>
        public static int initial_detail_height
        {
            get { return _initial_detail_height; }
            set { _initial_detail_height = value; }
        }

        /// <summary>
        /// Returns default percentual width of folder list.
        /// </summary>
        public static string initial_folder_list_width
        {
            get { return _initial_folder_list_width; }
            set { _initial_folder_list_width = value; }
        }

        /// <summary>
        /// Returns default date format. 
        /// Default value could be overriden in setting.xml (in main element treeview).
        /// </summary>
        public static string date_format
        {
            get { return _date_format; }
            set { _date_format = value; }
        }

        /// <summary>
        /// Returns minimal date.
        /// </summary>
        public static DateTime? minimal_date
        {
            get { return _minimal_date; }
            set { _minimal_date = value; }
        }

        public static bool collapsible
        {
            get { return _collapsible; }
            set { _collapsible = value; }
        }

        /// <summary>
        /// Returns time format. 
        /// Default value could be overriden in setting.xml (in main element treeview).
        /// </summary>
        public static string time_format
        {
            get { return _time_format; }
            set { _time_format = value; }
        }

        public static string select_for_visible_tab
        {
            get { return _select_for_visible_tab; }
            set { _select_for_visible_tab = value; }
        }

        /// <summary>
        /// Returns ws_setting_roles instance.
        /// </summary>
        public static ws_setting_roles get_instance()
        {
            return instance;
        }

        public static void refresh(string file_name)
        {
            // A missing file keeps the previously loaded settings and roles; only last_error
            // changes.
            if (!File.Exists(file_name))
            {
                instance._last_error = new FileNotFoundException("Soubor 'setting.xml' nenalezen!");
                return;
            }
            // A quick check without the lock; it is repeated inside the lock because another
            // thread may have finished the same load while this one waited.
            if (File.GetLastWriteTime(file_name) == instance._last_change) return;
            lock (locker)
            {
                if (File.GetLastWriteTime(file_name) == instance._last_change) return; 
                // These four settings go back to defaults on every reload, so removing their
                // attribute restores the default; other static settings such as max_col_width or
                // records_per_page keep their last loaded value when the attribute is absent.
                _user_script = "js/user_defined_functions.js";
                _select_for_visible_tab = null;
                _time_format = "dd.MM.yyyy HH:mm:ss";
                _date_format = "dd.MM.yyyy";
                Hashtable new_roles = new Hashtable();
                // naparsovani setting.xml

                try
                {
                    // Put back to 0 before any role reads its folders, so each reload starts the
                    // folder counter at the same value.
                    ws_folders_helper.folder_id = 0;
                    instance._file_name = file_name;

                    XmlDocument settings = new XmlDocument();
                    settings.Load(instance._file_name);
                    XmlNode treeview = settings["treeview"];
                    // Without a root treeview element the method leaves without recording the
                    // write time or an error, so the next call parses the file again.
                    if (treeview == null) return;
                    if (treeview.Attributes != null)
                        foreach (XmlAttribute atr in treeview.Attributes)
                            switch (atr.Name.ToLower())
                            {
                                // Attribute names are matched in lower case. A bad maxcolwidth
                                // becomes 0 through TryParse, while the XmlConvert conversions
                                // throw, and the catch below then aborts the whole load.
                                case "maxcolwidth": int.TryParse(atr.Value, out _max_col_width); break;
                                case "recordsperpage": _records_per_page = XmlConvert.ToInt32(atr.Value); break;
                                case "dateformat": _date_format = atr.Value; break;
                                case "timeformat": _time_format = atr.Value; break;
                                case "functiontab": _select_for_visible_tab = atr.Value; break;
                                case "treeviewrestrictionsqlresource": instance._treeview_restriction_sql_resource = atr.Value; break;
                                case "collapsible": _collapsible = XmlConvert.ToBoolean(atr.Value); break;
                                case "userjavascriptfile": _user_script = atr.Value; break;
                                // Two attribute names are accepted for each of these two settings;
                                // the last one in the element wins.
                                case "folderlistwidth": case "folderlistpercentualwidth": _initial_folder_list_width = atr.Value; break;
                                case "listofobjectspercentualheight": case "detailpercentualheight": _initial_detail_height = XmlConvert.ToInt32(atr.Value); break;
                            }
                    XmlNode child = treeview.FirstChild;
                    while (child != null)
                    {
                        // Comments, whitespace and text between elements are skipped before the
                        // name switch.
                        if (child.NodeType != XmlNodeType.Element) { child = child.NextSibling; continue; }
                        switch (child.Name.ToLower())
                        {
                            // Replaces the static authentication object with one read from this
                            // element.
                            case "authentication":
                                authentication = new WebControl.treeView.ws_authentication(child);
                                break;
                            case "systemcolumns":
                                List<WebControl.treeView.ws_system_column> lines = new List<WebControl.treeView.ws_system_column>();
                                XmlNode sub = child.FirstChild;
                                while (sub != null)
                                {
                                    // Sub-nodes not named column, including comments and
                                    // whitespace, are ignored.
                                    switch (sub.Name.ToLower())
                                    {
                                        case "column": lines.Add(new WebControl.treeView.ws_system_column(sub)); break;
                                    }
                                    sub = sub.NextSibling;
                                }
                                system_columns = lines.ToArray();
                                break;
                            case "marushka":
                                instance.graphic_client.parseXML(child);
                                break;
                            case "role":
                                ws_user_role tmp_role;
                                // Each role's folders get passport_role's folders put in front.
                                // Hashtable.Add throws on a repeated role name, which fails the
                                // whole reload and keeps the previous roles.
                                tmp_role = new ws_user_role(child);
                                tmp_role.merge_role_folders(instance.passport_role);
                                new_roles.Add(tmp_role.name, tmp_role);
                                break;
                            case "table":
                                // Both normal and filtered children must exist, or the null
                                // dereference is caught as a failed load. The inner markup is
                                // wrapped in one root, e.g. "<col/>" becomes
                                // "<data><col/></data>".
                                _normal_table_xml = "<data>" + child["normal"].InnerXml + "</data>";
                                _filtered_table_xml = "<data>" + child["filtered"].InnerXml + "</data>";
                                break;
                        }
                        child = child.NextSibling;
                    }
                    // Stored only after every element parsed, so a failed load is tried again on
                    // the next call.
                    instance._last_change = File.GetLastWriteTime(instance._file_name);
                    instance.roles = new_roles;
                    instance._last_error = null;
                    GFResources.WriteMessage("Sucessfully finished", "ws_setting_roles.refresh", "INFO", true);
                }
                catch (Exception exp)
                {
                    // Static settings assigned before the failure keep their new values, while
                    // roles and the recorded write time stay as before.
                    GFResources.WriteMessage(exp.Message, "ws_setting_roles.refresh(fileName)", "ERROR", true);
                    instance._last_error = exp;
                }
            }
        }

        public Exception last_error
        {
            get { return _last_error; }
        }

        /// <summary>
        /// Calls refresh first, which costs only two file time checks when the file is unchanged,
        /// then returns the single instance.
        /// </summary>
        public static ws_setting_roles get_instance(IDatabase passport_database, string file_name)
        {
            refresh(file_name);
            return instance;
        }

        internal static string get_cdata_section(XmlNode cData)
        {
            // Returns the value of the first CDATA child, e.g. "select 1" for <sql><![CDATA[select
            // 1]]></sql>; without a CDATA child it falls back to the node's whole InnerText.
            if (cData.HasChildNodes)
                for (XmlNode node = cData.FirstChild; node != null; node = node.NextSibling)
                    if (node is XmlCDataSection) return (node as XmlCDataSection).Value ?? "";
            return cData.InnerText;
        }

        private static string get_theme_name(int id)
        {
            // For id 5 this gives "themeId_5".
            return string.Format("themeId_{0}", id);
        }

        private static IDataObject get_theme_privs(IDatabase passport_database, IDatabaseParameters pars)
        {
            // A registered resource of that name is used when it is an ISimple; otherwise the
            // query embedded in the WebControl resources is run through SafeSelect with the same
            // parameters.
            DataInterfaces.Resource.ISimple sql_resource = GFResources.GetItem("pass_theme_user_privileges") as DataInterfaces.Resource.ISimple;
            if (sql_resource != null)
                return sql_resource.GetData(passport_database, pars);
            else
                return DataInterfaces.Implementations.DataObject.SafeSelect(
                     passport_database,
                     WebControl.Properties.Resources.pass_theme_user_tables,
                     pars);
        }

        /// <summary>
        /// Returns ws_user_role object for given user role name (UserRole column in Loginy table).
        /// </summary>
        public ws_user_role this[string index]
        {
            get
            {
                // Returns null for a missing key, for a value that is not a role and for a null
                // index, whose exception from Hashtable is swallowed.
                try { object val = roles[index]; if (val is ws_user_role) return val as ws_user_role; }
                catch { }
                return null;
            }
        }
    }

    /// <summary>
    /// Holds one role read from a role element: its folder tree, buttons and role-level tabs, plus
    /// lookups over the folder tree.
    /// </summary>
    public class ws_user_role
    {
        string _name, _title, _css;
        IRoleFolder[] _folders;
        ws_folder_button[] _buttons;
        /// <summary>
        /// Starts empty so windows can loop over it without a null check; parse_node always assigns
        /// a new array.
        /// </summary>
        IFolderTab[] _tabs = new FolderTab[] { };

        public ws_user_role() { }

        public ws_user_role(XmlNode role) : this() { parse_node(role); }


        public string name { get { return _name; } set { _name = value; } }

        public string title { get { return _title; } set { _title = value; } }

        public string css { get { return _css; } set { _css = value; } }
        public IRoleFolder[] folders { get { return _folders; } set { _folders = value; } }

        public ws_folder_button[] buttons { get { return _buttons; } set { _buttons = value; } }

        public IFolderTab[] tabs { get { return _tabs; } set { _tabs = value; } }

        /// <summary>
        /// Flattened folder list, filled on the first windows call and not rebuilt afterwards;
        /// get_allowed_tab_list reads it.
        /// </summary>
        private IRoleFolder[] _all_folders = null;

        private IRoleFolder[] get_all_folders(IRoleFolder[] folders)
        {
            // Depth-first, parent before children: A with children B and C, followed by D, gives
            // A, B, C, D. A null array gives an empty result.
            List<IRoleFolder> ret = new List<IRoleFolder>();
            if (folders != null)
                foreach (IRoleFolder folder in folders)
                {
                    ret.Add(folder);
                    ret.AddRange(get_all_folders(folder.folders));
                }
            return ret.ToArray();
        }

        public tordalor_window[] windows(string lang)
        {
            // Role-level tabs come first under their own names, then every folder's tabs in
            // flattened order, named by the folder's given_id and the tab name joined by "$".
            List<tordalor_window> ret = new List<tordalor_window>();
            foreach (IFolderTab tab in tabs)
                ret.Add(new tordalor_window(tab.name, tab.get_title(lang), tab.window, tab.sql_resource, tab.system_index, false));
            // Cached on first use, so folders assigned after the first call are not seen here.
            if (_all_folders == null) _all_folders = get_all_folders(folders);
            foreach (IRoleFolder folder in _all_folders)
                if (folder.tabs != null)
                    foreach (IFolderTab tab in folder.tabs)
                        ret.Add(new tordalor_window(folder.given_id, tab, lang));
            return ret.ToArray();
        }

        void parse_node(XmlNode role)
        {
            // Attribute names are compared in lower case; unknown attributes are ignored.
            if (role.Attributes != null)
            {
                foreach (XmlAttribute atr in role.Attributes)
                {
                    switch (atr.Name.ToLower())
                    {
                        case "name": name = atr.Value; break;
                        case "title": title = atr.Value; break;
                        case "css": css = atr.Value; break;
                    }
                }
            }
            XmlNode child = role.FirstChild;
            List<IFolderTab> tabsTmp = new List<IFolderTab>();
            for (; child != null; child = child.NextSibling)
            {
                // Non-element children are skipped. A later folders or buttons element replaces an
                // earlier one, while tab elements from every tabs element are collected together.
                if (child.NodeType != XmlNodeType.Element) continue;
                switch (child.Name.ToLower())
                {
                    case "folders":
                        _folders = ws_folders_helper.read_folders(child, null);
                        continue;
                    case "buttons":
                        _buttons = ws_folders_helper.read_buttons(child);
                        continue;
                    case "tabs":
                        foreach (XmlNode node in child.ChildNodes)
                            switch (node.Name.ToLower())
                            {
                                case "tab":
                                    tabsTmp.Add(new FolderTab(node));
                                    break;
                            }
                        break;
                }
            }
            _tabs = tabsTmp.ToArray();
        }

        public IRoleFolder get_default_node(string selected_node)
        {
            try
            {
                // Candidates are only folders that have a structured command or a window with SQL,
                // taken from the whole tree.
                List<IRoleFolder> childFolders = get_child_folders(folders);
                // With no selection the first default candidate is taken; otherwise the candidate
                // whose given_id matches ignoring case.
                IRoleFolder ret = string.IsNullOrEmpty(selected_node) ? 
                    childFolders.Find(x => x.is_default)
                    : childFolders.Find(x => x.given_id.Equals(selected_node, StringComparison.CurrentCultureIgnoreCase));
                // Falls back to the first candidate, or null when there are none; e.g. an unknown
                // selected_node with three candidates returns the first of them.
                return ret != null ? ret : (childFolders.Count > 0 ? childFolders[0] : null);
            }
            catch (Exception exp)
            { GFResources.WriteErrorMessage(exp, MethodInfo.GetCurrentMethod()); }
            return null;
        }

        public List<IRoleFolder> get_child_folders(IRoleFolder[] folders)
        {
            List<IRoleFolder> ret = new List<IRoleFolder>();
            foreach (IRoleFolder folder in folders)
            {
                // A folder is included if it has a structured command or a window with non-empty
                // SQL; its children are searched whether or not the folder itself was included.
                if (folder.structured_command() != null || (folder.window != null && !string.IsNullOrEmpty(folder.window.sql)))
                    ret.Add(folder);
                if (folder.has_childs) ret.AddRange(get_child_folders(folder.folders));
            }
            return ret;
        }

        string get_first_select_id(IRoleFolder[] folders)
        {
            string first_select = string.Empty;
            foreach (IRoleFolder folder in folders)
            {
                // Depth-first: the first folder with a structured command wins, and its client_id
                // is returned.
                if (folder.structured_command() != null) return folder.client_id;
                if (folder.has_childs) first_select = get_first_select_id(folder.folders);
                // An empty result from the children moves the search on to the next sibling.
                if (!String.IsNullOrEmpty(first_select)) return first_select;
            }
            return "";
        }

        public IRoleFolder get_folder_by_id(string folder_id)
        {
            return get_folder_by_id(folder_id, folders);
        }

        private IRoleFolder get_folder_by_id(string folder_id, IRoleFolder[] folders)
        {
            foreach (IRoleFolder folder in folders)
            {
                // client_id is compared exactly, unlike get_default_node, which compares given_id
                // ignoring case.
                if (folder.client_id == folder_id) return folder;
                if (folder.has_childs)
                {
                    IRoleFolder sub_f = get_folder_by_id(folder_id, folder.folders);
                    if (sub_f != null) return sub_f;
                }
            }
            return null;
        }

        internal void merge_role_folders(ws_user_role role)
        {
            // With no role nothing changes; otherwise the other role's folders come first and this
            // role's follow, and both arrays must be non-null.
            if (role == null) return;
            List<IRoleFolder> mergedFldrs = new List<IRoleFolder>(role.folders);
            mergedFldrs.AddRange(_folders);
            _folders = mergedFldrs.ToArray();
        }

        public string get_allowed_tab_list(string tbvs, string lang, string current_folder)
        {
            string ret = "";
            // windows also fills _all_folders, which the folder lookup below reads, so this call
            // must come first.
            tordalor_window[] tabs = this.windows(lang);
            tordalor_window[] system_tabs = Array.FindAll<tordalor_window>(tabs, new Predicate<tordalor_window>(x => x.system_index.HasValue));
            // tbvs holds one '0' or '1' flag per system_index, and must be longer than the largest
            // index of any tab.
            char[] fastTbvs = tbvs.ToCharArray();
            foreach (tordalor_window tab in system_tabs)
                if (tab.system_index.HasValue) if (fastTbvs[tab.system_index.Value] == '1')
                        ret += string.Format("{0}'{1}'", ret != "" ? "," : "", tab.name);
            // The folder is found by client_id ignoring case, but its tab entries use
            // current_folder exactly as passed.
            IRoleFolder currentFolder = Array.Find<IRoleFolder>(_all_folders, x => x.client_id.Equals(current_folder, StringComparison.CurrentCultureIgnoreCase));
            if (currentFolder != null && currentFolder.tabs != null)
                foreach (IFolderTab tab in currentFolder.tabs)
                    ret += string.Format("{0}'{1}${2}'", ret != "" ? "," : "", current_folder, tab.name);
            return string.Format("[{0}]", ret);
        }
    }

    /// <summary>
    /// Reads a window's name and sql attributes; any other attributes are ignored and unset values
    /// stay null.
    /// </summary>
    public class ws_folder_window : IFolderWindow
    {
        string _name;

        public string name { get { return _name; } set { _name = value; } }

        string _sql;

        public string sql { get { return _sql; } set { _sql = value; } }

        public ws_folder_window(XmlNode window)
        {
            if (window.Attributes != null)
                foreach (XmlAttribute atr in window.Attributes)
                    switch ((atr.Name ?? "").ToLower())
                    {
                        case "name":
                            name = atr.Value;
                            break;
                        case "sql":
                            sql = atr.Value;
                            break;
                    }
        }
    }
}

namespace elnotec.common_classes.windows
{
    /// <summary>
    /// One tab entry sent to the client, built either from a role-level tab or from a folder tab;
    /// folder_tab is set only in the second case.
    /// </summary>
    public class tordalor_window
    {
        string _name;
        IFolderTab _folder_tab;
        string _folder_name;
        string _title;
        bool _is_default;
        string _window;
        DataInterfaces.Resource.ISimple _sql;
        int? _system_index = null;

        public string name { get { return _name; } set { _name = value; } }

        public IFolderTab folder_tab { get { return _folder_tab; } set { _folder_tab = value; } }

        public string folder_name { get { return _folder_name; } set { _folder_name = value; } }

        public string title { get { return _title; } set { _title = value; } }

        public bool is_default { get { return _is_default; } set { _is_default = value; } }

        public string window { get { return _window; } set { _window = value; } }

        public int? system_index { get { return _system_index; } set { _system_index = value; } }

        public DataInterfaces.Resource.ISimple sql { get { return _sql; } set { _sql = value; } }

        public tordalor_window() { }

        public tordalor_window(string name, string title, string window, DataInterfaces.Resource.ISimple sql, bool is_default)
            : this()
        {
            this.name = name;
            this.title = title;
            this.is_default = is_default;
            this.window = window;
            this.sql = sql;
        }


        public tordalor_window(string name, string title, string window, DataInterfaces.Resource.ISimple sql, int? system_index, bool is_default)
            : this(name, title, window, sql, is_default)
        {
            this.system_index = system_index;
        }

        /// <summary>
        /// For folder "f" and tab "t" the name becomes "f$t"; title, SQL resource, system index and
        /// window are copied from the tab.
        /// </summary>
        public tordalor_window(string folder_name, IFolderTab folder_tab, string lang)
        {
            _system_index = null;
            this.folder_tab = folder_tab;
            this.folder_name = folder_name;
            name = string.Format("{0}${1}", folder_name, folder_tab.name);
            title = folder_tab.get_title(lang);
            sql = folder_tab.sql_resource;
            title = folder_tab.get_title(lang);
            system_index = folder_tab.system_index;
            window = folder_tab.window;
            is_default = is_default;
        }

        public string get_id()
        {
            // A folder tab gives "f$t" from the stored folder and tab names; any other entry gives
            // its plain name.
            return folder_tab != null ? string.Format("{0}${1}", folder_name, folder_tab.name) : name;
        }

        public string get_js()
        {
            // E.g. folder "f", tab "t", window "w", index 2, SQL id "s" gives
            // f$t:{window:'w',is_default:false,index:2,select:'s',folder:'f',tab:'t'}; the index,
            // select and folder parts are left out when their value is absent.
            return string.Format("{0}:{{window:'{1}',is_default:{2}{3}{4}{5}}}",
                get_id(), window, is_default ? "true" : "false",
                system_index.HasValue ? string.Format(",index:{0}", system_index.Value.ToString()) : "",
                sql != null ? string.Format(",select:'{0}'", sql.id) : "",
                folder_tab != null ? string.Format(",folder:'{0}',tab:'{1}'", folder_name, folder_tab.name) : "");
        }
    }

    /// <summary>
    /// Font settings for tables, defaulting to bold 8 Tahoma until a definition node overrides
    /// them.
    /// </summary>
    public class tordalor_table_font_definition : ICloneable
    {
        string _weight = "bold";
        int _size = 8;
        string _family = "Tahoma";

        public tordalor_table_font_definition() { }
        
        public tordalor_table_font_definition(XmlNode def) : this() { parse_xml(def); }


        public string weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        public int size
        {
            get { return _size; }
            set { _size = value; }
        }

        public string family
        {
            get { return _family; }
            set { _family = value; }
        }

        public Exception parse_xml(XmlNode def)
        {
            // Returns an exception instead of throwing it. A node without attributes keeps the
            // defaults; a fontsize that does not parse becomes 0.
            if (def.Attributes == null) return null;
            try
            {
                foreach (XmlAttribute atr in def.Attributes)
                    switch (atr.Name.ToLower())
                    {
                        case "fontsize":
                            int.TryParse(atr.Value, out _size);
                            break;
                        case "fontweight":
                            // Weight is trimmed and lower-cased; family is only trimmed.
                            _weight = atr.Value.Trim().ToLower();
                            break;
                        case "fontfamily":
                            _family = atr.Value.Trim();
                            break;
                    }
            }
            catch (Exception exp) { return exp; }
            return null;
        }

        public object Clone()
        {
            // The copy starts from the defaults and then gets all three values, so changes to it
            // do not affect this object.
            tordalor_table_font_definition ret = new tordalor_table_font_definition();
            ret.weight = weight;
            ret.size = size;
            ret.family = family;
            return ret;
        }
    }
}

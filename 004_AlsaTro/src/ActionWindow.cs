/*
 * Holds one window definition read from an XML node and turns it into HTML and script for a
 * requested action. ParseXml reads the node's attributes into settings. It stores the css, script,
 * defaultvalues and checkbeforeok children in fields, and builds every other element child into a
 * top-level area through the matching container prototype. prepare chooses a select by action
 * code, loads one data item and merges each area's html output into a single result. load_script
 * and check_script add the onload or oncheck text of the tabs named as visible to the window's own
 * text, and the control helpers flatten nested containers into leaf components.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using AlsaTro.Components;
using DataInterfaces.Data;
using DataInterfaces.Implementations;
using DataInterfaces.Enums;

    /// <summary>
    /// A parameterless instance acts as a prototype whose CreateObject builds parsed windows. Its
    /// areas and checks start as empty arrays, so the methods that enumerate them find nothing
    /// instead of hitting null.
    /// </summary>
    public class ActionWindow : IActionWindow, ISqlHolder
    {
        #region private variables
        private string _css;
        private string _script = null;

        /// <summary>
        /// Defaults to true; ParseXml sets it to false only when a requireauth attribute is present
        /// and is neither "true" nor "1".
        /// </summary>
        private Boolean _require_authentication = true;
        private IWindowContainer[] _areas = new IWindowContainer[0];
        private tordalor_a_check[] _check_before_ok = new tordalor_a_check[0];

        private bool _read_only = false;
        private string _oncheck;
        private string _onload;
        /// <summary>
        /// Stays null when the window node has no defaultvalues child.
        /// </summary>
        private tordalor_av_action_value[] _default_values;
        private bool _maximizable = false;
        private Hashtable _lowered_names = new Hashtable();
        private string _name;
        /// <summary>
        /// Both selects are resource keys that prepare looks up in GFResources, not SQL text run
        /// directly.
        /// </summary>
        private string _select_for_insert;
        private string _select_for_update;
        #endregion
        #region constructors
        public ActionWindow()
        { }
        public ActionWindow(XmlNode window, IWindowComponent[] UIComponents): this()
        {
                ParseXml(window, UIComponents);
        }
        #endregion
        #region IActionWindow Members
        /// <summary>
        /// UIComponentSettings compares this tag, ignoring case, with each top-level element name
        /// in the windows file to pick this prototype.
        /// </summary>
        public string tag
        { get { return "window"; } }

        public string css
        {
            get { return _css; }
            set { _css = value; }
        }

        public string script
        {
            get { return _script; }
            set { _script = value; }
        }

        public Boolean require_authentication
        {
            get { return _require_authentication; }
            set { _require_authentication = value; }
        }
        public IWindowContainer[] areas
        {
            get { return _areas; }
            set { _areas = value; }
        }
        public tordalor_a_check[] check_before_ok
        {
            get { return _check_before_ok; }
            set { _check_before_ok = value; }
        }

        public bool read_only
        {
            get { return _read_only; }
            set { _read_only = value; }
        }

        public string oncheck
        {
            get { return _oncheck; }
            set { _oncheck = value; }
        }

        public string onload
        {
            get { return _onload; }
            set { _onload = value; }
        }

        public tordalor_av_action_value[] default_values
        {
            get { return _default_values; }
            set { _default_values = value; }
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string replace_params_in_sql(string select, IDatabaseParameters sql_params)
        {
            return AlsaTro.Components.Auxiliary.replace_params_in_string(select, sql_params);
        }

        public Boolean maximizable
        {
            get { return _maximizable; }
            set { _maximizable = value; }
        }

        public string select_for_insert
        {
            get { return _select_for_insert; }
            set { _select_for_insert = value; }
        }

        public string select_for_update
        {
            get { return _select_for_update; }
            set { _select_for_update = value; }
        }

        /// <summary>
        /// Returns the first WindowDatabaseTable in area order, searching inside nested containers,
        /// or null when there is none.
        /// </summary>
        public WindowDatabaseTable get_database_table(String[] system_column)
        {
            foreach (IWindowContainer cont in areas)
            {
                IWindowComponent[] controls = get_controls_of_placeable_area(cont);
                foreach (IWindowComponent com in controls)
                    if (com is WindowDatabaseTable)
                        return com as WindowDatabaseTable;
            }
            return null;
        }

        public List<IWindowComponent> all_controls()
        {
            List<IWindowComponent> result = new List<IWindowComponent>();
            foreach (IWindowContainer area in areas)
                result.AddRange(get_controls_of_placeable_area(area));
            return result;
        }
        /// <summary>
        /// Recursion keeps only leaf components: containers are descended into but not added, and
        /// null entries are dropped. Example: an area holding [text A, container C{text B}, null]
        /// yields [A, B].
        /// </summary>
        private IWindowComponent[] get_controls_of_placeable_area(IWindowContainer area)
        {
            List<IWindowComponent> result = new List<IWindowComponent>();
            foreach (IWindowComponent com in area.controls)
            {
                if (com is IWindowContainer)
                    result.AddRange(get_controls_of_placeable_area(com as IWindowContainer));
                else if (com != null)
                    result.Add(com);
            }
            return result.ToArray();
        }


        /// <summary>
        /// Starts from the window onload, which may be null, since concatenating null adds nothing.
        /// It then appends the onload of each tab whose name matches an entry of visible_tabs,
        /// ignoring case. Only tab controls that are direct areas are searched, and the order
        /// follows areas and tabs, not visible_tabs. visible_tabs must not be null because it is
        /// enumerated.
        /// </summary>
        public string load_script(string[] visible_tabs)
        {
            string result = onload;

            List<WindowTabControlTab> selected_tabs = new List<WindowTabControlTab>();
            foreach (IWindowContainer area in areas)
                if (area is WindowTabControlContainer)
                {
                    WindowTabControlContainer area_t = area as WindowTabControlContainer;
                    foreach (WindowTabControlTab tab in area_t.tabs)
                    {
                        bool select = false;
                        foreach (String vt in visible_tabs)
                            if (tab.name.Equals(vt, StringComparison.InvariantCultureIgnoreCase))
                            {
                                select = true;
                                break;
                            }
                        if (select)
                            selected_tabs.Add(tab);
                    }
                }
            foreach (WindowTabControlTab tab in selected_tabs)
                result += tab.onload;
            return result;
        }
        public string check_script(string[] visible_tabs)
        {
            // Doubled braces in the format string produce literal braces. For example, oncheck
            // "return x>0;" becomes "f1=function(){return x>0;};result=result&& f1();".
            string result = String.IsNullOrEmpty(oncheck) ? "" : String.Format("f1=function(){{{0}}};result=result&& f1();", oncheck);

            List<WindowTabControlTab> selected_tabs = new List<WindowTabControlTab>();
            foreach (IWindowContainer area in areas)
                if (area is WindowTabControlContainer)
                {
                    WindowTabControlContainer area_t = area as WindowTabControlContainer;
                    foreach (WindowTabControlTab tab in area_t.tabs)
                    {
                        bool select = false;
                        foreach (String vt in visible_tabs)
                        {
                            if (tab.name.Equals(vt, StringComparison.InvariantCultureIgnoreCase))
                            {
                                select = true;
                                break;
                            }
                        }
                        if (select)
                            selected_tabs.Add(tab);
                    }
                }
            foreach (WindowTabControlTab tab in selected_tabs)
            {
                // A tab check that returns undefined counts as passing; any other return value is
                // ANDed into the result.
                if (!String.IsNullOrEmpty(tab.oncheck))
                    result += String.Format("f1=function(){{{0}}};r1=f1();result=result&&(r1!=undefined?r1:true);", tab.oncheck);
            }
            // The declarations and the final return are wrapped around the checks only when
            // something was generated, so a window with no checks gives an empty string rather
            // than a function body.
            if (!String.IsNullOrEmpty(result))
                result = "var f1=undefined,result=true,r1;" + result + "return result;";
            return result;
        }

        public bool used_in_actions
        {
            get { return true; }
        }

        /// <summary>
        /// Chooses the select by action code, ignoring case: "u" uses select_for_update and "p"
        /// uses the passed select. "i" and "s" use the passed select when it is non-empty,
        /// otherwise select_for_insert. Any other code, or null, leaves sql empty.
        /// </summary>
        public tordalor_av_window_prepared prepare(string default_tab, IDatabaseParameters sql_params, string select, string action, string[] visible_tabs, IDatabase database)
        {
            string sql = "";
            IDataObject item = null;
            switch ((action ?? "").ToLower())
            {
                case "u":
                    sql = select_for_update;
                    break;
                case "p":
                    sql = select;
                    break;
                case "i":
                case "s":
                    sql = (!String.IsNullOrEmpty(select)) ? select : select_for_insert;
                    break;
            }
            if (String.IsNullOrEmpty(sql))
            { // fake item
                item = new DataObject(sql_params);
            }
            else
            {
                DataInterfaces.Resource.ISimple res = AlsaTro.Resouces.GFResources.GetItem(sql) as DataInterfaces.Resource.ISimple;
                if (res != null)
                    item = res.GetData(database, sql_params);
                else
                    return new tordalor_av_window_prepared(String.Format("nebyl nalezen select {0}", sql));
            }
            // A data error does not stop rendering; its message becomes the result's error text
            // and the areas are still rendered.
            String errmsg = item.error != null ? item.error.Message : String.Empty;
            tordalor_av_window_prepared result = new tordalor_av_window_prepared(errmsg);
            // Uses the action exactly as passed, not lower-cased. For action "u" this emits
            // top.global_settings.actions={u:{def_chks:{}}};.
            result.script += String.Format("top.global_settings.actions={{{0}:{{def_chks:{{}}}}}};", action);
            foreach (IWindowComponent cont in areas)
                result.Merge(cont.html(action, read_only, default_tab, visible_tabs, item, sql_params, database));
            return result;
        }
        #endregion

        /// <summary>
        /// Returns the value of the first CDATA child, with a null value turned into "". When there
        /// is no CDATA child it returns the node's whole InnerText, so
        /// &lt;script&gt;&lt;![CDATA[a&lt;b]]&gt;&lt;/script&gt; gives "a&lt;b".
        /// </summary>
        private string get_cdata_section(XmlNode cData)
        {
            if (cData.HasChildNodes)
            {
                for (XmlNode child = cData.FirstChild; child != null; child = child.NextSibling)
                    if (child is XmlCDataSection)
                        return (child as XmlCDataSection).Value??"";
            }
            return cData.InnerText;
        }
        /// <summary>
        /// Reports failure by returning the exception instead of throwing, and returns null on
        /// success. Attribute fields set before a failure keep their new values.
        /// </summary>
        public Exception ParseXml(XmlNode window, IWindowComponent[] UIComponents)
        {
            try
            {
                if (window.Attributes != null)
                    foreach (XmlAttribute att in window.Attributes)
                    {
                        switch (att.Name.ToLower())
                        {
                            case "requireauth":
                                _require_authentication = att.Value.Equals("true", StringComparison.CurrentCultureIgnoreCase) || att.Value.Equals("1");
                                break;
                            case "name":
                                _name = att.Value.Trim();
                                break;
                            case "maximizable":
                                // TryParse accepts only "true" or "false" in any case, so "1" or
                                // an unparsable value leaves maximizable false.
                                Boolean.TryParse(att.Value, out _maximizable);
                                break;
                            case "selectforinsert":
                                select_for_insert = att.Value;
                                break;
                            case "selectforupdate":
                                select_for_update = att.Value;
                                break;
                            case "oncheck":
                                oncheck = att.Value;
                                break;
                            case "onload":
                                onload = att.Value;
                                break;
                            case "readonly":
                                read_only = att.Value.Equals("true", StringComparison.InvariantCultureIgnoreCase) || att.Value.Equals("1");
                                break;
                        }
                    }
                XmlNode node = window.FirstChild;
                List<IWindowContainer> containers = new List<IWindowContainer>();
                List<tordalor_a_check> checks = new List<tordalor_a_check>();
                while (node != null)
                {
                        switch (node.Name.ToLower())
                        {
                            case "css":
                                css = get_cdata_section(node);
                                break;
                            case "script":
                                script = get_cdata_section(node);
                                break;
                            case "defaultvalues":
                                default_values = parse_default_values(node);
                                break;
                            case "checkbeforeok":
                                // Only <check> children become checks; any other child of
                                // checkbeforeok is skipped.
                                XmlNode check_childs = node.FirstChild;
                                while (check_childs != null)
                                {
                                    switch (check_childs.Name.ToLower())
                                    {
                                        case "check":
                                        checks.Add(new tordalor_a_check(check_childs));
                                        break;
                                    }
                                    check_childs = check_childs.NextSibling;
                                }
                                break;
                            default:
                                // Text, comment and whitespace nodes are skipped so that only
                                // elements are matched against components.
                                if (node.NodeType != XmlNodeType.Element)
                                    break;
                                // Picks the first container prototype whose tag equals the element
                                // name, ignoring case. When none matches, Find returns null and
                                // the next line throws a NullReferenceException, which the catch
                                // below returns.
                                IWindowComponent control = Array.Find(UIComponents, x => (x is IWindowContainer) && x.tag.Equals(node.Name, StringComparison.CurrentCultureIgnoreCase));
                                // Top-level areas get a null parent, because the window itself is
                                // not a component parent.
                                containers.Add((control as IWindowContainer).CreateObject(null, node, UIComponents));
                                break;
                        }
                    node = node.NextSibling;
                }
                // Checks and areas are assigned only after the whole loop, so a failure partway
                // through leaves their earlier values in place.
                check_before_ok = checks.ToArray();
                areas = containers.ToArray();
            }
            catch (Exception ex)
            {
                AlsaTro.Components.Auxiliary.write_debug_message("tordalor_av_window.ParseXml(...)", "ERROR", ex.Message);
                return ex;
            }
            return null;
        }

        /// <summary>
        /// Each &lt;element&gt; child starts from Empty and takes its name, valuetype and
        /// defaultvalue attributes. It is kept only if isEmpty is false afterwards; other element
        /// names are ignored.
        /// </summary>
        private tordalor_av_action_value[] parse_default_values(XmlNode def_values)
        {
            List<tordalor_av_action_value> result = new List<tordalor_av_action_value>();
            XmlNode node = def_values.FirstChild;
            while (node!=null)
            {
                if (node.NodeType != XmlNodeType.Element)
                {
                    node = node.NextSibling;
                    continue;
                }
                switch (node.Name.ToLower())
                {
                    case "element":
                        tordalor_av_action_value val = tordalor_av_action_value.Empty;
                        if (node.Attributes != null)
                        {
                            foreach (XmlAttribute att in node.Attributes)
                                switch (att.Name.ToLower())
                                {
                                    case "name":
                                        val.column_name = att.Value;
                                        break;
                                    case "valuetype":
                                        val.type = tordalor_av_action_value.decode_type(att.Value);
                                        break;
                                    case "defaultvalue":
                                        val.set_value(att.Value);
                                        break;
                                }
                        }
                        if (!val.isEmpty)
                            result.Add(val);
                        break;
                }
                node = node.NextSibling;
            }

            return result.ToArray();
        }

        #region IActionWindow Members


        /// <summary>
        /// Called on the prototype by UIComponentSettings to build a new window from one element of
        /// the definitions file.
        /// </summary>
        public IActionWindow CreateObject(XmlNode node, IWindowComponent[] UIComponents)
        {
            return new ActionWindow(node, UIComponents);
        }

        #endregion

        #region IWindowComponent Members


        /// <summary>
        /// A window is a root, so it has no parent element.
        /// </summary>
        public IWindowComponent parent_element
        {
            get { return null; }
        }

        public bool control_for_edit
        {
            get { return false; }
        }

        #endregion
    }

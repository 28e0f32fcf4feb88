/*
 * Loads action definitions from an XML file and turns them into objects that produce client-side
 * script text and run database batches. tordalor_a_actions parses the root "actions" element into
 * tordalor_a_action objects and keeps them in a shared singleton. The singleton is rebuilt
 * whenever the file's last-write time changes. Each action reads its checks, temporary variables,
 * one executable, batch lists and after-actions from its child elements. tordalor_a_check and
 * tordalor_a_condition compare the first row of a SQL resource, or of the request parameters,
 * against configured values, and return the script of the first condition that matches. An empty
 * string means nothing fired.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using DataInterfaces.Data;
using DataInterfaces.Implementations;
using DataInterfaces.Resource;
using AlsaTro.Authentication;
using AlsaTro.Resouces;
using AlsaTro.Components;


/// <summary>
/// One parsed action element: its name, the pre-run checks, the single executable, the batch lists,
/// the temporary variables and the after-run behaviour. Everything is filled in by the XmlNode
/// constructor, and nested objects receive a reference to this instance.
/// </summary>
public class tordalor_a_action
{
    private string _name;
    private spsi_a_executable _executable;
    private IActionAfter _after_done;
    private tordalor_a_check[] _do_after_action;


    /// <summary>
    /// Empty arrays rather than null, so an action whose XML has no matching section still yields
    /// zero-length arrays. The exception is _do_after_action, which stays null when no
    /// doafteractions element exists.
    /// </summary>
    private tordalor_a_check[] _checks = new tordalor_a_check[] { };
    private tordalor_a_batch[] _batches = new tordalor_a_batch[] { };
    private tordalor_av_action_value[] _variables = new tordalor_av_action_value[] { };

    /// <summary>
    /// Reads the name attribute, then walks the direct children once. Tag names are lower-cased, so
    /// matching is case-insensitive. Unknown children are ignored.
    /// </summary>
    public tordalor_a_action(XmlNode action)
    {
        // Attributes is null only for non-element nodes. An element is still required to carry a
        // name attribute for the next line to find it.
        if (action.Attributes == null)
            throw new Exception("nelze vytvořit akci bez pojmenování. Prosím doplňte element <action name=\"xxx\">");

        name = action.Attributes["name"].Value;

        XmlNode xn = action.FirstChild;
        // These lists live outside the loop. Repeated checkbefore, batches or settemporaryvariable
        // elements therefore accumulate: with two batches elements of two batch entries each, the
        // second assignment holds all four.
        var cs = new List<tordalor_a_check>();
        var bs = new List<tordalor_a_batch>();
        var var_list = new List<tordalor_av_action_value>();


        while (xn != null)
        {
            string name = xn.Name.ToLower();

            switch (name)
            {
                case "settemporaryvariable":
                    {
                        XmlNode temp_n = xn.FirstChild;
                        while (temp_n != null)
                        {
                            if (temp_n.NodeType == XmlNodeType.Element && temp_n.Name.ToLower() == "variable")
                                var_list.Add(new tordalor_av_action_value(temp_n));
                            temp_n = temp_n.NextSibling;
                        }
                        // Assigned inside the case, so variables keeps its empty default when no
                        // settemporaryvariable element exists.
                        variables = var_list.ToArray();
                        break;
                    }

                case "checkbefore":
                    {
                        XmlNode check_nodes = xn.FirstChild;
                        while (check_nodes != null)
                        {
                            if (check_nodes.NodeType == XmlNodeType.Element && check_nodes.Name.ToLower() == "check")
                                cs.Add(new tordalor_a_check(check_nodes));
                            check_nodes = check_nodes.NextSibling;
                        }
                        break;
                    }
                // Only the first child element with a recognised tag becomes the executable. After
                // a match, wnd is set to null to end the scan. Text nodes and unrecognised
                // elements just advance to the next sibling.
                case "execution":
                    XmlNode wnd = xn.FirstChild;
                    // Declared outside the loop so that a match found on one iteration is still
                    // visible at the check below.
                    spsi_a_executable tordalor = null;

                    while (wnd != null)
                    {
                        if (wnd.NodeType == XmlNodeType.Element)
                        {
                            name = wnd.Name.ToLower();
                            switch (name)
                            {
                                case "messagebox":
                                    tordalor = new tordalor_a_messagebox(wnd);
                                    break;

                                case "showactionwindow":
                                    tordalor = new tordalor_a_window(wnd, this);
                                    break;

                                case "showstaticwindow":
                                    tordalor = new tordalor_a_static_window(wnd, this);
                                    break;

                                case "runbatch":
                                    // runbatch takes no XML node, only this action, so its
                                    // behaviour comes from the action's own batches.
                                    tordalor = new tordalor_a_run_batch(this);
                                    break;

                                case "downloadeldocument":
                                    tordalor = new tordalor_a_download(wnd, this);
                                    break;

                                case "uploaddocuments":
                                    tordalor = new tordalor_a_upload(wnd, this);
                                    break;

                                case "savereport":
                                    tordalor = new tordalor_a_save_report(wnd, this);
                                    break;

                                case "sendemail":
                                    tordalor = new tordalor_a_send_email(wnd, this);
                                    break;

                                case "exportsqlcommand":
                                    tordalor = new tordalor_a_export_sql_command(wnd, this);
                                    break;

                                case "exportactualfolder":
                                    tordalor = new tordalor_a_export_actual_folder(wnd, this);
                                    break;

                                case "getfilefromrepository":
                                    tordalor = new tordalor_a_file_from_repository(wnd, this);
                                    break;
                            }

                        }

                        if (tordalor != null)
                        {
                            executable = tordalor;
                            wnd = null;
                        }
                        else
                            wnd = wnd.NextSibling;
                    }

                    break;
                case "batches":
                    XmlNode xml_batch = xn.FirstChild;
                    while (xml_batch != null)
                    {
                        // Not filtered by node type. Text and comment nodes are still skipped
                        // because their names ("#text", "#comment") never equal "batch".
                        if (xml_batch.Name.ToLower() == "batch")
                            bs.Add(new tordalor_a_batch(xml_batch));
                        xml_batch = xml_batch.NextSibling;
                    }
                    batches = bs.ToArray();
                    break;
                // The refresh tags overwrite _after_done, so the last one wins. Each doafteraction
                // child is collected as a conditional check instead.
                case "doafteractions":
                    List<tordalor_a_check> after_checks = new List<tordalor_a_check>();

                    XmlNode after_node = xn.FirstChild;
                    while (after_node != null)
                    {
                        string after_action = after_node.Name.ToLower();
                        switch (after_action)
                        {
                            case "refreshtab":
                                _after_done = new tordalor_a_refresh_tab(after_node);
                                break;
                            case "refreshall":
                                _after_done = new tordalor_a_refresh_all(after_node);
                                break;
                            case "showobject":
                                _after_done = new tordalor_a_show_object(after_node, this.name);
                                break;
                            case "norefreshaction":
                                _after_done = new tordalor_a_no_action(after_node);
                                break;
                            case "doafteraction":
                                after_checks.Add(new tordalor_a_check(after_node));
                                break;
                        }
                        after_node = after_node.NextSibling;
                    }
                    _do_after_action = after_checks.ToArray();
                    // When conditional after-actions exist, the plain after-action chosen so far
                    // (which may be null) is wrapped together with them, and the wrapper becomes
                    // after_done. ToArray never returns null, so only the length decides.
                    if (_do_after_action != null && _do_after_action.Length > 0)
                        _after_done = new tordalor_a_fake_doafter(_after_done, _do_after_action);
                    break;
            }
            xn = xn.NextSibling;
        }

        // Checks are assigned once after the walk, so every checkbefore element found contributes.
        checks = cs.ToArray();
    }




    #region [vlastnosti]
    public string name { get { return _name; } set { _name = value; } }
    public tordalor_a_check[] checks { get { return _checks; } set { _checks = value; } }
    public spsi_a_executable executable { get { return _executable; } set { _executable = value; } }
    public tordalor_a_batch[] batches { get { return _batches; } set { _batches = value; } }
    public IActionAfter after_done { get { return _after_done; } set { _after_done = value; } }
    public tordalor_av_action_value[] variables { get { return _variables; } set { _variables = value; } }
    #endregion


    /// <summary>
    /// Runs the pre-run checks in declaration order. The first non-empty script is returned at once
    /// and the remaining checks are not evaluated. An empty string means every check passed or none
    /// exist.
    /// </summary>
    public string check_action(IDatabase db, IDatabaseParameters parameters)
    {
        if (checks != null && checks.Length > 0)
            foreach (var item in checks)
            {
                string res = item.javascript(db, parameters);
                if (!string.IsNullOrEmpty(res))
                    return res;

            }
        return "";
    }
}
/// <summary>
/// Process-wide cache of all actions from one file. Lookup is by lower-cased name through a
/// Hashtable, and action_array keeps the file order for enumeration. The private constructor
/// together with the static instance makes this a singleton.
/// </summary>
public class tordalor_a_actions
{
    private static string _file_name;
    private static tordalor_a_actions instance = new tordalor_a_actions();
    /// <summary>
    /// Starts at MinValue so the first call with an existing file always differs and triggers a
    /// load.
    /// </summary>
    private static DateTime _last_file_write = DateTime.MinValue;
    /// <summary>
    /// Serialises reloads so two threads seeing a changed timestamp do not parse the file at the
    /// same time.
    /// </summary>
    private static object locker = new object();
    private tordalor_a_actions() { }
    private System.Collections.Hashtable actions = new System.Collections.Hashtable();
    private tordalor_a_action[] action_array = new tordalor_a_action[] { };


    #region[public]
    /// <summary>
    /// Counts entries in the Hashtable, which matches the number of action elements successfully
    /// loaded.
    /// </summary>
    public int get_action_count { get { return actions.Count; } }
    /// <summary>
    /// Returns the cached instance without checking the file. Before any successful load it holds
    /// no actions.
    /// </summary>
    public static tordalor_a_actions get_instance() { return instance; }

    #endregion

    #region[metody]
    /// <summary>
    /// Reloads the cache when the file's last-write time differs from the stored one, then returns
    /// the singleton. A missing file only logs a message and returns whatever is already loaded.
    /// </summary>
    public static tordalor_a_actions get_instance(string file_name)
    {
        if (!System.IO.File.Exists(file_name))
        {
            AlsaTro.Components.Auxiliary.write_debug_message("tordalor_a_actions->get_instance->ERROR:\r\nSoubor " + file_name + " nenalezen!");
            return instance;
        }

        if (System.IO.File.GetLastWriteTime(file_name) != _last_file_write)
        {
            lock (locker)
            {
                try
                {
                    // Checked a second time inside the lock, because another thread may have
                    // finished the reload while this one waited.
                    if (System.IO.File.GetLastWriteTime(file_name) != _last_file_write)
                    {
                        AlsaTro.Components.Auxiliary.write_debug_message("aps_a_actions->get_instance->entered");

                        // The new table is built locally and swapped in only after the whole file
                        // parses. A parse failure therefore leaves the previous actions in place.
                        System.Collections.Hashtable actions = new System.Collections.Hashtable();

                        var Doc = new XmlDocument();
                        Doc.Load(file_name);
                        
                        // Requires a root element named exactly "actions". If it is absent, the
                        // null dereference is caught below and only logged.
                        XmlNode xn = Doc["actions"].FirstChild;

                        List<tordalor_a_action> list = new List<tordalor_a_action>();
                        while (xn != null)
                        {
                            if (xn.NodeType != XmlNodeType.Element)
                                xn = xn.NextSibling;
                            else
                            {
                                string name = xn.Name.ToLower();
                                switch (name)
                                {
                                    case "action":
                                        tordalor_a_action new_action = new tordalor_a_action(xn);
                                        // Hashtable.Add throws on a duplicate key. Two actions
                                        // named "Save" and "save" abort the whole reload into the
                                        // catch block, so the old data and old timestamp stay and
                                        // the next call retries.
                                        actions.Add(new_action.name.ToLower(), new_action);
                                        list.Add(new_action);
                                        break;

                                }
                                xn = xn.NextSibling;
                            }
                        }

                        instance.action_array = list.ToArray();
                        instance.actions = actions;
                        _file_name = file_name;
                        // The timestamp is recorded only after a successful parse, so a failed
                        // load is attempted again on every call until the file loads.
                        _last_file_write = System.IO.File.GetLastWriteTime(_file_name);
                        AlsaTro.Components.Auxiliary.write_debug_message("aps_a_actions->get_instance->finished");


                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged, not rethrown, so callers always get an instance, possibly
                    // with stale or no actions.
                    AlsaTro.Components.Auxiliary.write_debug_message("aps_a_actions->get_instance->ERROR:\r\n" + ex.Message);
                }
            }
        }


        return instance;
    }
    /// <summary>
    /// Case-insensitive lookup: the key is lower-cased just as at load time. A null name or an
    /// unknown name yields null rather than an exception.
    /// </summary>
    public tordalor_a_action this[string name]
    {
        get
        {
            if (name == null)
                return null;

            object ret = actions[name.ToLower()];
            if (ret != null)
                return ret as tordalor_a_action;
            else
                return null;
        }
    }


    public tordalor_a_action[] get_actions { get { return action_array; } }

    #endregion

}
/// <summary>
/// One batch reference. Its name may list several batch resources, and it has a flag that decides
/// whether they run inside a transaction.
/// </summary>
public class tordalor_a_batch
{
    private string _name;
    private string _password_field;
    /// <summary>
    /// Defaults to true, so a batch without an intransaction attribute runs transactionally.
    /// </summary>
    private bool _in_transaction = true;

    public string name { get { return _name; } set { _name = value; } }
    public bool in_transaction { get { return _in_transaction; } set { _in_transaction = value; } }
    public string password_field { get { return _password_field; } set { _password_field = value; } }

    public tordalor_a_batch(System.Xml.XmlNode batch)
    {
        if (batch.Attributes != null)
            foreach (System.Xml.XmlAttribute item in batch.Attributes)
                switch (item.Name.ToLower())
                {
                    case "name":
                        name = item.Value;
                        break;

                    case "intransaction":
                        // bool.TryParse writes false on failure. An unparsable value such as "yes"
                        // therefore switches transactions off instead of keeping the default.
                        bool.TryParse(item.Value, out _in_transaction);
                        break;

                    case "newpasswordfield":
                        password_field = item.Value;
                        break;
                }
    }
    public tordalor_a_batch() { }
    public tordalor_a_batch(string name)
    {
        this.name = name;
    }
    /// <summary>
    /// Runs every batch action in order against the database. It reports failure by returning the
    /// exception, with null meaning success, and does not throw.
    /// </summary>
    public System.Exception ProcessBatch(DataInterfaces.Data.IDatabase database, IDatabaseParameters parameters)
    {
        string actual_language = AlsaTro.Components.Auxiliary.get_language(parameters);
        //spuštění transakce podle aktuálního indikátoru
        
        if (!database.InTransaction && in_transaction)
            database.StartTransaction();
        else if (database.InTransaction && !in_transaction)
            database.Commit();

        try
        {
            AlsaTro.Components.Auxiliary.write_debug_message("running batch: " + this.name.Trim('\n', '\r'), "tordalor_a_batch->ProcessBatch", "INFO", true);

            // Stops at the first action whose result carries an error. That error is logged with
            // its SQL and parameters and then returned, so later actions never run.
            foreach (var batches in GetBatchActions(parameters))
            {
                IDataSimpleReturn idsr = batches.Process(database, parameters, actual_language);
                if (idsr.error != null)
                {
                    AlsaTro.Components.Auxiliary.write_debug_message(idsr.error, "tordalor_a_batch->ProcessBatch", idsr.sql, idsr.parameters);
                    return idsr.error;
                }
            }
            //ukončení transakce podle indikátoru
            if (database.InTransaction) database.Commit();
            return null;
        }
        catch (Exception ex)
        {
            // Covers exceptions such as a missing batch resource from GetBatchActions, which are
            // handed back like action errors.
            return ex;
        }
        finally
        {
            // Reached on every exit path. After an early error return or an exception, a
            // still-open transaction is rolled back, discarding that batch's partial work.
            if (database.InTransaction)
                database.Rollback();
        }
    }

    /// <summary>
    /// Resolves each comma- or semicolon-separated name to an IBatch resource and concatenates
    /// their actions in list order. For example, "A; B" yields A's actions followed by B's. The
    /// parameter is not used here.
    /// </summary>
    public IBatchAction[] GetBatchActions(IDatabaseParameters batch_values)
    {
        List<IBatchAction> res = new List<IBatchAction>();
        foreach (var item in this.name.Split(new string[] { ",", ";" }, StringSplitOptions.RemoveEmptyEntries))
        {
            string batch_name = item.Trim(new char[] { '\r', '\n', ' ' });
            object batch_item = GFResources.GetItem(batch_name);
            // A name that resolves to nothing or to a non-batch resource throws, so none of the
            // batches run.
            if (!(batch_item is IBatch))
                throw new System.Exception(string.Format("Nebyl nalezen BATCH {0}.", batch_name));

            IBatch bc = batch_item as IBatch;

            res.AddRange(bc.actions);
        }
        return res.ToArray();
    }
}
/// <summary>
/// One check: an optional SQL resource, a list of conditions, and an optional set of tabs that
/// limits when the check applies. Three evaluation methods differ in which result they return and
/// how they treat missing data.
/// </summary>
public class tordalor_a_check
{
    public tordalor_a_check() { }
    public tordalor_a_check(tordalor_a_condition[] conditions) { this.conditions = conditions; }
    #region [promenne]
    private tordalor_a_condition[] _conditions;
    private string _select;
    private string[] _visible_tabs = new string[] { };
    #endregion


    public tordalor_a_check(XmlNode check)
        : this()
    {
        XmlNode xn = check.FirstChild;

        if (check.Attributes != null)
            foreach (XmlAttribute xa in check.Attributes)
            {
                switch (xa.Name.ToLower())
                {
                    case "select":
                        this.select = xa.Value;
                        break;

                    case "forvisibletabs":
                        // Split without removing empty entries, so "A;;B" produces an empty tab
                        // name alongside A and B.
                        _visible_tabs = string.IsNullOrEmpty(xa.Value) ? new string[] { } : xa.Value.Split(new char[] { ',', ';' });
                        break;
                }
            }

        var com = new List<tordalor_a_condition>();

        // Only children named "condition" are kept. Other nodes, including text, are ignored
        // because their names never match.
        while (xn != null)
        {
            string name = xn.Name.ToLower();

            switch (name)
            {
                case "condition":
                    com.Add(new tordalor_a_condition(xn));
                    break;

            }
            xn = xn.NextSibling;
        }
        conditions = com.ToArray();
    }


    #region [vlastnosti]
    public string[] visible_tabs { get { return _visible_tabs; } set { _visible_tabs = value; } }
    public tordalor_a_condition[] conditions { get { return _conditions; } set { _conditions = value; } }
    public string select { get { return _select; } set { _select = value; } }

    #endregion

    /// <summary>
    /// Finds a column in data.columns by case-insensitive name. If the name contains a
    /// brace-wrapped part, only that part is matched: "{ID}" looks for "ID". Any exception, such as
    /// null columns, yields -1.
    /// </summary>
    private int _findColumnIndex(string name, IDataObject data)
    {
        try
        {

            string cname = name;
            Match m = Regex.Match(name, @"\{(?<name>.*?)\}", RegexOptions.IgnoreCase);
            if (m.Success)
                cname = m.Groups["name"].Value;

            return Array.FindIndex<IReaderColumn>(data.columns, x => x.name.Equals(cname, StringComparison.CurrentCultureIgnoreCase));
        }
        catch { }
        return -1;
    }



    /// <summary>
    /// Chooses the after-action script. Without conditions, the given executable is used directly.
    /// Otherwise the first condition that holds returns its own do_after_operation. If none holds,
    /// the given executable is used, or a no-action fallback when it is null.
    /// </summary>
    public string do_after_javascript(DataInterfaces.Data.IDatabase db, IActionAfter executable, bool ie, IDatabaseParameters parameters)
    {
        string db_log = "\r\n******************* kontrola hodnot (do_after_javascript) *******************\r\n";
        if (conditions != null && conditions.Length > 0)
        {

            IDataObject data = null;
            if (string.IsNullOrEmpty(select))
            {
                // Without a select, the request parameters themselves serve as the single data row
                // to test.
                data = new DataInterfaces.Implementations.DataObject(parameters);
            }
            else
            {
                if (!(GFResources.GetItem(select) is DataInterfaces.Resource.ISimple dbb))
                    return new tordalor_a_message(string.Format("Nenalezen SQL zdroj: \\'{0}\\'", select)).javascript(parameters);

                data = dbb.GetData(db, parameters);
            }

            if (data.error != null)
                return new tordalor_a_message(data.error.Message).javascript(parameters);

            foreach (var cond in conditions)
            {
                // The index comes from data.columns, but the bounds test uses data.names. The two
                // arrays are assumed to line up.
                int idx = _findColumnIndex(cond.column, data);

                if (idx > -1 && idx < data.names.Length)
                {
                    // An empty result set skips the condition instead of reporting it, so with no
                    // rows the fallback executable decides.
                    if (data.data.Length == 0)
                        continue;
                    ObjConvertor val = new ObjConvertor(data.data[0][idx]);

                    // A literal value takes precedence. Otherwise the field text has parameters
                    // substituted into it. Only the first row is compared, and a null cell becomes
                    // an empty string.
                    string sql_testing_value = !string.IsNullOrEmpty(cond.value) ? cond.value : AlsaTro.Components.Auxiliary.replace_params_in_string(cond.field, parameters);

                    bool result = cond.CompareTo(val.isNull ? "" : val.asString, !string.IsNullOrEmpty(cond.value) ? cond.value : AlsaTro.Components.Auxiliary.replace_params_in_string(cond.field, parameters));

                    db_log += string.Format("\t({0})->{3} {2} {1} ==> {4}\r\n", cond.column, val.asString, cond.operation.ToString(), sql_testing_value, result);

                    if (result)
                    {
                        AlsaTro.Components.Auxiliary.write_debug_message(db_log);
                        return cond.do_after_operation.get_code(db,ie, parameters);
                    }
                }
                else
                {
                    // A missing column is only logged, and the loop moves on to the next
                    // condition.
                    db_log += string.Format("\t{0} nenalezeno v seznamu hodnot!", cond.column);
                }
            }
        }
        else
        {
            AlsaTro.Components.Auxiliary.write_debug_message("\r\n\tNebyla provedena žádná kontrola podmínek - nebyly nalezeny\r\n");
            return executable.get_code(db,ie,parameters);
        }


        AlsaTro.Components.Auxiliary.write_debug_message(db_log);

        if(executable == null)
            return new tordalor_a_no_action().get_code(db,ie,parameters);

        return executable.get_code(db,ie,parameters);

    }


    /// <summary>
    /// Evaluates the conditions for a tab-bound check and returns the script of the first condition
    /// that holds, or an empty string. Unlike javascript, missing columns and empty data produce a
    /// message script instead of an exception.
    /// </summary>
    public string tordalor_av_javascript(IDatabase db, IDatabaseParameters parameters, string visible_tabs)
    {

        bool process = false;

        // Tab matching is case-insensitive on both sides. For example, check tabs "A;B" with
        // caller tabs "b" match, so the check runs.
        var inst_vsb_tabs = (visible_tabs ?? "").Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (var act in this.visible_tabs)
            foreach (var ins in inst_vsb_tabs)
                process = process || ins.Equals(act, StringComparison.InvariantCultureIgnoreCase);


        // The check is skipped only when it names tabs, none of them matches, and the caller
        // actually supplied tabs. A null or empty caller list lets every check run.
        if (this.visible_tabs.Length > 0 && !process)
            if (visible_tabs != null && visible_tabs.Length > 0)
            {
                AlsaTro.Components.Auxiliary.write_debug_message($"Pro podmínku nebyla nalezena viditelná záložka/y {visible_tabs}");
                return "";
            }
        

        string db_log = "\r\n******************* kontrola hodnot (tordalor_av_javascript) *******************\r\n";

        IDataObject data = null;
        if (string.IsNullOrEmpty(select))
        {
            data = new DataInterfaces.Implementations.DataObject(parameters);
        }
        else
        {
            if (!(GFResources.GetItem(select) is DataInterfaces.Resource.ISimple dbb))
                return new tordalor_a_message(string.Format("Nenalezen SQL zdroj: \\'{0}\\'", select)).javascript(parameters);

            data = dbb.GetData(db, parameters);
        }

        if (data.error != null)
            return new tordalor_a_message(data.error.Message).javascript(parameters);

        foreach (var cond in this.conditions)
        {
            List<string> dataColumns = new List<string>(data.names);
            int idx = dataColumns.FindIndex(p => p.Equals(cond.column, StringComparison.CurrentCultureIgnoreCase));

            if (idx > -1 && idx < data.names.Length)
            {
                if (data.data.Length == 0)
                    return new tordalor_a_message("Select pro CHECK nevrací žádná data!").javascript(parameters);
                ObjConvertor val = new ObjConvertor(data.data[0][idx]);
                //najít proměnnou, proti které se testuje
                string sql_testing_value = !string.IsNullOrEmpty(cond.value) ? cond.value == "null" ? "" : cond.value : AlsaTro.Components.Auxiliary.replace_params_in_string(cond.field, parameters, true);

                bool result = cond.CompareTo(val.isNull ? "" : val.asString, sql_testing_value);

                db_log += string.Format("\t({0})->{1} {2} {3} ==> {4}\r\n", cond.column, val.asString, cond.operation.ToString(), sql_testing_value, result);

                if (result)
                {
                    AlsaTro.Components.Auxiliary.write_debug_message(db_log);
                    return cond.executable.javascript(parameters);
                }
            }
            else if (!cond.ignore_missing_fields)
            {
                db_log += $"\tSloupec \\'{cond.column}\\' uvedený ke kontrole není ve výčtu sloupců\r\n*****************************************************************************\r\n";
                AlsaTro.Components.Auxiliary.write_debug_message(db_log);
                return new tordalor_a_message($"Sloupec \\'{cond.column}\\' uvedený ke kontrole není ve výčtu sloupců").javascript(parameters);
            }

        }

        AlsaTro.Components.Auxiliary.write_debug_message(db_log);
        return "";

    }

    /// <summary>
    /// Evaluates the pre-run check used by tordalor_a_action.check_action. With a select, a missing
    /// resource, a query error or an empty result each return an error message box. Otherwise the
    /// first condition that holds returns its executable's script, and an empty string means the
    /// check passed.
    /// </summary>
    public string javascript(IDatabase db, IDatabaseParameters parameters)
    {
        string db_log = "\r\n******************* kontrola hodnot (javascript) *******************\r\n";

        IDataObject data = null;
        if (!string.IsNullOrEmpty(select))
        {
            ISimple ss = GFResources.GetItem(select) as ISimple;
            if (ss == null)
            {
                db_log += string.Format("Nenalezen SQL zdroj {0}", select);
                AlsaTro.Components.Auxiliary.write_debug_message(db_log);
                return new tordalor_a_messagebox(AlsaTro.Components.Auxiliary.application_title, string.Format("Nenalezen SQL zdroj: \\'{0}\\'", select)).javascript(parameters);
            }

            data = ss.GetData(db, parameters);
            if (data.error != null)
            {
                return new tordalor_a_messagebox(AlsaTro.Components.Auxiliary.application_title, data.error.Message, "O", "E").javascript(parameters);
            }
            else if (data.data.Length == 0 || (data.data.Length > 0 && data.data[0].Length == 0))
            {
                return new tordalor_a_messagebox(AlsaTro.Components.Auxiliary.application_title, "Select pro CHECK nevrací žádná data!", "O", "E").javascript(parameters);
            }
        }
        else
        {
            data = new DataInterfaces.Implementations.DataObject(parameters);
        }

        foreach (tordalor_a_condition cond in conditions)
        {
            var list = new List<string>(data.names);
            int idx = list.FindIndex(a => a.Equals(cond.column, StringComparison.InvariantCultureIgnoreCase));
            // Unlike the other two methods, an unknown column here throws instead of returning a
            // message.
            if (idx == -1)
                throw new Exception(string.Format("Nenalezena proměnná {0}", cond.column));

            // Without a select, this reads the first row of the parameter-based data object. The
            // empty-data guard above applies only to the select branch.
            ObjConvertor val = new ObjConvertor(data.data[0][idx]);

            //najít proměnnou, proti které se testuje
            string sql_testing_value = cond.value;
            // Here a non-empty field overrides value, which is the reverse of the precedence in
            // the other two methods.
            if (!string.IsNullOrEmpty(cond.field))
            {
                sql_testing_value = AlsaTro.Components.Auxiliary.replace_params_in_string(cond.field, parameters);
            }

            bool result = cond.CompareTo(val.isNull ? "" : val.asString, sql_testing_value);

            // The log shows the configured value, not the substituted field text that was actually
            // compared.
            db_log += string.Format("\t({0})->{1} {2} {3} ==> {4}\r\n", cond.column, val.asString, cond.operation.ToString(), cond.value, result);

            if (result)
            {
                AlsaTro.Components.Auxiliary.write_debug_message(db_log);
                return cond.executable.javascript(parameters);
            }

        }

        AlsaTro.Components.Auxiliary.write_debug_message(db_log);
        return "";
    }

}
/// <summary>
/// One comparison rule. It tests a named column against a literal value or a parameter-substituted
/// field, and it carries the script to run and the after-action to use when the rule holds.
/// </summary>
public class tordalor_a_condition
{
    #region[promenne]
    private string _column;
    private string _value;
    private string _field;
    private bool _ignore_missing_fields;

    /// <summary>
    /// Defaults: an after-action that does nothing, the "in" operation, and a warning message box.
    /// A condition element without children still has something to return.
    /// </summary>
    private IActionAfter _do_after_operation = new tordalor_a_no_action();
    private spse_a_condition_operations _operation = spse_a_condition_operations.is_in;

    private spsi_a_executable _executable = new tordalor_a_messagebox(AlsaTro.Components.Auxiliary.application_title,"tordalor_a_condition ERROR", "O", "W");

    #endregion
    public tordalor_a_condition(XmlNode cond)
    {
        if (cond.Attributes != null)
            foreach (XmlAttribute xa in cond.Attributes)
            {
                string name = xa.Name.ToLower();
                switch (name)
                {
                    case "column":
                        column = xa.Value;
                        break;
                    case "value":
                        value = xa.Value;
                        break;
                    case "field":
                        this.field = xa.Value;
                        break;

                    case "ignoremissingfields":
                        // Accepts "true" in any letter case, or "1". Every other value, including
                        // "yes", means false.
                        ignore_missing_fields = xa.Value.ToLower() == "true" || xa.Value == "1";
                        break;

                    case "operation":
                        name = xa.Value.ToLower();
                        // An unrecognised operator leaves the operation unchanged, which is is_in
                        // unless set earlier.
                        switch (name)
                        {
                            case "=": operation = spse_a_condition_operations.equal; break;
                            case "<=": operation = spse_a_condition_operations.equal_or_lower; break;
                            case ">=": operation = spse_a_condition_operations.equal_or_greater; break;
                            case "!=": operation = spse_a_condition_operations.different; break;
                            case "<": operation = spse_a_condition_operations.lower; break;
                            case ">": operation = spse_a_condition_operations.greater; break;
                            case "in": operation = spse_a_condition_operations.is_in; break;
                            case "not in": operation = spse_a_condition_operations.not_in; break;
                        }
                        break;
                }

            }


        XmlNode xn = cond.FirstChild;

        // Children of the same group overwrite one another, so the last one wins. messagebox,
        // message and exit set the script; the refresh and show tags set the after-action.
        while (xn != null)
        {
            string name = xn.Name.ToLower();
            switch (name)
            {
                case "messagebox":
                    this._executable = new tordalor_a_messagebox(xn);
                    break;

                case "message":
                    this._executable = new tordalor_a_message(xn);
                    break;

                case "exit":
                    this._executable = new tordalor_a_no_action(xn);
                    break;

                case "refreshtab":
                    this._do_after_operation = new tordalor_a_refresh_tab(xn);
                    break;

                case "refreshall":
                    this._do_after_operation = new tordalor_a_refresh_all(xn);
                    break;

                case "showobject":
                    this._do_after_operation = new tordalor_a_show_object(xn);
                    break;

                case "norefreshaction":
                    this._do_after_operation = new tordalor_a_no_action(xn);
                    break;
            }
            xn = xn.NextSibling;
        }
    }

    #region [vlastnosti]

    public string column { get { return _column; } set { _column = value; } }
    public string value { get { return _value; } set { _value = value; } }
    public string field { get { return _field; } set { _field = value; } }
    public IActionAfter do_after_operation { get { return _do_after_operation; } set { _do_after_operation = value; } }
    public bool ignore_missing_fields { get { return _ignore_missing_fields; } set { _ignore_missing_fields = value; } }
    public spse_a_condition_operations operation { get { return _operation; } set { _operation = value; } }
    public spsi_a_executable executable { get { return _executable; } set { _executable = value; } }
    #endregion

    #region [metody]
    #region [compares]
    /// <summary>
    /// Compares as integers when both parse, then as doubles, then as strings. For example, "10"
    /// &gt; "9" is true through the integer path, while a plain string comparison would put "10"
    /// first. Double parsing follows the current culture's number format, and the final string
    /// comparison is culture-sensitive.
    /// </summary>
    private bool greater(string dynamic_value, string static_value)
    {
        int dynamic_int, static_int;
        if (int.TryParse(dynamic_value, out dynamic_int) && int.TryParse(static_value, out static_int))
            return (dynamic_int > static_int);

        double dynamic_double, static_double;
        if (double.TryParse(dynamic_value, out dynamic_double) && double.TryParse(static_value, out static_double))
            return (dynamic_double > static_double);

        return dynamic_value.CompareTo(static_value) > 0;
    }
    private bool lower(string dynamic_value, string static_value)
    {
        int dynamic_int, static_int;
        if (int.TryParse(dynamic_value, out dynamic_int) && int.TryParse(static_value, out static_int))
            return (dynamic_int < static_int);

        double dynamic_double, static_double;
        if (double.TryParse(dynamic_value, out dynamic_double) && double.TryParse(static_value, out static_double))
            return (dynamic_double < static_double);

        return dynamic_value.CompareTo(static_value) < 0;
    }
    private bool greater_or_equal(string dynamic_value, string static_value)
    {
        int dynamic_int, static_int;
        if (int.TryParse(dynamic_value, out dynamic_int) && int.TryParse(static_value, out static_int))
            return (dynamic_int >= static_int);

        double dynamic_double, static_double;
        if (double.TryParse(dynamic_value, out dynamic_double) && double.TryParse(static_value, out static_double))
            return (dynamic_double >= static_double);

        return dynamic_value.CompareTo(static_value) >= 0;
    }
    private bool lower_or_equal(string dynamic_value, string static_value)
    {
        int dynamic_int, static_int;
        if (int.TryParse(dynamic_value, out dynamic_int) && int.TryParse(static_value, out static_int))
            return (dynamic_int <= static_int);

        double dynamic_double, static_double;
        if (double.TryParse(dynamic_value, out dynamic_double) && double.TryParse(static_value, out static_double))
            return (dynamic_double <= static_double);

        return dynamic_value.CompareTo(static_value) <= 0;
    }
    #endregion

    /// <summary>
    /// Applies the configured operator with the row value on the left. Equality and inequality are
    /// exact, case-sensitive string tests with no numeric conversion, so "1.0" is not equal to "1".
    /// </summary>
    public bool CompareTo(string dynamic_value, string static_value)
    {
        switch (_operation)
        {
            case spse_a_condition_operations.equal:

                return static_value == dynamic_value;

            case spse_a_condition_operations.equal_or_lower:

                return lower_or_equal(dynamic_value, static_value);

            case spse_a_condition_operations.equal_or_greater:

                return greater_or_equal(dynamic_value, static_value);

            case spse_a_condition_operations.lower:

                return lower(dynamic_value, static_value);

            case spse_a_condition_operations.greater:

                return greater(dynamic_value, static_value);

            case spse_a_condition_operations.different:

                return dynamic_value != static_value;

            case spse_a_condition_operations.is_in:

                // List entries are split on commas and semicolons but not trimmed. For "a, b", the
                // value "b" does not match because the entry is " b".
                foreach (string svi in static_value.Split(new string[] { ",", ";" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    //Pokud styl porovnávání je v seznamu, tak == TRUE -> Provede se akce
                    if (dynamic_value == svi)
                        return true;
                }
                return false;

            case spse_a_condition_operations.not_in:

                // The exact inverse of is_in: true when no list entry equals the value. An empty
                // list therefore yields true.
                string[] list2 = static_value.Split(new string[] { ",", ";" }, StringSplitOptions.RemoveEmptyEntries);
                bool rtrn_val = false;
                foreach (var item in list2) rtrn_val = rtrn_val || item.Equals(dynamic_value);

                //Pokud styl porovnávaní není v seznamu, tak == FALSE -> Provede se akce
                return !rtrn_val;

            default:
                return false;
        }

    }
    #endregion
}
/// <summary>
/// Executable that emits a client call to prepare a download. It passes the configured select and
/// the name of the owning action.
/// </summary>
public class tordalor_a_download : spsi_a_executable
{
    private string _select;
    private tordalor_a_action _action;
    public string select { get { return _select; } set { _select = value; } }
    public tordalor_a_action action { get { return _action; } set { _action = value; } }

    public tordalor_a_download(XmlNode download, tordalor_a_action action)
    {
        this.action = action;

        // Only the select attribute is read. Any other attribute is ignored.
        foreach (XmlAttribute xa in download.Attributes)
            switch (xa.Name.ToLower())
            {
                case "select":
                    _select = xa.Value;
                    break;
            }
    }

    public string javascript(IDatabaseParameters parameters)
    {
        // The doubled braces produce literal braces in the output. With select "rep" and action
        // "exp", the result is top.prepare_action_download({select:'rep',run:'exp'});.
        return string.Format("top.prepare_action_download({{select:'{0}',run:'{1}'}});", select, action.name);
    }
}
/// <summary>
/// Reuses the SQL-export parsing from its base class and changes only the emitted client call.
/// </summary>
public class tordalor_a_export_actual_folder: tordalor_a_export_sql_command
{
    public tordalor_a_export_actual_folder(XmlNode window, tordalor_a_action action): base(window, action)
    { }


    /// <summary>
    /// Emits the actual-folder CSV export call, passing the base class's _run_action value instead
    /// of building the base class's script.
    /// </summary>
    public override string javascript(IDatabaseParameters parameters)
    {
        return string.Format("top.run_csv_export_actual_folder('{0}');", _run_action);
    }
}

/*
 * Produces client script that shows the selected tab again after an action. get_code starts with
 * the configured script. If batch_variable_name is set, it then emits a column/value pair taken
 * from a request parameter; otherwise it reopens the selected tab and passes it a detail header
 * fetched for the current folder. A counter refresh and a follow-up action can be appended at the
 * end.
 */
using System;
using System.Xml;
using DataInterfaces.Data;
using AlsaTro.Components;
using elnotec.common_classes.setting;

public class tordalor_a_refresh_tab : IActionAfter
{
    private string _run_action;
    private string _run_script;
    private bool _refresh_counts;
    private string _batch_variable_name;
    private string _table_column_name;

    #region members

    public string run_action
    {
        get { return _run_action; }
        set { _run_action = value; }
    }

    public string run_script
    {
        get { return _run_script; }
        set { _run_script = value; }
    }

    public bool refresh_counts
    {
        get { return _refresh_counts; }
        set { _refresh_counts = value; }
    }

    public string batch_variable_name
    {
        get { return _batch_variable_name; }
        set { _batch_variable_name = value; }
    }

    public string table_column_name
    {
        get { return _table_column_name; }
        set { _table_column_name = value; }
    }

    #endregion
    public tordalor_a_refresh_tab()
    {
    }


    public tordalor_a_refresh_tab(XmlNode obj) : this()
    {
        if (obj.Attributes != null)
        {
            foreach (XmlAttribute attr in obj.Attributes)
            {
                switch (attr.Name.ToLower())
                {
                    case "runaction":
                        run_action = attr.Value;
                        break;
                    case "runscript":
                        run_script = attr.Value;
                        break;
                    case "batchvariablename":
                        batch_variable_name = attr.Value;
                        break;
                    case "tablecolumnname":
                        _table_column_name = attr.Value;
                        break;
                    case "refreshcounts":
                        // XmlConvert.ToBoolean accepts only true, false, 1 or 0; any other value
                        // throws while the object is being built.
                        refresh_counts = XmlConvert.ToBoolean(attr.Value);
                        break;
                }
            }
        }
    }

    public IActionAfter CreateObject(XmlNode node, string action)
    {
        return new tordalor_a_refresh_tab(node);
    }

    public string get_code(IDatabase db, bool ie, IDatabaseParameters parameters)
    {

        // No semicolon is added after the configured script, so it must end its own statement
        // before the text appended below.
        string run_script = !string.IsNullOrEmpty(this.run_script)
            ? Auxiliary.replace_params_in_string_js_safety(this.run_script, parameters)
            : "";

        string detail_header = "";
        // Any failure in the header lookup is logged and swallowed. detail_header then stays empty
        // and the header call below is skipped.
        try
        {
            string my_lang = Auxiliary.get_language(parameters);
            string folder_id = parameters.GetParameter("folder_id").StringValue(false);
            // The header is fetched for the request's folder_id and used only in the non-batch
            // branch.
            detail_header =
                TabVisibility.get_allow_tab_review_data(db, parameters, folder_id, my_lang).get_header_inner_json(db,
                    parameters);
        }
        catch (Exception e)
        {
            Auxiliary.write_debug_message("tordalor_a_refresh_tab", "get_code", e.Message);
        }

        if (!string.IsNullOrEmpty(batch_variable_name))
        {
            // The request parameter is looked up by the lowercased variable name, so
            // batchvariablename "DocId" reads the parameter docid.
            ObjConvertor value = new ObjConvertor(parameters.GetParameter(batch_variable_name.ToLower()).RequiredTypeValue());
            // Emits an object literal as a statement, such as ({column:'ID',value:'42'});. The
            // value is escaped, and the column name is inserted as configured.
            run_script += string.Format("({{column:'{0}',value:'{1}'}});", table_column_name, ObjConvertor.JSSafetyStringLB(value.asString));
        }
        else
        {
            // Reopens the tab the client currently has selected and then hands it the header, when
            // one was obtained.
            run_script += "top.show_window(top.global_settings.tabs.selected);";
            if (!string.IsNullOrEmpty(detail_header))
            {
                run_script += string.Format("__process_detail_header({0});", detail_header);
            }
        }

        if (refresh_counts)
        {
            // The counter reset comes after the tab script and before run_action.
            run_script += "top.reset_counter();";
        }

      
        if (!string.IsNullOrEmpty(run_action))
        {
            run_script += string.Format("run_action('{0}');", run_action);
        }

        return run_script;
    }
}

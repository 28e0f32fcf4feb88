/*
 * Builds client script that reloads the current folder view after an action. get_code reads the
 * folder, function, sort and filter parameters from the request and finds the folder through the
 * role settings. It then either renders the folder's data rows with its filter and context menu,
 * or shows the subfolder comments when the folder has no structured command. The configured script
 * comes before the refresh call and the configured follow-up action comes after it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DataInterfaces.Data;
using DataInterfaces.Folders;
using AlsaTro.Components;
using elnotec.common_classes.setting;

public class tordalor_a_refresh_all : IActionAfter
{
    private string _run_action;
    private string _run_script;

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


    public tordalor_a_refresh_all()
    {
    }


    public tordalor_a_refresh_all(XmlNode obj) : this()
    {
        if (obj.Attributes != null)
        {
            foreach (XmlAttribute attr in obj.Attributes)
            {
                switch (attr.Name.ToLower())
                {
                    case "runscript":
                        run_script = attr.Value;
                        break;
                    case "runaction":
                        run_action = attr.Value;
                        break;
                }
            }
        }
    }

    public IActionAfter CreateObject(XmlNode node, string action)
    {
        return new tordalor_a_refresh_all(node);
    }

    public string get_code(IDatabase db, bool ie, IDatabaseParameters parameters)
    {
        // These request values drive the folder lookup, the sorting and the filtering below.
        string folder_id = Auxiliary.getRawParamValue(parameters.GetParameter("folder_id")).asString;
        string function = Auxiliary.getRawParamValue(parameters.GetParameter("function")).asString;
        string sorted_by = Auxiliary.getRawParamValue(parameters.GetParameter("sorted_by")).asString;
        string sorted_direction = Auxiliary.getRawParamValue(parameters.GetParameter("sorted_direction")).asString;
        string filter = Auxiliary.getRawParamValue(parameters.GetParameter("filter")).asString;
        string datum_od = Auxiliary.getRawParamValue(parameters.GetParameter("datum_od")).asString;
        string datum_do = Auxiliary.getRawParamValue(parameters.GetParameter("datum_do")).asString;
        string my_lang = Auxiliary.get_language(parameters);
        // The configured script has request parameters substituted before the refresh code is
        // appended to it.
        string run_script = string.IsNullOrEmpty(this.run_script)
            ? ""
            : Auxiliary.replace_params_in_string_js_safety(this.run_script, parameters);
        // A ; is added unless the script is empty or already ends in ; or }, so the refresh call
        // starts a new statement. "foo()" becomes "foo();", while "if(x){y()}" stays as it is.
        run_script += (run_script.EndsWith(";") || run_script.EndsWith("}") || string.IsNullOrEmpty(run_script))
            ? ""
            : ";";


        // The role registered for the request's function supplies the folder by its id.
        IRoleFolder folder = ws_setting_roles.get_instance()[function].get_folder_by_id(folder_id);

        if (folder == null)
        {
            // For an unknown folder, only this error object with state 2 is returned, and the
            // configured script and run_action are dropped.
            return "({state:2,error:'Nelze provést akci. Nebyly předány požadované parametry.'})";
        }

        // Folders with a structured command get a data table; all other folders get their
        // subfolder comments in the else branch.
        if (folder.structured_command() != null)
        {
            ws_folder_data_js show_folder = new ws_folder_data_js(folder);
            // Missing sort values become empty strings rather than null.
            show_folder.sorted_by = string.IsNullOrEmpty(sorted_by) ? "" : sorted_by;
            show_folder.sorted_direction = (string.IsNullOrEmpty(sorted_direction)) ? "" : sorted_direction;

            List<DateTime> dates = new List<DateTime>();

            // Without a folder filter, an empty condition is used. Otherwise the filter text, the
            // database parameter prefix, the parameters and the language produce the condition,
            // and both calls below run on it before where.where is read.
            IFolderFilterReturn where = folder.filter == null
                ? new tordalor_filter_return("", parameters)
                : folder.filter.generate_where(filter, db.parameterPrefix, parameters, my_lang);
            where.process_prior_selection(null, folder);
            where.check_marushka_condition(null, folder);

            if (folder.selection_date_interval != null)
            {
                if (where.datum_od != null && where.datum_do != null)
                {
                    dates.Add(where.datum_od.Value);
                    dates.Add(where.datum_do.Value);
                }
                else
                {
                    if (!string.IsNullOrEmpty(datum_od))
                    {
                        dates.Add(new xmlConverter(datum_od).AsDateTime);
                    }
                    else
                    {
                        dates.Add(DateTime.Now);
                    }

                    if (!string.IsNullOrEmpty(datum_do))
                    {
                        dates.Add(new xmlConverter(datum_do).AsDateTime);
                    }
                    else
                    {
                        dates.Add(DateTime.Now);
                    }
                }
            }

            // A refresh always returns to the first page.
            show_folder.page = 1;
            string contextmenu_function = folder.contextmenu.get_contextmenu_function();

            // The table code is wrapped in a function passed as tbl. The counter reset inside it
            // is in a try/catch, so an exception there does not stop the rows from rendering.
            string tbl =
                "refresh_folder({state:1,change_folder:false,tbl:function(){try{top.reset_counter()}catch(ex){}";

            // The data script built from the folder, the condition and the sort settings becomes
            // the body of the tbl function.
            tbl += show_folder.get_tordalor_data(db, parameters, where.where, ie, "");

            if (!string.IsNullOrEmpty(contextmenu_function))
            {
                // The context menu setup runs after the data script and is also guarded by
                // try/catch.
                tbl += string.Format(";try{{{0}}}catch(ex){{}}", contextmenu_function);
            }
            tbl += "}";
            // After the function is closed, the folder's full path in the request language is
            // added as label.
            tbl += string.Format(",label:'{0}'", folder.full_path(Auxiliary.get_language(parameters)));
            tbl += "});";
            run_script += tbl;
        }
        else
        {
            ws_subfolder_comments subfolder = new ws_subfolder_comments(folder);
            // The header label and the tbl_div content are set from the folder's full path and its
            // subfolder comments, placed into single-quoted literals.
            run_script += string.Format(
                "refresh_folder({{state:1,change_folder:false, tbl:function(){{try{{top.reset_counter()}}catch(ex){{}};setValue('header_label','{1}');var tbl=document.getElementById('tbl_div'); tbl.innerHTML='{0}'; }} }});",
                subfolder.get_comments(Auxiliary.get_language(parameters)),
                folder.full_path(Auxiliary.get_language(parameters)));
        }


        if (!string.IsNullOrEmpty(run_action))
        {
            // The follow-up action is appended after the refresh call. With script "foo()", a
            // structured folder and action "next", the result is
            // foo();refresh_folder({...});run_action('next');.
            run_script += string.Format("run_action('{0}');", run_action);
        }


        return run_script;
    }
}

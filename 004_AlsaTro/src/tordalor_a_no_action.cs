/*
 * Represents an action step that emits an optional client script, an optional call to a named
 * action and an optional counter refresh. It works both as an after-action, created from an XML
 * node through CreateObject, and as an executable. get_code and javascript build the same string
 * in the same order.
 */
using System.Xml;
using DataInterfaces.Data;
using AlsaTro.Components;

public class tordalor_a_no_action : IActionAfter, spsi_a_executable
{
    private string _run_action;
    private string _run_script;
    private bool _refresh_counts;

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


    public tordalor_a_no_action()
    {
    }


    public tordalor_a_no_action(XmlNode obj) : this()
    {
        // A node without attributes leaves all three settings empty, so both methods then return
        // an empty string.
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
                    case "refreshcounts":
                        // XmlConvert.ToBoolean accepts only true, false, 1 and 0. Any other value
                        // throws FormatException and stops construction.
                        refresh_counts = XmlConvert.ToBoolean(attr.Value);
                        break;
                }
            }
        }
    }

    public IActionAfter CreateObject(XmlNode node, string action)
    {
        return new tordalor_a_no_action(node);
    }


    public string get_code(IDatabase db, bool ie, IDatabaseParameters parameters)
    {
        string js = "";

        // The order is script, then run_action, then reset_counter. runscript "a();", runaction
        // "save" and refreshcounts "1" give a();run_action('save');top.reset_counter(); if
        // substitution leaves a(); unchanged. No separator is added, so the script has to end its
        // own statement.
        if (!string.IsNullOrEmpty(this.run_script))
        {
            js += Auxiliary.replace_params_in_string_js_safety(this.run_script, parameters);
        }
        if (!string.IsNullOrEmpty(this.run_action))
        {
            js += string.Format("run_action('{0}');", run_action);
        }
        if (this.refresh_counts)
        {
            js += "top.reset_counter();";
        }

        return js;
    }


    public string javascript(IDatabaseParameters parameters)
    {
        // This builds the same string as get_code, using only the parameters.
        string js = "";
        if (!string.IsNullOrEmpty(this.run_script))
        {
            js += Auxiliary.replace_params_in_string_js_safety(this.run_script, parameters);
        }
        if (!string.IsNullOrEmpty(this.run_action))
        {
            js += string.Format("run_action('{0}');", run_action);
        }
        if (this.refresh_counts)
        {
            js += "top.reset_counter();";
        }

        return js;
    }
}

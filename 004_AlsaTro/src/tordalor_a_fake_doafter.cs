/*
 * Wraps an after-action so that a list of checks can replace its client script. get_code returns
 * the first non-empty script that any check produces. It falls through to the wrapped action only
 * when every check returns nothing.
 */
using System.Xml;
using DataInterfaces.Data;
using AlsaTro.Components;

public class tordalor_a_fake_doafter : IActionAfter
{
    private IActionAfter _executable;
    private tordalor_a_check[] _do_after_action;

    public tordalor_a_fake_doafter()
    {
    }

    public tordalor_a_fake_doafter(IActionAfter executable, tordalor_a_check[] do_after_action) : this()
    {
        this.executable = executable;
        this.do_after_action = do_after_action;
    }

    public IActionAfter executable
    {
        get { return _executable; }
        set { _executable = value; }
    }

    public tordalor_a_check[] do_after_action
    {
        get { return _do_after_action; }
        set { _do_after_action = value; }
    }


    /// <summary>
    /// Both arguments are ignored, and the returned instance has no checks and no executable.
    /// do_after_action must be assigned before get_code, because foreach over a null array throws.
    /// </summary>
    public IActionAfter CreateObject(XmlNode node, string action)
    {
        return new tordalor_a_fake_doafter();
    }


    public string get_code(IDatabase db, bool ie, IDatabaseParameters parameters)
    {
        // Checks run in array order and the first non-empty result wins, so the checks after it
        // are never called.
        foreach (tordalor_a_check tordalorACheck in do_after_action)
        {
            string js = tordalorACheck.do_after_javascript(db, executable, ie, parameters);
            if (!string.IsNullOrEmpty(js))
            {
                return js;
            }
        }

        // A default tordalor_a_no_action has no script, no action and no counter refresh, so this
        // path returns an empty string.
        if (executable == null)
        {
            return new tordalor_a_no_action().get_code(db, ie, parameters);
        }

        return executable.get_code(db, ie, parameters);
    }
}

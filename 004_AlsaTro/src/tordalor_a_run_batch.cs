/*
 * Starts a batch run of an action on the client; for action "imp", javascript emits
 * top.run_action_batch('imp');.
 */
using DataInterfaces.Data;
using AlsaTro.Components;

public class tordalor_a_run_batch : spsi_a_executable
{
    private tordalor_a_action _action;

    public tordalor_a_action action
    {
        get { return _action; }
        set { _action = value; }
    }

    public tordalor_a_run_batch(tordalor_a_action action)
    {
        this.action = action;
    }


    public string javascript(IDatabaseParameters parameters)
    {
        return string.Format("top.run_action_batch('{0}');", action.name);
    }
}

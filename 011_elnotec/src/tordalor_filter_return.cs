/*
 * Carries the result of a folder filter: a where condition, its database parameters and an
 * optional date range. process_prior_selection can narrow it by turning the ids chosen in the
 * prior folder into 'column in (...)' terms. check_marushka_condition replaces the where text with
 * the folder's template once its parameter is filled in. getCondition joins the where text and the
 * prior terms with AND, so it must run after those calls to see their effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using elnotec.common_classes.setting;
using AlsaTro.Resouces;

public class tordalor_filter_return : DataInterfaces.Folders.IFolderFilterReturn
{
    private string _where;
    private DateTime? _datum_od;
    private DateTime? _datum_do;
    private DataInterfaces.Data.IDatabaseParameters _parameters;

    public string where
    {
        get { return _where; }
        set { _where = value; }
    }

    public DateTime? datum_od
    {
        get { return _datum_od; }
        set { _datum_od = value; }
    }

    public DateTime? datum_do
    {
        get { return _datum_do; }
        set { _datum_do = value; }
    }

    public DataInterfaces.Data.IDatabaseParameters parameters
    {
        get { return _parameters; }
        set { _parameters = value; }
    }
    /// <summary>
    /// Stays empty until process_prior_selection finds ids for every key column of the prior
    /// folder.
    /// </summary>
    private string _prior_choice = string.Empty;

    public tordalor_filter_return(string where, DataInterfaces.Data.IDatabaseParameters parameters)
    {
        this.where = where;
        this.parameters = parameters;
    }

    public tordalor_filter_return(string where, DataInterfaces.Data.IDatabaseParameters parameters, DateTime? datum_od, DateTime? datum_do)
        : this(where, parameters)
    {
        this.datum_od = datum_od;
        this.datum_do = datum_do;
    }

    public string prior_choice
    {
        get { return _prior_choice; }
    }

    /// <summary>
    /// prevezme podminku anktualniho vyberu a prior vyberu a z nich vytvori podminku where pro vyber pri otevirani slozky
    /// </summary>
    /// <returns>vraci slozenou podminku; pri chybe to, co se podarilo slozit</returns>
    public string getCondition()
    {
        string res = "";

        try
        {
            res = where;
            // Where 'x=1' and prior choice 'A in (1,2)' give 'x=1 AND A in (1,2)'; with an empty
            // where, only the prior part is returned.
            if (!string.IsNullOrEmpty(prior_choice))
                res += (string.IsNullOrEmpty(res) ? "" : " AND ") + prior_choice;
        }
        catch
        {
        };
        return res;
    }

    public void process_prior_selection(DataInterfaces.Folders.IChoosenIds prior, DataInterfaces.Folders.IRoleFolder folder)
    {
        // Without a folder, a prior folder or chosen ids, the earlier prior choice is kept.
        if (folder == null || folder.prior_folder == null || prior == null) return;

        string column_list_prior_df = "";
        DataInterfaces.Folders.IRoleFolder prior_folder = folder.prior_folder;
        if (prior_folder.primary_key != null)
            foreach (WebControl.treeView.ws_system_column df_col in prior_folder.primary_key)
            {
                DataInterfaces.Folders.IChoosenId value = prior.FindKey(df_col.name);
                // If any key column has no chosen entry, the method returns and leaves the earlier
                // prior choice unchanged instead of storing a partial one.
                if (value == null) return;
                // Columns with an empty id list add no term. For key A with ids 1 and 2 and key B
                // with id 5, the text becomes 'A in (1,2) AND B in (5)'. Ids are joined as they
                // are, without quotes.
                if (value.values != null && value.values.Length > 0)
                    column_list_prior_df += string.Format("{2}{0} in ({1})", df_col.name, string.Join(",", value.values), column_list_prior_df != "" ? " AND " : "");
            }

        _prior_choice = column_list_prior_df;
    }

    public void check_marushka_condition(string marushka, DataInterfaces.Folders.IRoleFolder folder)
    {
        // Leaves where unchanged if no marushka value is given or the folder has no condition;
        // folder must not be null when marushka is set.
        if (string.IsNullOrEmpty(marushka) || string.IsNullOrEmpty(folder.marushka_condition)) return;
        GFParameters parameters = new GFParameters();
        // The folder supplies the parameter id and type and marushka supplies the value; the
        // filled-in condition replaces where rather than being appended to it.
        parameters.AddParameter(folder.marushka_param_id, folder.marushka_param_type, marushka);
        where = replace_params_in_string(folder.marushka_condition, parameters);
    }

    private string replace_params_in_string(string input, GFParameters parameters)
    {
        string result = input;
        // Each placeholder name found in the original text is replaced in turn in the running
        // result.
        List<string> parameters_names = GFResources.ReadReplaceableParameters(input);
        foreach (string name in parameters_names)
            result = GFResources.ReplaceParameter(result, name, parameters, true);
        return result;
    }
}

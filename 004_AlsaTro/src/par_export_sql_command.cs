/*
 * Exports the result of a configured SQL resource as a delimited text download. writeContextResult
 * requires a logged-in, non-default principal and looks up the action named by "run". That
 * action's export settings supply the resource, row limit, delimiter, encoding, file name and
 * extension. Every column of the result is written, and string values pass through extract_value.
 */
using System;
using System.Text;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using DataInterfaces.Authentication;

using elnotec.common_classes.setting;

using AlsaTro;
using AlsaTro.Components;
using AlsaTro.Authentication;
using System.Text.RegularExpressions;

/* par_export_sql_command
 * על מנת לייצא טבלת נתונים - צריך קודם כל להפעיל פקודה
 * ואחריה לרשום את זרם הבינארי לתשובה.
 *
 * executes sql command fro sql_actions and generates result data for submitted
 */
public class par_export_sql_command : IRequestDecoder
{
    private XmlRequestResolver _xr;
    private IFrameworkPrincipal _user;

    /* xrA: run="{action_name}", container="{filter}"
    */
    private string[] _action = new string[] { "export_sql_command" };

    public par_export_sql_command() { }

    public par_export_sql_command(IFrameworkPrincipal user, XmlRequestResolver xr)
        : this()
    {
        this.user = user;
        _xr = xr;
    }
    public bool directToStream() { return true; }
    public IRequestDecoder CreateObject(IFrameworkPrincipal user, XmlRequestResolver xr)
    {
        return new par_export_sql_command(user, xr);
    }
    
    public string[] action
    {
        get { return _action; }
    }

    public XmlRequestResolver xr
    {
        get { return _xr; }
    }

    public void writeContextResult(HttpContext context)
    {
        // The principal is taken from the context, not from the user property. A missing or
        // default user gets the JSON connect error instead of a file.
        if (!(context.User is IFrameworkPrincipal))
        {
            Auxiliary.write_JSON_connect_error(context.Response);
            return;
        }

        IFrameworkPrincipal user = context.User as IFrameworkPrincipal;

        if (user.IsDefaultUser)
        {
            Auxiliary.write_JSON_connect_error(context.Response);
            return;
        }

        string action_name = xr["run"].AsString;

        var actionParams = tordalor_a_actions.get_instance(SettingPathBuilder.ActionsPath)[action_name];

        //vraceni neni prikaz
        if (!(actionParams.executable is tordalor_a_export_sql_command))
            return;

        // Actions that are not export commands end without output, as do export commands whose
        // sql_command names no ISimple resource.
        tordalor_a_export_sql_command sparams = actionParams.executable as tordalor_a_export_sql_command;

        var resource = AlsaTro.Resouces.GFResources.GetItem(sparams.sql_command) as DataInterfaces.Resource.ISimple;
        if (resource == null)
            return;

        // The system variables are built from the user, client address and language, without the
        // request resolver. They serve both as query parameters and for substitution in the file
        // name.
        var db_pars = Auxiliary.get_system_variables(user, context.Request.UserHostAddress, Auxiliary.get_language(context, false));
        var tableData = resource.GetData(user.Database, db_pars);

        string result = "";

        // The header is the quoted result column names, separated by the delimiter, with none
        // before the first.
        for (int i = 0; i < tableData.names.Length; i++)
            result += string.Format("{0}\"{1}\"", (string.IsNullOrEmpty(result) ? "" : sparams.delimiter), tableData.names[i]);

        // Rows are capped at max_count: 500 result rows with a max_count of 100 write only the
        // first 100.
        for (int i = 0; i < ((tableData.data.Length < sparams.max_count) ? tableData.data.Length : sparams.max_count); i++)
        {
            string row = "";

            for (int col = 0; col < tableData.names.Length; col++)
            {
                var data = tableData.GetValue(i, col);

                // Every value is followed by the delimiter. Nulls leave an empty field, integers
                // and doubles are written bare, and other values are quoted with inner quotes
                // doubled.
                if (data.isNull)
                    row += string.Format("{0}", sparams.delimiter);
                else if (data.value is Int32)
                    row += string.Format("{1}{0}", sparams.delimiter, data.asInteger);
                else if (data.value is double)
                    row += string.Format("{1}{0}", sparams.delimiter, data.asDouble.ToString());
                else
                {
                    string sData = extract_value(data.asString);
                    row += string.Format("\"{1}\"{0}", sparams.delimiter, sData.Replace("\"", "\"\""));
                }
            }
            // CRLF is placed before a row only when result already holds text, such as a non-empty
            // header.
            result += string.Format("{0}{1}", (string.IsNullOrEmpty(result) ? "" : "\r\n"), row);
        }

        var bresult = sparams.code_page.GetBytes(result);

        context.Response.ClearContent();

        context.Response.ContentType = Auxiliary.get_content_type(sparams.extension);
        // The file name, after parameter replacement, goes straight into an attachment
        // Content-Disposition header, with the action's extension appended.
        context.Response.AddHeader("Content-Disposition", string.Format("attachment; filename=\"{0}.{1}\""
            , Auxiliary.replace_params_in_string(sparams.file_name, db_pars)
            , sparams.extension));

        context.Response.OutputStream.Write(bresult, 0, bresult.Length);

        context.Response.Flush();
    }

    /// <summary>
    /// Writes directly to the response; the null return is ignored for streaming decoders.
    /// </summary>
    public string process(HttpContext context) { writeContextResult(context); return null; }

    public IFrameworkPrincipal user
    {
        get { return _user; }
        set { _user = value; }
    }

    /// <summary>
    /// Cells that start with a tag become either the matched value or title attribute, or the text
    /// after the first matching "&gt;"; for example, &lt;b&gt;12&lt;/b&gt; gives 12. Other input is
    /// kept unchanged.
    /// </summary>
    static private string extract_value(string input)
    {
        //takes innerHTML (first from regex selection) or value parameter (second from regex selection) from input such as:
        //<span class="price" title="INV-DUC_44444444444-147274895127 - 1200000.00" value="1200000.00">1 200 000,00 Kč</span>
        // Text that does not start with a tag is plain text and is kept as it is.
        if (!Regex.IsMatch(input, @"^\s*<[A-Za-z]")) return input;

        Regex testedReg = new Regex(@">(?<value_innerhtml>.*?)<|(<.*?)(value|title)=""(?<value_text>.*?)""", RegexOptions.IgnoreCase);

        Match m;

        if ((m = testedReg.Match(input)).Success)
        {
            Group value_innerhtml = m.Groups["value_innerhtml"];
            Group value_text = m.Groups["value_text"];

            if (value_innerhtml.Success && !string.IsNullOrEmpty(value_innerhtml.Value))
                return value_innerhtml.Value;
            else if (value_text.Success && !string.IsNullOrEmpty(value_text.Value))
                return value_text.Value;
            else return "";
        }
        else return input;
    }
}

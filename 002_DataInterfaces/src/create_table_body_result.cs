/// <summary>
/// Pairs an html string with a code string so that one return value can carry both; the
/// parameterless constructor leaves both null.
/// </summary>
public class create_table_body_result
{
    public create_table_body_result()
    {

    }
    public create_table_body_result(string html,string code)
    {
        this.html = html;
        this.code = code;
    }
    private string _html;

    public string html
    {
        get { return _html; }
        set { _html = value; }
    }
    private string _code;

    public string code
    {
        get { return _code; }
        set { _code = value; }
    }
}

<%@ Page Language="C#" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="AlsaTro.Resouces" %>
<%@ Import Namespace="DataInterfaces.Data" %>
<%@ Import Namespace="DataInterfaces.Enums" %>
<%@ Import Namespace="DataInterfaces.Implementations" %>
<%@ Import Namespace="DataInterfaces.Resource" %>
<%@ Import Namespace="elnotec.common_classes.setting" %>
<%@ Import Namespace="WebControl.treeView" %>
<%@ Import Namespace="WebControl.treeView.authentication" %>
<script runat="server">
void Page_Load(object sender, EventArgs e)
{
    if (Request["logout"] != null) FormsAuthentication.SignOut();
}

// Authorizes through the <authentication> settings: the resource `sql` gets the login and the
// hashed password; the stored columns and the roles go into the Forms ticket's UserData.
void LogIn(object sender, EventArgs e)
{
    ws_authentication auth = ws_setting_roles.authentication;
    IDatabaseParameters pars = new GFParameters();
    pars.AddParameter("login", DataValueType.text, login.Text);
    pars.AddParameter("password", DataValueType.text, auth.CreatePasswordHash(password.Text));
    IDataObject found;
    using (IDatabase db = SettingPathBuilder.default_database(null, null))
        found = ((ISimple)GFResources.GetItem(auth.sql)).GetData(db, pars);
    if (found.error != null || !found.hasRows)
    {
        refusal.Text = found.error != null ? found.error.Message : "Nesprávné jméno nebo heslo.";
        return;
    }
    List<IDatabaseParameter> stored = new List<IDatabaseParameter>();
    foreach (ws_authentication_parameters column in auth.columns)
        stored.Add(new DatabaseParameter(column.name, found.GetValue(0, column.name).value));
    string name = found.GetValue(0, auth.login_column).asString;
    AuthenticateTicketString data = new AuthenticateTicketString(name, "", stored);
    data.role = found.GetValue(0, auth.user_type_column).asString;
    data.use_fixed_user = auth.method == ws_authentication_method.use_fixed_db_user;
    FormsAuthenticationTicket ticket = new FormsAuthenticationTicket(1, name, DateTime.Now, DateTime.Now.AddMinutes(60), false, data.ticket_string());
    Response.Cookies.Add(new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(ticket)));
    auth.RouteToDefaultPage(Context, false);
}
</script>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"/><title>AlsaTro - přihlášení</title></head>
<body>
<form runat="server">
  <p>Jméno: <asp:TextBox ID="login" runat="server"/></p>
  <p>Heslo: <asp:TextBox ID="password" TextMode="Password" runat="server"/></p>
  <p><asp:Button ID="submit" Text="Přihlásit" OnClick="LogIn" runat="server"/></p>
  <p><asp:Label ID="refusal" ForeColor="Red" runat="server"/></p>
</form>
</body>
</html>

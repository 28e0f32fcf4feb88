<%@ Page Language="C#" %>
<%@ Register TagPrefix="el" Namespace="elnotec" Assembly="elnotec" %>
<%@ Import Namespace="elnotec.common_classes.setting" %>
<script runat="server">
// The logged-in user's active role (ur, cookie or first role) drives all four controls.
void Page_Load(object sender, EventArgs e)
{
    VyjadreniPrincipal user = (VyjadreniPrincipal)User;
    string lang = AlsaTro.Components.Auxiliary.get_language(Context, true);
    ws_user_role role = roles.SetActiveRole(ws_setting_roles.get_instance(), user.Roles,
        AlsaTro.Components.Auxiliary.get_actual_user_role(Context, true));
    tree.user_role = role;
    tree.lang = lang;
    tree.start_parameters = AlsaTro.Components.Auxiliary.get_system_variables(user, Request.UserHostAddress, lang);
    detail_view.windows = role.windows(lang);
    buttons.selected_role = role;
    buttons.language = lang;
}
</script>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"/><title>AlsaTro</title><script>var global_settings = { tabs: {} };</script></head>
<body>
<form runat="server">
  <p><%= HttpUtility.HtmlEncode(User.Identity.Name) %> | <a href="login.aspx?logout=1">Odhlásit</a></p>
  <el:UseRoleControl ID="roles" runat="server"/>
  <el:tordalor_button_bar ID="buttons" runat="server"/>
  <el:tree_control ID="tree" runat="server"/>
  <el:detail_control ID="detail_view" tab_click_function="show_window" runat="server"/>
</form>
</body>
</html>

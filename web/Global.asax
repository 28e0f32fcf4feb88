<%@ Application Language="C#" %>
<%@ Import Namespace="System.Web.Hosting" %>
<%@ Import Namespace="AlsaTro.Resouces" %>
<%@ Import Namespace="elnotec.common_classes.setting" %>
<script runat="server">
void Application_Start(object sender, EventArgs e)
{
    SettingPathBuilder.CreateInstance(HostingEnvironment.MapPath("~/settings"));
    GFResources.CreateInstance(SettingPathBuilder.ResourcesPath, null, HostingEnvironment.MapPath("~/"));
    lang_settings.refresh(SettingPathBuilder.LangPath);
    ws_setting_roles.refresh(SettingPathBuilder.TreePath);
    ws_file_extension_settings.refresh(SettingPathBuilder.ExtensionsPath);
    tordalor_a_actions.get_instance(SettingPathBuilder.ActionsPath);
    tordalor_av_windows.get_instance(SettingPathBuilder.WindowsPath);
    RequestProcessorFactory.Init();
}
</script>

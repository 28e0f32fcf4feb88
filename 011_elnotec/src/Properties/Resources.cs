namespace WebControl.Properties
{
    /// <summary>
    /// Built-in resources. pass_theme_user_tables is the fallback SQL of setting.get_theme_privs,
    /// which nothing calls; its text is not known, so it stays empty.
    /// </summary>
    internal static class Resources
    {
        internal static string pass_theme_user_tables { get { return ""; } }
    }
}

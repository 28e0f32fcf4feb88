/*
 * ASP.NET HTTP module that swaps the request principal for a VyjadreniPrincipal. During
 * AuthenticateRequest, calls to .asmx files get a principal built from VyjadreniIdentity(true).
 * After authentication, a request already authenticated by forms authentication gets a principal
 * whose identity is built from the cookies, the forms identity and the "database_type" app
 * setting. The static connection members pass straight through to SettingPathBuilder.
 */
using System;
using System.Web;
using System.Security.Principal;
using System.Web.Configuration;
using DataInterfaces;
using System.Web.Security;
using System.Web.Caching;
using System.Data.SqlClient;
using DataInterfaces.Enums;
using System.Web.Compilation;
using System.Data.SqlTypes;
using DataInterfaces.Data;
using System.Web.UI.WebControls;
using System.Runtime.CompilerServices;
using DataInterfaces.Resource;

public class AuthModule : System.Web.IHttpModule , IAlsaTroAuthentication
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public object createInstance(IResources instance)
    {
        // Builds a separate module and calls Initialize on it; Initialize has an empty body, so
        // the resources are not used.
        AuthModule module = new AuthModule();
        module.Initialize(instance);
        return module;
    }

    public void Initialize(IResources resources)
    {
    }

    public AuthModule()
	{
    }

    public void Init(HttpApplication r_objApplication)
    {
        // ASP.NET calls Init once per HttpApplication instance, so both handlers are attached for
        // each instance.
        r_objApplication.AuthenticateRequest += new EventHandler(r_objApplication_AuthenticateRequest);
        r_objApplication.PostAuthenticateRequest += new EventHandler(r_objApplication_PostAuthenticateRequest);
    }

    private void r_objApplication_AuthorizeRequest(object sender, EventArgs e)
    {
    }

    private void r_objApplication_AuthenticateRequest(object sender, EventArgs e)
    {
        HttpApplication application = sender as HttpApplication;

        string path = application.Context.Request.FilePath;
        string extension = VirtualPathUtility.GetExtension(path);
        // Matches the extension exactly and case-sensitively, so ".ASMX" does not take this path.
        if(extension == ".asmx")
        {
            VyjadreniIdentity _auth = new VyjadreniIdentity(true);
            VyjadreniPrincipal _user = new VyjadreniPrincipal(_auth);
            application.Context.User = _user;
        }

        HttpCookie tck = application.Request.Cookies.Get(FormsAuthentication.FormsCookieName);
    }
    
    void r_objApplication_PostAuthenticateRequest(object sender, EventArgs e)
    {
        HttpApplication application = sender as HttpApplication;
        
        if(application.Context.User != null)
        {
            // Only authenticated forms users are rewrapped; any other principal stays as it was
            // set.
            if(application.Context.User.Identity is FormsIdentity && application.Context.User.Identity.IsAuthenticated)
            {
                DatabaseConnectionType _dbt = DatabaseConnectionType.Undefined;
                // When the setting is missing or unknown, TryParse sets the enum's zero value, and
                // that value is passed on.
                Enum.TryParse<DatabaseConnectionType>(WebConfigurationManager.AppSettings["database_type"], true, out _dbt);

                VyjadreniIdentity _auth2 = new VyjadreniIdentity(application.Context.Request.Cookies, application.Context.User.Identity as FormsIdentity, _dbt);
                VyjadreniPrincipal _user = new VyjadreniPrincipal(_auth2);
                application.Context.User = _user;
            }
        }
    }

    public void Dispose()
    {

    }

    private string defaultUserName
    {
        // Returns "" when the setting is missing.
        get { return WebConfigurationManager.AppSettings["user_name"] ?? ""; }
    }

    internal static DatabaseConnectionType connection_type
    {
        get { return SettingPathBuilder.connection_type; }
    }

    internal static string connection_string(string user_name, string user_password)
    {
        return SettingPathBuilder.connection_string(user_name, user_password);
    }
}

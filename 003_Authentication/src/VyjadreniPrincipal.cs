/*
 * Principal that AuthModule puts on the request. It wraps an IFrameworkIdentity that supplies the
 * name, the connection data and a role string. Roles are parsed lazily from the identity's
 * UserRole, split on commas and semicolons, and cached; Roles, IsInRole and DefaultRole all run
 * that parse first. Database builds a new DatabaseLayer Database from the identity's connection
 * string and type on each access.
 */
using System;
using System.Security.Principal;
using System.Web.Security;
using System.Web.Configuration;
using DataInterfaces.Authentication;
using DataInterfaces.Enums;
using DataInterfaces.Data;
using System.Web;
using DataInterfaces.Resource;

public class VyjadreniPrincipal :  IFrameworkPrincipal, IPrincipal
{
    private IFrameworkIdentity frameworkUser;
    /// <summary>
    /// Null means not yet parsed. It stays null if there is no identity or the parse throws, for
    /// example on a null UserRole, so the parse is retried on the next access.
    /// </summary>
    private string[] roles = null;
    
    public IFrameworkIdentity FrameworkUser 
    {
        get { return this.frameworkUser; }
        set { this.frameworkUser = value; }
    }

    public string ConnectionString 
    {
        get { return this.frameworkUser.ConnectionString; }
    }

    public IDatabase Database 
    {
        get { return new DatabaseLayer.DB.Database(this.ConnectionString,this.ConnectionType); }
    }
    
    public DatabaseConnectionType ConnectionType 
    {
        get { return this.frameworkUser.ConnectionType; }
    }
    
    public string[] Roles 
    {
        get { _init_roles(); return this.roles; }
        // Parses before assigning so the assigned value wins; assigning null makes the next read
        // parse UserRole again.
        set { _init_roles(); this.roles = value; }
    }
    
    public VyjadreniPrincipal(VyjadreniIdentity vUser)
    {
        this.frameworkUser = vUser;
    }


    public IIdentity Identity
    {
        get { return this.frameworkUser; }
    }

    public bool IsInRole(string role)
    {
        _init_roles();
        // Matches ignoring case, and returns false when there are no roles.
        return this.roles != null ? System.Array.Exists<string>(this.roles, x => x.Equals(role, System.StringComparison.CurrentCultureIgnoreCase)) : false;
    }
    /// <summary>
    /// vrátí flag true v případě že uživatel je definován použitím loginu z konfiguračního souboru
    /// </summary>
    public bool IsDefaultUser
    {
        get
        {
            string user_name = WebConfigurationManager.AppSettings["user_name"];

            // Requires an exact, case-sensitive name match and the setting value "1" exactly.
            return ( user_name == this.frameworkUser.Name && WebConfigurationManager.AppSettings["check_default_user"] == "1");
        }
    }

    private VyjadreniPrincipal() { }
    public static IFrameworkPrincipal create_unauthorized_default_user()
    {
        // The private constructor takes no identity, so the identity is set through the property
        // instead.
        IFrameworkPrincipal tmp = new VyjadreniPrincipal();
        tmp.FrameworkUser = VyjadreniIdentity.create_default_identity();
        return tmp;
    }
    /// <summary>
    /// Vrací defaultní roli pro tohoto uživatele. Pokud existuje uživatelova FrameworkIdentity, která obsahuje seznam rolí, vrací se první z nich. Jinak se vrací null
    /// </summary>
    public string DefaultRole
    {
        get
        {
            _init_roles();
            return this.roles != null && this.roles.Length > 0 ? this.roles[0] : null;
        }
    }

    /// <summary>
    /// inicializuje pole roles, pokud je to třeba
    /// </summary>
    private void _init_roles()
    {
        if (this.roles == null)
        {
            try
            {
                if (this.frameworkUser != null)
                    this.roles = this.frameworkUser.UserRole.Split(new char[] { ',', ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            }
            catch
            {
            }
        }
    }
}

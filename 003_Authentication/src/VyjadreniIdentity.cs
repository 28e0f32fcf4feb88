using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Security.Principal;
using DataInterfaces.Data;
using DataInterfaces.Implementations;
using DataInterfaces.Enums;
using System.Web;
using System.Web.Security;
using System.Web.Configuration;
using DataInterfaces.Authentication;

public class VyjadreniIdentity : IFrameworkIdentity
{
  private bool authenticated;
  private string userName;
  private string userRole = "V";
  private string _userId;
  private string userPassword;
  public string _actual_role = null;
  private bool _use_fixed_user;
  /// <summary>
  /// Starts as an empty array so Parameters is non-null until assigned.
  /// </summary>
  private IDatabaseParameter[] _parameters = new DatabaseParameter[0];

    public bool Authenticated
    {
        get { return authenticated; }
        set { this.authenticated = value; }
    }
    public string UserName
    {
        get { return userName; }
        set { this.userName = value; }
    }
    public string UserId
    {
        get { return _userId; }
        set { this._userId = value; }
    }
    public string UserPassword
    {
        get { return userPassword; }
        set { this.userPassword = value; }
    }
    public string AuthenticationType
    {
        get { return "Forms"; }
    }
    public string UserRole
    {
        get { return userRole; }
        set { this.userRole = value; }
    }
    /// <summary>
    /// inside this session (this browser) the user may work only in the actual role
    /// the user have to be choose actual role before or after login (two application can work the users has been logged in more times)
    /// </summary>
    public string ActualRole
    {
        get { return _actual_role; }
        set { this._actual_role = value; }
    }

  protected VyjadreniIdentity() 
  {
  }
  // parameters:
  //    authenticated - authentication flags
  public VyjadreniIdentity(bool authenticated)
    : this()
  {
      this.userName = WebConfigurationManager.AppSettings["defaultusername"];
      this.authenticated = authenticated;
  }
  /// <summary>
  /// work user's parameters
  /// </summary>
  public IDatabaseParameter[] Parameters { get { return _parameters; } set { _parameters = value; } }

#region Create identity
  /// <summary>
  /// is string base64?
  /// </summary>
  /// <param name="input">string</param>
  /// <returns>true for base64</returns>
  protected bool IsBase64(string input)
  {
      string incoming = input.Trim();
      // Trim first, then require a length that is a multiple of 4 and only base64 characters with
      // up to three trailing '='. "QUJD" (length 4) passes, "QUJ" does not; an empty or all-space
      // string passes, and null throws.
      return (incoming.Length % 4 == 0) && Regex.IsMatch(incoming, "^[a-zA-Z0-9\\+/]*={0,3}$", RegexOptions.None);
  }

  /// <summary>
  /// Create identity from cokie by user
  /// </summary> 
  /// <param name="cookies">collection of cookies</param>
  /// <param name="user">user with user data (role, name, password, parameters)</param>
  /// <param name="connectionType">connection type</param>
  public VyjadreniIdentity(HttpCookieCollection cookies, FormsIdentity user, DatabaseConnectionType connectionType)
      : this()
  {
      this.userName = ((IIdentity)user).Name;

      // Role, password, parameters and the fixed-user flag all come from the ticket's UserData.
      AuthenticateTicketString ticket = AuthenticateTicketString.FromTicket(user.Ticket.UserData);


      this.userRole = ticket.role;
      this.userPassword = ticket.user_password;
      // ToArray gives this identity its own array rather than sharing the ticket's list.
      this.Parameters = ticket.parameters.ToArray();

      this.UseFixedUser = ticket.use_fixed_user;

      this.authenticated = ((IIdentity)user).IsAuthenticated;

      // The actual role comes from this browser's cookie, not from the ticket, so it can differ
      // between sessions of the same login.
      this.ActualRole = this.get_actual_role(cookies);
  }

  /// <summary>
  /// get username's actual role from cookies
  /// </summary>
  /// <param name="cookies">cookies</param>
  /// <returns>user's actualrole</returns>
  private string get_actual_role(HttpCookieCollection cookies)
  {
      // Null when the "user_settings" cookie or its "actual_role" subkey is missing.
      if (cookies["user_settings"] != null) return cookies["user_settings"]["actual_role"];
      return null;
  }
  /// <summary>
  /// Use credentials in configuration for connection
  /// </summary>
  public bool UseFixedUser { get { return _use_fixed_user; } set { _use_fixed_user = value; } }
#endregion
#region IFrameworkIdentity Members

  /// <summary>
  /// Is the user authorized?
  /// </summary>
  public bool IsAuthenticated
  {
    get { return authenticated; }
  }
  /// <summary>
  /// user name
  /// </summary>
  public string Name
  {
    get { return userName; }
  }
  /// <summary>
  /// connection type
  /// </summary>
  public DatabaseConnectionType ConnectionType
  {
    get { return AuthModule.connection_type; }
  }
  /// <summary>
  /// connection string
  /// </summary>
  public string ConnectionString
  {
      get
      {
          if (this.UseFixedUser)
          {
              // With a fixed user, ConnectionString passes null for both name and password, so the
              // stored UserName and UserPassword do not reach AuthModule.connection_string.
              return AuthModule.connection_string(null, null);
          }
          else
          {
              return AuthModule.connection_string(userName, userPassword);
          }
      }

  }
  /// <summary>
  /// create identity for fixed user
  /// can be used for starting the process of login
  /// </summary>
  /// <returns>identity (fixed user)</returns>
  public static IFrameworkIdentity create_default_identity()
  {
      IFrameworkIdentity identity = new VyjadreniIdentity(false);

      identity.UserPassword = WebConfigurationManager.AppSettings["user_password"];
      // This replaces the "defaultusername" value set by the constructor.
      identity.UserName = WebConfigurationManager.AppSettings["user_name"];
      // Because UseFixedUser is set, ConnectionString ignores the user_name and user_password
      // values just assigned.
      identity.UseFixedUser = true;

      return identity;
  }

#endregion
}

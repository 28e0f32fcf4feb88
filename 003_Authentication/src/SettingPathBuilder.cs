/*
 * Resolves settings file paths and database connection strings from the web application's
 * configuration. CreateInstance must run before any static path property, because those read the
 * single static instance and throw NullReferenceException while it is null. Connection data comes
 * from appSettings, and a non-null user name or password argument overrides the configured one.
 * default_database turns the result into a Database through AuthModule, whose members pass back to
 * this class.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Web.Configuration;
using System.Web;
using DataInterfaces;
using DataInterfaces.Data;
using System.Web.Compilation;
using DataInterfaces.Enums;
using System.Data.Common;
using DatabaseLayer.DB;


public class SettingPathBuilder
{
    private static SettingPathBuilder _instance;
    private SettingPathBuilder(string root)
    {
        // Adds a trailing backslash if missing so the path properties can append file names
        // directly; "C:\cfg" becomes "C:\cfg\".
        rootDirectory = root.EndsWith("\\") ? root : root + "\\";
    }
    private string _rootDirectory;
    public string rootDirectory
    {
        get { return _rootDirectory; }
        set { _rootDirectory = value; }
    }
    public static SettingPathBuilder CreateInstance(string rootDirectory)
    {
        // Rebuilds the instance when none exists or when the requested root differs from the
        // stored one, ignoring case. The stored root carries a trailing backslash, so a root
        // passed without one never matches and is rebuilt on every call.
        if (_instance == null || (_instance != null && (_instance.rootDirectory.Equals(rootDirectory, System.StringComparison.CurrentCultureIgnoreCase)) == false))
        {
            // A missing directory falls back to the relative path "settings\", which resolves
            // against the process working directory.
            if (System.IO.Directory.Exists(rootDirectory))
                _instance = new SettingPathBuilder(rootDirectory);
            else
                _instance = new SettingPathBuilder("settings\\");
        }
        return _instance;
    }
    [DesignOnly(true)]

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static string TreePath
    {
        get { return _instance.rootDirectory + "treeview.xml"; }
    }

    public static string ResourcesPath
    {
        get { return _instance.rootDirectory + "resources.xml"; }
    }

    [DesignOnly(true)]

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static string ActionsPath
    {
        get { return _instance.rootDirectory + "actions.xml"; }
    }
    [DesignOnly(true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static string WindowsPath
    {
        get { return _instance.rootDirectory + "windows.xml"; }
    }
    [DesignOnly(true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static string ExtensionsPath
    {
        get { return _instance.rootDirectory + "file_extensions.xml"; }
    }
    [DesignOnly(true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static string ObjectsPath
    {
        get { return _instance.rootDirectory + "file_extensions.xml"; }
    }
    [DesignOnly(true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static string ButtonsPath
    {
        get { return _instance.rootDirectory + "buttons.xml"; }
    }
    [DesignOnly(true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static string LangPath
    {
        get { return _instance.rootDirectory + "language.xml"; }
    }
    [DesignOnly(true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static string ReportsPath
    {
        get { return _instance.rootDirectory + "reports.xml"; }
    }
    [DesignOnly(true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static string OverviewHeader
    {
        get { return _instance.rootDirectory + "prehled/header.html"; }
    }
    [DesignOnly(true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static string OverviewFooter
    {
        get { return _instance.rootDirectory + "prehled/footer.html"; }
    }

    /// <summary>
    /// Returns a non-empty "connection_string" setting as is and ignores the arguments. Otherwise
    /// it fills DatabaseLayer's Oracle builder with server, user and password.
    /// </summary>
    private static string ConnectionStringOracle(string user_name, string user_password)
    {
        System.Collections.Specialized.NameValueCollection ws_settings = WebConfigurationManager.AppSettings;

        // 
        // Check if we have a direct connection string
        //
        string _string_connection = ws_settings["connection_string"];

        if (!string.IsNullOrEmpty(_string_connection))
        {
            return _string_connection;
        }

        //
        // else we have to build one
        //
        string server_name = ws_settings["server_name"];
        string usr_name = (user_name ?? ws_settings["user_name"]);
        string usr_password = (user_password ?? ws_settings["user_password"]);
        string dtb_name = ws_settings["database_name"];

        string connection_string = string.Empty;

        DbConnectionStringBuilder dbconn_builder = DatabaseLayer.DB.Database.CreateStringBuilder(DatabaseConnectionType.Oracle);
        dbconn_builder["Data Source"] = server_name;
        dbconn_builder["User ID"] = usr_name;
        dbconn_builder["Password"] = usr_password;
        // Persist Security Info keeps the password readable from the connection after it opens.
        dbconn_builder["Persist Security Info"] = true;
        return dbconn_builder.ConnectionString;
    }
    
    /// <summary>
    /// Uses the same precedence as the Oracle variant; the built SQL Server string gets an Initial
    /// Catalog only when "database_name" is set.
    /// </summary>
    [DesignOnly(true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private static string ConnectionStringMssql(string user_name, string user_password)
    {
        System.Collections.Specialized.NameValueCollection ws_settings = WebConfigurationManager.AppSettings;

        // 
        // Check if we have a direct connection string
        //
        string _string_connection = ws_settings["connection_string"];

        if (!string.IsNullOrEmpty(_string_connection))
        {
            return _string_connection;
        }

        //
        // else we have to build one
        //
        string server_name = ws_settings["server_name"];
        string usr_name = (user_name ?? ws_settings["user_name"]);
        string usr_password = (user_password ?? ws_settings["user_password"]);
        string dtb_name = ws_settings["database_name"];

        string connection_string = string.Empty;

        System.Data.SqlClient.SqlConnectionStringBuilder sqbld = new System.Data.SqlClient.SqlConnectionStringBuilder();
        sqbld.PersistSecurityInfo = true;
        sqbld.UserID = usr_name;
        sqbld.Password = usr_password;
        sqbld.DataSource = server_name;

        if(!string.IsNullOrEmpty(dtb_name))
            sqbld.InitialCatalog = dtb_name;

        return sqbld.ConnectionString;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static DatabaseConnectionType connection_type
    {
        get
        {
            // Parses "database_type" ignoring case. On a missing or unknown value, TryParse
            // replaces this initial value with the enum's zero value.
            DatabaseConnectionType _conntype = DatabaseConnectionType.Undefined;

            Enum.TryParse<DatabaseConnectionType>(WebConfigurationManager.AppSettings["database_type"], true, out _conntype);

            return _conntype;
        }
    }

    [DesignOnly(true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static string connection_string(string user_name, string user_password)
    {
        string server_name = WebConfigurationManager.AppSettings["server_name"];
        string usr_name = (user_name ?? WebConfigurationManager.AppSettings["user_name"]);
        string usr_password = (user_password ?? WebConfigurationManager.AppSettings["user_password"]);
        string dtb_name = WebConfigurationManager.AppSettings["database_name"];

        string connection_string = string.Empty;

        // Only the MSSQL and Oracle branches honor the "connection_string" override. PostgreSQL
        // and MySQL always build from the separate settings, and any other type returns "".
        switch (connection_type)
        {
            case DatabaseConnectionType.PostgreSQL:
            case DatabaseConnectionType.MySql:

                connection_string = "COMMANDTIMEOUT=0;MINPOOLSIZE=1;MAXPOOLSIZE=20;POOLING=True;";
                DbConnectionStringBuilder cred_builder = new DbConnectionStringBuilder();
                // DbConnectionStringBuilder quotes values that contain separators such as ';',
                // which plain string formatting would not.
                cred_builder["USER ID"] = usr_name ?? string.Empty;
                cred_builder["PASSWORD"] = usr_password ?? string.Empty;
                connection_string += cred_builder.ConnectionString + ";";
                if (!string.IsNullOrEmpty(dtb_name))
                    connection_string += string.Format("DATABASE={0};", dtb_name);

                // Splits "host:port": "db.local:5433" gives HOST=db.local;PORT=5433, while
                // "db.local" keeps port 5432 for both database types. A null server_name makes
                // Regex.IsMatch throw ArgumentNullException.
                string pattern = @"(?<srv>.*?)\:(?<port>\d+)";
                string host = "";
                string port = "5432";

                if (System.Text.RegularExpressions.Regex.IsMatch(server_name, pattern))
                {
                    System.Text.RegularExpressions.Match _mat = System.Text.RegularExpressions.Regex.Match(server_name, pattern);
                    host = _mat.Groups["srv"].Success ? _mat.Groups["srv"].Value : server_name;
                    port = _mat.Groups["port"].Success ? _mat.Groups["port"].Value : "5432";
                }
                else
                    host = server_name;

                connection_string += string.Format("HOST={0};", host);
                connection_string += string.Format("PORT={0};", port);
                
                break;

            case DatabaseConnectionType.MSSQL:

                    // Passes the original arguments; the helper applies its own fallback to the
                    // configured credentials.
                    connection_string = ConnectionStringMssql(user_name, user_password);

                break;

            case DatabaseConnectionType.Oracle:

                connection_string = ConnectionStringOracle(user_name,user_password);
                
                break;

            default:

                
                break;
        }

        return connection_string;
    }

    public static IDatabase default_database(string user_name, string user_password)
    {
        // Goes through AuthModule, whose members pass back to connection_string and
        // connection_type here.
        string connection_string = AuthModule.connection_string(user_name, user_password);
        return new DatabaseLayer.DB.Database(connection_string, AuthModule.connection_type);
    }
}

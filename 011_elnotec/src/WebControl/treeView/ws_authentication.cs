/*
 * Holds the login configuration read from an XML element: the SQL names to call and the result
 * columns for role, login and database-user data. It also holds the password hash method, the
 * event batches for startup and login, a list of loggable users and the page to redirect to. The
 * XML constructor first runs the parameterless one for defaults, then overrides them from
 * attributes and collects column, storedColumns and authorizedUsers children into columns and
 * loggable_users. CreatePasswordHash turns a password into the configured hash text, and
 * RouteToDefaultPage redirects to DefaultRouteUrl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DataInterfaces.Implementations;
using Vyjadrovani.WebControl;
using DataInterfaces.Enums;
using DataInterfaces.Data;
using WebControl.treeView.authentication;
using System.Web;
using DataInterfaces;

namespace WebControl.treeView
{
    public class ws_authentication
    {

        
        /// <summary>
        /// Defaults used unless the attributes sql, applicationtitlesql, rolecolumnname and
        /// logincolumnname override them.
        /// </summary>
        private string _sql="authorize_user";
        private string _title_sql="getApplicationTitle";
        private string _user_type_column="user_role";
        private string _login_column="login_name";
        /// <summary>
        /// These hold column names taken from dbusernamecolumn and dbuserpasswordcolumn, and are
        /// null when those attributes are absent.
        /// </summary>
        private string _db_user_name;
        private string _db_user_password;
        private string _registration_action_name;
        /// <summary>
        /// Two values separated by a semicolon, kept as text and not parsed here.
        /// </summary>
        private string _choice_window_size = "250;200";
        private List<string> _startup_event_batches = new List<string>();
        private List<string> _login_event_batches = new List<string>();
        /// <summary>
        /// none makes CreatePasswordHash return the password unchanged.
        /// </summary>
        private HashMethod _password_hash_method = HashMethod.none;
        /// <summary>
        /// Kept when the XML has no method attribute; an unrecognised method value switches to
        /// use_db_user instead.
        /// </summary>
        private ws_authentication_method _method = ws_authentication_method.use_fixed_db_user;
        private List<ws_authentication_parameters> _columns = new List<ws_authentication_parameters>();
        private List<ws_authentication_user> _loggable_users=new List<ws_authentication_user>();

        /// <summary>
        /// Turns the raw hash into text. The constructor sets it to byteToHex, and setting it to
        /// null makes CreatePasswordHash return null for any hashing method.
        /// </summary>
        public HashMethodTransportDelegate PasswordHashEnvelope;
        
        public string sql
        {
            get
            {
                return _sql;
            }
            set
            {
                _sql = value;
            }
        }
        public string title_sql
        {
            get
            {
                return _title_sql;
            }
            set
            {
                _title_sql = value;
            }
        }
        public string user_type_column
        {
            get
            {
                return _user_type_column;
            }
            set
            {
                _user_type_column = value;
            }
        }
        public string login_column
        {
            get
            {
                return _login_column;
            }
            set
            {
                _login_column = value;
            }
        }
        public string db_user_name
        {
            get
            {
                return _db_user_name;
            }
            set
            {
                _db_user_name = value;
            }
        }
        public string db_user_password
        {
            get
            {
                return _db_user_password;
            }
            set
            {
                _db_user_password = value;
            }
        }

        public string registration_action_name
        {
            get
            {
                return _registration_action_name;
            }
            set
            {
                _registration_action_name = value;
            }
        }

        public string choice_window_size
        {
            get
            {
                return _choice_window_size;
            }
            set
            {
                _choice_window_size = value;
            }
        }

        /// <summary>
        /// The getter returns a new array, so changing it does not touch the stored list. The
        /// setter replaces the contents of the same list and needs a non-null array, as
        /// List.AddRange throws on null.
        /// </summary>
        public string[] startup_event_batches
        {
            get
            {
                return (_startup_event_batches ?? new List<string>()).ToArray();
            }
            set
            {
                _startup_event_batches.Clear();
                _startup_event_batches.AddRange(value);
            }
        }


        public string[] login_event_batches
        {
            get
            {
                return (_login_event_batches ?? new List<string>()).ToArray();
            }
            set
            {
                _login_event_batches.Clear();
                _login_event_batches.AddRange(value);
            }
        }


        /// <summary>
        /// With hashing off the password passes through as given. Otherwise Auxiliary.createHash
        /// produces the hash, PasswordHashEnvelope converts it to text and the result is
        /// lowercased, so a hex envelope yields lowercase hex; a null result from the envelope
        /// becomes an empty string.
        /// </summary>
        public string CreatePasswordHash(string password)
        {
            if (_password_hash_method==HashMethod.none)
                return password;

            else
            {
                var hasedPass=Vyjadrovani.WebControl.Auxiliary.createHash(password, _password_hash_method);
                if (PasswordHashEnvelope!=null)
                    return (PasswordHashEnvelope(hasedPass) ?? "").ToLower();
                else
                    return null;                    
            }
        }

        public ws_authentication_method method
        {
            get
            {
                return _method;
            }
            set
            {
                _method = value;
            }
        }
        public List<ws_authentication_parameters> columns
        {
            get
            {
                return _columns;
            }
            set
            {
                _columns = value;
            }
        }

        public List<ws_authentication_user> loggable_users
        {
            get
            {
                return _loggable_users;
            }
            set
            {
                _loggable_users = value;
            }
        }

        public string DefaultRouteUrl { get; set; }

        /// <summary>
        /// Sets the defaults the XML constructor relies on, since that constructor runs this one
        /// first.
        /// </summary>
        public ws_authentication()
        {
            PasswordHashEnvelope = new HashMethodTransportDelegate(Vyjadrovani.WebControl.Auxiliary.byteToHex);
            DefaultRouteUrl = "Default.aspx";
        }

        public ws_authentication(XmlNode authentication):this()
        {
            
            
            // Attribute names are compared case-insensitively; unknown ones are ignored.
            if(authentication.Attributes!=null)
            {
                foreach(XmlAttribute atr in authentication.Attributes)
                    switch(atr.Name.ToLower())
                    {
                        case "method":
                            // Example: "USE_DB_USER" and "anything" both select use_db_user; only
                            // use_fixed_db_user, in any letter case, keeps the fixed user.
                            switch (atr.Value.ToLower())
                            {
                                case "use_db_user":
                                    method = ws_authentication_method.use_db_user;
                                    break;
                                case "use_fixed_db_user":
                                    method = ws_authentication_method.use_fixed_db_user;
                                    break;                                    
                                default:
                                    method = ws_authentication_method.use_db_user;
                                    break;
                            }
                            break;
                        case "rolecolumnname":
                            _user_type_column=atr.Value;
                            break;
                        case "logincolumnname":
                            _login_column = atr.Value;
                            break;
                        case "dbusernamecolumn":
                            _db_user_name = atr.Value;
                            break;
                        case "dbuserpasswordcolumn":
                            _db_user_password = atr.Value;
                            break;
                        case "applicationtitlesql":
                            title_sql = atr.Value;
                            break;
                        case "registrationactionname":
                            _registration_action_name = atr.Value;
                            break;
                        case "passwordhashmethod":
                            // Unknown hash names give none, which turns hashing off.
                            _password_hash_method = parse_password_hash_method(atr.Value);
                            break;
                        case "sql":
                            _sql = atr.Value;
                            break;
                        case "choicewindowsize":
                            _choice_window_size = atr.Value;
                            break;
                        case "starteventbatches":
                            // Splits on commas and semicolons and drops empty entries without
                            // trimming: "a,,b; c" gives "a", "b" and " c".
                            startup_event_batches = (atr.Value ?? "").Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                            break;
                        case "logineventbatches":
                            login_event_batches = (atr.Value ?? "").Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                            break;
                        case "defaultrouteurl":
                            DefaultRouteUrl = atr.Value;
                            break;
                        default:
                            break;
                    }

            }

            // Only element children count, and their names are compared case-sensitively, unlike
            // the attributes above; unknown elements are skipped.
            for(var node=authentication.FirstChild;node!=null;node=node.NextSibling)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    switch (node.Name)

                    {
                        case "column":
                            // A column may be given directly or inside storedColumns; both add to
                            // the same list, in document order.
                            columns.Add(new ws_authentication_parameters(node));
                            break;
                        case "storedColumns":
                            read_columns(node);
                            break;
                            
                        case "authorizedUsers":
                            read_users(node);
                            break;
                            
                        default:
                            continue;
                    }
                }
            }

        }

        /// <summary>
        /// Every child node goes to the ws_authentication_user constructor. A user is kept only
        /// when IsValid returns true and no earlier user has an equal name, so the first of two
        /// entries with one name wins; string.Equals compares names case-sensitively.
        /// </summary>
        private void read_users(XmlNode authorized_users)
        {            
            for (var node = authorized_users.FirstChild; node != null; node = node.NextSibling)
            {
                var item = new ws_authentication_user(node);
                if (item.IsValid() && (!loggable_users.Exists(x => x.name.Equals(item.name))))
                    loggable_users.Add(item);
            }
        }
        /// <summary>
        /// Unlike the top-level loop, every child node is passed on, whatever its node type, and
        /// duplicates are kept.
        /// </summary>
        private void read_columns(XmlNode stored_columns)
        {
            for (var node = stored_columns.FirstChild; node != null; node = node.NextSibling)
            {
                columns.Add(new ws_authentication_parameters(node));
            }
        }
        /// <summary>
        /// Matched case-insensitively; the accepted text for RIPEMD-160 is ripmd160 exactly as
        /// written, and any other value gives none.
        /// </summary>
        private HashMethod parse_password_hash_method(string method)
        {
            switch(method.ToLower())
            {
                case "sha1":
                    return HashMethod.sha1;
                   
                case "sha256":
                    return HashMethod.sha256;                    
                   
                case "sha512":
                    return HashMethod.sha512;
                    
                case "md5":
                    return HashMethod.md5;
                   
                case "ripmd160":
                    return HashMethod.ripmd160;
                    
                default:
                    return HashMethod.none;

            }
            
        }

        /// <summary>
        /// When endResponse is true ASP.NET ends the response after the redirect, so code after
        /// this call does not run; with false the request keeps running.
        /// </summary>
        public void RouteToDefaultPage(HttpContext context, bool endResponse)
        {
            context.Response.Redirect(DefaultRouteUrl, endResponse);
        }

    }

}

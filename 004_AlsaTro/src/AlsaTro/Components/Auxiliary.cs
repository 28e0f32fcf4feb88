/*
 * Static helper class for the ASP.NET pages and handlers. It resolves the request's language and
 * active role from request values, the "user_settings" cookie and the current principal, and can
 * write the choice back to that cookie. It assembles parameter sets of system variables from app
 * settings, global parameters, the principal and an XML request resolver, and prepares windows and
 * parameter types for editing. It appends to a per-day debug log file when the "debug" app setting
 * is "true". It also formats the parenthesised JavaScript object strings used as responses, wraps
 * SupportLibrary crypto helpers, parses parameter XML and filter strings, and maps file extensions
 * to MIME types.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Security.Cryptography;

using System.IO;
using System.Xml;
using System.Threading;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Configuration;
using System.Xml.Linq;
using DataInterfaces;
using DataInterfaces.Data;
using DataInterfaces.Resource;
using DataInterfaces.Enums;
using DataInterfaces.Implementations;
using DataInterfaces.Authentication;
using AlsaTro.Resouces;
using DataInterfaces.Folders;

using System.Web;
using System.Web.Mail;
using System.Web.Routing;
using System.Web.Security;
using System.Web.Caching;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.Configuration;
using System.Web.UI;

namespace AlsaTro.Components
{
    /// <summary>
    /// Holds no fields: every member works only from its arguments, the current request,
    /// configuration or other static services, so nothing is cached between calls.
    /// </summary>
    public static class Auxiliary
    {
        /// <summary>
        /// Emits both filename forms of Content-Disposition: the quoted plain name and the RFC 5987
        /// filename* form with UTF-8 percent-encoding, so clients that understand the second get
        /// non-ASCII names intact.
        /// </summary>
        internal static void prepare_response_file_name(HttpContext context, string file, string ext)
        {
            string final = string.Format("{0}.{1}", file, ext);
            // The format arguments are swapped on purpose: {1} is the raw name for filename="..."
            // and {0} is the escaped one, e.g. "zpráva.pdf" becomes
            // filename="zpráva.pdf";filename*=UTF-8''zpr%C3%A1va.pdf.
            context.Response.AddHeader("Content-Disposition"
                        , string.Format("attachment;filename=\"{1}\";filename*=UTF-8''{0}", Uri.EscapeDataString(final), final));
        }


        /// <summary>
        /// Reads "lang" from an existing parameter set and falls back to
        /// lang_settings.default_language when it is absent; unlike the HttpContext overload it
        /// does not pass the value through check_lang_validity.
        /// </summary>
        public static string get_language(IDatabaseParameters pars)
        {
            IDatabaseParameter result = pars.GetParameter("lang");
            if (result == null)
                return lang_settings.default_language;
            else
                return result.StringValue(false);
        }

        /// <summary>
        /// Read on every access; the fallback "Framework" applies only when the key is missing, an
        /// empty configured value is returned as it is.
        /// </summary>
        public static string application_title
        {
            get
            {
                string result = WebConfigurationManager.AppSettings["application_title"];
                return result ?? "Framework";
            }
        }

        

        /// <summary>
        /// Chooses the active role by precedence: the request value "ur", then the principal's
        /// FrameworkUser.ActualRole, and only when both are empty the cookie or default role.
        /// Returns null when the user is not a VyjadreniPrincipal or does not hold the chosen role;
        /// with rewrite set the choice is stored on the user and in the cookie.
        /// </summary>
        public static string get_actual_user_role(HttpContext context, bool rewrite)
        {
            // HttpRequest's indexer looks through query string, form, cookies and server
            // variables, so "ur" may come from any of them.
            string post_role = context.Request["ur"];
            string cookie_role = "";

            VyjadreniPrincipal vp = context.User as VyjadreniPrincipal;
            if (vp == null)
                return null;
            // After this line post_role is empty only if both the request value and the stored
            // ActualRole are empty, which is the sole case where the cookie value below is used.
            post_role = string.IsNullOrEmpty(post_role) ? (vp.FrameworkUser.ActualRole) : post_role;

            // With the cookie present but no actual_role key, the default role is used only when
            // Roles is non-null, otherwise cookie_role becomes null; without the cookie the
            // default role is used directly.
            if (context.Request.Cookies["user_settings"] != null)
                cookie_role = context.Request.Cookies["user_settings"]["actual_role"] ?? (vp.Roles == null ? null: vp.DefaultRole);
            else
                cookie_role = vp.DefaultRole;

            // Example: "ur" missing and ActualRole "admin" gives "admin" whatever the cookie
            // holds; with "ur"="guest" the request value wins.
            string actual_role = !string.IsNullOrEmpty(post_role) ? post_role : cookie_role;
            // The role must be one the principal is actually in, so a forged "ur" or stale cookie
            // value yields null instead of an unheld role.
            if (vp == null || (!vp.IsInRole(actual_role)))
                return null;
            

            // Rewrite updates both the in-memory user and the response cookie so the next request
            // resolves to the same role.
            if (rewrite)
            {
                vp.FrameworkUser.ActualRole = actual_role;
                context.Response.Cookies["user_settings"]["actual_role"] = actual_role;
                // Setting Expires makes the cookie persistent for one month; without it the
                // browser would drop it at session end.
                context.Response.Cookies["user_settings"].Expires = DateTime.Now.AddMonths(1);
            }
            return actual_role;
        }

        /// <summary>
        /// Získání jazykového nastavení
        /// </summary>
        /// <param name="context">http context pro získání jazyka</param>
        /// <param name="rewrite">indikuje, jestli má byt hodnota v cookie přepsáná hodnotou 'lang' z requestu</param>
        /// <returns></returns>
        public static string get_language(HttpContext context, bool rewrite)
        {            
            // Looked up through the same request indexer as "ur", so form, query string and
            // cookies all count.
            string post_lang = context.Request["lang"];
            string cookie_lang = "";

            // Empty request values are normalised to null so only a non-empty "lang" overrides the
            // cookie.
            post_lang = string.IsNullOrEmpty(post_lang) ? null : post_lang;
            
            if (context.Request.Cookies["user_settings"] != null)
                cookie_lang = context.Request.Cookies["user_settings"]["lang"] ?? lang_settings.default_language;  

            if (string.IsNullOrEmpty(cookie_lang))
                cookie_lang = null;

            // Precedence below: request value, then cookie value, then
            // lang_settings.default_language.
            string lang = lang_settings.default_language;

            if (post_lang == null && cookie_lang == null)
                lang = lang_settings.default_language;
            else if (post_lang != null)
                lang = post_lang;
            else if (cookie_lang != null)
                lang = cookie_lang;

            // Whatever was chosen is reduced to one of four codes, e.g. "ENG" becomes "eng" and
            // "de" becomes "cze".
            lang = check_lang_validity(lang);
            
            if (rewrite)
            {
                // Writes back the validated value, so an unsupported request value is stored as
                // "cze" rather than as sent.
                context.Response.Cookies["user_settings"]["lang"] = lang;
                context.Response.Cookies["user_settings"].Expires = DateTime.Now.AddMonths(1);
            }

            return lang;
        }

        /// <summary>
        /// True only when the "debug" app setting equals "true" ignoring case; read on each access,
        /// so a config change applies to the next call.
        /// </summary>
        static bool is_debuged
        {
            get
            {
                string d = WebConfigurationManager.AppSettings["debug"];
                return d.ToLower() == "true";
            }
        }

        /// <summary>
        /// The type is checked for IDatabaseParameter before tordalor_av_action_value, and action values
        /// are turned into their string form. getRawParamValue tests in the opposite order and uses
        /// the raw value.
        /// </summary>
        public static IDataConvertor getParamValue(object obj)
        {
            ObjConvertor value = null;
            if (obj is IDatabaseParameter)
                value = new ObjConvertor((obj as IDatabaseParameter).RequiredTypeValue());
            else if (obj is tordalor_av_action_value)
                value = new ObjConvertor((obj as tordalor_av_action_value).asString);
            else
                value = new ObjConvertor(obj);
            return value;
        }
        /// <summary>
        /// Produces a debug string of every distinct parameter referenced in sql with its current
        /// value, or "" when debugging is off so the lookup cost is skipped in production.
        /// </summary>
        public static string get_used_parameters(string sql, IDatabaseParameters parameters)
        {
            if (!is_debuged)
                return "";

            // Matches names written as [name], {name}, :name or @name; the character classes also
            // contain '|', which is treated as a literal bracket character.
            const string rx = "[\\[|\\{](?<param>\\w+)[\\]|\\}]|[:|@](?<param>\\w+)";

            // Example: sql "where id=@Id and l={lang}" with id 5 and lang "cze" gives "Id: 5;
            // lang: cze; ".
            string result = "";
            if (Regex.IsMatch(sql, rx))
            {
                List<string> pars = new List<string>();

                foreach (Match m in Regex.Matches(sql, rx))
                {
                    Group g = m.Groups["param"];
                    // The lowercased name is used for de-duplication and lookup, while the output
                    // shows the spelling found in the SQL.
                    string pname = (g.Value??"").ToLower();

                    // A name used several times, in any letter case, is listed only once.
                    if (!pars.Contains(pname))
                    {
                        pars.Add(pname);
                        // GetParameter may return null for a name with no value; getParamValue
                        // then falls to its last branch and wraps null.
                        var value = getParamValue(parameters.GetParameter(pname));
                        // Any name containing "password", ignoring case, is printed as "***"
                        // instead of its value.
                        result += string.Format("{0}: {1}; ", g.Value, pname.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0 ? "***" : value.asString);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Case-insensitive whitelist of the four supported codes; every other value, including
        /// lang_settings.default_language if it is not one of them, maps to "cze".
        /// </summary>
        private static string check_lang_validity(string lang)
        {
            switch (lang.ToLower())
            {
                case "cze": return "cze";
                case "eng": return "eng";
                case "rus": return "rus";
                case "svk": return "svk";
            }
            return "cze";
        }

        /// <summary>
        /// Defaults raw_data to false, so each value is substituted with ReplaceParameter's last
        /// argument true.
        /// </summary>
        internal static string replace_params_in_string(string input, IDatabaseParameters parameters)
        {
            return replace_params_in_string(input, parameters, false);
        }

        /// <summary>
        /// Placeholder names are collected from the input once, then replaced one by one, each
        /// replacement working on the result of the previous one; raw_data is passed inverted to
        /// GFResources.ReplaceParameter.
        /// </summary>
        internal static string replace_params_in_string(string input, IDatabaseParameters parameters, bool raw_data)
        {
            var pars = GFResources.ReadReplaceableParameters(input);

            string result = input;
            foreach (string pname in pars)
                result = GFResources.ReplaceParameter(result, pname, parameters, !raw_data);
            return result;
        }
        /// <summary>
        /// Same placeholder loop, but every value is first read as a string and passed through
        /// ObjConvertor.JSSafetyStringLB before it is substituted.
        /// </summary>
        internal static string replace_params_in_string_js_safety(string input, IDatabaseParameters parameters)
        {
            var pars = GFResources.ReadReplaceableParameters(input);
            string result = input;
            foreach (string pname in pars)
            {
                string parval = parameters.GetParameter(pname).StringValue(false);
                parval = ObjConvertor.JSSafetyStringLB(parval);
                result = GFResources.ReplaceParameter(result, pname, parval);
            }
            return result;
        }
        /// <summary>
        /// Masks any parameter whose name contains "password", ignoring case, as "***"; both
        /// parameter-listing overloads of write_debug_message use it.
        /// </summary>
        private static string log_value(IDatabaseParameter item)
        {
            if (item.name != null && item.name.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0)
                return "***";
            return item.StringValue(false);
        }
        /// <summary>
        /// Every write_debug_message overload ends in write_debug_message(string, bool), which does
        /// the file writing; this one adds a timestamp.
        /// </summary>
        public static void write_debug_message(string method, string action, string message)
        {
            write_debug_message(method, action, message, true);
        }
        /// <summary>
        /// Prefixes the message with the current culture and each parameter as name: value. Example
        /// with culture cs-CZ and parameters id=5 and password=x: "Culture: cs-CZ,id: 5,password:
        /// ***" followed by a line break and the message.
        /// </summary>
        public static void write_debug_message(string method, string action, string message, IDatabaseParameter[] pars)
        {
            string par_list = "";
            if (pars != null)
            {
                // The culture entry comes first so each parameter entry can start with a comma.
                par_list = "Culture: " + CultureInfo.CurrentCulture.Name;

                foreach (IDatabaseParameter item in pars)
                    par_list += string.Format("{0}{1}: {2}", ",", item.name, log_value(item));
            }

            // The line break is added even when pars is null, so the message then starts on its
            // own line.
            write_debug_message(method, action, par_list + "\r\n" + message, true);
        }
        public static void write_debug_message(string method, string action, string message, bool timestamp)
        {
            // Joins the parts as "method->action->message", e.g. "save->ERROR->text".
            write_debug_message(string.Format("{0}->{1}->{2}", method, action, message), timestamp);
        }
        public static void write_debug_message(string message)
        {
            write_debug_message(message, true);
        }
        /// <summary>
        /// Error variant: parameters are separated by commas only between entries and no culture is
        /// added; parameters, data and error.Message go on separate lines under action "ERROR".
        /// Only the exception message is logged, not its stack trace or inner exception.
        /// </summary>
        public static void write_debug_message(Exception error, string method, string data, IDatabaseParameter[] pars)
        {
            string par_list = "";
            if (pars != null)
            {
                foreach (IDatabaseParameter item in pars)
                    par_list += string.Format("{0}{1}: {2}", (par_list != "" ? "," : ""), item.name, log_value(item));
            }

            string post_message = par_list + "\r\n" + data + "\r\n" + error.Message;
            write_debug_message(method, "ERROR", post_message, true);
        }
        /// <summary>
        /// Appends one line to the debug log. The configured "debug_file" path is split into
        /// directory, name and extension, and the day is inserted, so "logs\debug.txt" becomes
        /// "logs\debug-yy-MM-dd.txt" with the current date's digits, giving one file per day.
        /// </summary>
        public static void write_debug_message(string message, bool time_stamp)
        {
            try
            {
                string enabled = WebConfigurationManager.AppSettings["debug"];
                string file = WebConfigurationManager.AppSettings["debug_file"];
                // Checked on every call, so every overload writes nothing unless "debug" is "true"
                // ignoring case.
                if (enabled.ToLower() == "true")
                {
                    // OpenOrCreate with write access opens an existing day file without truncating
                    // it, or creates it.
                    FileStream fileStream = new FileStream(string.Format("{3}\\{0}-{1}{2}"
                        , Path.GetFileNameWithoutExtension(file)
                        , DateTime.Now.ToString("yy-MM-dd"), Path.GetExtension(file), Path.GetDirectoryName(file)), FileMode.OpenOrCreate, FileAccess.Write);
                    using (StreamWriter w = new StreamWriter(fileStream))
                    {
                        // Moving to the end makes this an append; without it OpenOrCreate would
                        // start at offset 0 and overwrite the start of the existing log.
                        fileStream.Position = fileStream.Length;
                        // With time_stamp the line starts with a dd.MM.yyyy HH:mm:ss stamp and a
                        // tab; without it only a tab precedes the message.
                        string s = time_stamp ? string.Format("čas zápisu: {0}\t", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss")) : "\t";
                        s += message;
                        w.WriteLine(s);
                    }
                }
            }
            catch
            {
                //nothing here
            }
        }

        
        /// <summary>
        /// Function returns JSON document from error message given on input with substitution for single quotes and double quotes
        /// </summary>
        /// <param name="message">error message to be builded in JSON formar</param>
        /// <returns></returns>
        public static string JSON_error_string(string message)
        {
            // Builds a JavaScript object literal in parentheses, not strict JSON, with unquoted
            // keys and single-quoted text; state 2 marks an error. The doubled braces in the
            // format string are literal braces.
            return string.Format("({{state:2,error:'{0}'}})", ObjConvertor.JSSafetyStringLB(message));
        }
        /// <summary>
        /// Function returns JSON document of a standard not connected framework error
        /// </summary>
        /// <returns></returns>
        public static string JSON_connect_error_string()
        {
            // A fixed string; the Czech text is not localised by any language setting.
            return "({state:undefined,message:'Nejste přihlášeni k systému!'})";
        }
        /// <summary>
        /// Function returns JSON document representing OK state and given contents in second paramter
        /// </summary>
        /// <param name="message">a text to connent to JSON normal response</param>
        /// <returns></returns>
        internal static string JSON_ok_string(string message)
        {
            // The message is inserted verbatim and must itself be key:value pairs, e.g.
            // "data:[1,2]" gives "({state:1,data:[1,2]})"; nothing is escaped here.
            return string.Format("({{state:1,{0}}})", message);
        }
        /// <summary>
        /// Function returns JSON document, where first parameter is used for state in the representation and second for the content
        /// </summary>
        /// <param name="state">a state no. to be built in JSON document</param>
        /// <param name="message">a text to be built in the JSON document</param>
        /// <returns></returns>
        internal static string JSON_ok_string(string state, string message)
        {
            // Both state and message are inserted verbatim, so the caller supplies a valid state
            // literal and key:value text.
            return string.Format("({{state:{0},{1}}})", state, message);
        }

        /// <summary>
        /// Function writes a JSON document in a HTTP Response with state undefined meaning likely user not connected error
        /// </summary>
        /// <param name="response">server response to be completed</param>
        /// <param name="error">message to be included in the end JSON secret error handling</param>
        public static void write_JSON_error(HttpResponse response, string error)
        {
            response.Write(JSON_error_string(error));
        }
        /// <summary>
        /// Function writes a JSON document build in Response by undefined stateread pattern of framework with hold message, that user is 
        /// not connected to the application
        /// </summary>
        /// <param name="response"></param>
        public static void write_JSON_connect_error(HttpResponse response)
        {
            response.Write(JSON_connect_error_string());
        }
        /// <summary>
        /// Function writes to server response correct JSON data by a given state and contends to be wrapped into JSON document.
        /// </summary>
        /// <param name="response">Response to be modified</param>
        /// <param name="state">JSON ok state to be encapsulated into response</param>
        /// <param name="json_response">content of the final response</param>
        public static void write_JSON_ok(HttpResponse response, string state, string json_response)
        {
            // Only writes the text; content type and ending the response stay with the caller.
            response.Write(JSON_ok_string(state, json_response));
        }

        /// <summary>
        /// Maps each normalised column name (from get_column_type, trimmed and lowercased) to its
        /// position in columns. The first occurrence wins and later duplicates are only logged; a
        /// null array gives an empty table.
        /// </summary>
        public static Hashtable hashed_names(IReaderColumn[] columns)
        {
            Hashtable result = new Hashtable();
            if (columns != null)
            {
                for (int i = 0; i < columns.Length; i++)
                {
                    var col = elnotec.common_classes.setting.ws_folder_table_column.get_column_type(columns[i].name);
                    // Example: normalised names "ID", "Name " and "id" give {"id":0, "name":1},
                    // and the third is logged as a duplicate.
                    string name = col.name.Trim().ToLower();

                    if (!result.ContainsKey(name))
                        result.Add(name, i);
                    else
                        write_debug_message(string.Format("duplicitní nález sloupce: {0}", col.name), false);
                }
            }
            return result;
        }

        internal static string get_cdata_section(XmlNode node)
        {
            return GFResources.GetCdataSection(node);
        }

        #region crypt
        /// <summary>
        /// Transforms input byte stream to hexadecimal form
        /// </summary>
        /// <param name="input">byte array to be transformed</param>
        /// <returns></returns>
        public static string byteToHex(byte[] input)
        {
            return SupportLibrary.byteToHex(input);
        }
        /// <summary>
        /// Converts given hexadecimal string to byte array
        /// </summary>
        /// <param name="input">Input hexadecimal string to be converted to byte array</param>
        /// <returns></returns>
        public static byte[] hexToByte(string input)
        {
            return SupportLibrary.hexToByte(input);
        }
        /// <summary>
        /// Function returns a RIJNDAEL key string - private key should be kept in secret!!
        /// </summary>
        /// <returns></returns>
        public static string RijndaelPrivateKey()
        {
            return SupportLibrary.RijndaelPrivateKey();
        }
        /// <summary>
        /// Function returns a RIJNDAEL key - public key
        /// </summary>
        /// <param name="privateKey">a string to be used as a private key in encryption algorithm - do not make it public</param>
        /// <returns></returns>
        public static string RijndaelKey(string privateKey)
        {
            // The error reported through the out parameter is logged, and the library's result is
            // returned either way.
            Exception err;
            string result = SupportLibrary.RijndaelKey(privateKey, out err);
            if (err != null)
                Auxiliary.write_debug_message("RijndaelKey", "ERROR", err.Message);
            return result;
        }
        /// <summary>
        /// Function returns a byte array of an input string being encrypted by a secret key and initialization bytes
        /// </summary>
        /// <param name="plainText">String to be encrypted</param>
        /// <param name="public_key">Secret key to be used in encryption</param>
        /// <param name="private_key">Key for initializaion of encryption algorithm (may be public)</param>
        /// <returns></returns>
        public static byte[] EncryptStringToBytes(string plainText, string public_key, string private_key)
        {
            return SupportLibrary.EncryptStringToBytes(plainText, public_key, private_key);
        }
        /// <summary>
        /// <param name="plainText">String to be encrypted</param>
        /// <param name="Key">encryption key</param>
        /// <param name="IV">initialization bytes</param>
        /// </summary>
        /// <returns></returns>
        public static byte[] EncryptStringToBytes(string plainText, byte[] Key, byte[] IV)
        {
            return SupportLibrary.EncryptStringToBytes(plainText, Key, IV);
        }
        /// <summary>
        /// Decrypts with explicit key and IV bytes through SupportLibrary, matching the byte-array
        /// overload of EncryptStringToBytes.
        /// </summary>
        public static string DecryptStringFromBytes(byte[] cipherText, byte[] Key, byte[] IV)
        {
            return SupportLibrary.DecryptStringFromBytes(cipherText, Key, IV);
        }

        private static byte[] ReadFully(Stream input, int blockSize)
        {
            return SupportLibrary.ReadFully(input, blockSize);
        }
        #endregion

        /// <summary>
        /// Returns a parameter value sorted by it's type.
        /// </summary>
        /// <param name="obj">parameter to be inspected</param>
        /// <returns>wrapper for parameter value</returns>
        public static ObjConvertor getRawParamValue(object obj)
        {
            ObjConvertor value = null;
            if (obj is tordalor_av_action_value)
                value = new ObjConvertor((obj as tordalor_av_action_value).getRawValue);
            else if (obj is IDatabaseParameter)
                value = new ObjConvertor((obj as IDatabaseParameter).RequiredTypeValue());
            else
                value = new ObjConvertor(obj);
            return value;
        }

        /// <summary>
        /// Returns the localised title for lang_id, or default_title only when no entry exists; an
        /// entry whose title is empty is returned as it is.
        /// </summary>
        public static string get_lang_title(string lang, string lang_id, string default_title)
        {
            var item = lang_settings.get_title(lang, lang_id);
            if (item == null)
                return default_title;
            else
                return item.title;
        }
        /// <summary>
        /// Returns a system variables like global parameters (web config), current_date, current_time, lang, ... and all system columns of actual list.
        /// </summary>        
        /// <returns></returns>
        public static IDatabaseParameters get_system_variables(IFrameworkPrincipal vp, XmlRequestResolver xr, string ip)
        {
            // Starts from the base system variables for the request language, then adds folder_id,
            // the system columns, the request's own parameters and, when possible, the current
            // folder's title.
            IDatabaseParameters result = get_system_variables(vp, ip, xr.lang);
            xmlConverter xml_folder_id = xr["folder_id"];

            
            // folder_id is always present: an empty string when the request does not carry it.
            IDatabaseParameter folder_id_param = new DatabaseParameter("folder_id", xml_folder_id.IsNull ? "" : xml_folder_id.AsString);
            result.AddParameter(folder_id_param);
            //přidání uživatelských řádků a neznámých parasměrů
            {
                // A system column present in the request is collected with its declared type and
                // the request's string value; otherwise the column definition itself is collected.
                foreach (WebControl.treeView.ws_system_column item in elnotec.common_classes.setting.ws_setting_roles.system_columns)
                {
                    var xml_value = xr[item.name];
                    if (!xml_value.IsNull)
                        result.CollectParameter(item.name, item.type, xml_value.AsString, true, true);
                    else
                        result.CollectParameter(item, true);
                }
                // Request parameters without a column name are skipped; names already in the set
                // are collected again with the native value, new names are added with their
                // declared type.
                foreach (var item in xr.parameters)
                {
                    string name = (item.column_name ?? "").ToLower();
                    if (!string.IsNullOrEmpty(name))
                        if (result.ContainsKey(name))
                            result.CollectParameter(new DatabaseParameter(item.column_name, item.get_native_value), false, true);
                        else
                            result.AddParameter(item.column_name, item.type, item.get_native_value);
                }
            }

            //přidání informací o aktuálním folderu
            {
                // folder_title is added only when both folder_id and "function" are non-empty, and
                // any exception during the lookup is swallowed, so the set is then returned
                // without it.
                try
                {
                    string id = folder_id_param.StringValue(false);
                    string roleFolder = xr["function"].AsString;

                    if (!string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(roleFolder))
                    {
                        IRoleFolder folder = elnotec.common_classes.setting.ws_setting_roles.get_instance()[roleFolder].get_folder_by_id(id);
                        result.AddParameter("folder_title", DataValueType.text, folder.get_title(xr.lang));
                    }
                }
                catch
                { }
            }
            return result;
        }


        /// <summary>
        /// Creates the parameter through the database so its concrete type matches that database.
        /// </summary>
        private static IDatabaseParameter create_parameter(IDatabase db, string id, object value)
        {
            return db.CreateIDatabaseParameter(id, value);
        }

        /// <summary>
        /// Builds the base variable set in a fixed order: global parameters, fixed system values,
        /// DBNull placeholders for system columns not yet present, then the user's values when a
        /// principal is given; the list is wrapped in GFParameters.
        /// </summary>
        public static IDatabaseParameters get_system_variables(IFrameworkPrincipal vp, string ip, string lang)
        {
            List<IDatabaseParameter> par = new List<IDatabaseParameter>();
            // The default database here serves only as the factory for create_parameter.
            IDatabase database = SettingPathBuilder.default_database(null, null);

            NameValueCollection settings = ConfigurationManager.AppSettings;
            if (GFResources.globalParameters != null)
            {
                foreach (var item in GFResources.globalParameters)
                    par.Add(new DatabaseParameter(item.id, item.text));
            }

            // current_date uses the configured date format and current_time a fixed HH:mm:ss;
            // FILE_REPOSITORY_ROOT falls back to "" while the other settings stay null when
            // missing. The two SMTP flags are true only for "true" ignoring case, and false when
            // the setting is missing.
            par.AddRange(new IDatabaseParameter[] {
                            create_parameter(database, "current_date", DateTime.Now.ToString(elnotec.common_classes.setting.ws_setting_roles.date_format)),
                            create_parameter(database, "current_time", DateTime.Now.ToString("HH:mm:ss")),
                            create_parameter(database, "lang", lang),
                            create_parameter(database, "ip_address", ip),
                            create_parameter(database, "USER_ROLE", vp == null ? null : vp.FrameworkUser.UserRole),
                            create_parameter(database, "FILE_REPOSITORY_ROOT", settings["FILE_REPOSITORY_ROOT"] ?? ""),                            
                            create_parameter(database, "PDFCONVERTER_SOURCE_DIRECTORY", settings["pdfConverter_source_directory"]),
                            create_parameter(database, "PDFCONVERTOR_DESTINATION_DIRECTORY", settings["pdfConvertor_destination_directory"]),
                            create_parameter(database, "PDFCONVERTER_IDLE_TIME", settings["pdfConverter_idle_time"]),                            
                            create_parameter(database, "SMTP_HOST", settings["SMTP_HOST"]),
                            create_parameter(database, "SMTP_PORT", settings["SMTP_PORT"]),
                            create_parameter(database, "SMTP_USER", settings["SMTP_USER"]),
                            create_parameter(database, "SMTP_PASSWORD", settings["SMTP_PASSWORD"]),
                            create_parameter(database, "SMTP_USE_CREDENTIAL", (settings["smtp_use_credential"] ?? "false").Equals("true", StringComparison.CurrentCultureIgnoreCase)),
                            create_parameter(database, "SMTP_USE_SSL", (settings["smtp_use_ssl"] ?? "false").Equals("true", StringComparison.CurrentCultureIgnoreCase))
                        });


            // Names already present, compared ignoring case, are skipped, so a global parameter or
            // fixed value with the same name keeps its value.
            foreach (var item in elnotec.common_classes.setting.ws_setting_roles.system_columns)
            {
                if (par.Exists(x => x.name.Equals(item.name, StringComparison.CurrentCultureIgnoreCase)))
                    continue;
                par.Add(new DatabaseParameter(item.name, item.type, DBNull.Value));
            }

            // User-specific values, including the comma-joined list of roles and the user's own
            // parameters, are added only for a signed-in principal.
            if (vp != null)
            {
                par.Add(create_parameter(database, "user_name", vp.FrameworkUser.UserName));
                par.Add(create_parameter(database, "user_password", vp.FrameworkUser.UserPassword));
                par.Add(create_parameter(database, "available_roles", string.Join(",", vp.Roles)));
                par.Add(create_parameter(database, "actual_role", vp == null ? null : vp.FrameworkUser.ActualRole));
                //create user parameters
                foreach (var item in vp.FrameworkUser.Parameters)
                    par.Add(item);
            }
            return new GFParameters(par);
        }

        /// <summary>
        /// Brings the current thread's culture and UI culture into line with the
        /// system.web/globalization section, creating a new CultureInfo only when the name differs.
        /// This affects culture-dependent formatting such as the current_date value and the culture
        /// written to the debug log.
        /// </summary>
        public static void checkCultureInfo()
        {
            GlobalizationSection myGlobilazation = (GlobalizationSection)ConfigurationManager.GetSection("system.web/globalization");
            if (!Thread.CurrentThread.CurrentCulture.Name.Equals(myGlobilazation.Culture))
                Thread.CurrentThread.CurrentCulture = new CultureInfo(myGlobilazation.Culture);

            if (!Thread.CurrentThread.CurrentUICulture.Name.Equals(myGlobilazation.UICulture))
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(myGlobilazation.UICulture);
        }

        /// <summary>
        /// Returns null when "passport_connection_string" is missing or empty; otherwise a new
        /// Database on each call, using the configured connection type.
        /// </summary>
        public static DatabaseLayer.DB.Database passport_database()
        {
            string cs = ConfigurationManager.AppSettings["passport_connection_string"];
            
            if (string.IsNullOrEmpty(cs))
                return null;

            DatabaseLayer.DB.Database result = new DatabaseLayer.DB.Database(cs, SettingPathBuilder.connection_type);

            return result;
        }

        /// <summary>
        /// Looks up the action named by the request's "run" value. If it runs a window and targets
        /// this same window, the window is prepared with that action's default tab, mode and tab
        /// list; otherwise it falls back to the request's "visible_tabs" in insert mode.
        /// </summary>
        public static tordalor_av_window_prepared prepare_window(HttpContext context, tordalor_av_window window, IDatabaseParameters pars, IDatabase db, XmlRequestResolver xr)
        {
            tordalor_a_action act = tordalor_a_actions.get_instance(SettingPathBuilder.ActionsPath)[xr["run"].AsString];


            if (act != null && act.executable is tordalor_a_window)
            {
                tordalor_a_window act_p = act.executable as tordalor_a_window;
                // A null action mode counts as "I" when choosing the query: insert uses the
                // action's select_for_insert, any other mode the window's select_for_update. Tabs
                // split on ',' or ';' with empty entries dropped.
                if (act_p.window_name == window.name)
                    return window.prepare(act_p.default_tab, pars, (act_p.action ?? "I") == "I" ? act_p.select_for_insert : window.select_for_update, act_p.action, (act_p.tabs ?? "").Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries), db);
            }

            // Here empty entries are kept, e.g. "main;detail" gives default tab "main" and tabs
            // ["main","detail"], while "a,,b" keeps an empty middle entry.
            string[] visible_tabs = xr["visible_tabs"].IsNull ? new string[0] : xr["visible_tabs"].AsString.Split(new char[] { ',', ';' });
            return window.prepare(visible_tabs.Length == 0 ? "" : visible_tabs[0], pars, window.select_for_insert,
                "I", visible_tabs, db);
        }

        /// <summary>
        /// For each editable component, sets type, and for most also the value interval, on the
        /// parameters that carry its values; parameters not found are skipped.
        /// </summary>
        public static void retype_value_types(IDatabaseParameters values, tordalor_av_window_prepared prepared_window)
        {
            
            foreach (tordalor_av_render_control comp in prepared_window.editable_components)
            {
                // Combo: "<name>_id" gets the component's value type and interval, while "<name>"
                // holds the display text and is forced to text. Example: combo "Country" types
                // "country_id" and "country".
                if (comp is tordalor_av_combo)
                {
                    tordalor_av_combo comp_c = comp as tordalor_av_combo;
                    IDatabaseParameter value_id = values.GetParameter(comp_c.name.ToLower() + "_id");
                    if (value_id != null)
                    {
                        value_id.valueInterval = comp_c.value_interval;
                        value_id.type = comp.value_type;
                    }

                    IDatabaseParameter value_title = values.GetParameter(comp_c.name.ToLower());
                    if (value_title != null)
                    {
                        value_title.valueInterval = comp_c.value_interval;
                        value_title.type = DataValueType.text;
                    }
                }
                else if (comp is tordalor_av_listbox)
                {
                    // Listbox: only "<name>_id" is retyped, and no interval is set.
                    tordalor_av_listbox comp_c = comp as tordalor_av_listbox;
                    IDatabaseParameter value_id = values.GetParameter(comp_c.name.ToLower() + "_id");
                    if (value_id != null)
                        value_id.type = comp.value_type;
                }
                else if (comp is tordalor_av_radio)
                {
                    // Radio buttons share one value under their group name, so that parameter
                    // takes the component's type.
                    tordalor_av_radio comp_c = comp as tordalor_av_radio;
                    IDatabaseParameter value_id = values.GetParameter(comp_c.group.ToLower());
                    if (value_id != null)
                        value_id.type = comp_c.value_type;
                }
                else
                {
                    // Any other component: the parameter with its lowercased name gets its value
                    // type and interval.
                    IDatabaseParameter value_id = values.GetParameter(comp.name.ToLower());
                    if (value_id != null)
                    {
                        value_id.valueInterval = comp.value_interval;
                        value_id.type = comp.value_type;
                    }
                }
            }
        }

        /// <summary>
        /// Parses &lt;data&gt;&lt;params&gt; children into action values. Attributes name, value,
        /// type and users are matched ignoring case, with defaults "", "", "S" and false. Example:
        /// &lt;data&gt;&lt;params&gt;&lt;p name="id" value="5"
        /// type="N"/&gt;&lt;/params&gt;&lt;/data&gt; gives one value ("id","N","5",false).
        /// </summary>
        public static tordalor_av_action_value[] get_param_list(string xml)
        {
            try
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                // With XmlResolver set to null, no external DTDs or entities are fetched while
                // loading.
                xDoc.XmlResolver = null;
                xDoc.LoadXml(xml);
                // A missing data element makes the params lookup throw, which is caught and logged
                // below; a missing params element just returns the empty array without a log
                // entry.
                System.Xml.XmlNode nodes = xDoc["data"]["params"];
                if (nodes != null)
                {
                    List<tordalor_av_action_value> result = new List<tordalor_av_action_value>();
                    for (XmlNode node = nodes.FirstChild; node != null; node = node.NextSibling)
                    {
                        // Text and comment children have no attribute collection and are skipped.
                        if (node.Attributes != null)
                        {
                            string name = "";
                            string value = "";
                            string type = "S";
                            bool users = false;

                            foreach (XmlAttribute item in node.Attributes)
                            {
                                switch (item.Name.ToLower())
                                {
                                    case "name": name = item.Value; break;
                                    case "value": value = item.Value; break;
                                    case "type": type = item.Value; break;
                                    // bool.TryParse leaves users false for any value other than
                                    // true or false ignoring case.
                                    case "users": bool.TryParse(item.Value, out users); break;
                                }
                            }
                            result.Add(new tordalor_av_action_value(name, type, value, users));
                        }
                    }
                    return result.ToArray();
                }
            }
            catch (Exception exc)
            {
                Auxiliary.write_debug_message("Auxiliary->get_param_list->ERROR" + "\r\n" + exc.Message);
            }
            return new tordalor_av_action_value[] { };
        }

        /// <summary>
        /// Builds, but does not throw, an Exception with the localised message, or default_message
        /// when no entry exists or its title is empty.
        /// </summary>
        public static Exception get_system_error(string lang, string id, string default_message)
        {
            var error = lang_settings.get_title(lang, id);
            string message = default_message;
            if (error != null && !string.IsNullOrEmpty(error.title))
                message = error.title;

            return new Exception(message);
        }
        /// <summary>
        /// Parses a filter string where each {...} group is one item holding ';'-separated pairs
        /// key¤value with keys c, v1, v2 and t. Example: "{c¤name;v1¤A;t¤2}{c¤age;v1¤1;v2¤9}" gives
        /// two items, the first of type 2.
        /// </summary>
        internal static FilterProcessItem[] ProcessFilteredItems(string filter)
        {
            List<FilterProcessItem> data = new List<FilterProcessItem>();
            // The lazy .*? ends a group at the first '}', so groups cannot nest and a value cannot
            // contain '}' or ';'.
            string rx = @"\{(?<data>.*?)\}";
            if (filter != null && Regex.IsMatch(filter, rx, RegexOptions.IgnoreCase))
            {
                foreach (Match mt in Regex.Matches(filter, rx, RegexOptions.IgnoreCase))
                {
                    string[] @params = mt.Groups["data"].Value.Split(new char[] { ';' });
                    // A missing t leaves -1, while a t that fails to parse becomes 0 because
                    // short.TryParse sets its out value to 0 on failure.
                    short type = -1;
                    FilterProcessItem item = new FilterProcessItem();

                    foreach (string p in @params)
                    {
                        // Pairs without a word key before ¤, and unknown keys, are ignored.
                        Match param = Regex.Match(p, @"(?<n>\w+)¤(?<v>.*)");
                        if (param.Success)
                        {
                            switch (param.Groups["n"].Value)
                            {
                                case "c": item.column = param.Groups["v"].Value; break;
                                case "v1": item.value1 = param.Groups["v"].Value; break;
                                case "v2": item.value2 = param.Groups["v"].Value; break;
                                case "t": short.TryParse(param.Groups["v"].Value, out type); break;
                            }
                        }
                    }
                    item.type = (FolderFilterItemType) type;
                    data.Add(item);
                }
            }
            return data.ToArray();
        }

        /// <summary>
        /// All dots are removed and the rest is lowercased before the lookup, so ".PDF" and "pdf"
        /// both give "application/pdf".
        /// </summary>
        public static string get_content_type(string extension)
        {
            switch (extension.Replace(".", "").ToLower())
            {
                case "bin": return "application/octet-stream";
                case "class": return "application/octet-stream";
                case "stl": return "application/SLA";
                case "step": return "application/STEP";
                case "stp": return "application/STEP";
                case "dwg": return "application/acad";
                case "ez": return "application/andrew-inset";
                case "ccad": return "application/clariscad";
                case "drw": return "application/drafting";
                case "tsp": return "application/dsptype";
                case "dxf": return "application/dxf";
                case "unv": return "application/i-deas";
                case "jar": return "application/java-archive";
                case "hqx": return "application/mac-binhex40";
                case "cpt": return "application/mac-compactpro";
                case "pot": return "application/vnd.ms-powerpoint";
                case "pps": return "application/vnd.ms-powerpoint";
                case "ppt": return "application/vnd.ms-powerpoint";
                case "ppz": return "application/vnd.ms-powerpoint";
                case "doc": return "application/msword";
                case "dms": return "application/octet-stream";
                case "exe": return "application/octet-stream";
                case "lha": return "application/octet-stream";
                case "lzh": return "application/octet-stream";
                case "oda": return "application/oda";
                case "ogg": return "application/ogg";
                case "ogm": return "application/ogg";
                case "pdf": return "application/pdf";
                case "pgp": return "application/pgp";
                case "ai": return "application/postscript";
                case "eps": return "application/postscript";
                case "ps": return "application/postscript";
                case "prt": return "application/pro_eng";
                case "set": return "application/set";
                case "smi": return "application/smil";
                case "smil": return "application/smil";
                case "sol": return "application/solids";
                case "vda": return "application/vda";
                case "mif": return "application/vnd.mif";
                case "xlc": return "application/vnd.ms-excel";
                case "xll": return "application/vnd.ms-excel";
                case "xlm": return "application/vnd.ms-excel";
                case "xlsx": return "application/vnd.ms-excel";
                case "xls": return "application/vnd.ms-excel";
                case "csv": return "text/csv";
                case "xlw": return "application/vnd.ms-excel";
                case "cod": return "application/vnd.rim.cod";
                case "arj": return "application/x-arj-compressed";
                case "bcpio": return "application/x-bcpio";
                case "vcd": return "application/x-cdlink";
                case "pgn": return "application/x-chess-pgn";
                case "cpio": return "application/x-cpio";
                case "csh": return "application/x-csh";
                case "deb": return "application/x-debian-package";
                case "dcr": return "application/x-director";
                case "dir": return "application/x-director";
                case "dxr": return "application/x-director";
                case "dvi": return "application/x-dvi";
                case "pre": return "application/x-freelance";
                case "spl": return "application/x-futuresplash";
                case "gtar": return "application/x-gtar";
                case "gz": return "application/x-gzip";
                case "hdf": return "application/x-hdf";
                case "ipx": return "application/x-ipix";
                case "ips": return "application/x-ipscript";
                case "js": return "application/x-javascript";
                case "skd": return "application/x-koan";
                case "skm": return "application/x-koan";
                case "skp": return "application/x-koan";
                case "skt": return "application/x-koan";
                case "latex": return "application/x-latex";
                case "lsp": return "application/x-lisp";
                case "scm": return "application/x-lotusscreencam";
                case "bat": return "application/x-msdos-program";
                case "com": return "application/x-msdos-program";
                case "cdf": return "application/x-netcdf";
                case "nc": return "application/x-netcdf";
                case "pl": return "application/x-perl";
                case "pm": return "application/x-perl";
                case "rar": return "application/x-rar-compressed";
                case "sh": return "application/x-sh";
                case "shar": return "application/x-shar";
                case "swf": return "application/x-shockwave-flash";
                case "sit": return "application/x-stuffit";
                case "sv4cpio": return "application/x-sv4cpio";
                case "sv4crc": return "application/x-sv4crc";
                case "tar.gz": return "application/x-tar-gz";
                case "tgz": return "application/x-tar-gz";
                case "tar": return "application/x-tar";
                case "tcl": return "application/x-tcl";
                case "tex": return "application/x-tex";
                case "texi": return "application/x-texinfo";
                case "texinfo": return "application/x-texinfo";
                case "man": return "application/x-troff-man";
                case "me": return "application/x-troff-me";
                case "ms": return "application/x-troff-ms";
                case "roff": return "application/x-troff";
                case "t": return "application/x-troff";
                case "tr": return "application/x-troff";
                case "ustar": return "application/x-ustar";
                case "src": return "application/x-wais-source";
                case "zip": return "application/zip";
                case "tsi": return "audio/TSP-audio";
                case "au": return "audio/basic";
                case "snd": return "audio/basic";
                case "kar": return "audio/midi";
                case "mid": return "audio/midi";
                case "midi": return "audio/midi";
                case "mp3": return "audio/mpeg";
                case "mpga": return "audio/mpeg";
                case "aif": return "audio/x-aiff";
                case "aifc": return "audio/x-aiff";
                case "aiff": return "audio/x-aiff";
                case "m3u": return "audio/x-mpegurl";
                case "wax": return "audio/x-ms-wax";
                case "wma": return "audio/x-ms-wma";
                case "rpm": return "audio/x-pn-realaudio-plugin";
                case "ram": return "audio/x-pn-realaudio";
                case "rm": return "audio/x-pn-realaudio";
                case "ra": return "audio/x-realaudio";
                case "wav": return "audio/x-wav";
                case "pdb": return "chemical/x-pdb";
                case "xyz": return "chemical/x-pdb";
                case "ras": return "image/cmu-raster";
                case "gif": return "image/gif";
                case "ief": return "image/ief";
                case "jpe": return "image/jpeg";
                case "jpeg": return "image/jpeg";
                case "jpg": return "image/jpeg";
                case "png": return "image/png";
                case "tif tiff": return "image/tiff";
                case "tif": return "image/tiff";
                case "tiff": return "image/tiff";
                case "pnm": return "image/x-portable-anymap";
                case "pbm": return "image/x-portable-bitmap";
                case "pgm": return "image/x-portable-graymap";
                case "ppm": return "image/x-portable-pixmap";
                case "rgb": return "image/x-rgb";
                case "xbm": return "image/x-xbitmap";
                case "xpm": return "image/x-xpixmap";
                case "xwd": return "image/x-xwindowdump";
                case "iges": return "model/iges";
                case "igs": return "model/iges";
                case "mesh": return "model/mesh";
                case "msh": return "model/mesh";
                case "silo": return "model/mesh";
                case "wrl": return "model/vrml";
                case "css": return "text/css";
                case "htm": return "text/html";
                case "html htm": return "text/html";
                case "html": return "text/html";
                case "asc txt": return "text/plain";
                case "asc": return "text/plain";
                case "c": return "text/plain";
                case "cc": return "text/plain";
                case "f90": return "text/plain";
                case "f": return "text/plain";
                case "h": return "text/plain";
                case "hh": return "text/plain";
                case "m": return "text/plain";
                case "txt": return "text/plain";
                case "rtx": return "text/richtext";
                case "rtf": return "text/rtf";
                case "sgm": return "text/sgml";
                case "sgml": return "text/sgml";
                case "tsv": return "text/tab-separated-values";
                case "jad": return "text/vnd.sun.j2me.app-descriptor";
                case "etx": return "text/x-setext";
                case "xml": return "text/xml";
                case "dl": return "video/dl";
                case "fli": return "video/fli";
                case "flv": return "video/flv";
                case "gl": return "video/gl";
                case "mp2": return "video/mpeg";
                case "mp4": return "video/mp4";
                case "mpe": return "video/mpeg";
                case "mpeg": return "video/mpeg";
                case "mpg": return "video/mpeg";
                case "mov": return "video/quicktime";
                case "qt": return "video/quicktime";
                case "viv": return "video/vnd.vivo";
                case "vivo": return "video/vnd.vivo";
                case "asf": return "video/x-ms-asf";
                case "asx": return "video/x-ms-asx";
                case "wmv": return "video/x-ms-wmv";
                case "wmx": return "video/x-ms-wmx";
                case "wvx": return "video/x-ms-wvx";
                case "avi": return "video/x-msvideo";
                case "movie": return "video/x-sgi-movie";
                case "mime": return "www/mime";
                case "ice": return "x-conference/x-cooltalk";
                case "vrm": return "x-world/x-vrml";
                case "vrml": return "x-world/x-vrml";
                // Any extension not listed is served as a generic binary stream.
                default: return "application/octet-stream";
            }
        }
    }
}

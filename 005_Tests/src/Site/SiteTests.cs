/*
 * Drives the site's log-in and overview page outside a web host. Configure first points
 * configuration back at the test assembly's settings, then Start runs the site start-up once for
 * the class. Authorize queries the authentication resource, and LogIn turns its first row into a
 * forms ticket and principal. Overview renders the overview controls for that principal, so the
 * tests can look for fragments of the HTML.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using AlsaTro.Resouces;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using DataInterfaces.Implementations;
using DataInterfaces.Resource;
using elnotec;
using elnotec.common_classes.setting;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using WebControl.treeView;
using WebControl.treeView.authentication;

namespace Tests.Site
{
    // The site (web/) as its pages join the program: log-in as login.aspx does it, the overview controls as overview.aspx sets them.
    [TestClass]
    public class SiteTests
    {
        // On Mono the first HttpRequest starts HttpRuntime, which turns ConfigurationManager to the web host's configuration
        // (outside a host: machine.config alone, without the site's appSettings). Started here before any test, then the test
        // assembly's App.config (the site's appSettings) is handed back.
        [AssemblyInitialize]
        public static void Configure(TestContext _)
        {
            new HttpRequest("", "http://127.0.0.1/", "");
            // ClientConfigurationSystem is internal, so it is created with nonPublic true and
            // passed to the private static ChangeConfigurationSystem.
            typeof(ConfigurationManager).GetMethod("ChangeConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new[] { Activator.CreateInstance(typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true) });
        }

        // web/Global.asax Application_Start and the demo data (helper of the AsyncJSON tests).
        [ClassInitialize]
        public static void Start(TestContext _)
        {
            global::Tests.AlsaTroRequests.Site.Start();
        }

        // login.aspx LogIn: the <authentication> resource with the login and the hashed password.
        static IDataObject Authorize(string login, string password)
        {
            ws_authentication auth = ws_setting_roles.authentication;
            IDatabaseParameters pars = new GFParameters();
            pars.AddParameter("login", DataValueType.text, login);
            // Only the hash goes into the query, so the stored password is matched hash to hash; a
            // wrong password gives no rows and no error.
            pars.AddParameter("password", DataValueType.text, auth.CreatePasswordHash(password));
            // The database is opened for this one query and disposed once GetData returns.
            using (IDatabase db = SettingPathBuilder.default_database(null, null))
                return ((ISimple)GFResources.GetItem(auth.sql)).GetData(db, pars);
        }

        // The rest of LogIn (ticket) and AuthModule's PostAuthenticateRequest (principal from the ticket).
        static VyjadreniPrincipal LogIn(string login, string password)
        {
            ws_authentication auth = ws_setting_roles.authentication;
            // Every value below is read from row 0, so the credentials must match a user.
            IDataObject found = Authorize(login, password);
            var stored = new List<IDatabaseParameter>();
            // Each configured column of the found user is kept as a parameter; for alice they come
            // back as user_id=1 and dept=sales in FrameworkUser.Parameters.
            foreach (ws_authentication_parameters column in auth.columns)
                stored.Add(new DatabaseParameter(column.name, found.GetValue(0, column.name).value));
            string name = found.GetValue(0, auth.login_column).asString;
            var data = new AuthenticateTicketString(name, "", stored);
            data.role = found.GetValue(0, auth.user_type_column).asString;
            data.use_fixed_user = auth.method == ws_authentication_method.use_fixed_db_user;
            // Version 1, valid for 60 minutes from now and not persistent; the user data is data's
            // ticket string, built after role and use_fixed_user are set.
            var ticket = new FormsAuthenticationTicket(1, name, DateTime.Now, DateTime.Now.AddMinutes(60), false, data.ticket_string());
            return new VyjadreniPrincipal(new VyjadreniIdentity(new HttpCookieCollection(), new FormsIdentity(ticket), SettingPathBuilder.connection_type));
        }

        // overview.aspx Page_Load, then its four controls rendered.
        static string Overview(VyjadreniPrincipal user)
        {
            // The principal is set as User on this context, which is handed to the Auxiliary calls
            // below; the response writes to a throwaway StringWriter.
            var context = new HttpContext(new HttpRequest("overview.aspx", "http://127.0.0.1/overview.aspx", ""), new HttpResponse(new StringWriter())) { User = user };
            var roles = new UseRoleControl { ID = "roles" };
            var buttons = new tordalor_button_bar { ID = "buttons" };
            var tree = new tree_control { ID = "tree" };
            // tab_click_function names the script call the tabs use, seen in the HTML as
            // show_window('detail').
            var detail_view = new detail_control { ID = "detail_view", tab_click_function = "show_window" };
            string lang = Auxiliary.get_language(context, true);
            // The active role is picked from the user's roles and the one asked for. It then feeds
            // the tree, the detail windows and the buttons, so it is set before they render.
            ws_user_role role = roles.SetActiveRole(ws_setting_roles.get_instance(), user.Roles, Auxiliary.get_actual_user_role(context, true));
            tree.user_role = role;
            tree.lang = lang;
            tree.start_parameters = Auxiliary.get_system_variables(user, context.Request.UserHostAddress, lang);
            detail_view.windows = role.windows(lang);
            buttons.selected_role = role;
            buttons.language = lang;
            var html = new StringWriter();
            using (var writer = new HtmlTextWriter(html))
                foreach (Control control in new Control[] { roles, buttons, tree, detail_view })
                    control.RenderControl(writer);
            return html.ToString();
        }

        [TestMethod]
        public void AliceLogsInWithRolesAndStoredColumns()
        {
            VyjadreniPrincipal alice = LogIn("alice", "alice123");
            Assert.AreEqual("alice", alice.Identity.Name);
            CollectionAssert.AreEqual(new[] { "clerk", "viewer" }, alice.Roles);
            Assert.AreEqual("user_id=1,dept=sales", string.Join(",", Array.ConvertAll(alice.FrameworkUser.Parameters, p => p.name + "=" + p.StringValue(false))));
        }

        [TestMethod]
        public void WrongPasswordFindsNoUser()
        {
            IDataObject found = Authorize("alice", "wrong");
            Assert.IsNull(found.error);
            Assert.IsFalse(found.hasRows);
        }

        [TestMethod]
        public void OverviewShowsAlicesRolesTreeTabsAndButtons()
        {
            string html = Overview(LogIn("alice", "alice123"));
            foreach (string part in new[] { "<li class=\"selected\" ><a class=\"\">Referent</a>", "href=\"overview.aspx?ur=viewer\">Náhled</a>",
                "row_click('f_customers');\">Zákazníci</a>", "row_click('f_orders');\">Objednávky</a>",
                "show_window('detail');\" style=\"display:none;\">Detail</a>", ">Objednávky zákazníka</a>",
                "title=\"Spustit dávku\" onclick=\"top.run_action_batch('a_batch_demo');\"" })
                StringAssert.Contains(html, part);
        }

        [TestMethod]
        public void BobDoesNotSeeTheSalesFolder()
        {
            string html = Overview(LogIn("bob", "bob123"));
            StringAssert.Contains(html, "row_click('f_customers');\">Zákazníci</a>");
            // bob gets the customers folder but no trace of the orders folder; the HTML is passed
            // as the message so it shows on failure.
            Assert.IsFalse(html.Contains("f_orders"), html);
        }
    }
}

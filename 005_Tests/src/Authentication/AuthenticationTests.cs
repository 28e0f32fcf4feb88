/*
 * Checks two parts of login. The first test builds a Forms ticket the way the login page does and
 * checks that it comes back as a principal with its name, roles and typed parameters. The second
 * checks that ws_authentication hashes a password with the method set in its XML, walking every
 * HashMethod name against the reference digests of "abc".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Xml;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using DataInterfaces.Implementations;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Tests.AlsaTroResouces;
using WebControl.treeView;

namespace Tests.Authentication
{
    [TestClass]
    public class AuthenticationTests
    {
        [TestMethod]
        public void LoginTicketComesBackAsThePrincipal()
        {
            // What web/login.aspx puts into the Forms ticket and AuthModule makes of it on the next request.
            var stored = new List<IDatabaseParameter> { new DatabaseParameter("user_id", DataValueType.number, 1), new DatabaseParameter("dept", DataValueType.text, "sales") };
            var data = new AuthenticateTicketString("alice", "", stored) { role = "clerk,viewer", use_fixed_user = true };
            var ticket = new FormsAuthenticationTicket(1, "alice", DateTime.Now, DateTime.Now.AddMinutes(60), false, data.ticket_string());
            var user = new VyjadreniPrincipal(new VyjadreniIdentity(new HttpCookieCollection(), new FormsIdentity(ticket), DatabaseConnectionType.PostgreSQL));

            Assert.AreEqual("alice", user.Identity.Name);
            CollectionAssert.AreEqual(new[] { "clerk", "viewer" }, user.Roles);
            // Roles are matched regardless of case.
            Assert.IsTrue(user.IsInRole("VIEWER"));
            Assert.IsTrue(user.FrameworkUser.UseFixedUser);
            Assert.AreEqual("user_id=1 dept=sales", string.Join(" ", user.FrameworkUser.Parameters.Select(p => p.name + "=" + p.StringValue(false))));
            // Parameter types survive the ticket round trip, not only their text.
            Assert.AreEqual(DataValueType.number, user.FrameworkUser.Parameters[0].type);
        }

        [TestMethod]
        public void PasswordHashFollowsTheConfiguredMethod()
        {
            var x = new XmlDocument();
            foreach (string m in Enum.GetNames(typeof(HashMethod)))
            {
                x.LoadXml($"<authentication passwordHashMethod='{m}'/>");
                // none gives back the plain text; any other method name must be a key of
                // AbcDigests or the lookup throws. m names the failing method in the assertion
                // message.
                Assert.AreEqual(m == "none" ? "abc" : DemoSite.AbcDigests[m], new ws_authentication(x.DocumentElement).CreatePasswordHash("abc"), m);
            }
        }
    }
}

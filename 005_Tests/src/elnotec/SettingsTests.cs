/*
 * Loads the site's treeview settings against a fresh demo database and resource set, then checks
 * the roles, filters and folder ids built from them. Init creates the database and resources once
 * for the class. Role reloads treeview.xml before each lookup, and Cleanup drops the database.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using AlsaTro.Resouces;
using DatabaseLayer.DB;
using DataInterfaces.Enums;
using DataInterfaces.Resource;
using elnotec.common_classes.setting;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Tests.AlsaTroResouces;

namespace Tests.elnotec
{
    /// <summary>The web site's treeview settings (web/settings/treeview.xml) with its resources and demo data.</summary>
    [TestClass]
    public class SettingsTests
    {
        /// <summary>
        /// A Guid in N format gives each run its own database name.
        /// </summary>
        static readonly string DbName = "t_set_" + Guid.NewGuid().ToString("N");
        static Database db;

        [ClassInitialize]
        public static void Init(TestContext _)
        {
            // Resources are created before any Role call, since the role's folders hand out
            // resource objects such as s_customers.
            db = DemoSite.CreateDb(DbName);
            GFResources.CreateInstance(DemoSite.Settings("resources.xml"), null, DemoSite.Web);
        }

        [ClassCleanup]
        public static void Cleanup() => DemoSite.DropDb(db, DbName);

        static ws_user_role Role(string name)
        {
            // Reloading on every lookup starts each test from the site file.
            ws_setting_roles.refresh(DemoSite.Settings("treeview.xml"));
            return ws_setting_roles.FindUserRole(name);
        }

        [TestMethod]
        public void SiteTreeviewGivesTheRolesFoldersWindowsAndButtons()
        {
            var clerk = Role("clerk");
            CollectionAssert.AreEqual(new[] { "f_customers", "f_orders" }, clerk.folders.Select(f => f.client_id).ToArray());
            CollectionAssert.AreEqual(new[] { "detail", "f_customers$orders" }, clerk.windows("cze").Select(w => w.name).ToArray());
            CollectionAssert.AreEqual(new[] { "b_batch", "b_export" }, clerk.buttons.Select(b => b.name).ToArray());
            Assert.AreEqual("db_export", clerk.folders[0].buttons.Single().name);
            Assert.AreEqual(5, clerk.folders[0].filter.items.Count);
            // AreSame shows that the default node's command is the very resource object, not a
            // copy.
            Assert.AreSame(GFResources.GetItem("s_customers"), clerk.get_default_node(null).structured_command());
            var id = ws_setting_roles.system_columns.Single();
            Assert.AreEqual("id", id.name);
            Assert.AreEqual(DataValueType.number, id.type);
        }

        [TestMethod]
        public void DuplicateRoleFailsTheRefreshAndKeepsTheLoadedRoles()
        {
            var clerk = Role("clerk");
            string f = Path.GetTempFileName();
            // Two roles with the same name make the refresh fail.
            File.WriteAllText(f, "<treeview><role name='r'/><role name='r'/></treeview>");
            // refresh does not throw out of here; the failure is kept in last_error, and the roles
            // already loaded stay in place.
            try { ws_setting_roles.refresh(f); }
            finally { File.Delete(f); }
            Assert.IsInstanceOfType(ws_setting_roles.get_instance().last_error, typeof(ArgumentException));
            Assert.AreSame(clerk, ws_setting_roles.FindUserRole("clerk"));
            Assert.IsNull(ws_setting_roles.FindUserRole("r"));
            // Formats the file does not set are reset to their defaults before parsing.
            Assert.AreEqual("dd.MM.yyyy", ws_setting_roles.date_format);
            Assert.AreEqual("dd.MM.yyyy HH:mm:ss", ws_setting_roles.time_format);
        }

        [TestMethod]
        public void BrowserFilterTextBecomesAWhereClauseThatRuns()
        {
            var folder = Role("clerk").folders[0];
            // The filter text, the database's parameter prefix, an empty parameter set to fill and
            // the language go in; a where text and its parameters come out.
            var r = folder.filter.generate_where("{c¤name;v1¤*Novak*;t¤0}{c¤credit;v1¤100;v2¤gt;t¤1}{c¤created;v1¤2023-01-01;v2¤2023-12-31;t¤3}{c¤city;v1¤pra;v2¤pb;t¤4}",
                db.parameterPrefix, new GFParameters(), "cze");
            // Each group becomes one condition joined by and. A text pattern compares unaccented
            // values, a value with gt becomes >, two dates become between with _df and _dt
            // parameters, and the city becomes an upper-case like.
            Assert.AreEqual("unaccent(name)  like  unaccent(:filter_name) and credit > :filter_credit and (created between :filter_created_df and :filter_created_dt) and UPPER(city) like  :filter_city", r.where);
            Assert.AreEqual("%Novak%", r.parameters.GetParameter("filter_name").StringValue(false));
            // pra is upper-cased and wrapped in % to match UPPER(city).
            Assert.AreEqual("%PRA%", r.parameters.GetParameter("filter_city").StringValue(false));
            Assert.AreEqual(new DateTime(2023, 12, 31), r.parameters.GetParameter("filter_created_dt").value);
            var o = folder.structured_command().GetData(db, r.parameters, r.where, null);
            Assert.IsNull(o.error, o.error?.Message);
            // unaccent on both sides lets the pattern %Novak% find Jan Novák; column 1 of each row
            // holds the name.
            CollectionAssert.AreEqual(new[] { "Jan Novák" }, o.data.Select(x => x[1]).ToArray());
        }

        [TestMethod]
        public void VirtualFolderIdCarriesItsParametersEncrypted()
        {
            var x = new XmlDocument();
            x.LoadXml("<structure name='s_cust_orders'><select>select id</select><from>from orders</from><where>where customer_id = :customer_id</where></structure>");
            var folder = ws_role_folder.detail_search_folder;
            folder.given_id = "vf_orders";
            folder.set_structured((IStructured)GFResources.CreateObject("structure", x.DocumentElement));
            var p = new GFParameters();
            p.AddParameter("customer_id", DataValueType.number, 2);
            p.AddParameter("other", DataValueType.text, "x");
            // The id of this folder carries its given id and its parameters, as the round trip
            // below shows, and it starts with ¤.
            string cid = folder.SerializeClientId(p);
            StringAssert.StartsWith(cid, "¤");

            var back = new GFParameters();
            var f = ws_role_folder.DeserializeClientId(cid, null, back, out Exception err);
            Assert.IsNull(err, err?.Message);
            Assert.AreEqual("vf_orders", f.given_id);
            Assert.AreEqual(-1, f.id);
            // Only customer_id comes back; other, which was given to SerializeClientId, does not.
            var c = back.list.Single();
            Assert.AreEqual("customer_id", c.name);
            Assert.AreEqual(DataValueType.number, c.type);
            Assert.AreEqual("2", c.StringValue(false));
            // The rebuilt folder serializes again the same way.
            StringAssert.StartsWith(((ws_role_folder)f).SerializeClientId(back), "¤");
        }
    }
}

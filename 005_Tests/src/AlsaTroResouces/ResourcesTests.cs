/*
 * Tests the resource loader and batch engine against a fresh copy of the demo database, created
 * for this class and dropped afterwards. Init loads the site's resources.xml into the static
 * GFResources registry. Tests read registered items by name through GetItem, or build standalone
 * ones from XML with CreateObject. The test that loads another file reloads the site's file in its
 * finally block, so later tests still find b_demo and b_items. Batches are judged by their result
 * arrays, the parameters they change, the rows they write and the messages raised through
 * OnWriteMessage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using AlsaTro.Resouces;
using DatabaseLayer.DB;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using DataInterfaces.Events;
using DataInterfaces.Implementations;
using DataInterfaces.Resource;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Tests.AlsaTroResouces
{
    /// <summary>Resources and batches of the web site (web/settings/resources.xml) on a scratch copy of its demo database.</summary>
    [TestClass]
    public class ResourcesTests
    {
        /// <summary>
        /// A hyphen-free GUID makes the database name unique for each run, so leftover or parallel
        /// databases don't collide.
        /// </summary>
        static readonly string DbName = "t_res_" + Guid.NewGuid().ToString("N");
        static Database db;

        [ClassInitialize]
        public static void Init(TestContext _)
        {
            // A null error means the file loaded; an assertion failure here fails the whole class.
            db = DemoSite.CreateDb(DbName);
            Assert.IsNull(GFResources.CreateInstance(DemoSite.Settings("resources.xml"), null, DemoSite.Web).error);
        }

        [ClassCleanup]
        public static void Cleanup() => DemoSite.DropDb(db, DbName);

        static IBatch Batch(string name) => (IBatch)GFResources.GetItem(name);
        /// <summary>
        /// Takes the first value the query returns, as text.
        /// </summary>
        static string Scalar(string sql) => db.ExecuteScalar(sql).asString;
        /// <summary>
        /// Each tuple becomes one parameter, in order; no tuples give an empty set.
        /// </summary>
        static GFParameters Pars(params (string n, DataValueType t, object v)[] ps)
        {
            var p = new GFParameters();
            foreach (var x in ps) p.AddParameter(x.n, x.t, x.v);
            return p;
        }

        // The program hands the site's SMTP settings (web.config appSettings) to every batch as SMTP_* parameters.
        static GFParameters WithSmtp(GFParameters pars)
        {
            // Keys are matched by upper-casing and added upper-cased, so smtp_host becomes
            // SMTP_HOST; values are kept as written.
            foreach (var a in XDocument.Load(Path.Combine(DemoSite.Web, "web.config")).Root.Element("appSettings").Elements().Where(e => e.Attribute("key").Value.ToUpper().StartsWith("SMTP_")))
                pars.AddParameter(a.Attribute("key").Value.ToUpper(), DataValueType.text, a.Attribute("value").Value);
            return pars;
        }

        [TestMethod]
        public void EveryKindOfEntryLoadsAndASimpleSelectRuns()
        {
            // GetTempFileName creates an empty file, whose text is then replaced with one entry of
            // each kind.
            string f = Path.GetTempFileName();
            // s_city uses the global param in braces, {onlyActive}, and binds :city from the
            // parameters.
            File.WriteAllText(f, @"<sql_source><globalParam name=""onlyActive""><![CDATA[active]]></globalParam>
<simple name=""s_city""><select><![CDATA[select name from customers where {onlyActive} and city = :city order by id]]></select></simple>
<search name=""q_name""><select>select name from customers</select><selectSearch>select name from customers where [search]</selectSearch></search>
<structure name=""s_ids""><select>select id</select><from>from customers</from></structure>
<batch name=""b_one""><action>select 1</action></batch></sql_source>");
            try
            {
                // Loading this file replaces the registry's content until the finally block
                // reloads the site's file.
                Assert.IsNull(GFResources.CreateInstance(f, null, null).error);
                Assert.AreEqual("active", ((IGlobalParam)GFResources.GetItem("onlyActive")).text);
                Assert.IsInstanceOfType(GFResources.GetItem("q_name"), typeof(ISearch));
                Assert.IsInstanceOfType(GFResources.GetItem("s_ids"), typeof(IStructured));
                Assert.IsInstanceOfType(Batch("b_one").actions.Single(), typeof(GFBatchAction));
                var o = ((ISimple)GFResources.GetItem("s_city")).GetData(db, Pars(("city", DataValueType.text, "Praha")));
                Assert.IsNull(o.error, o.error?.Message);
                // With city Praha and the active filter, exactly two names are expected, in id
                // order.
                CollectionAssert.AreEqual(new[] { "Jan Novák", "Petr Černý" }, o.data.Select(r => r[0]).ToArray());
            }
            finally
            {
                File.Delete(f);
                // The registry is static, so without this reload later tests would miss the demo
                // entries.
                GFResources.CreateInstance(DemoSite.Settings("resources.xml"), null, DemoSite.Web);
            }
        }

        [TestMethod]
        public void DemoBatchRunsEveryStepAndMailsTheCustomer()
        {
            // customer_id goes in as text "1"; the batch must turn it into a number, as checked
            // below.
            var pars = WithSmtp(Pars(("customer_id", DataValueType.text, "1")));
            var log = new List<MessageWriterEvent>();
            EventHandler<MessageWriterEvent> h = (s, e) => log.Add(e);
            // The handler is removed in finally, so later batches don't add to this test's log.
            GFResources.OnWriteMessage += h;
            IDataSimpleReturn[] r;
            try { r = Batch("b_demo").Process(db, pars, "cze"); }
            finally { GFResources.OnWriteMessage -= h; }

            // Six results for an existing customer; for customer 0 the batch stops after two, as
            // the next test shows.
            Assert.AreEqual(6, r.Length);
            Assert.IsFalse(r.Any(x => x.IsError), string.Join("; ", r.Select(x => x.Message)));
            Assert.AreEqual(DataValueType.number, pars.GetParameter("customer_id").type);
            Assert.AreEqual("Jan Novák", pars.GetParameter("customer_name").StringValue(false));
            string hash = pars.GetParameter("name_hash").StringValue(false);
            // The hash is checked only by its length and by matching what the batch wrote to
            // audit_log.
            Assert.AreEqual(64, hash.Length);
            Assert.AreEqual(hash, Scalar("select note from audit_log where customer_id = 1"));
            // The SMTP client reports a refused or failed delivery through the message event.
            var sends = log.Where(e => e.method == "ThreadingSendEmail.doWork()").ToList();
            // The recipient, the copy address and the subject must all appear in one delivery
            // message.
            Assert.IsTrue(sends.Any(e => e.message.Contains("příjemce: novak@example.com") && e.message.Contains("kopie: kontrola@alsatro.local; subject: Zákazník Jan Novák")));
            Assert.IsFalse(sends.Any(e => e.kind == "error"), string.Join("\n", sends.Select(e => e.message)));
        }

        // An attachment whose repository file is missing is left out; the mail still goes.
        [TestMethod]
        public void MailWithAMissingRepositoryFileIsSentWithoutIt()
        {
            var x = new XmlDocument();
            // The select gives a file name with an empty path, so the repository has no file to
            // attach.
            x.LoadXml("<batch name='b_att'><email sender='demo@alsatro.local' recipients='novak@example.com' fileName='file_name' repositoryFileName='file_name' repositoryPath='path'><subject>S</subject><body>B</body><selectForAttachment><![CDATA[select 'chybi.txt' as file_name, '' as path]]></selectForAttachment></email></batch>");
            // Built straight from XML and run with only the SMTP parameters.
            var r = ((IBatch)GFResources.CreateObject("batch", x.DocumentElement)).Process(db, WithSmtp(Pars()), "cze");
            Assert.IsFalse(r.Any(e => e.IsError), string.Join("; ", r.Select(e => e.error?.Message)));
        }

        [TestMethod]
        public void DemoBatchStopsForCustomerZeroInTheUsersLanguage()
        {
            // A language the failure has no text for gets the Czech one.
            foreach (var (lang, msg) in new[] { ("eng", "Customer 0 does not exist."), ("cze", "Zákazník 0 neexistuje."), ("deu", "Zákazník 0 neexistuje.") })
            {
                var r = Batch("b_demo").Process(db, Pars(("customer_id", DataValueType.text, "0")), lang);
                // The failing step is the second result, and its error message is the localized
                // text.
                Assert.AreEqual(2, r.Length);
                Assert.AreEqual(msg, r[1].error.Message);
            }
            // The compared value may name a parameter with its prefix.
            var x = new XmlDocument();
            // executeIfValue names the parameter with its colon prefix; both values are "3", so
            // the failure fires.
            x.LoadXml("<batch name='b_if'><failure executeIfColumn='customer_id' executeIfOperation='=' executeIfValue=':blocked_id'><cze>Blokován.</cze></failure></batch>");
            Assert.AreEqual("Blokován.", ((IBatch)GFResources.CreateObject("batch", x.DocumentElement)).Process(db, Pars(("customer_id", DataValueType.text, "3"), ("blocked_id", DataValueType.text, "3")), "cze").Last().error?.Message);
        }

        [TestMethod]
        public void HashActionGivesTheDigestOfEachHashMethod()
        {
            var x = new XmlDocument();
            // One hash action for each HashMethod name, each storing its digest of "abc" in a
            // parameter of the method's name.
            x.LoadXml("<batch name='b_hash'>" + string.Concat(Enum.GetNames(typeof(HashMethod)).Select(m => $"<hash paramName='{m}' method='{m}' hashedText='{{t}}'/>")) + "</batch>");
            var p = Pars(("t", DataValueType.text, "abc"));
            ((IBatch)GFResources.CreateObject("batch", x.DocumentElement)).Process(db, p, "cze");
            foreach (string m in Enum.GetNames(typeof(HashMethod)))
                Assert.AreEqual(m == "none" ? "616263" : DemoSite.AbcDigests[m], p.GetParameter(m).StringValue(false).ToLower(), m);
        }

        // A structure's count keeps its stored where, with or without the keyword, and adds the filter with its placeholders filled.
        [TestMethod]
        public void StructureCountKeepsItsWhereAndAddsTheFilter()
        {
            var x = new XmlDocument();
            x.LoadXml("<structure name='s_cnt'><select>select id</select><from>from customers</from><where>active</where></structure>");
            // Built from XML, so the registry is not touched.
            var s = (GFStructured)GFResources.CreateObject("structure", x.DocumentElement);
            var p = Pars(("c", DataValueType.text, "Praha"));
            // A null filter keeps the stored where "active", so the count equals the plain
            // query's.
            Assert.AreEqual(Scalar("select count(*) from customers where active"), s.GetCount(db, null, p).asString);
            // {c} is filled as the quoted 'Praha', and the filter is joined to the stored where
            // with "and".
            Assert.AreEqual(Scalar("select count(*) from customers where active and city = 'Praha'"), Scalar(s.GetCountCommand("city = {c}", p)));
        }

        // Actions after a database block stay in the batch; an object array process saves its actions so they load back.
        [TestMethod]
        public void BatchKeepsItsActionsThroughBlocksAndSaving()
        {
            var x = new XmlDocument();
            // The expected actions show that the mssql block's "bad" action is dropped, while the
            // postgre block's action and the one after the blocks are kept.
            x.LoadXml("<batch name='b_x'><postgre><action>select 1</action></postgre><mssql><action>bad</action></mssql><action>select 2</action>" +
                "<objectArrayProcess objectArrayVariable='items'><action><![CDATA[select 3]]></action></objectArrayProcess></batch>");
            var b = (IBatch)GFResources.CreateObject("batch", x.DocumentElement);
            // OfType leaves out the object array process, whose own action stays nested.
            CollectionAssert.AreEqual(new[] { "select 1", "select 2" }, b.actions.OfType<GFBatchAction>().Select(a => a.action.Trim()).ToArray());
            // GetXML output is wrapped in a new batch and parsed again, so the nested action must
            // survive the round trip.
            x.LoadXml("<batch name='b_y'>" + b.actions.OfType<GFBatchObjectArrayProcess>().Single().GetXML() + "</batch>");
            var back = ((IBatch)GFResources.CreateObject("batch", x.DocumentElement)).actions.OfType<GFBatchObjectArrayProcess>().Single();
            Assert.AreEqual("select 3", ((GFBatchAction)back.actions.Single()).action.Trim());
        }

        [TestMethod]
        public void ItemsBatchSyncsTheOrderItemsAndMarksTheOrderedProducts()
        {
            // Two rows: product 1 with qty 5 and product 3 with qty 1.
            var items = new DataObject
            {
                columns = new IReaderColumn[] { new ReaderColumn(0, "product_id", "N"), new ReaderColumn(1, "qty", "N") },
                data = new[] { new object[] { 1, 5 }, new object[] { 3, 1 } }
            };
            var r = Batch("b_items").Process(db, Pars(("order_id", DataValueType.text, "1"), ("items", DataValueType.object_array, items)), "cze");
            Assert.IsFalse(r.Any(x => x.IsError), string.Join("; ", r.Select(x => x.Message)));
            // Order 1 must hold exactly these pairs, so any other item rows must be gone.
            Assert.AreEqual("1-5,3-1", Scalar("select string_agg(product_id || '-' || qty, ',' order by product_id) from order_items where order_id = 1"));
            // Only products 1 and 3 carry today's date as last_ordered.
            Assert.AreEqual("1,3", Scalar("select string_agg(cast(id as text), ',' order by id) from products where last_ordered = current_date"));
        }
    }
}

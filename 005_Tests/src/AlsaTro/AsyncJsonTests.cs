/*
 * Runs the web application inside an ASP.NET application domain whose root is a temp folder of
 * links to the site's files and the test binaries, and feeds the async JSON handler in-memory
 * requests. Site.Host builds that domain once and runs Start in it, which loads demo.sql into
 * PostgreSQL and then the site's settings. Run wraps a query or XML body in a Request, makes alice
 * the user unless told not to, and runs MessageAsyncRequest on its own thread. It then waits for
 * AsyncRequestState to signal before flushing and decoding the captured bytes. All tests share one
 * host, so a save made by one test stays in the demo data for the tests after it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.Security;
using AlsaTro.Resouces;
using DataInterfaces.Data;
using DataInterfaces.Implementations;
using elnotec.common_classes.setting;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Tests.AlsaTroRequests
{
    // The site hosted as its server hosts it (web/web.config read by the web configuration), started as
    // web/Global.asax starts it, answering requests as AsyncJSON.ashx does.
    public class Site : MarshalByRefObject
    {
        /// <summary>
        /// In the hosted domain this is the temp root, whose links make the same subpaths resolve;
        /// outside it, this is web four folders above the test binaries. The trailing slash lets
        /// Web + "settings" and {Web}sql form paths.
        /// </summary>
        public static readonly string Web = HostingEnvironment.IsHosted ? HostingEnvironment.ApplicationPhysicalPath : Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../web")) + "/";
        /// <summary>
        /// These statics are per application domain: host is set in the test domain, started in the
        /// hosted one.
        /// </summary>
        static Site host;
        static bool started;

        // One host per test run; its root holds links to the site's files (web/) and to the tests' bin.
        public static Site Host()
        {
            if (host != null) return host;
            string root = Path.Combine(Path.GetTempPath(), "alsatro-tests-site");
            Directory.CreateDirectory(root);
            // Links every top-level entry of web into the root and the test binaries in as bin,
            // where the new domain loads Site's assembly from; -sfn replaces links left by an
            // earlier run. Needs sh and ln on the path.
            Process.Start("sh", $"-c 'ln -sfn {Web}* {root}/ && ln -sfn {AppDomain.CurrentDomain.BaseDirectory} {root}/bin'").WaitForExit();
            // Returns a proxy; since Site is a MarshalByRefObject, calls on it such as Do and Run
            // execute in the hosted domain.
            host = (Site)ApplicationHost.CreateApplicationHost(typeof(Site), "/", root);
            // Start must run in the hosted domain, because that is where the handler reads the
            // static settings it loads.
            host.Do(() => { Start(); return null; });
            return host;
        }

        // Application_Start on web/settings, after the demo data are loaded; once per application domain.
        public static void Start()
        {
            // started is set only at the end, so a failure below leaves it false and the next call
            // tries again.
            if (started) return;
            // ON_ERROR_STOP makes psql exit non-zero on the first failing statement; the port
            // comes from PGPORT, else 5433.
            var psql = Process.Start(new ProcessStartInfo("psql", $"-q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p {Environment.GetEnvironmentVariable("PGPORT") ?? "5433"} -U postgres -d alsatro -f {Web}sql/demo.sql") { UseShellExecute = false });
            psql.WaitForExit();
            if (psql.ExitCode != 0) throw new Exception("demo.sql");
            // SettingPathBuilder must come first: every later call reads a path from it.
            SettingPathBuilder.CreateInstance(Web + "settings");
            GFResources.CreateInstance(SettingPathBuilder.ResourcesPath, null, Web);
            lang_settings.refresh(SettingPathBuilder.LangPath);
            ws_setting_roles.refresh(SettingPathBuilder.TreePath);
            ws_file_extension_settings.refresh(SettingPathBuilder.ExtensionsPath);
            tordalor_a_actions.get_instance(SettingPathBuilder.ActionsPath);
            tordalor_av_windows.get_instance(SettingPathBuilder.WindowsPath);
            RequestProcessorFactory.Init();
            started = true;
        }

        // Runs a job inside the site.
        public string Do(Func<string> job) => job();

        // A request to AsyncJSON.ashx: GET with the query, or POST of an XML body; the answer and headers are kept.
        public class Request : SimpleWorkerRequest
        {
            readonly byte[] body;
            public readonly MemoryStream Answer = new MemoryStream();
            public readonly NameValueCollection Headers = new NameValueCollection();
            /// <summary>
            /// Output goes to TextWriter.Null because the overrides below capture the response
            /// bytes and headers instead; a null xml makes a GET.
            /// </summary>
            public Request(string query, string xml) : base("/", Web, "AsyncJSON.ashx", query, TextWriter.Null) { body = xml == null ? null : Encoding.UTF8.GetBytes(xml); }
            public override string GetHttpVerbName() => body == null ? "GET" : "POST";
            /// <summary>
            /// Only a POST has headers: Content-Type text/xml and Content-Length as the UTF-8 byte
            /// count, e.g. "12" for a 12-byte body; every other header is null.
            /// </summary>
            public override string GetKnownRequestHeader(int i) => body == null ? null : i == HeaderContentType ? "text/xml" : i == HeaderContentLength ? body.Length.ToString() : null;
            public override byte[] GetPreloadedEntityBody() => body;
            /// <summary>
            /// The whole body is handed over up front, so the runtime never asks to read more.
            /// </summary>
            public override bool IsEntireEntityBodyIsPreloaded() => true;
            public override void SendResponseFromMemory(byte[] data, int length) => Answer.Write(data, 0, length);
            /// <summary>
            /// A header sent twice keeps its last value; Run reads Content-Disposition from here.
            /// </summary>
            public override void SendKnownResponseHeader(int index, string value) => Headers[GetKnownResponseHeaderName(index)] = value;
            public override void SendUnknownResponseHeader(string name, string value) => Headers[name] = value;
        }

        // alice (clerk) as login.aspx puts her into the Forms ticket and AuthModule makes her the principal.
        static VyjadreniPrincipal Alice(HttpContext context)
        {
            // The parameters user_id 1 and dept sales reach the ticket's user data through
            // ticket_string, together with the roles and the fixed-user flag.
            var data = new AuthenticateTicketString("alice", "", new List<IDatabaseParameter> { new DatabaseParameter("user_id", 1), new DatabaseParameter("dept", "sales") }) { role = "clerk,viewer", use_fixed_user = true };
            var ticket = new FormsAuthenticationTicket(1, "alice", DateTime.Now, DateTime.Now.AddMinutes(60), false, data.ticket_string());
            // Reads SettingPathBuilder.connection_type, so Start must have run in this domain.
            return new VyjadreniPrincipal(new VyjadreniIdentity(context.Request.Cookies, new FormsIdentity(ticket), SettingPathBuilder.connection_type));
        }

        // AsyncJSON.ashx BeginProcessRequest: MessageAsyncRequest on its own thread; then the response is flushed.
        public string Run(string query, string xml = null, bool login = true) => Run(query, xml, login, Encoding.UTF8, out _);
        // A file the site sends: its Content-Disposition and its text.
        public string Download(string query, int codePage)
        {
            // codePage picks how the captured bytes are decoded, e.g. 65001 for UTF-8 or 1250 for
            // the Windows Central European code page.
            string text = Run(query, null, true, Encoding.GetEncoding(codePage), out string disposition);
            return disposition + "\n" + text;
        }
        string Run(string query, string xml, bool login, Encoding encoding, out string disposition)
        {
            var request = new Request(query, xml);
            var context = new HttpContext(request);
            // Without login, context.User stays unset, which the not-logged-in test relies on.
            if (login) context.User = Alice(context);
            // No callback is given, so completion is seen only through the wait handle below.
            var state = new AsyncRequestState(context, null, null);
            new Thread(new MessageAsyncRequest(state).ProcessRequest).Start();
            // The handle is asked for after the thread starts; if the request already finished, it
            // is created set, so WaitOne still returns. The wait lasts at most 60 seconds and
            // names the query on timeout.
            if (!state.AsyncWaitHandle.WaitOne(60000)) throw new TimeoutException(query);
            // Flush pushes the buffered output and headers through SendResponseFromMemory and the
            // header overrides, so Answer and Headers are complete only after it.
            context.Response.Flush();
            disposition = request.Headers["Content-Disposition"];
            return encoding.GetString(request.Answer.ToArray());
        }
    }

    // Every AsyncJSON.ashx action against web/settings and the demo data, as alice (clerk) unless said otherwise.
    [TestClass]
    public class AsyncJsonTests
    {
        /// <summary>
        /// One host serves every test in the class; it is made once in Start.
        /// </summary>
        static Site site;

        [ClassInitialize]
        public static void Start(TestContext _) => site = Site.Host();

        [TestMethod]
        public void GetSqlRowGivesTheFirstRowOrNoRow()
        {
            Assert.AreEqual("({state:1,id:'1',name:'Jan Novák',city:'Praha',credit:'1200',email:'novak@example.com'})", site.Run("action=get_sql_row&sql=s_customer_row&customer_id=1"));
            // An id with no customer gives state 0 and a message instead of a row.
            Assert.AreEqual("({state:0,message:'there is no row to return'})", site.Run("action=get_sql_row&sql=s_customer_row&customer_id=999"));
        }

        [TestMethod]
        public void GetSqlListGivesRowsAndNames()
        {
            Assert.AreEqual("({state:1,data:[['1','Jan Novák','Praha'],['2','Žofie Dvořáková','Brno'],['3','Petr Černý','Praha'],['4','Eva Malá','Ostrava']],names:['id','name','city']})",
                site.Run("action=get_sql_list&sql=s_customer_list&rows=10"));
        }

        [TestMethod]
        public void GetFoldersCountCountsTheRolesFolders()
        {
            Assert.AreEqual("({state:1,counts:[{id:'f_customers',cnt:4,title:'Zákazníci (4)'},{id:'f_orders',cnt:3,title:'Objednávky (3)'}]})", site.Run("action=get_folders_count&function=clerk"));
        }

        [TestMethod]
        public void GetTabVisibilityGivesTabsTilesAndDetailHeader()
        {
            string answer = site.Run("action=get_tab_visibility&function=clerk&folder_id=f_customers&customer_id=1");
            StringAssert.StartsWith(answer, "({state:1,tabs:['detail','f_customers$orders'");
            StringAssert.Contains(answer, "onclick=\\\"top.send_email(\\'a_mail\\');\\\" id=\\\"tile_mail\\\"");
            StringAssert.EndsWith(answer, "\"html\":'<span id=\"h_name\">Jan Novák</span><span id=\"h_city\">Praha</span>'}})");
        }

        [TestMethod]
        public void CreateFilterGivesTheFoldersFilterDialog()
        {
            string answer = site.Run("action=create_filter&fce=clerk&fldr=f_customers");
            StringAssert.StartsWith(answer, "({\"state\":1,");
            StringAssert.Contains(answer, "for=\"fc_000\">Jméno:</label>");
            StringAssert.Contains(answer, "{eid:['fc_004'],cid:'id',tp:2}");
            StringAssert.Contains(answer, "\"title\":'Filtr zákazníků'");
        }

        [TestMethod]
        public void FilterComboListGivesMatchingValuesAndTheClearRow()
        {
            // search=ra keeps the cities containing "ra" (Ostrava, Praha). cer and cor name the
            // classes of even and odd rows, so the rows alternate e, o and the clear row after
            // them gets e; out names the field to fill.
            StringAssert.EndsWith(site.Run("action=filter_combo_list&fce=clerk&fldr=f_customers&column=city&search=ra&cer=e&cor=o&out=fc_003"),
                "><tr class=\"e\" data-id=\"Ostrava\"><td nowrap>Ostrava</td></tr><tr class=\"o\" data-id=\"Praha\"><td nowrap>Praha</td></tr><tr class=\"e\" data-id=\"\" data-terminator><td nowrap>...vymazat...</td></tr></table>',out:'fc_003'})");
        }

        [TestMethod]
        public void FilterSubqueryGivesTheSubquerysValues()
        {
            // The three subquery rows take e, o, e, and the clear row continues with o.
            StringAssert.EndsWith(site.Run("action=filter_subquery&fce=clerk&fldr=f_customers&clm=id&cer=e&cor=o&out=fc_004"),
                "><tr class=\"e\" data-id=\"1\"><td nowrap>Šroubovák</td></tr><tr class=\"o\" data-id=\"2\"><td nowrap>Kladivo</td></tr><tr class=\"e\" data-id=\"3\"><td nowrap>Pila</td></tr><tr class=\"o\" data-id=\"\" data-terminator=\"...vymazat...\"><td nowrap>...vymazat...</td></tr></table>',out:'fc_004'})");
        }

        [TestMethod]
        public void GetDynamicTableScriptDrawsTheWindowsTable()
        {
            string answer = site.Run("action=get_dynamic_table_script&window=w_order&data_source=s_order_items&order_id=1");
            StringAssert.StartsWith(answer, "({state:1,table_id:'items_tbl',tbl:function(){");
            StringAssert.Contains(answer, "<td nowrap><div style=\"width:0px\">Šroubovák</div></td>");
        }

        // The window's values run b_order_save (action) and b_items (insertArray, objectArrayProcess) in one transaction; an empty note is refused.
        [TestMethod]
        public void SaveDynamicActionWindowSavesOrRefusesAnEmptyNote()
        {
            // {0} takes the note; items is an object array (type OA) holding one row.
            string save = "<data><action>save_dynamic_action_window</action><window>w_order</window><run>a_order_edit</run><values><order_id>1</order_id><note>{0}</note><qty>3</qty><items type=\"OA\"><row><product_id>1</product_id><qty>4</qty></row></items></values></data>";
            Assert.AreEqual("({state:1,execute_script:function(){top.reset_counter();}})", site.Run(null, string.Format(save, "Upraveno")));
            // Reads the order back to show that the save took effect.
            Assert.AreEqual("({state:1,order_id:'1',note:'Upraveno',qty:'3'})", site.Run("action=get_sql_row&sql=s_order_row&order_id=1"));
            // The order's items now start with product 1 at quantity 4, as sent.
            StringAssert.StartsWith(site.Run("action=get_sql_list&sql=s_order_items&order_id=1&rows=10"), "({state:1,data:[['1','Šroubovák','4']],");
            // The same save with an empty note is refused with state 0 and a dialog instead of
            // being saved.
            StringAssert.StartsWith(site.Run(null, string.Format(save, "")), "({state:0,message:function(){show_dialog({message1:'Poznámka je povinná.'");
        }

        [TestMethod]
        public void WithoutLogInTheWindowIsNotSaved()
        {
            // With login false there is no user, so the handler refuses with state undefined.
            Assert.AreEqual("({state:undefined,message:'Nejste přihlášeni k systému!'})", site.Run(null, "<data><action>save_dynamic_action_window</action><window>w_order</window><run>a_order_edit</run></data>", false));
        }

        // a_batch_demo: retype, failure (by language), select, hash (sha256 of the name), action, email; the after-done script shows the hash.
        [TestMethod]
        public void RunActionBatchRunsTheBatchOrFailsByLanguage()
        {
            // BitConverter gives upper-case hex pairs joined by dashes; removing the dashes gives
            // the form the after-done script shows.
            string hash = BitConverter.ToString(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("Jan Novák"))).Replace("-", "");
            Assert.AreEqual("({state:1,execute_script:function(){alert('" + hash + "');}})", site.Run("action=run_action_batch&run=a_batch_demo&customer_id=1"));
            // customer_id 0 makes the batch fail, and lang=eng picks the English message with
            // state 2.
            Assert.AreEqual("({state:2,error:'Customer 0 does not exist.'})", site.Run("action=run_action_batch&run=a_batch_demo&customer_id=0&lang=eng"));
        }

        // The mail (with navod.txt attached) reaches the project's SMTP debugging server: .ci/run's, or start.sh's while the site runs.
        [TestMethod]
        public void SendEmailMailsTheActionsSelect()
        {
            // Counts attachments named navod.txt in both log files; a missing file counts 0.
            Func<int> mails = () => new[] { "/tmp/alsatro-smtp.log", "/tmp/alsatro-web-run/smtp.log" }.Sum(f => File.Exists(f) ? Regex.Matches(File.ReadAllText(f), "filename=navod.txt").Count : 0);
            int before = mails();
            Assert.AreEqual("({state:1,execute_script:function(){}})", site.Run("action=send_email&ra=a_mail&customer_id=1"));
            // Mail arrives asynchronously, so this polls up to 50 times at 200 ms, about ten
            // seconds, until the count rises.
            for (int i = 0; i < 50 && mails() == before; i++) Thread.Sleep(200);
            Assert.IsTrue(mails() > before, "no mail logged");
        }

        [TestMethod]
        public void DownloadDocumentSendsTheStoredFile()
        {
            Assert.AreEqual("attachment;filename=\"navod.txt\";filename*=UTF-8''navod.txt\nDobrý den, toto je demo soubor ke stažení.", site.Download("action=download_document&sql=s_document&id=1", 65001));
        }

        [TestMethod]
        public void ExportSqlCommandSendsTheSelectAsCsv()
        {
            string[] lines = site.Download("action=export_sql_command&run=a_export", 1250).Split('\n');
            Assert.AreEqual("attachment; filename=\"zakaznici.csv\"", lines[0]);
            // CSV rows end with CR LF, so splitting on newline leaves a trailing CR; column names
            // are quoted and separated by semicolons.
            Assert.AreEqual("\"name\";\"city\";\"credit\";\"created\"\r", lines[1]);
            StringAssert.StartsWith(lines[2], "\"Eva Malá\";\"Ostrava\";5000;");
            Assert.AreEqual(6, lines.Length);
        }

        // The folder's filter {name like *a*, credit > 100} leaves three customers.
        [TestMethod]
        public void ExportActualFolderSendsTheFilteredFolder()
        {
            // The filter is URL-encoded because of its braces and ¤ separators; its two conditions
            // are name like *a* and credit gt 100.
            string[] lines = site.Download("action=export_actual_folder&run=a_export_folder&function=clerk&folder_id=f_customers&filter=" + HttpUtility.UrlEncode("{c¤name;v1¤*a*;t¤0}{c¤credit;v1¤100;v2¤gt;t¤1}"), 1250).Split('\n');
            Assert.AreEqual("attachment;filename=\"slozka.csv\";filename*=UTF-8''slozka.csv", lines[0]);
            // Skips the header and column lines and compares only the first two fields of each
            // row, id and name.
            CollectionAssert.AreEqual(new[] { "4;\"Eva Malá\"", "1;\"Jan Novák\"", "2;\"Žofie Dvořáková\"" }, lines.Skip(2).Select(l => string.Join(";", l.Split(';').Take(2))).ToArray());
        }

        [TestMethod]
        public void UnknownActionIsUnsupported()
        {
            // An action the handler doesn't know gives state 2.
            Assert.AreEqual("({state:2,error:'unsupported action'})", site.Run("action=no_such_action"));
        }
    }
}

/*
 * Checks the AlsaTro window and request layer on a hosted site: most tests run their work inside
 * site.Do and then look for fragments of the returned HTML or answer text. The window test writes
 * a temporary windows XML beside a copy of the site's schema and prepares one window for a new
 * record. It then sends the encrypted suggestion SQL found in the page back through site.Run to
 * get_sql_list. The other tests build a detail header, a folder table body and request decoders
 * directly. All tests share one Site, created once before any of them runs.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using AlsaTro.Resouces;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using DataInterfaces.Implementations;
using elnotec.common_classes.setting;
using GalsaVia.language;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Tests.AlsaTroRequests
{
    [TestClass]
    public class ActionWindowTests
    {
        /// <summary>
        /// Shared by every test in the class; set once in Start and then used for Do and Run calls.
        /// </summary>
        static Site site;

        /// <summary>
        /// MSTest calls a ClassInitialize method once per class, before the first test, so the site
        /// is hosted only once.
        /// </summary>
        [ClassInitialize]
        public static void Start(TestContext _) => site = Site.Host();

        // A windows file (beside the site's windows.xsd) loaded by tordalor_av_windows, its window prepared for a new record.
        [TestMethod]
        public void WindowFromXmlRendersLayoutTableControlsAndVisibleTab()
        {
            // The work runs inside site.Do, and the lambda's string is returned to the assertions
            // below.
            string html = site.Do(() =>
            {
                string file = Path.Combine(Path.GetTempPath(), "alsatro-test-windows.xml");
                // The schema copy gets the same base name as the temp file, with .xsd, and the
                // overwrite flag lets repeated runs reuse both paths.
                File.Copy(Site.Web + "settings/windows.xsd", Path.ChangeExtension(file, ".xsd"), true);
                // The window holds one of each kind checked below: a layout table with a label and
                // text, a button, a numeric text with langId and tooltip, a suggestion with SQL,
                // and a tab control with two tabs.
                File.WriteAllText(file, @"<windows><window name=""w_t"" oncheck=""return false;"">
  <layout name=""l1""><table name=""tb""><row><cell><label name=""lb"" text=""Jméno"" for=""nm""/></cell><cell><text name=""nm"" dbColumn=""nm""/></cell></row></table>
    <button name=""ok"" text=""Uložit"" onclick=""save();""/><text name=""n"" dbColumn=""n"" valueType=""N"" langId=""t_test_tip"" tooltip=""Vlastní""/><suggestion name=""sg"" sql=""select name from customers where id = 2""/></layout>
  <tabControl name=""tc""><tab name=""t1"" title=""První"" oncheck=""return true;""><text name=""a""/><text name=""q"" dbColumn=""q""/></tab><tab name=""t2"" title=""Druhý""><label name=""b"" text=""B""/></tab></tabControl>
</window></windows>");
                // The finally block loads tordalor_av_windows again from
                // SettingPathBuilder.WindowsPath, so later code gets the site's own windows and
                // not the temp file.
                try
                {
                    // Values are keyed by the fields' dbColumn names; q holds characters that must
                    // come out HTML-escaped, and n is the number 1200.
                    var pars = new GFParameters();
                    pars.AddParameter("nm", DataValueType.text, "Jan");
                    pars.AddParameter("q", DataValueType.text, "A & <B>");
                    pars.AddParameter("n", DataValueType.number, 1200);
                    // The Czech tooltip for t_test_tip is added only when none exists yet, so
                    // repeated runs don't append it twice; the expected title shows it wins over
                    // the inline tooltip.
                    if (lang_settings.get_title("cze", "t_test_tip") == null) lang_settings.append_language("t_test_tip", new[] { new lang_item("cze") { tooltip = "Přeložený" } });
                    var w = tordalor_av_windows.get_instance(file)["w_t"];
                    // Current tab t1, mode "I" and t1 as the only visible tab; that list is why
                    // t2's title must be absent.
                    var prepared = w.prepare("t1", pars, null, "I", new[] { "t1" }, null);
                    // The markup, the check script for the visible tab and the prepared script are
                    // checked as one string.
                    return prepared.html + ((tordalor_av_window)w).check_script(new[] { "t1" }) + prepared.script;
                }
                finally { tordalor_av_windows.get_instance(SettingPathBuilder.WindowsPath); }
            });
            // Each fragment must appear verbatim, including the CRLF inside the table tag and q's
            // value escaped to "A &amp; &lt;B&gt;".
            foreach (string part in new[] {
                "<div id=\"l1\"><table\r\n id=\"tb\">", "<td><label id=\"lb\" for=\"nm\">Jméno</label></td>", "<td><input type=\"text\" id=\"nm\" style=\"\" autocomplete=\"off\" value=\"Jan\" /></td>",
                "<input type=\"text\" id=\"q\" style=\"\" autocomplete=\"off\" value=\"A &amp; &lt;B&gt;\" />",
                "result=result&& f1();f1=function(){return true;};r1=f1();result=result&&(r1!=undefined?r1:true);",
                "<input type=\"button\" id=\"ok\" value=\"Uložit\" onclick=\"save();\"/>",
                "<div id=\"tc\"><ul class=\"\"><li><a id=\"at1\" class=\"\" href=\"javascript:show_tab('t1');\">První</a></li></ul></div>",
                "<div style=\"display:block;\" id=\"t1\"><input type=\"text\" id=\"a\"",
                // a number is shown as a number, with the translated tooltip
                "<input type=\"text\" id=\"n\" style=\"\" title=\"Přeložený\" autocomplete=\"off\" value=\"1200\" />" })
                StringAssert.Contains(html, part);
            // Only t1 was passed as visible, so the tab list holds t1 alone.
            Assert.IsFalse(html.Contains("Druhý"), "tab t2 is not visible");
            // the suggestion field's SQL reaches the page only encrypted, and get_sql_list runs it with its key
            Assert.IsFalse(html.Contains("customers"), html);
            // Captures the encrypted SQL and its public key as two word-character groups from the
            // suggestion's init call, which must also carry maxRows 25.
            Match sg = Regex.Match(html, "init_suggestion_field\\(\\{element:'sg', sql:'(\\w+)', publicKey:'(\\w+)', maxRows:25\\}\\);");
            Assert.IsTrue(sg.Success, html);
            // Round trip: with rows=1, get_sql_list must run the SQL behind the encrypted text
            // with its key and answer with the name of customer 2 in the state/data/names format.
            Assert.AreEqual("({state:1,data:[['Žofie Dvořáková']],names:['name']})", site.Run("action=get_sql_list&rows=1&sql=" + sg.Groups[1].Value + "&publicKey=" + sg.Groups[2].Value));
        }

        // A detail header renders each of its controls.
        [TestMethod]
        public void DetailHeaderRendersEveryControl()
        {
            var node = new System.Xml.XmlDocument();
            node.LoadXml("<detailHeader name=\"dh\"><label name=\"a\" text=\"A\"/><label name=\"b\" text=\"B\"/></detailHeader>");
            // The component list holds a single WindowLabel, and both labels a and b must still
            // render.
            string html = new DetailHeader(node.DocumentElement, new IWindowComponent[] { new WindowLabel() }).prepare(null, new GFParameters(), null, "I", new string[0], null).html;
            StringAssert.Contains(html, ">A</span>");
            StringAssert.Contains(html, ">B</span>");
        }

        // A folder table row on the system columns calls its click handlers with an object, and a file extension column shows its icon class.
        [TestMethod]
        public void FolderTableRowsPassAnObjectAndShowTheFileExtension()
        {
            string html = site.Do(() =>
            {
                var request = new tordalor_table_request();
                // The row names the click and double-click handlers and takes its parameter column
                // from system_column.
                request.deserialize("<data><table/><row on_click=\"rc\" on_dblclick=\"rd\" param_column_id=\"system_column\"/></data>");
                // A single column, ext, described as "ext|FE|", which the expected ext_csv class
                // shows is rendered as a file-extension icon.
                request.create_table_columns(new ws_folder_table_columns(new[] { new ws_folder_table_column(1, "ext|FE|", new string[0]) }));
                var pars = new GFParameters();
                // id 7 ends up in the handler object {id:'7'}, and ext "csv" gives the class
                // ext_csv.
                pars.AddParameter("id", DataValueType.number, 7);
                pars.AddParameter("ext", DataValueType.text, "csv");
                return request.create_table_body(new DataObject(pars), null).html;
            });
            // Quotes inside the handler object come out backslash-escaped, as the expected text
            // shows.
            StringAssert.Contains(html, "onclick=\"rc(event,{id:\\'7\\'});\" ondblclick=\"rd({id:\\'7\\'});\"");
            StringAssert.Contains(html, "<div class=\"ext_csv\"></div>");
        }

        // RequestProcessorFactory finds the decoder of a request's action (any letter case) and it answers; an unknown action has none.
        [TestMethod]
        public void FactoryGivesTheDecoderOfTheAction()
        {
            string answer = site.Do(() =>
            {
                // The action is upper-case, so the lookup must ignore case; the row asked for is
                // customer 1.
                var context = new HttpContext(new Site.Request("action=GET_SQL_ROW&sql=s_customer_row&customer_id=1", null));
                IRequestDecoder decoder = RequestProcessorFactory.GetRequestDecoder(context, new XmlRequestResolver(context.Request));
                var unknown = new HttpContext(new Site.Request("action=no_such_action", null));
                // A null decoder for the unknown action concatenates as an empty string, which
                // leaves the trailing space in the expected answer.
                return decoder.GetType().Name + " " + decoder.process(context) + " " + RequestProcessorFactory.GetRequestDecoder(unknown, new XmlRequestResolver(unknown.Request));
            });
            // The decoder's class name, then the processed row, then nothing for the unknown
            // action.
            Assert.AreEqual("par_get_sql_row ({state:1,id:'1',name:'Jan Novák',city:'Praha',credit:'1200',email:'novak@example.com'}) ", answer);
        }
    }
}

using System;
using System.IO;
using System.Web;
using AlsaTro.Resouces;
using DataInterfaces.Enums;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Tests.AlsaTroRequests
{
    [TestClass]
    public class ActionWindowTests
    {
        static Site site;

        [ClassInitialize]
        public static void Start(TestContext _) => site = Site.Host();

        // A windows file (beside the site's windows.xsd) loaded by tordalor_av_windows, its window prepared for a new record.
        [TestMethod]
        public void WindowFromXmlRendersLayoutTableControlsAndVisibleTab()
        {
            string html = site.Do(() =>
            {
                string file = Path.Combine(Path.GetTempPath(), "alsatro-test-windows.xml");
                // The copy overwrites, so a run after an earlier one does not fail on the existing
                // file.
                File.Copy(Site.Web + "settings/windows.xsd", Path.ChangeExtension(file, ".xsd"), true);
                File.WriteAllText(file, @"<windows><window name=""w_t"" oncheck=""return false;"">
  <layout name=""l1""><table name=""tb""><row><cell><label name=""lb"" text=""Jméno"" for=""nm""/></cell><cell><text name=""nm"" dbColumn=""nm""/></cell></row></table>
    <button name=""ok"" text=""Uložit"" onclick=""save();""/></layout>
  <tabControl name=""tc""><tab name=""t1"" title=""První"" oncheck=""return true;""><text name=""a""/><text name=""q"" dbColumn=""q""/></tab><tab name=""t2"" title=""Druhý""><label name=""b"" text=""B""/></tab></tabControl>
</window></windows>");
                try
                {
                    var pars = new GFParameters();
                    pars.AddParameter("nm", DataValueType.text, "Jan");
                    // The ampersand and angle brackets check that values are escaped in the value
                    // attribute: "A &amp; &lt;B&gt;".
                    pars.AddParameter("q", DataValueType.text, "A & <B>");
                    var w = tordalor_av_windows.get_instance(file)["w_t"];
                    // Only t1 is passed as visible. The check script is appended so the tab's
                    // oncheck can be asserted in the same string.
                    return w.prepare("t1", pars, null, "I", new[] { "t1" }, null).html + ((tordalor_av_window)w).check_script(new[] { "t1" });
                }
                finally { tordalor_av_windows.get_instance(SettingPathBuilder.WindowsPath); }
            });
            foreach (string part in new[] {
                "<div id=\"l1\"><table\r\n id=\"tb\">", "<td><label id=\"lb\" for=\"nm\">Jméno</label></td>", "<td><input type=\"text\" id=\"nm\" style=\"\" autocomplete=\"off\" value=\"Jan\" /></td>",
                "<input type=\"text\" id=\"q\" style=\"\" autocomplete=\"off\" value=\"A &amp; &lt;B&gt;\" />",
                "result=result&& f1();f1=function(){return true;};r1=f1();result=result&&(r1!=undefined?r1:true);",
                "<input type=\"button\" id=\"ok\" value=\"Uložit\" onclick=\"save();\"/></div>",
                "<div id=\"tc\"><ul class=\"\"><li><a id=\"at1\" class=\"\" href=\"javascript:show_tab('t1');\">První</a></li></ul></div>",
                "<div style=\"display:block;\" id=\"t1\"><input type=\"text\" id=\"a\"" })
                StringAssert.Contains(html, part);
            // t2 is not in the visible list, so its title must not appear anywhere.
            Assert.IsFalse(html.Contains("Druhý"), "tab t2 is not visible");
        }

        // RequestProcessorFactory finds the decoder of a request's action (any letter case) and it answers; an unknown action has none.
        [TestMethod]
        public void FactoryGivesTheDecoderOfTheAction()
        {
            string answer = site.Do(() =>
            {
                // The action is upper case here, and the decoder must still be found.
                var context = new HttpContext(new Site.Request("action=GET_SQL_ROW&sql=s_customer_row&customer_id=1", null));
                IRequestDecoder decoder = RequestProcessorFactory.GetRequestDecoder(context, new XmlRequestResolver(context.Request));
                var unknown = new HttpContext(new Site.Request("action=no_such_action", null));
                // A missing decoder concatenates as an empty string.
                return decoder.GetType().Name + " " + decoder.process(context) + " " + RequestProcessorFactory.GetRequestDecoder(unknown, new XmlRequestResolver(unknown.Request));
            });
            // The answer ends in a space and nothing after it, because the unknown action has no
            // decoder.
            Assert.AreEqual("par_get_sql_row ({state:1,id:'1',name:'Jan Novák',city:'Praha',credit:'1200',email:'novak@example.com'}) ", answer);
        }
    }
}

/*
 * Writes title XML to temp files and loads them through lang_settings, whose loaded titles are
 * shared static state read by get_title. One test looks titles up by language and name. The other
 * shows that loading a broken file reports an error and keeps the titles loaded before it.
 */
using System;
using System.IO;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Tests.GalsaVialanguage
{
    [TestClass]
    public class LanguageTests
    {
        const string Titles = "<titles defaultLanguage='eng'><title name='save'><cze><title>Uložit</title></cze><eng><title><![CDATA[Save <all>]]></title></eng></title></titles>";
        static int stamp;

        // lang_settings reloads only when the file time differs from the last load, so each file gets its own time.
        static lang_settings Load(string xml)
        {
            var f = Path.GetTempFileName();
            File.WriteAllText(f, xml);
            // Each load is one minute later than the last, counting from 2020-01-01, so every load
            // counts as changed.
            File.SetLastWriteTime(f, new DateTime(2020, 1, 1).AddMinutes(++stamp));
            // The file is deleted right after get_instance, so it must be read during that call.
            try { return lang_settings.get_instance(f); } finally { File.Delete(f); }
        }

        [TestMethod]
        public void TitlesPerLanguageAndNullForMissingLanguage()
        {
            Load(Titles);
            // Language and title name are matched regardless of case.
            Assert.AreEqual("Uložit", lang_settings.get_title("CZE", "Save").title);
            Assert.AreEqual("Save <all>", lang_settings.get_title("eng", "save").title);
            // A language missing from the file gives null, not the default language's title.
            Assert.IsNull(lang_settings.get_title("ger", "save"));
            Assert.AreEqual("Save <all>", lang_settings.get_title(lang_settings.default_language, "save").title);
        }

        [TestMethod]
        public void BrokenFileKeepsLoadedTitlesAndReportsError()
        {
            Load(Titles);
            Assert.IsNotNull(Load("<titles><title name='save'><cze/><cze/></title></titles>").last_error);
            Assert.AreEqual("Uložit", lang_settings.get_title("cze", "save").title);
        }
    }
}

/*
 * Tests get_src_html on a tordalor_av_image whose src is the placeholder {param}. The placeholder
 * is expected to become the value from the data record when the record has a parameter of that
 * name. It is expected to come from the separate parameters object when only that object has it.
 * The result is a src attribute with a leading space.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using AlsaTro.Resouces;
using DataInterfaces.Implementations;
using DataInterfaces.Enums;

namespace Tests
{
    [TestClass()]
    public class tordalor_av_imageTests
    {
        tordalor_av_image image = new tordalor_av_image(null);

        [TestMethod()]
        public void get_src_html_replace_src_from_db_test()
        {
            image.src = "{param}";

            GFParameters param = new GFParameters();
            param.AddParameter("param", DataValueType.text, "changed");

            DataObject data = new DataObject(param);
            GFParameters parameters = new GFParameters();
            var result = image.get_src_html(data, parameters);

            Assert.AreEqual(" src=\"changed\"", result);
        }

        [TestMethod()]
        public void get_src_html_replace_src_from_parameters_test()
        {
            image.src = "{param}";

            GFParameters pm1 = new GFParameters();
            pm1.AddParameter("param1", DataValueType.text, "param1");
            // The record's only parameter is param1, so {param} can be filled only from the second
            // GFParameters.
            DataObject data = new DataObject(pm1);
            
            GFParameters p = new GFParameters();
            p.AddParameter("param", DataValueType.text, "changed");
            var result = image.get_src_html(data,p);

            Assert.AreEqual(" src=\"changed\"", result);
        }
    }
}

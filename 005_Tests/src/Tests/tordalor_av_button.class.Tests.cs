/*
 * Tests tordalor_av_button.html, which renders an HTML input of type button from the button's
 * properties and a data record. A helper builds GFParameters with two text parameters, and a
 * DataObject made from them supplies the record. The expected markup shows that attributes appear
 * only when set, and that placeholders in onclick are replaced from the record.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using DataInterfaces.Data;
using DataInterfaces.Implementations;
using DataInterfaces.Enums;
using AlsaTro.Resouces;
using System.Collections;
using AlsaTro.Components;


namespace Tests
{
    /// <summary>
    ///Kontext testu pre tordalor_av_buttonTests
    ///&lt;summary&gt;
    [TestClass()]
    public class tordalor_av_buttonTests
    {
        /// <summary>
        /// Both parameters are text, with the values PN1 and PN2 that the onclick test expects to
        /// see substituted.
        /// </summary>
        IDatabaseParameters CreateParameterFields()
        {
            var database_parameters = new GFParameters();  
            database_parameters.AddParameter("param1", DataValueType.text, "PN1");
            database_parameters.AddParameter("param2", DataValueType.text, "PN2"); 
            return database_parameters;
        }

        [TestMethod()]
        public void html_only_css()
        {
            try
            {
                IDatabaseParameters database_parameters = CreateParameterFields();
                IDataObject data = new DataObject(database_parameters);
                tordalor_av_button button = new tordalor_av_button(null);
                button.css = ("CSS1");
                button.style = ("width:100%;height:100%;"); 
                button.name = ("btNUno"); 
                var result = button.html("I", false, "", new string[] { }, data, new System.Collections.Hashtable(), database_parameters, null); 
                // No onclick was set, so the markup holds only id taken from name, followed by
                // style and then class taken from css.
                Assert.AreEqual("<input type=\"button\" id=\"btNUno\" style=\"width:100%;height:100%;\" class=\"CSS1\"/>", result.html);
            }
            catch (System.Exception e)
            {
                // Any exception becomes an assertion failure carrying its message.
                Assert.Fail(e.Message);
            }

          
        }


        [TestMethod()]
        public void html_onclick_parametrized()
        {
            try
            {
                IDatabaseParameters database_parameters = CreateParameterFields();
                IDataObject data = new DataObject(database_parameters);
                tordalor_av_button button = new tordalor_av_button(null);
                // Both placeholder forms are used, '[param1]' inside quotes and {param2} bare; the
                // expected output replaces each one with its value and keeps the surrounding
                // quotes.
                button.onclick = ("change('[param1]',{param2})");
                // hashed_names builds a Hashtable from the record's columns, and it is passed to
                // html in place of the empty Hashtable used in the CSS test.
                System.Collections.Hashtable posun = Auxiliary.hashed_names(data.columns);
                var result = button.html("I", false, "", new string[] { }, data, posun, database_parameters, null);
                Assert.AreEqual("<input type=\"button\" onclick=\"change('PN1',PN2)\"/>", result.html);
                // Only the placeholder is replaced, not the name inside another word; a record
                // without rows gives empty values.
                button.onclick = ("xparam1x('[param1]')");
                Assert.AreEqual("<input type=\"button\" onclick=\"xparam1x('PN1')\"/>", button.html("I", false, "", new string[] { }, data, posun, database_parameters, null).html);
                data.data = new object[0][];
                Assert.AreEqual("<input type=\"button\" onclick=\"xparam1x('')\"/>", button.html("I", false, "", new string[] { }, data, posun, database_parameters, null).html);
            }
            catch (System.Exception e)
            {
                Assert.Fail(e.Message);
            }


        }
    }
}

/*
 * Tests how pass_proj_column builds ordering names for a column resolved through the ciselnik
 * table. The alias joins column_name and desc_column with an underscore, and the script prefixes
 * desc_column with ciselnik and then appends that alias.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace WebControl.passport.Tests
{
    
    
    /// <summary>
    ///Kontext testu pre pass_proj_columnTests
    ///&lt;summary&gt;
    [TestClass()]
    public class pass_proj_columnTests
    {
        pass_proj_column ciselnikova_hodnota = new pass_proj_column() { table_name = "main_table", ciselnik = "ciselnik", desc_column = "cis_desc", key_column = "cis_key", column_name = "main_col", };

        /// <summary>
        ///Test for order_column_desc
        ///&lt;summary&gt;
        [TestMethod]
        public void order_column_desc_order_column_desc()
        {
            Assert.AreEqual<string>("main_col_cis_desc", ciselnikova_hodnota.order_column_desc());
        }


        /// <summary>
        ///Test for order_column_script
        ///&lt;summary&gt;
        [TestMethod]
        public void order_column_desc_order_script()
        {
            // From ciselnik "ciselnik", desc_column "cis_desc" and column_name "main_col" the
            // script is "ciselnik.cis_desc main_col_cis_desc"; table_name and key_column appear in
            // neither result.
            Assert.AreEqual<string>("ciselnik.cis_desc main_col_cis_desc", ciselnikova_hodnota.order_column_script());
        }

        
    }
}

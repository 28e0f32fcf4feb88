/*
 * Unit tests for the interval checks on ObjectArrayAdditional. Each test builds an instance whose
 * min and max bounds are strings, then asserts on check_type0value_interval with nullable doubles
 * or on check_type1value_interval with nullable DateTimes. The tests expect a null value to give
 * false, and they expect both bounds to count as inside the interval.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Globalization;
using System.Threading;

namespace AlsaTro.Components.action_windows.SuggestionField.Tests
{
    
    
    /// <summary>
    ///Kontext testu pre ObjectArrayAdditionalTests
    ///&lt;summary&gt;
    [TestClass()]
    public class ObjectArrayAdditionalTests
    {

        /// <summary>
        ///Test for check_type0value_interval
        ///&lt;summary&gt;
        [TestMethod()]
        public void check_type0_in_range()
        {
            // With min "1" and max "100", the values 1, 50 and 100 must all pass, so both ends of
            // the number interval are treated as inclusive.
            ObjectArrayAdditional target = new ObjectArrayAdditional() { min = "1", max = "100" };
            Assert.IsTrue(target.check_type0value_interval(1) && target.check_type0value_interval(50) && target.check_type0value_interval(100));
        
        }


        [TestMethod()]
        public void check_type0_out_of_range()
        {
            ObjectArrayAdditional target = new ObjectArrayAdditional() { min = "1", max = "100" }; 
            Assert.IsFalse(target.check_type0value_interval(0) && target.check_type0value_interval(101));

        }

        
        /// <summary>
        ///Test for check_type0value_interval
        ///&lt;summary&gt;
        [TestMethod()]
        public void check_type0_to_null()
        {
            ObjectArrayAdditional target = new ObjectArrayAdditional() { min = "1", max = "100" }; 
            // new double?() has no value, and the check is expected to return false for it rather
            // than throw.
            double? value = new double?();
            bool expected = false;
            bool actual;
            actual = target.check_type0value_interval(value);
            Assert.AreEqual(expected, actual);

        }
     
        /// <summary>
        ///Test for check_type1value_interval
        ///&lt;summary&gt;
        [TestMethod()]
        public void check_type1value_interval_null()
        {
            // The thread culture is set before the date bounds are used, because date text such as
            // "1.2.2015" can be read with a different day and month order under another culture.
            Thread.CurrentThread.CurrentCulture =CultureInfo.GetCultureInfo(1029); 
            ObjectArrayAdditional target = new ObjectArrayAdditional() { min = "1.1.2015", max = "1.2.2015" }; 
            DateTime? value = null;
            bool expected = false;
            bool actual;
            actual = target.check_type1value_interval(value);
            Assert.AreEqual(expected, actual);
        
        }


        [TestMethod()]
        public void check_type1value_interval_in_range()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(1029); 
            ObjectArrayAdditional target = new ObjectArrayAdditional() { min = "1.1.2015", max = "1.2.2015" };
            // The expectations read "1.1.2015" as 1 January and "1.2.2015" as 1 February, with the
            // day before the month; 15 January lies between them.
            DateTime date_min = new DateTime(2015, 1, 1);
            DateTime date_max = new DateTime(2015, 2, 1);
            DateTime date_another = new DateTime(2015, 1, 15);
    
            Assert.IsTrue(
                target.check_type1value_interval(date_min) && target.check_type1value_interval(date_max) & target.check_type1value_interval(date_another)
                );

        }


        [TestMethod()]
        public void check_type1value_interval_out_of_range()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(1029); 
            ObjectArrayAdditional target = new ObjectArrayAdditional() { min = "1.1.2015", max = "1.2.2015" };
            // 1 March 2014 lies before the minimum bound and 1 March 2016 lies after the maximum
            // bound.
            DateTime date_min = new DateTime(2014, 3, 1);
            DateTime date_max = new DateTime(2016, 3, 1);

            Assert.IsFalse(target.check_type1value_interval(date_min) && target.check_type1value_interval(date_max));
        }

    }
}

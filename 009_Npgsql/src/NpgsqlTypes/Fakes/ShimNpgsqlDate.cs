namespace NpgsqlTypes.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using NpgsqlTypes;
    
    
    /// <summary>
    /// Shim class for NpgsqlTypes.NpgsqlDate
    /// </summary>
    [ShimClassAttribute(typeof(NpgsqlDate))]
    [DebuggerNonUserCodeAttribute()]
    [DebuggerDisplayAttribute("Shim of NpgsqlDate")]
    public sealed class ShimNpgsqlDate : ShimBase
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNpgsqlDate"/> class.
        /// </summary>
        private ShimNpgsqlDate() : 
                base(typeof(NpgsqlDate))
        {
        }
        
        /// <summary>
        /// Gets or sets behavior of NpgsqlTypes.NpgsqlDate for all its instance methods.
        /// </summary>
        public static IShimBehavior Behavior
        {
            // There is no getter, so a test cannot read back which behaviour is attached.
            set
            {
                // Applies to every instance member of NpgsqlDate that has no shim of its own; the
                // static members below are never covered by it and are set one by one.
                ShimBehaviors.AttachToType(typeof(NpgsqlDate), value);
            }
        }
        
        /// <summary>
        /// Sets the shim behavior for all instance methods that have not been explicitly shimmed.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            ShimNpgsqlDate.Behavior = ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>
        /// Sets the shim behavior for all instance methods that have not been explicitly shimmed.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            // Unshimmed instance calls then fail instead of running the real NpgsqlDate code,
            // which shows a test which members it still has to shim.
            ShimNpgsqlDate.Behavior = ShimBehaviors.NotImplemented;
        }
        
        /// <summary>
        /// Gets or sets the shim for the non-public static method <c>DaysForYears</c> (<c>DaysForYears(Int32)</c>).
        /// </summary>
        public static FakesDelegates.Func<int, int> DaysForYearsInt32
        {
            // 40 goes with the SetShimNonPublicStatic lookup and 24 with SetShimPublicStatic
            // throughout this class; keep the flag and the setter call in step when editing.
            [ShimMethodAttribute("DaysForYears", 40)]
            set
            {
                // The target is found by the name and parameter types given here, so a rename or
                // signature change in NpgsqlDate is not caught by the compiler, only when this
                // setter runs.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(NpgsqlDate), "DaysForYears", typeof(int), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the non-public static method <c>IsLeap</c> (<c>IsLeap(Int32)</c>).
        /// </summary>
        public static FakesDelegates.Func<int, bool> IsLeapInt32
        {
            [ShimMethodAttribute("IsLeap", 40)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(NpgsqlDate), "IsLeap", typeof(bool), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>Parse</c> (<c>Parse(String)</c>).
        /// </summary>
        public static FakesDelegates.Func<string, NpgsqlDate> ParseString
        {
            [ShimMethodAttribute("Parse", 24)]
            set
            {
                // Parse and TryParse are separate targets; code that calls TryParse keeps running
                // the real parser even when this shim is set.
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "Parse", typeof(NpgsqlDate), new Type[] { typeof(string) });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>TryParse</c> (<c>TryParse(String, NpgsqlDate&amp;)</c>).
        /// </summary>
        public static FakesDelegates.OutFunc<string, NpgsqlDate, bool> TryParseStringNpgsqlDateOut
        {
            [ShimMethodAttribute("TryParse", 24)]
            set
            {
                // MakeByRefType is needed because the second parameter is an out NpgsqlDate; with
                // a plain typeof(NpgsqlDate) the lookup would not match TryParse.
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "TryParse", typeof(bool), new Type[] { typeof(string), typeof(NpgsqlDate).MakeByRefType() });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>get_Now</c> (<c>get_Now()</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlDate> NowGet
        {
            // Property getters are matched by their compiled name and an empty parameter list.
            // Replacing this getter and Today, Tomorrow and Yesterday lets a test fix the current
            // date; each getter has its own shim.
            [ShimMethodAttribute("get_Now", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "get_Now", typeof(NpgsqlDate), new Type[0]);
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>get_Today</c> (<c>get_Today()</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlDate> TodayGet
        {
            [ShimMethodAttribute("get_Today", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "get_Today", typeof(NpgsqlDate), new Type[0]);
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>get_Tomorrow</c> (<c>get_Tomorrow()</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlDate> TomorrowGet
        {
            [ShimMethodAttribute("get_Tomorrow", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "get_Tomorrow", typeof(NpgsqlDate), new Type[0]);
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>get_Yesterday</c> (<c>get_Yesterday()</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlDate> YesterdayGet
        {
            [ShimMethodAttribute("get_Yesterday", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "get_Yesterday", typeof(NpgsqlDate), new Type[0]);
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the private static method <c>.cctor</c> (<c>.cctor()</c>).
        /// </summary>
        public static FakesDelegates.Action StaticConstructor
        {
            [ShimMethodAttribute(".cctor", 40)]
            set
            {
                // The delegate takes the place of the type's static initialisation, so any static
                // state that .cctor would set up is left as the delegate leaves it.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(NpgsqlDate), ".cctor", typeof(void), new Type[0]);
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>op_Addition</c> (<c>op_Addition(NpgsqlDate, NpgsqlInterval)</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlDate, NpgsqlInterval, NpgsqlDate> AdditionOpNpgsqlDateNpgsqlInterval
        {
            [ShimMethodAttribute("op_Addition", 24)]
            set
            {
                // This covers date plus interval only; interval plus date is a separate operator
                // with the interval first, so a test that stubs addition usually sets both.
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "op_Addition", typeof(NpgsqlDate), new Type[] { typeof(NpgsqlDate), typeof(NpgsqlInterval) });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>op_Equality</c> (<c>op_Equality(NpgsqlDate, NpgsqlDate)</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlDate, NpgsqlDate, bool> EqualityOpNpgsqlDateNpgsqlDate
        {
            [ShimMethodAttribute("op_Equality", 24)]
            set
            {
                // Equality and inequality are separate operators; setting this one leaves !=
                // running the real code, and the same holds for <, <=, > and >=, each of which has
                // its own shim.
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "op_Equality", typeof(bool), new Type[] { typeof(NpgsqlDate), typeof(NpgsqlDate) });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>op_Explicit</c> (<c>op_Explicit(DateTime)</c>).
        /// </summary>
        public static FakesDelegates.Func<DateTime, NpgsqlDate> ExplicitOpDateTimeNpgsqlDate
        {
            [ShimMethodAttribute("op_Explicit", 24)]
            set
            {
                // Both op_Explicit shims share a name and are told apart by the parameter type
                // list, DateTime here and NpgsqlDate in the next one; the return type passed
                // alongside must match as well.
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "op_Explicit", typeof(NpgsqlDate), new Type[] { typeof(DateTime) });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>op_Explicit</c> (<c>op_Explicit(NpgsqlDate)</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlDate, DateTime> ExplicitOpNpgsqlDateDateTime
        {
            [ShimMethodAttribute("op_Explicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "op_Explicit", typeof(DateTime), new Type[] { typeof(NpgsqlDate) });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>op_GreaterThan</c> (<c>op_GreaterThan(NpgsqlDate, NpgsqlDate)</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlDate, NpgsqlDate, bool> GreaterThanOpNpgsqlDateNpgsqlDate
        {
            [ShimMethodAttribute("op_GreaterThan", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "op_GreaterThan", typeof(bool), new Type[] { typeof(NpgsqlDate), typeof(NpgsqlDate) });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>op_GreaterThanOrEqual</c> (<c>op_GreaterThanOrEqual(NpgsqlDate, NpgsqlDate)</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlDate, NpgsqlDate, bool> GreaterThanOrEqualOpNpgsqlDateNpgsqlDate
        {
            [ShimMethodAttribute("op_GreaterThanOrEqual", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "op_GreaterThanOrEqual", typeof(bool), new Type[] { typeof(NpgsqlDate), typeof(NpgsqlDate) });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>op_Inequality</c> (<c>op_Inequality(NpgsqlDate, NpgsqlDate)</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlDate, NpgsqlDate, bool> InequalityOpNpgsqlDateNpgsqlDate
        {
            [ShimMethodAttribute("op_Inequality", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "op_Inequality", typeof(bool), new Type[] { typeof(NpgsqlDate), typeof(NpgsqlDate) });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>op_LessThan</c> (<c>op_LessThan(NpgsqlDate, NpgsqlDate)</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlDate, NpgsqlDate, bool> LessThanOpNpgsqlDateNpgsqlDate
        {
            [ShimMethodAttribute("op_LessThan", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "op_LessThan", typeof(bool), new Type[] { typeof(NpgsqlDate), typeof(NpgsqlDate) });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>op_LessThanOrEqual</c> (<c>op_LessThanOrEqual(NpgsqlDate, NpgsqlDate)</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlDate, NpgsqlDate, bool> LessThanOrEqualOpNpgsqlDateNpgsqlDate
        {
            [ShimMethodAttribute("op_LessThanOrEqual", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "op_LessThanOrEqual", typeof(bool), new Type[] { typeof(NpgsqlDate), typeof(NpgsqlDate) });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>op_Subtraction</c> (<c>op_Subtraction(NpgsqlDate, NpgsqlDate)</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlDate, NpgsqlDate, NpgsqlInterval> SubtractionOpNpgsqlDateNpgsqlDate
        {
            [ShimMethodAttribute("op_Subtraction", 24)]
            set
            {
                // Date minus date yields an interval, while the next overload subtracts an
                // interval and yields a date; the parameter list picks which one is replaced.
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "op_Subtraction", typeof(NpgsqlInterval), new Type[] { typeof(NpgsqlDate), typeof(NpgsqlDate) });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>op_Subtraction</c> (<c>op_Subtraction(NpgsqlDate, NpgsqlInterval)</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlDate, NpgsqlInterval, NpgsqlDate> SubtractionOpNpgsqlDateNpgsqlInterval
        {
            [ShimMethodAttribute("op_Subtraction", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "op_Subtraction", typeof(NpgsqlDate), new Type[] { typeof(NpgsqlDate), typeof(NpgsqlInterval) });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>op_Addition</c> (<c>op_Addition(NpgsqlInterval, NpgsqlDate)</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlInterval, NpgsqlDate, NpgsqlDate> AdditionOpNpgsqlIntervalNpgsqlDate
        {
            [ShimMethodAttribute("op_Addition", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlDate), "op_Addition", typeof(NpgsqlDate), new Type[] { typeof(NpgsqlInterval), typeof(NpgsqlDate) });
            }
        }
    }
}

/*
 * Lets a test substitute its own delegates for the static members of NpgsqlTimeStamp: its
 * arithmetic, comparison and implicit-conversion operators, the Now, Today, Tomorrow and Yesterday
 * getters, Parse and the static constructor. Every property setter forwards its delegate to
 * ShimRuntime together with the target's metadata name, return type and ordered parameter types,
 * which is how same-named overloads are told apart. The Behavior property and the BehaveAs helpers
 * instead attach one behavior to the whole type through ShimBehaviors. The class holds no fields
 * of its own, so a registration cannot be read back from it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.QualityTools.Testing.Fakes;

namespace NpgsqlTypes.Fakes
{
    /// <summary>
    /// Shim type of NpgsqlTimeStamp.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of NpgsqlTimeStamp")]
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::NpgsqlTypes.NpgsqlTimeStamp))]
    public sealed class ShimNpgsqlTimeStamp : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase
    {
    
        /// <summary>
        /// Only the private constructor exists and all members are static, so no instance of this
        /// class is ever made.
        /// </summary>
        private ShimNpgsqlTimeStamp() : 
                base(typeof(global::NpgsqlTypes.NpgsqlTimeStamp))
        {
        }
    
        /// <summary>
        /// Sets the static implementation of AdditionOpNpgsqlIntervalNpgsqlTimeStamp.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlInterval, NpgsqlTimeStamp, NpgsqlTimeStamp> AdditionOpNpgsqlIntervalNpgsqlTimeStamp
        {
            // Covers `interval + timestamp`; the reversed operand order is a different op_Addition
            // overload with its own property below.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Addition", 24)]
            set
            {
                var ___d = value;
                // Parameter order in the Type array decides the overload: (NpgsqlInterval,
                // NpgsqlTimeStamp) here, the reverse in the next setter.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), "op_Addition", typeof(global::NpgsqlTypes.NpgsqlTimeStamp), new Type[]{typeof(global::NpgsqlTypes.NpgsqlInterval),typeof(global::NpgsqlTypes.NpgsqlTimeStamp)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of AdditionOpNpgsqlTimeStampNpgsqlInterval.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTimeStamp, NpgsqlInterval, NpgsqlTimeStamp> AdditionOpNpgsqlTimeStampNpgsqlInterval
        {
            // Covers `timestamp + interval` only; setting it does not change the interval-first
            // operator above.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Addition", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), "op_Addition", typeof(global::NpgsqlTypes.NpgsqlTimeStamp), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTimeStamp),typeof(global::NpgsqlTypes.NpgsqlInterval)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of EqualityOpNpgsqlTimeStampNpgsqlTimeStamp.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTimeStamp, NpgsqlTimeStamp, bool> EqualityOpNpgsqlTimeStampNpgsqlTimeStamp
        {
            // Shimming `==` leaves `!=` on the real operator unless
            // InequalityOpNpgsqlTimeStampNpgsqlTimeStamp is also set.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Equality", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), "op_Equality", typeof(bool), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTimeStamp),typeof(global::NpgsqlTypes.NpgsqlTimeStamp)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of GreaterThanOpNpgsqlTimeStampNpgsqlTimeStamp.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTimeStamp, NpgsqlTimeStamp, bool> GreaterThanOpNpgsqlTimeStampNpgsqlTimeStamp
        {
            // Each of `>`, `>=`, `<` and `<=` is registered separately, and none of them is
            // derived from another's shim.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_GreaterThan", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), "op_GreaterThan", typeof(bool), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTimeStamp),typeof(global::NpgsqlTypes.NpgsqlTimeStamp)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of GreaterThanOrEqualOpNpgsqlTimeStampNpgsqlTimeStamp.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTimeStamp, NpgsqlTimeStamp, bool> GreaterThanOrEqualOpNpgsqlTimeStampNpgsqlTimeStamp
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_GreaterThanOrEqual", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), "op_GreaterThanOrEqual", typeof(bool), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTimeStamp),typeof(global::NpgsqlTypes.NpgsqlTimeStamp)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of ImplicitOpDateTimeNpgsqlTimeStamp.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<DateTime, NpgsqlTimeStamp> ImplicitOpDateTimeNpgsqlTimeStamp
        {
            // The compiler inserts implicit conversions silently, so this delegate also runs
            // wherever a DateTime is assigned or passed as an NpgsqlTimeStamp with no visible call
            // in the source.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Implicit", 24)]
            set
            {
                var ___d = value;
                // Selected by its DateTime parameter and NpgsqlTimeStamp return type; the other
                // op_Implicit overload has these reversed.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), "op_Implicit", typeof(global::NpgsqlTypes.NpgsqlTimeStamp), new Type[]{typeof(global::System.DateTime)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of ImplicitOpNpgsqlTimeStampDateTime.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTimeStamp, DateTime> ImplicitOpNpgsqlTimeStampDateTime
        {
            // The reverse conversion, NpgsqlTimeStamp to DateTime; it also runs implicitly
            // wherever a timestamp is used as a DateTime.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Implicit", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), "op_Implicit", typeof(global::System.DateTime), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTimeStamp)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of InequalityOpNpgsqlTimeStampNpgsqlTimeStamp.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTimeStamp, NpgsqlTimeStamp, bool> InequalityOpNpgsqlTimeStampNpgsqlTimeStamp
        {
            // Must agree with the equality shim if a test relies on both `==` and `!=`.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Inequality", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), "op_Inequality", typeof(bool), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTimeStamp),typeof(global::NpgsqlTypes.NpgsqlTimeStamp)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of LessThanOpNpgsqlTimeStampNpgsqlTimeStamp.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTimeStamp, NpgsqlTimeStamp, bool> LessThanOpNpgsqlTimeStampNpgsqlTimeStamp
        {
            // Example: with only this set, to (a, b) => false, `a < b` is always false while `a >
            // b` still reports the real ordering.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_LessThan", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), "op_LessThan", typeof(bool), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTimeStamp),typeof(global::NpgsqlTypes.NpgsqlTimeStamp)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of LessThanOrEqualOpNpgsqlTimeStampNpgsqlTimeStamp.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTimeStamp, NpgsqlTimeStamp, bool> LessThanOrEqualOpNpgsqlTimeStampNpgsqlTimeStamp
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_LessThanOrEqual", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), "op_LessThanOrEqual", typeof(bool), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTimeStamp),typeof(global::NpgsqlTypes.NpgsqlTimeStamp)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of NowGet.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTimeStamp> NowGet
        {
            // Shims the get_Now accessor with no parameters; a delegate returning a fixed
            // NpgsqlTimeStamp makes every read of Now yield that value while the shim is in force.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Now", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), "get_Now", typeof(global::NpgsqlTypes.NpgsqlTimeStamp), new Type[]{});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of ParseString.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<String, NpgsqlTimeStamp> ParseString
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Parse", 24)]
            set
            {
                var ___d = value;
                // Only the single-string Parse overload is matched, because the Type array lists
                // exactly one String parameter.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), "Parse", typeof(global::NpgsqlTypes.NpgsqlTimeStamp), new Type[]{typeof(global::System.String)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of StaticConstructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action StaticConstructor
        {
            // The static constructor is non-public, hence SetShimNonPublicStatic; the Action
            // delegate matches its void, parameterless signature.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".cctor", 40)]
            set
            {
                var ___d = value;
                // Unlike the other registrations, this one passes a void return type, since .cctor
                // returns nothing.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), ".cctor", typeof(void), new Type[]{});
            }
        }

        /// <summary>
        /// Sets the static implementation of SubtractionOpNpgsqlTimeStampNpgsqlInterval.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTimeStamp, NpgsqlInterval, NpgsqlTimeStamp> SubtractionOpNpgsqlTimeStampNpgsqlInterval
        {
            // Timestamp minus interval, returning an NpgsqlTimeStamp; it shares its name and first
            // parameter with the overload below.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Subtraction", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), "op_Subtraction", typeof(global::NpgsqlTypes.NpgsqlTimeStamp), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTimeStamp),typeof(global::NpgsqlTypes.NpgsqlInterval)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of SubtractionOpNpgsqlTimeStampNpgsqlTimeStamp.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTimeStamp, NpgsqlTimeStamp, global::NpgsqlTypes.NpgsqlInterval> SubtractionOpNpgsqlTimeStampNpgsqlTimeStamp
        {
            // Timestamp minus timestamp yields an NpgsqlInterval; the second parameter type and
            // the return type both separate it from the overload above.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Subtraction", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), "op_Subtraction", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTimeStamp),typeof(global::NpgsqlTypes.NpgsqlTimeStamp)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of TodayGet.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTimeStamp> TodayGet
        {
            // Today, Tomorrow and Yesterday are three separate getters, each registered by its own
            // accessor name with an empty parameter list and set through its own property.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Today", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), "get_Today", typeof(global::NpgsqlTypes.NpgsqlTimeStamp), new Type[]{});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of TomorrowGet.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTimeStamp> TomorrowGet
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Tomorrow", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), "get_Tomorrow", typeof(global::NpgsqlTypes.NpgsqlTimeStamp), new Type[]{});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of YesterdayGet.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTimeStamp> YesterdayGet
        {
            // Same pattern as TodayGet, targeting get_Yesterday.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Yesterday", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTimeStamp), "get_Yesterday", typeof(global::NpgsqlTypes.NpgsqlTimeStamp), new Type[]{});
        
            }
        }

        /// <summary>
        /// Sets a behavior for the whole NpgsqlTimeStamp type, covering members that have no
        /// delegate registered through the properties above.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // The behavior is attached to the target type, not stored here, so it cannot be
                // read back through this class.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.NpgsqlTimeStamp), value);
            }
        }

        /// <summary>
        /// Equivalent to assigning ShimBehaviors.CurrentProxy to Behavior.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Equivalent to assigning ShimBehaviors.NotImplemented, so members with no delegate set
        /// throw when called instead of running the real code.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
    }
}

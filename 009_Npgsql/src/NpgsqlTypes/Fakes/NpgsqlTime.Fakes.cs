/*
 * Lets a test replace the static members of NpgsqlTime (its operators, the Now getter, Parse,
 * TryParse and the static constructor) with its own delegates through the Microsoft Fakes shim
 * runtime. Each set-only property takes a delegate and registers it against one target method. The
 * target is named by its metadata name and pinned down by its return type and exact parameter
 * types, so overloads that share a name stay apart. The Behavior property and the two BehaveAs
 * methods attach a behavior to the whole type instead. No state is kept in this class: every
 * registration is handed to ShimRuntime or ShimBehaviors, which is why none of the properties has
 * a getter.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.QualityTools.Testing.Fakes;

namespace NpgsqlTypes.Fakes
{
    /// <summary>
    /// Shim type of NpgsqlTime.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of NpgsqlTime")]
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::NpgsqlTypes.NpgsqlTime))]
    public sealed class ShimNpgsqlTime : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase
    {
    
        /// <summary>
        /// Private, and every other member is static, so the class is never instantiated; the base
        /// call only ties the shim class to NpgsqlTime.
        /// </summary>
        private ShimNpgsqlTime() : 
                base(typeof(global::NpgsqlTypes.NpgsqlTime))
        {
        }
    
        /// <summary>
        /// Sets the static implementation of AdditionOpNpgsqlIntervalNpgsqlTime.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlInterval, NpgsqlTime, NpgsqlTime> AdditionOpNpgsqlIntervalNpgsqlTime
        {
            // Targets the op_Addition overload whose interval comes first. The next property
            // targets the same name with the parameters swapped, so a test that shims only one
            // order leaves the other order of `+` running the real operator.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Addition", 24)]
            set
            {
                // The local only carries the incoming delegate into the registration call; nothing
                // in this class keeps it after the setter returns.
                var ___d = value;
                // The Type array must list the parameters in declaration order, here
                // (NpgsqlInterval, NpgsqlTime); swapping them would bind the delegate to the other
                // op_Addition overload. The Func type arguments follow the same order, with the
                // result type last.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "op_Addition", typeof(global::NpgsqlTypes.NpgsqlTime), new Type[]{typeof(global::NpgsqlTypes.NpgsqlInterval),typeof(global::NpgsqlTypes.NpgsqlTime)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of AdditionOpNpgsqlTimeNpgsqlInterval.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTime, NpgsqlInterval, NpgsqlTime> AdditionOpNpgsqlTimeNpgsqlInterval
        {
            // Same operator name as the property above, but with NpgsqlTime first and
            // NpgsqlInterval second.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Addition", 24)]
            set
            {
                var ___d = value;
                // Example: setting this to (t, i) => t makes `t + i` return t unchanged, while `i
                // + t` still goes through the real operator unless the other property is set too.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "op_Addition", typeof(global::NpgsqlTypes.NpgsqlTime), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTime),typeof(global::NpgsqlTypes.NpgsqlInterval)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of EqualityOpNpgsqlTimeNpgsqlTime.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTime, NpgsqlTime, bool> EqualityOpNpgsqlTimeNpgsqlTime
        {
            // Only `==` is redirected. `!=` is a separate op_Inequality method, so a test that
            // relies on both must set InequalityOpNpgsqlTimeNpgsqlTime to agree with this
            // delegate.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Equality", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "op_Equality", typeof(bool), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTime),typeof(global::NpgsqlTypes.NpgsqlTime)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of ExplicitOpNpgsqlIntervalNpgsqlTime.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlInterval, NpgsqlTime> ExplicitOpNpgsqlIntervalNpgsqlTime
        {
            // NpgsqlTime has four op_Explicit overloads registered here; this one is the
            // conversion from NpgsqlInterval into NpgsqlTime.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Explicit", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "op_Explicit", typeof(global::NpgsqlTypes.NpgsqlTime), new Type[]{typeof(global::NpgsqlTypes.NpgsqlInterval)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of ExplicitOpNpgsqlTimeDateTime.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTime, DateTime> ExplicitOpNpgsqlTimeDateTime
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Explicit", 24)]
            set
            {
                var ___d = value;
                // Three op_Explicit overloads take a single NpgsqlTime and differ only in what
                // they return (DateTime, NpgsqlInterval, TimeSpan). The return type passed here is
                // therefore what selects this conversion; the parameter list alone would match all
                // three.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "op_Explicit", typeof(global::System.DateTime), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTime)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of ExplicitOpNpgsqlTimeNpgsqlInterval.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTime, NpgsqlInterval> ExplicitOpNpgsqlTimeNpgsqlInterval
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Explicit", 24)]
            set
            {
                var ___d = value;
                // Same single NpgsqlTime parameter as the DateTime and TimeSpan conversions; the
                // NpgsqlInterval return type is what singles this one out.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "op_Explicit", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTime)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of ExplicitOpNpgsqlTimeTimeSpan.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTime, TimeSpan> ExplicitOpNpgsqlTimeTimeSpan
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Explicit", 24)]
            set
            {
                var ___d = value;
                // Picked out from the other conversions out of NpgsqlTime by its TimeSpan return
                // type.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "op_Explicit", typeof(global::System.TimeSpan), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTime)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of ExplicitOpTimeSpanNpgsqlTime.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TimeSpan, NpgsqlTime> ExplicitOpTimeSpanNpgsqlTime
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Explicit", 24)]
            set
            {
                var ___d = value;
                // Conversion in the other direction, from TimeSpan into NpgsqlTime; its parameter
                // type alone separates it from the three conversions that start from NpgsqlTime.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "op_Explicit", typeof(global::NpgsqlTypes.NpgsqlTime), new Type[]{typeof(global::System.TimeSpan)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of GreaterThanOpNpgsqlTimeNpgsqlTime.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTime, NpgsqlTime, bool> GreaterThanOpNpgsqlTimeNpgsqlTime
        {
            // Each comparison operator is its own method, so shimming `>` leaves `<`, `<=` and
            // `>=` on the real code. A test that compares values in more than one way should set
            // all four consistently.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_GreaterThan", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "op_GreaterThan", typeof(bool), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTime),typeof(global::NpgsqlTypes.NpgsqlTime)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of GreaterThanOrEqualOpNpgsqlTimeNpgsqlTime.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTime, NpgsqlTime, bool> GreaterThanOrEqualOpNpgsqlTimeNpgsqlTime
        {
            // Not derived from the `>` and `==` shims; `>=` only changes if this delegate is set.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_GreaterThanOrEqual", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "op_GreaterThanOrEqual", typeof(bool), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTime),typeof(global::NpgsqlTypes.NpgsqlTime)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of InequalityOpNpgsqlTimeNpgsqlTime.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTime, NpgsqlTime, bool> InequalityOpNpgsqlTimeNpgsqlTime
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Inequality", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "op_Inequality", typeof(bool), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTime),typeof(global::NpgsqlTypes.NpgsqlTime)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of LessThanOpNpgsqlTimeNpgsqlTime.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTime, NpgsqlTime, bool> LessThanOpNpgsqlTimeNpgsqlTime
        {
            // Example: if only this is set, to (a, b) => true, then `a < b` is true while `a >= b`
            // still reports the real ordering.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_LessThan", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "op_LessThan", typeof(bool), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTime),typeof(global::NpgsqlTypes.NpgsqlTime)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of LessThanOrEqualOpNpgsqlTimeNpgsqlTime.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTime, NpgsqlTime, bool> LessThanOrEqualOpNpgsqlTimeNpgsqlTime
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_LessThanOrEqual", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "op_LessThanOrEqual", typeof(bool), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTime),typeof(global::NpgsqlTypes.NpgsqlTime)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of NowGet.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTime> NowGet
        {
            // A property getter is shimmed through its accessor name, get_Now, with an empty
            // parameter list. The delegate takes no arguments and returns the NpgsqlTime to hand
            // back, so a constant delegate makes every read of Now return that same value while
            // the shim is in force.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Now", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "get_Now", typeof(global::NpgsqlTypes.NpgsqlTime), new Type[]{});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of ParseString.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<String, NpgsqlTime> ParseString
        {
            // Parse and TryParse are registered separately, so shimming one leaves the other
            // parsing as before.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Parse", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "Parse", typeof(global::NpgsqlTypes.NpgsqlTime), new Type[]{typeof(global::System.String)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of StaticConstructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action StaticConstructor
        {
            // The static constructor is not public, which is why this setter calls
            // SetShimNonPublicStatic rather than SetShimPublicStatic. The delegate is a plain
            // Action because .cctor takes no arguments and returns void.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".cctor", 40)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), ".cctor", typeof(void), new Type[]{});
            }
        }

        /// <summary>
        /// Sets the static implementation of SubtractionOpNpgsqlTimeNpgsqlInterval.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTime, NpgsqlInterval, NpgsqlTime> SubtractionOpNpgsqlTimeNpgsqlInterval
        {
            // Two op_Subtraction overloads share the NpgsqlTime first parameter; this one takes an
            // interval and returns an NpgsqlTime.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Subtraction", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "op_Subtraction", typeof(global::NpgsqlTypes.NpgsqlTime), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTime),typeof(global::NpgsqlTypes.NpgsqlInterval)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of SubtractionOpNpgsqlTimeNpgsqlTime.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlTime, NpgsqlTime, global::NpgsqlTypes.NpgsqlInterval> SubtractionOpNpgsqlTimeNpgsqlTime
        {
            // Time minus time returns an NpgsqlInterval. Both the second parameter type and the
            // return type differ from the overload above.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Subtraction", 24)]
            set
            {
                var ___d = value;
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "op_Subtraction", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[]{typeof(global::NpgsqlTypes.NpgsqlTime),typeof(global::NpgsqlTypes.NpgsqlTime)});
        
            }
        }

        /// <summary>
        /// Sets the static implementation of TryParseStringNpgsqlTimeOut.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<String, NpgsqlTime, Boolean> TryParseStringNpgsqlTimeOut
        {
            // OutFunc is used instead of Func because TryParse has an out parameter. The delegate
            // receives the string, must assign the out NpgsqlTime, and returns the bool result.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("TryParse", 24)]
            set
            {
                var ___d = value;
                // MakeByRefType turns NpgsqlTime into NpgsqlTime&, which is how an out parameter
                // appears in a method signature; listing plain NpgsqlTime would not match
                // TryParse.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(___d, typeof(global::NpgsqlTypes.NpgsqlTime), "TryParse", typeof(bool), new Type[]{typeof(global::System.String), typeof(global::NpgsqlTypes.NpgsqlTime).MakeByRefType()});
        
            }
        }

        /// <summary>
        /// Acts on the whole NpgsqlTime type rather than on one method, governing the members that
        /// have no delegate set through the properties above.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // AttachToType binds the given behavior to NpgsqlTime. Because the property is
                // set-only, the attached behavior cannot be read back through this class.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.NpgsqlTime), value);
            }
        }

        /// <summary>
        /// Shorthand for assigning ShimBehaviors.CurrentProxy to Behavior.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Shorthand for assigning ShimBehaviors.NotImplemented, under which a call to a member
        /// with no delegate set throws instead of running the real code.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

    }
}

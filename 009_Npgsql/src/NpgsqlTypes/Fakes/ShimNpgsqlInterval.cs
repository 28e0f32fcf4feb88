/*
 * Lets tests replace the static members of NpgsqlInterval with delegates while a shims context is
 * active: its operators, conversions, factory methods, parsing, a non-public helper and its type
 * initializer. Each setter-only property passes its delegate to ShimRuntime together with the
 * target's name, return type and parameter types, and those together single out the one method to
 * detour. Members left without a delegate follow whatever IShimBehavior is attached through
 * Behavior, which BehaveAsCurrent and BehaveAsNotImplemented set. The class holds no fields, so
 * every setting goes straight to the shim runtime and none can be read back from here.
 */
namespace NpgsqlTypes.Fakes
{
    using System;
    using Microsoft.QualityTools.Testing.Fakes;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Shim type for <see cref="NpgsqlTypes.NpgsqlInterval" />.
    /// </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::NpgsqlTypes.NpgsqlInterval))]
    [DebuggerDisplay("Shim of NpgsqlInterval")]
    [DebuggerNonUserCode()]
    public sealed class ShimNpgsqlInterval : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase
    {
        /// <summary>
        /// Private, and nothing here creates an instance, so the class is used only through its
        /// static members; the base call ties the shim to NpgsqlInterval as its target type.
        /// </summary>
        private ShimNpgsqlInterval()
            : base(typeof(global::NpgsqlTypes.NpgsqlInterval))
        {
        }

        /// <summary>
        /// Detours the binary + operator on two intervals; the delegate receives the left and right
        /// operands in that order, and its return value becomes the sum the code under test sees.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlInterval> AdditionOpNpgsqlIntervalNpgsqlInterval
        {
            // The string names the metadata method this property shims; 24 is the value every
            // public static entry here carries, while the two non-public entries, SafeSubstring
            // and the static constructor, carry 40 instead.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Addition", 24)]
            set
            {
                // The Type array must list the parameter types exactly as declared, here two
                // NpgsqlInterval values, because name plus parameter types are what single out
                // op_Addition among the type's methods.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "op_Addition", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlInterval),
                            typeof(global::NpgsqlTypes.NpgsqlInterval)});
            }
        }

        /// <summary>
        /// Instructs the type shims to dispatch to the current implementations.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // Goes through the Behavior setter rather than calling AttachToType directly, so both
            // BehaveAs methods and a direct assignment share one path.
            Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Instructs the type shims to not return a value when invoked. Writable shims will contain custom code to behave appropriately for constructors.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            // After this, calling an NpgsqlInterval member that has no delegate of its own raises
            // NotImplementedException instead of running the real code, which exposes calls a test
            // did not set up.
            Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the shim behavior.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            // Setter only: the attached behavior cannot be read back through this class.
            set
            {
                // The behavior is attached to the NpgsqlInterval type as a whole, not to one
                // member, so it governs every member left without an explicit delegate.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.NpgsqlInterval), value);
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlInterval, int> CompareNpgsqlIntervalNpgsqlInterval
        {
            // Detours the static Compare of two intervals; whatever int the delegate returns
            // becomes Compare's result for that pair.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Compare", 24)]
            set
            {
                // The return type here is int, not NpgsqlInterval or bool, which keeps this entry
                // matched to Compare's signature.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "Compare", typeof(int), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlInterval),
                            typeof(global::NpgsqlTypes.NpgsqlInterval)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlInterval, bool> EqualityOpNpgsqlIntervalNpgsqlInterval
        {
            // Equality and inequality are separate methods, so shimming == leaves != on the
            // attached behavior; set InequalityOpNpgsqlIntervalNpgsqlInterval too if a test needs
            // the two to stay opposite.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Equality", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "op_Equality", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlInterval),
                            typeof(global::NpgsqlTypes.NpgsqlInterval)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlInterval, global::System.TimeSpan> ExplicitOpNpgsqlIntervalTimeSpan
        {
            // Detours the explicit conversion to TimeSpan that runs when code writes
            // (TimeSpan)interval.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Explicit", 24)]
            set
            {
                // The TimeSpan return type and the single NpgsqlInterval parameter pin this
                // conversion; op_Implicit further down goes the other way, from TimeSpan to
                // NpgsqlInterval.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "op_Explicit", typeof(global::System.TimeSpan), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlInterval)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double, global::NpgsqlTypes.NpgsqlInterval> FromDaysDouble
        {
            // FromDays, FromHours, FromMicroseconds, FromMilliseconds, FromMinutes, FromMonths and
            // FromSeconds all take one double, so only the name string tells these seven entries
            // apart.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("FromDays", 24)]
            set
            {
                // The parameter list is a one-element array holding double, matching a call such
                // as NpgsqlInterval.FromDays(1.5).
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "FromDays", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[] {
                            typeof(double)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double, global::NpgsqlTypes.NpgsqlInterval> FromHoursDouble
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("FromHours", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "FromHours", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[] {
                            typeof(double)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double, global::NpgsqlTypes.NpgsqlInterval> FromMicrosecondsDouble
        {
            // FromMicroseconds and FromMilliseconds differ only in a few letters of the name
            // string, and that string is the only thing separating their entries.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("FromMicroseconds", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "FromMicroseconds", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[] {
                            typeof(double)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double, global::NpgsqlTypes.NpgsqlInterval> FromMillisecondsDouble
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("FromMilliseconds", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "FromMilliseconds", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[] {
                            typeof(double)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double, global::NpgsqlTypes.NpgsqlInterval> FromMinutesDouble
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("FromMinutes", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "FromMinutes", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[] {
                            typeof(double)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double, global::NpgsqlTypes.NpgsqlInterval> FromMonthsDouble
        {
            // FromMonths shares the double parameter with the other factories; a delegate set here
            // affects only calls to FromMonths.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("FromMonths", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "FromMonths", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[] {
                            typeof(double)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double, global::NpgsqlTypes.NpgsqlInterval> FromSecondsDouble
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("FromSeconds", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "FromSeconds", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[] {
                            typeof(double)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<long, global::NpgsqlTypes.NpgsqlInterval> FromTicksInt64
        {
            // FromTicks is the one factory taking long rather than double, so its Type array lists
            // long to match that signature.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("FromTicks", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "FromTicks", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[] {
                            typeof(long)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlInterval, bool> GreaterThanOpNpgsqlIntervalNpgsqlInterval
        {
            // Each of the four ordering operators, >, >=, < and <=, has its own entry, so shimming
            // one leaves the other three on the attached behavior.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_GreaterThan", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "op_GreaterThan", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlInterval),
                            typeof(global::NpgsqlTypes.NpgsqlInterval)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlInterval, bool> GreaterThanOrEqualOpNpgsqlIntervalNpgsqlInterval
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_GreaterThanOrEqual", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "op_GreaterThanOrEqual", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlInterval),
                            typeof(global::NpgsqlTypes.NpgsqlInterval)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.TimeSpan, global::NpgsqlTypes.NpgsqlInterval> ImplicitOpTimeSpanNpgsqlInterval
        {
            // Detours the implicit conversion from TimeSpan, which also runs when a TimeSpan is
            // assigned to an NpgsqlInterval variable without a cast.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Implicit", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "op_Implicit", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[] {
                            typeof(global::System.TimeSpan)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlInterval, bool> InequalityOpNpgsqlIntervalNpgsqlInterval
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Inequality", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "op_Inequality", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlInterval),
                            typeof(global::NpgsqlTypes.NpgsqlInterval)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlInterval, bool> LessThanOpNpgsqlIntervalNpgsqlInterval
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_LessThan", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "op_LessThan", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlInterval),
                            typeof(global::NpgsqlTypes.NpgsqlInterval)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlInterval, bool> LessThanOrEqualOpNpgsqlIntervalNpgsqlInterval
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_LessThanOrEqual", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "op_LessThanOrEqual", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlInterval),
                            typeof(global::NpgsqlTypes.NpgsqlInterval)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, global::NpgsqlTypes.NpgsqlInterval> ParseString
        {
            // Detours Parse(string); a test can return a fixed interval for any input text so the
            // code under test skips real parsing.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Parse", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "Parse", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[] {
                            typeof(string)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, int, string> SafeSubstringStringInt32
        {
            // SafeSubstring is not public, so it is registered with SetShimNonPublicStatic and
            // carries 40 rather than 24; the delegate receives the string and the int in that
            // order and its string becomes the result.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("SafeSubstring", 40)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "SafeSubstring", typeof(string), new Type[] {
                            typeof(string),
                            typeof(int)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action StaticConstructor
        {
            // Replaces the type initializer; because a type initializer runs at most once, the
            // delegate only has an effect if set before NpgsqlInterval is first used.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".cctor", 40)]
            set
            {
                // The empty Type array and void return match a static constructor, which takes no
                // parameters.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), ".cctor", typeof(void), new Type[] {
                            });
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlInterval> SubtractionOpNpgsqlIntervalNpgsqlInterval
        {
            // Detours binary minus; the first delegate argument is the left operand, so a - b
            // arrives as (a, b).
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Subtraction", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "op_Subtraction", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlInterval),
                            typeof(global::NpgsqlTypes.NpgsqlInterval)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<string, global::NpgsqlTypes.NpgsqlInterval, bool> TryParseStringNpgsqlIntervalOut
        {
            // Uses OutFunc rather than Func because TryParse hands back its parsed interval
            // through an out parameter; the delegate assigns that value and returns the bool
            // success flag.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("TryParse", 24)]
            set
            {
                // MakeByRefType turns NpgsqlInterval into the by-reference type an out parameter
                // has; without it the array would describe TryParse(string, NpgsqlInterval), a
                // different signature from TryParse(string, out NpgsqlInterval).
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "TryParse", typeof(bool), new Type[] {
                            typeof(string),
                            typeof(global::NpgsqlTypes.NpgsqlInterval).MakeByRefType()});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlInterval> UnaryNegationOpNpgsqlInterval
        {
            // Unary minus (-a) and unary plus (+a) take one interval each and are shimmed
            // independently of binary subtraction and addition, which take two.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_UnaryNegation", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "op_UnaryNegation", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlInterval)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlInterval> UnaryPlusOpNpgsqlInterval
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_UnaryPlus", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlInterval), "op_UnaryPlus", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlInterval)});
            }
        }
    }
}

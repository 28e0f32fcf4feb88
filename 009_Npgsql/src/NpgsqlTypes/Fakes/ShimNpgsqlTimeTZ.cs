/*
 * Lets tests replace the static members of NpgsqlTimeTZ with delegates: its arithmetic, comparison
 * and conversion operators, LocalMidnight, Parse, the Now getter and its static constructor. Each
 * write-only property hands its delegate to ShimRuntime with the declaring type, the member's
 * metadata name, its return type and its ordered parameter types. Several overloads share one
 * name, so that full signature is what selects the method. The three behavior members set what
 * happens to members left without a delegate. All registrations are kept by the Fakes runtime, not
 * in this class.
 */
namespace NpgsqlTypes.Fakes {
    using System;
    using System.Diagnostics;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    
    
    /// <summary>Shim type for <see cref="NpgsqlTimeTZ" /></summary>
    [ShimClass(typeof(global::NpgsqlTypes.NpgsqlTimeTZ))]
    [DebuggerDisplay("Shim of NpgsqlTimeTZ")]
    [DebuggerNonUserCode()]
    public sealed class ShimNpgsqlTimeTZ : ShimBase {

        /// <summary>
        /// The constructor is private and no instance is created here, so every member is static
        /// and applies to the NpgsqlTimeTZ type as a whole.
        /// </summary>
        private ShimNpgsqlTimeTZ() : 
                base(typeof(global::NpgsqlTypes.NpgsqlTimeTZ)) {
        }
        
        /// <summary>Sets the current behavior to the "current" proxy behavior, which means that members that are not shimmed will behave as though the type is not shimmed.</summary>
        public static void BehaveAsCurrent() {
            // All three behavior members call AttachToType with the same type key. This one passes
            // ShimBehaviors.CurrentProxy.
            ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.NpgsqlTimeTZ), ShimBehaviors.CurrentProxy);
        }
        
        /// <summary>Sets the current behavior to "not implemented", which means that members that are not shimmed will throw a <see cref="System.NotImplementedException" /> when called.</summary>
        public static void BehaveAsNotImplemented() {
            // Under this behavior, any NpgsqlTimeTZ static member without a delegate throws when
            // called, so a test finds out about a missing shim at once.
            ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.NpgsqlTimeTZ), ShimBehaviors.NotImplemented);
        }
        
        /// <summary>Sets the <see cref="IShimBehavior" /> for this type, which determines how un-shimmed members on this type will behave.</summary>
        public static IShimBehavior Behavior {
            set {
                // Any IShimBehavior may be supplied. There is no getter, so the behavior in force
                // cannot be read back here.
                ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.NpgsqlTimeTZ), value);
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeTZ.op_Addition(NpgsqlInterval, NpgsqlTimeTZ)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlTimeTZ, global::NpgsqlTypes.NpgsqlTimeTZ> AdditionOpNpgsqlIntervalNpgsqlTimeTZ {
            [ShimMethod("op_Addition", 24)]
            set {
                // This is registered for (NpgsqlInterval, NpgsqlTimeTZ), so only interval + time
                // reaches it. The reversed operand order is a different overload with its own
                // setter below.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeTZ), "op_Addition", typeof(global::NpgsqlTypes.NpgsqlTimeTZ), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlInterval),
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeTZ.op_Addition(NpgsqlTimeTZ, NpgsqlInterval)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeTZ, global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlTimeTZ> AdditionOpNpgsqlTimeTZNpgsqlInterval {
            [ShimMethod("op_Addition", 24)]
            set {
                // This has the same name and return type as the setter above but the parameters
                // are swapped. The expression t + iv, with t a NpgsqlTimeTZ, binds here.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeTZ), "op_Addition", typeof(global::NpgsqlTypes.NpgsqlTimeTZ), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ),
                            typeof(global::NpgsqlTypes.NpgsqlInterval)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeTZ.op_Equality(NpgsqlTimeTZ, NpgsqlTimeTZ)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeTZ, global::NpgsqlTypes.NpgsqlTimeTZ, bool> EqualityOpNpgsqlTimeTZNpgsqlTimeTZ {
            [ShimMethod("op_Equality", 24)]
            set {
                // Only op_Equality is registered here; op_Inequality is set separately. The
                // delegate receives the operands in source order.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeTZ), "op_Equality", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ),
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeTZ.op_Explicit" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeTZ, DateTime> ExplicitOpNpgsqlTimeTZDateTime {
            [ShimMethod("op_Explicit", 24)]
            set {
                // Three op_Explicit overloads exist. This one and the next both take a single
                // NpgsqlTimeTZ and differ only in return type, so the DateTime return type passed
                // here is what selects the cast (DateTime)t over (TimeSpan)t.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeTZ), "op_Explicit", typeof(System.DateTime), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeTZ.op_Explicit" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeTZ, TimeSpan> ExplicitOpNpgsqlTimeTZTimeSpan {
            [ShimMethod("op_Explicit", 24)]
            set {
                // This has the same name and parameter list as the DateTime cast above. Passing
                // typeof(System.TimeSpan) as the return type is the only thing that points the
                // detour at (TimeSpan)t.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeTZ), "op_Explicit", typeof(System.TimeSpan), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeTZ.op_Explicit" />.</summary>
        public static FakesDelegates.Func<TimeSpan, global::NpgsqlTypes.NpgsqlTimeTZ> ExplicitOpTimeSpanNpgsqlTimeTZ {
            [ShimMethod("op_Explicit", 24)]
            set {
                // This is the conversion in the opposite direction, matched on one TimeSpan
                // parameter and a NpgsqlTimeTZ return type. It runs for source code that writes
                // (NpgsqlTimeTZ)span.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeTZ), "op_Explicit", typeof(global::NpgsqlTypes.NpgsqlTimeTZ), new Type[] {
                            typeof(System.TimeSpan)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeTZ.op_GreaterThan(NpgsqlTimeTZ, NpgsqlTimeTZ)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeTZ, global::NpgsqlTypes.NpgsqlTimeTZ, bool> GreaterThanOpNpgsqlTimeTZNpgsqlTimeTZ {
            [ShimMethod("op_GreaterThan", 24)]
            set {
                // Each ordering operator has its own setter. Setting > registers nothing for >=, <
                // or <=.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeTZ), "op_GreaterThan", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ),
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeTZ.op_GreaterThanOrEqual(NpgsqlTimeTZ, NpgsqlTimeTZ)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeTZ, global::NpgsqlTypes.NpgsqlTimeTZ, bool> GreaterThanOrEqualOpNpgsqlTimeTZNpgsqlTimeTZ {
            [ShimMethod("op_GreaterThanOrEqual", 24)]
            set {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeTZ), "op_GreaterThanOrEqual", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ),
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeTZ.op_Inequality(NpgsqlTimeTZ, NpgsqlTimeTZ)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeTZ, global::NpgsqlTypes.NpgsqlTimeTZ, bool> InequalityOpNpgsqlTimeTZNpgsqlTimeTZ {
            [ShimMethod("op_Inequality", 24)]
            set {
                // This is kept apart from op_Equality above, so a test that needs == and != to
                // agree should set both.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeTZ), "op_Inequality", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ),
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeTZ.op_LessThan(NpgsqlTimeTZ, NpgsqlTimeTZ)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeTZ, global::NpgsqlTypes.NpgsqlTimeTZ, bool> LessThanOpNpgsqlTimeTZNpgsqlTimeTZ {
            [ShimMethod("op_LessThan", 24)]
            set {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeTZ), "op_LessThan", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ),
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeTZ.op_LessThanOrEqual(NpgsqlTimeTZ, NpgsqlTimeTZ)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeTZ, global::NpgsqlTypes.NpgsqlTimeTZ, bool> LessThanOrEqualOpNpgsqlTimeTZNpgsqlTimeTZ {
            [ShimMethod("op_LessThanOrEqual", 24)]
            set {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeTZ), "op_LessThanOrEqual", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ),
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeTZ.LocalMidnight" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlDate, global::NpgsqlTypes.NpgsqlTimeTZ> LocalMidnightNpgsqlDate {
            [ShimMethod("LocalMidnight", 24)]
            set {
                // LocalMidnight is matched on a single NpgsqlDate parameter. The delegate receives
                // that date and returns the NpgsqlTimeTZ that stands in for the result.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeTZ), "LocalMidnight", typeof(global::NpgsqlTypes.NpgsqlTimeTZ), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlDate)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeTZ.Now" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeTZ> NowGet {
            [ShimMethod("get_Now", 24)]
            set {
                // The empty Type array matches the parameterless getter that C# compiles as
                // get_Now. The delegate's return value is what NpgsqlTimeTZ.Now yields.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeTZ), "get_Now", typeof(global::NpgsqlTypes.NpgsqlTimeTZ), new Type[0]);
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeTZ.Parse" />.</summary>
        public static FakesDelegates.Func<string, global::NpgsqlTypes.NpgsqlTimeTZ> ParseString {
            [ShimMethod("Parse", 24)]
            set {
                // Parse is matched on one string parameter. The delegate gets the caller's text
                // and returns the value that stands in for the parsed result.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeTZ), "Parse", typeof(global::NpgsqlTypes.NpgsqlTimeTZ), new Type[] {
                            typeof(string)});
            }
        }
        
        /// <summary>Sets the implementation of the static constructor of <see cref="NpgsqlTimeTZ" />.</summary>
        public static FakesDelegates.Action StaticConstructor {
            [ShimMethod(".cctor", 40)]
            set {
                // The static constructor is non-public, so it goes through SetShimNonPublicStatic
                // under the name .cctor, with a void return and no parameters, and takes an
                // Action.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeTZ), ".cctor", typeof(void), new Type[0]);
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeTZ.op_Subtraction(NpgsqlTimeTZ, NpgsqlInterval)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeTZ, global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlTimeTZ> SubtractionOpNpgsqlTimeTZNpgsqlInterval {
            [ShimMethod("op_Subtraction", 24)]
            set {
                // The two op_Subtraction overloads share a first parameter. This one takes an
                // NpgsqlInterval second and returns NpgsqlTimeTZ.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeTZ), "op_Subtraction", typeof(global::NpgsqlTypes.NpgsqlTimeTZ), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ),
                            typeof(global::NpgsqlTypes.NpgsqlInterval)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeTZ.op_Subtraction(NpgsqlTimeTZ, NpgsqlTimeTZ)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeTZ, global::NpgsqlTypes.NpgsqlTimeTZ, global::NpgsqlTypes.NpgsqlInterval> SubtractionOpNpgsqlTimeTZNpgsqlTimeTZ {
            [ShimMethod("op_Subtraction", 24)]
            set {
                // When both operands are NpgsqlTimeTZ, t1 - t2 binds here. The delegate receives
                // t1 and then t2, and its NpgsqlInterval result becomes the value of the
                // expression.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeTZ), "op_Subtraction", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ),
                            typeof(global::NpgsqlTypes.NpgsqlTimeTZ)});
            }
        }
    }
}

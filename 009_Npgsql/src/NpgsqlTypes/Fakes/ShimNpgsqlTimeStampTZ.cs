/*
 * Lets tests replace the static members of NpgsqlTimeStampTZ with delegates: its arithmetic,
 * comparison and conversion operators, Parse, the Now, Today, Tomorrow and Yesterday getters, and
 * its static constructor. Each write-only property passes its delegate to ShimRuntime along with
 * the declaring type, the member's metadata name, its return type and its ordered parameter types.
 * That signature alone picks out the one method to detour. The three behavior members decide what
 * happens to members that have no delegate, and they all use the same Type object as the key. This
 * class holds no state of its own; every registration lives in the Fakes runtime.
 */
namespace NpgsqlTypes.Fakes {
    using System;
    using System.Diagnostics;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    
    
    /// <summary>Shim type for <see cref="NpgsqlTimeStampTZ" /></summary>
    [ShimClass(typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ))]
    [DebuggerDisplay("Shim of NpgsqlTimeStampTZ")]
    [DebuggerNonUserCode()]
    public sealed class ShimNpgsqlTimeStampTZ : ShimBase {

        /// <summary>
        /// The constructor is private and nothing here creates an instance, so every member is
        /// static and acts on the shimmed type as a whole. The base class receives the same Type
        /// object that the static members pass to the Fakes runtime.
        /// </summary>
        private ShimNpgsqlTimeStampTZ() : 
                base(typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ)) {
        }
        
        /// <summary>Sets the current behavior to the "current" proxy behavior, which means that members that are not shimmed will behave as though the type is not shimmed.</summary>
        public static void BehaveAsCurrent() {
            // This makes the same AttachToType call as BehaveAsNotImplemented and the Behavior
            // setter, with the same type key. Only the behavior argument differs, here
            // ShimBehaviors.CurrentProxy.
            ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), ShimBehaviors.CurrentProxy);
        }
        
        /// <summary>Sets the current behavior to "not implemented", which means that members that are not shimmed will throw a <see cref="System.NotImplementedException" /> when called.</summary>
        public static void BehaveAsNotImplemented() {
            // A test that calls an operator or getter it did not shim fails with
            // NotImplementedException under this behavior, so a missing delegate shows up as an
            // error.
            ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), ShimBehaviors.NotImplemented);
        }
        
        /// <summary>Sets the <see cref="IShimBehavior" /> for this type, which determines how un-shimmed members on this type will behave.</summary>
        public static IShimBehavior Behavior {
            set {
                // Any IShimBehavior can be passed, including the two from ShimBehaviors used
                // above. The property has no getter, so the behavior in force cannot be read back
                // through this class.
                ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), value);
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeStampTZ.op_Addition(NpgsqlInterval, NpgsqlTimeStampTZ)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlTimeStampTZ, global::NpgsqlTypes.NpgsqlTimeStampTZ> AdditionOpNpgsqlIntervalNpgsqlTimeStampTZ {
            [ShimMethod("op_Addition", 24)]
            set {
                // Two overloads share the name op_Addition, and only the Type array tells them
                // apart. This one is registered for (NpgsqlInterval, NpgsqlTimeStampTZ), so it
                // detours interval + timestamp but not timestamp + interval.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), "op_Addition", typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlInterval),
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeStampTZ.op_Addition(NpgsqlTimeStampTZ, NpgsqlInterval)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeStampTZ, global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlTimeStampTZ> AdditionOpNpgsqlTimeStampTZNpgsqlInterval {
            [ShimMethod("op_Addition", 24)]
            set {
                // This has the same name and return type as the previous setter, but the parameter
                // order is reversed. The expression ts + iv, with ts a NpgsqlTimeStampTZ and iv an
                // NpgsqlInterval, binds to this overload, so a test covering both operand orders
                // must set both properties.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), "op_Addition", typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ),
                            typeof(global::NpgsqlTypes.NpgsqlInterval)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeStampTZ.op_Equality(NpgsqlTimeStampTZ, NpgsqlTimeStampTZ)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeStampTZ, global::NpgsqlTypes.NpgsqlTimeStampTZ, bool> EqualityOpNpgsqlTimeStampTZNpgsqlTimeStampTZ {
            [ShimMethod("op_Equality", 24)]
            set {
                // Only op_Equality is registered here, and op_Inequality has its own setter
                // further down. The delegate receives the left operand first and the right operand
                // second.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), "op_Equality", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ),
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeStampTZ.op_Explicit" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeStampTZ, DateTime> ExplicitOpNpgsqlTimeStampTZDateTime {
            [ShimMethod("op_Explicit", 24)]
            set {
                // The single-element Type array and the DateTime return type together identify the
                // cast (DateTime)ts. Because the cast is explicit, only source code that writes it
                // reaches this delegate.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), "op_Explicit", typeof(System.DateTime), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeStampTZ.op_GreaterThan(NpgsqlTimeStampTZ, NpgsqlTimeStampTZ)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeStampTZ, global::NpgsqlTypes.NpgsqlTimeStampTZ, bool> GreaterThanOpNpgsqlTimeStampTZNpgsqlTimeStampTZ {
            [ShimMethod("op_GreaterThan", 24)]
            set {
                // Each of the four ordering operators (>, >=, <, <=) is a separate method with its
                // own setter. Setting one registers nothing for the other three.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), "op_GreaterThan", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ),
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeStampTZ.op_GreaterThanOrEqual(NpgsqlTimeStampTZ, NpgsqlTimeStampTZ)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeStampTZ, global::NpgsqlTypes.NpgsqlTimeStampTZ, bool> GreaterThanOrEqualOpNpgsqlTimeStampTZNpgsqlTimeStampTZ {
            [ShimMethod("op_GreaterThanOrEqual", 24)]
            set {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), "op_GreaterThanOrEqual", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ),
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeStampTZ.op_Implicit" />.</summary>
        public static FakesDelegates.Func<DateTime, global::NpgsqlTypes.NpgsqlTimeStampTZ> ImplicitOpDateTimeNpgsqlTimeStampTZ {
            [ShimMethod("op_Implicit", 24)]
            set {
                // C# inserts op_Implicit wherever a DateTime is used as a NpgsqlTimeStampTZ, such
                // as in an assignment or a method argument. This delegate therefore also runs for
                // conversions that never appear as a call in the source.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), "op_Implicit", typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), new Type[] {
                            typeof(System.DateTime)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeStampTZ.op_Inequality(NpgsqlTimeStampTZ, NpgsqlTimeStampTZ)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeStampTZ, global::NpgsqlTypes.NpgsqlTimeStampTZ, bool> InequalityOpNpgsqlTimeStampTZNpgsqlTimeStampTZ {
            [ShimMethod("op_Inequality", 24)]
            set {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), "op_Inequality", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ),
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeStampTZ.op_LessThan(NpgsqlTimeStampTZ, NpgsqlTimeStampTZ)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeStampTZ, global::NpgsqlTypes.NpgsqlTimeStampTZ, bool> LessThanOpNpgsqlTimeStampTZNpgsqlTimeStampTZ {
            [ShimMethod("op_LessThan", 24)]
            set {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), "op_LessThan", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ),
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeStampTZ.op_LessThanOrEqual(NpgsqlTimeStampTZ, NpgsqlTimeStampTZ)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeStampTZ, global::NpgsqlTypes.NpgsqlTimeStampTZ, bool> LessThanOrEqualOpNpgsqlTimeStampTZNpgsqlTimeStampTZ {
            [ShimMethod("op_LessThanOrEqual", 24)]
            set {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), "op_LessThanOrEqual", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ),
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeStampTZ.Now" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeStampTZ> NowGet {
            [ShimMethod("get_Now", 24)]
            set {
                // The empty Type array matches the parameterless getter, which C# compiles as
                // get_Now. The delegate's return value becomes the value of NpgsqlTimeStampTZ.Now.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), "get_Now", typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), new Type[0]);
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeStampTZ.Parse" />.</summary>
        public static FakesDelegates.Func<string, global::NpgsqlTypes.NpgsqlTimeStampTZ> ParseString {
            [ShimMethod("Parse", 24)]
            set {
                // Parse is matched on a single string parameter. The delegate receives the
                // caller's text and returns the value that stands in for the parsed result.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), "Parse", typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), new Type[] {
                            typeof(string)});
            }
        }
        
        /// <summary>Sets the implementation of the static constructor of <see cref="NpgsqlTimeStampTZ" />.</summary>
        public static FakesDelegates.Action StaticConstructor {
            [ShimMethod(".cctor", 40)]
            set {
                // The static constructor is not public, so it is registered through
                // SetShimNonPublicStatic under the metadata name .cctor, with a void return type
                // and no parameters. That signature is why the delegate is a plain Action.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), ".cctor", typeof(void), new Type[0]);
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeStampTZ.op_Subtraction(NpgsqlTimeStampTZ, NpgsqlInterval)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeStampTZ, global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlTimeStampTZ> SubtractionOpNpgsqlTimeStampTZNpgsqlInterval {
            [ShimMethod("op_Subtraction", 24)]
            set {
                // The two op_Subtraction overloads share their first parameter and differ in the
                // second and in the return type. This one takes an NpgsqlInterval and returns
                // NpgsqlTimeStampTZ; the next takes a second NpgsqlTimeStampTZ and returns
                // NpgsqlInterval.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), "op_Subtraction", typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ),
                            typeof(global::NpgsqlTypes.NpgsqlInterval)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeStampTZ.op_Subtraction(NpgsqlTimeStampTZ, NpgsqlTimeStampTZ)" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeStampTZ, global::NpgsqlTypes.NpgsqlTimeStampTZ, global::NpgsqlTypes.NpgsqlInterval> SubtractionOpNpgsqlTimeStampTZNpgsqlTimeStampTZ {
            [ShimMethod("op_Subtraction", 24)]
            set {
                // For a - b with both operands timestamps, this delegate receives a and then b,
                // and its NpgsqlInterval result becomes the value of the expression.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), "op_Subtraction", typeof(global::NpgsqlTypes.NpgsqlInterval), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ),
                            typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ)});
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeStampTZ.Today" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeStampTZ> TodayGet {
            [ShimMethod("get_Today", 24)]
            set {
                // Today, Tomorrow and Yesterday are registered separately, each under its own get_
                // name. A test that needs the three to agree with one another should set all
                // three.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), "get_Today", typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), new Type[0]);
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeStampTZ.Tomorrow" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeStampTZ> TomorrowGet {
            [ShimMethod("get_Tomorrow", 24)]
            set {
                // Like NowGet, this matches a getter with no parameters that returns
                // NpgsqlTimeStampTZ, here named get_Tomorrow.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), "get_Tomorrow", typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), new Type[0]);
            }
        }
        
        /// <summary>Sets the implementation of <see cref="NpgsqlTimeStampTZ.Yesterday" />.</summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeStampTZ> YesterdayGet {
            [ShimMethod("get_Yesterday", 24)]
            set {
                // This is the last of the parameterless getters. The delegate is called in place
                // of get_Yesterday whenever the property is read.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), "get_Yesterday", typeof(global::NpgsqlTypes.NpgsqlTimeStampTZ), new Type[0]);
            }
        }
    }
}

using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Shims;

namespace NpgsqlTypes.Fakes
{
    /// <summary>
    /// Shim type for <see cref="NpgsqlTimeZone" />.
    /// </summary>
    [ShimClass(typeof(global::NpgsqlTypes.NpgsqlTimeZone))]
    [DebuggerDisplay("Shim of NpgsqlTimeZone")]
    [DebuggerNonUserCode]
    public sealed class ShimNpgsqlTimeZone : ShimBase
    {
        /// <summary>
        /// Private so the shim is used only through its static members; every setter acts on the
        /// NpgsqlTimeZone type itself, not on an object of this class.
        /// </summary>
        private ShimNpgsqlTimeZone()
          : base(typeof(global::NpgsqlTypes.NpgsqlTimeZone))
        {
        }

        /// <summary>
        /// Sets all instance methods of all instances of <see cref="ShimNpgsqlTimeZone" /> to their current behavior.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // This goes through the Behavior setter, so it affects every NpgsqlTimeZone instance
            // at once rather than a single object.
            Behavior = ShimBehaviors.CurrentProxy;
        }
    
        /// <summary>
        /// Sets all instance methods of all instances of <see cref="ShimNpgsqlTimeZone" /> to their not implemented behavior.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            // This has the same type-wide scope as BehaveAsCurrent.
            Behavior = ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets or gets the behavior of all instances of <see cref="ShimNpgsqlTimeZone" />.
        /// </summary>
        public static IShimBehavior Behavior
        {
            // Write-only: a behavior can be attached here but not read back from this class.
            set
            {
                // This attaches to the type, not to an instance, so one call covers all
                // NpgsqlTimeZone objects.
                ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.NpgsqlTimeZone), value);
            }
        }

        /// <summary>
        /// Sets the static method {@code CurrentTimeZone} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeZone> CurrentTimeZoneGet
        {
            // The target is named by its metadata name, where a property getter appears as get_
            // followed by the property name.
            [ShimMethod("get_CurrentTimeZone", 24)]
            set
            {
                // Member name, return type and parameter types together select the target, and all
                // must match the real member. The empty type array matches only an overload with
                // no parameters.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), "get_CurrentTimeZone", typeof(global::NpgsqlTypes.NpgsqlTimeZone), new System.Type[0]);
            }
        }
    
        /// <summary>
        /// Sets the static method {@code op_Equality} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeZone, global::NpgsqlTypes.NpgsqlTimeZone, bool> EqualityOpNpgsqlTimeZoneNpgsqlTimeZone
        {
            // Each comparison operator is its own static method with its own delegate; setting
            // this one does not set op_Inequality.
            [ShimMethod("op_Equality", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), "op_Equality", typeof(bool), new System.Type[] { typeof(global::NpgsqlTypes.NpgsqlTimeZone), typeof(global::NpgsqlTypes.NpgsqlTimeZone) });
            }
        }
    
        /// <summary>
        /// Sets the static method {@code op_GreaterThan} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeZone, global::NpgsqlTypes.NpgsqlTimeZone, bool> GreaterThanOpNpgsqlTimeZoneNpgsqlTimeZone
        {
            // The four ordering operators are independent, so a test that replaces one should
            // replace all four to keep them consistent.
            [ShimMethod("op_GreaterThan", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), "op_GreaterThan", typeof(bool), new System.Type[] { typeof(global::NpgsqlTypes.NpgsqlTimeZone), typeof(global::NpgsqlTypes.NpgsqlTimeZone) });
            }
        }
    
        /// <summary>
        /// Sets the static method {@code op_GreaterThanOrEqual} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeZone, global::NpgsqlTypes.NpgsqlTimeZone, bool> GreaterThanOrEqualOpNpgsqlTimeZoneNpgsqlTimeZone
        {
            [ShimMethod("op_GreaterThanOrEqual", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), "op_GreaterThanOrEqual", typeof(bool), new System.Type[] { typeof(global::NpgsqlTypes.NpgsqlTimeZone), typeof(global::NpgsqlTypes.NpgsqlTimeZone) });
            }
        }
    
        /// <summary>
        /// Sets the static method {@code op_Implicit} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlInterval, global::NpgsqlTypes.NpgsqlTimeZone> ImplicitOpNpgsqlIntervalNpgsqlTimeZone
        {
            // Four op_Implicit shims share one name, and only the return type and the single
            // parameter type tell them apart. Those type arguments must stay in step with the
            // delegate's own type arguments.
            [ShimMethod("op_Implicit", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), "op_Implicit", typeof(global::NpgsqlTypes.NpgsqlTimeZone), new System.Type[] { typeof(global::NpgsqlTypes.NpgsqlInterval) });
            }
        }
    
        /// <summary>
        /// Sets the static method {@code op_Implicit} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeZone, global::NpgsqlTypes.NpgsqlInterval> ImplicitOpNpgsqlTimeZoneNpgsqlInterval
        {
            [ShimMethod("op_Implicit", 24)]
            set
            {
                // This has the same name as the conversion above, with parameter and return types
                // swapped: NpgsqlTimeZone to NpgsqlInterval.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), "op_Implicit", typeof(global::NpgsqlTypes.NpgsqlInterval), new System.Type[] { typeof(global::NpgsqlTypes.NpgsqlTimeZone) });
            }
        }
    
        /// <summary>
        /// Sets the static method {@code op_Implicit} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeZone, System.TimeSpan> ImplicitOpNpgsqlTimeZoneTimeSpan
        {
            [ShimMethod("op_Implicit", 24)]
            set
            {
                // This conversion to TimeSpan differs from the NpgsqlInterval one only by return
                // type.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), "op_Implicit", typeof(global::System.TimeSpan), new System.Type[] { typeof(global::NpgsqlTypes.NpgsqlTimeZone) });
            }
        }
    
        /// <summary>
        /// Sets the static method {@code op_Implicit} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Func<System.TimeSpan, global::NpgsqlTypes.NpgsqlTimeZone> ImplicitOpTimeSpanNpgsqlTimeZone
        {
            [ShimMethod("op_Implicit", 24)]
            set
            {
                // The reverse of the TimeSpan conversion, selected by its TimeSpan parameter.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), "op_Implicit", typeof(global::NpgsqlTypes.NpgsqlTimeZone), new System.Type[] { typeof(global::System.TimeSpan) });
            }
        }
    
        /// <summary>
        /// Sets the static method {@code op_Inequality} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeZone, global::NpgsqlTypes.NpgsqlTimeZone, bool> InequalityOpNpgsqlTimeZoneNpgsqlTimeZone
        {
            [ShimMethod("op_Inequality", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), "op_Inequality", typeof(bool), new System.Type[] { typeof(global::NpgsqlTypes.NpgsqlTimeZone), typeof(global::NpgsqlTypes.NpgsqlTimeZone) });
            }
        }
    
        /// <summary>
        /// Sets the static method {@code op_LessThan} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeZone, global::NpgsqlTypes.NpgsqlTimeZone, bool> LessThanOpNpgsqlTimeZoneNpgsqlTimeZone
        {
            [ShimMethod("op_LessThan", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), "op_LessThan", typeof(bool), new System.Type[] { typeof(global::NpgsqlTypes.NpgsqlTimeZone), typeof(global::NpgsqlTypes.NpgsqlTimeZone) });
            }
        }
    
        /// <summary>
        /// Sets the static method {@code op_LessThanOrEqual} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeZone, global::NpgsqlTypes.NpgsqlTimeZone, bool> LessThanOrEqualOpNpgsqlTimeZoneNpgsqlTimeZone
        {
            [ShimMethod("op_LessThanOrEqual", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), "op_LessThanOrEqual", typeof(bool), new System.Type[] { typeof(global::NpgsqlTypes.NpgsqlTimeZone), typeof(global::NpgsqlTypes.NpgsqlTimeZone) });
            }
        }
    
        /// <summary>
        /// Sets the static method {@code LocalTimeZone} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlDate, global::NpgsqlTypes.NpgsqlTimeZone> LocalTimeZoneNpgsqlDate
        {
            [ShimMethod("LocalTimeZone", 24)]
            set
            {
                // Selected by its single NpgsqlDate parameter.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), "LocalTimeZone", typeof(global::NpgsqlTypes.NpgsqlTimeZone), new System.Type[] { typeof(global::NpgsqlTypes.NpgsqlDate) });
            }
        }
    
        /// <summary>
        /// Sets the static method {@code Parse} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Func<string, global::NpgsqlTypes.NpgsqlTimeZone> ParseString
        {
            [ShimMethod("Parse", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), "Parse", typeof(global::NpgsqlTypes.NpgsqlTimeZone), new System.Type[] { typeof(string) });
            }
        }
    
        /// <summary>
        /// Sets the static method {@code SolarTimeZone} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Func<decimal, global::NpgsqlTypes.NpgsqlTimeZone> SolarTimeZoneDecimal
        {
            [ShimMethod("SolarTimeZone", 24)]
            set
            {
                // Selected by its single decimal parameter.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), "SolarTimeZone", typeof(global::NpgsqlTypes.NpgsqlTimeZone), new System.Type[] { typeof(decimal) });
            }
        }
    
        /// <summary>
        /// Sets the static method {@code .cctor} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Action StaticConstructor
        {
            // The type initializer is non-public, hence the non-public setter below.
            [ShimMethod(".cctor", 40)]
            set
            {
                // A type initializer runs at most once per application domain, so a replacement
                // set after NpgsqlTimeZone has been initialized does not affect that run.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), ".cctor", typeof(void), new System.Type[0]);
            }
        }
    
        /// <summary>
        /// Sets the static method {@code TryParse} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Func<string, global::NpgsqlTypes.NpgsqlTimeZone, bool> TryParseStringNpgsqlTimeZone
        {
            [ShimMethod("TryParse", 24)]
            set
            {
                // The parameter list is string then NpgsqlTimeZone, matching the delegate's first
                // two type arguments; the last type argument, bool, is the return type.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), "TryParse", typeof(bool), new System.Type[] { typeof(string), typeof(global::NpgsqlTypes.NpgsqlTimeZone) });
            }
        }
    
        /// <summary>
        /// Sets the static method {@code op_UnaryNegation} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeZone, global::NpgsqlTypes.NpgsqlTimeZone> UnaryNegationOpNpgsqlTimeZone
        {
            [ShimMethod("op_UnaryNegation", 24)]
            set
            {
                // The unary operators take and return one NpgsqlTimeZone, and negation and plus
                // are set separately.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), "op_UnaryNegation", typeof(global::NpgsqlTypes.NpgsqlTimeZone), new System.Type[] { typeof(global::NpgsqlTypes.NpgsqlTimeZone) });
            }
        }
    
        /// <summary>
        /// Sets the static method {@code op_UnaryPlus} with a user-defined implementation.
        /// </summary>
        public static FakesDelegates.Func<global::NpgsqlTypes.NpgsqlTimeZone, global::NpgsqlTypes.NpgsqlTimeZone> UnaryPlusOpNpgsqlTimeZone
        {
            [ShimMethod("op_UnaryPlus", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlTimeZone), "op_UnaryPlus", typeof(global::NpgsqlTypes.NpgsqlTimeZone), new System.Type[] { typeof(global::NpgsqlTypes.NpgsqlTimeZone) });
            }
        }
    }
}

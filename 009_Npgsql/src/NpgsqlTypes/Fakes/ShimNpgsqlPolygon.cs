/*
 * Lets tests detour NpgsqlPolygon's == and != operators with delegates, or attach an IShimBehavior
 * that governs its other members, while a shims context is active. Each setter passes its delegate
 * to ShimRuntime with the operator's name, bool return type and two NpgsqlPolygon parameters,
 * which identify the method to replace; the class keeps no fields, so nothing set here can be read
 * back.
 */
namespace NpgsqlTypes.Fakes
{
    using System;
    using Microsoft.QualityTools.Testing.Fakes;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Shim type for <see cref="NpgsqlTypes.NpgsqlPolygon" />.
    /// </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::NpgsqlTypes.NpgsqlPolygon))]
    [DebuggerDisplay("Shim of NpgsqlPolygon")]
    [DebuggerNonUserCode()]
    public sealed class ShimNpgsqlPolygon : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase
    {
        /// <summary>
        /// Private, and nothing here creates an instance, so the class is used only through its
        /// static setters; the base call sets NpgsqlPolygon as the target type.
        /// </summary>
        private ShimNpgsqlPolygon()
            : base(typeof(global::NpgsqlTypes.NpgsqlPolygon))
        {
        }

        /// <summary>
        /// Instructs the type shims to dispatch to the current implementations.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Instructs the type shims to not return a value when invoked. Writable shims will contain custom code to behave appropriately for constructors.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the shim behavior.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // Attaches the behavior to NpgsqlPolygon as a whole, so it covers every member
                // without its own delegate, including whichever of == and != is left unshimmed.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.NpgsqlPolygon), value);
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlPolygon, global::NpgsqlTypes.NpgsqlPolygon, bool> EqualityOpNpgsqlPolygonNpgsqlPolygon
        {
            // == and != are separate methods with separate entries; shim both if a test needs them
            // to stay each other's opposite.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Equality", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlPolygon), "op_Equality", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlPolygon),
                            typeof(global::NpgsqlTypes.NpgsqlPolygon)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlPolygon, global::NpgsqlTypes.NpgsqlPolygon, bool> InequalityOpNpgsqlPolygonNpgsqlPolygon
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Inequality", 24)]
            set
            {
                // Same lookup by name and parameter types as op_Equality; only the name string
                // differs between the two entries.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlPolygon), "op_Inequality", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlPolygon),
                            typeof(global::NpgsqlTypes.NpgsqlPolygon)});
            }
        }
    }
}

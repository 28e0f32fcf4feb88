namespace NpgsqlTypes.Fakes
{
    using System;
    using Microsoft.QualityTools.Testing.Fakes;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Shim type for <see cref="NpgsqlTypes.NpgsqlLSeg" />.
    /// </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::NpgsqlTypes.NpgsqlLSeg))]
    [DebuggerDisplay("Shim of NpgsqlLSeg")]
    [DebuggerNonUserCode()]
    public sealed class ShimNpgsqlLSeg : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase
    {
        /// <summary>
        /// Private so the class is never instantiated. All members are static and apply to
        /// NpgsqlLSeg as a type.
        /// </summary>
        private ShimNpgsqlLSeg()
            : base(typeof(global::NpgsqlTypes.NpgsqlLSeg))
        {
        }

        /// <summary>
        /// Instructs the type shims to dispatch to the current implementations.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // Members with no delegate of their own then run the real NpgsqlLSeg code.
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
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.NpgsqlLSeg), value);
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlLSeg, global::NpgsqlTypes.NpgsqlLSeg, bool> EqualityOpNpgsqlLSegNpgsqlLSeg
        {
            // Only == is replaced here. != is a separate method, so a test relying on both must
            // set both properties to keep them consistent.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Equality", 24)]
            set
            {
                // Matched by name, return type and both parameter types, which must all match the
                // declared operator.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlLSeg), "op_Equality", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlLSeg),
                            typeof(global::NpgsqlTypes.NpgsqlLSeg)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlLSeg, global::NpgsqlTypes.NpgsqlLSeg, bool> InequalityOpNpgsqlLSegNpgsqlLSeg
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Inequality", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlLSeg), "op_Inequality", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlLSeg),
                            typeof(global::NpgsqlTypes.NpgsqlLSeg)});
            }
        }
    }
}

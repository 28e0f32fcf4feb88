namespace NpgsqlTypes.Fakes
{
    using System;
    using Microsoft.QualityTools.Testing.Fakes;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Shim type for <see cref="NpgsqlTypes.NpgsqlPoint" />.
    /// </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::NpgsqlTypes.NpgsqlPoint))]
    [DebuggerDisplay("Shim of NpgsqlPoint")]
    [DebuggerNonUserCode()]
    public sealed class ShimNpgsqlPoint : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase
    {
        /// <summary>
        /// Private so the class is never instantiated. All members are static and apply to
        /// NpgsqlPoint as a type.
        /// </summary>
        private ShimNpgsqlPoint()
            : base(typeof(global::NpgsqlTypes.NpgsqlPoint))
        {
        }

        /// <summary>
        /// Instructs the type shims to dispatch to the current implementations.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // Members with no delegate of their own then run the real NpgsqlPoint code.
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
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.NpgsqlPoint), value);
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlPoint, global::NpgsqlTypes.NpgsqlPoint, bool> EqualityOpNpgsqlPointNpgsqlPoint
        {
            // Only == is replaced here. != is a separate method, so a test that uses both must set
            // both properties to keep them consistent.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Equality", 24)]
            set
            {
                // Matched by name, return type and both parameter types, which must all match the
                // declared operator.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlPoint), "op_Equality", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlPoint),
                            typeof(global::NpgsqlTypes.NpgsqlPoint)});
            }
        }

        /// <summary>
        /// Sets the shim.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlPoint, global::NpgsqlTypes.NpgsqlPoint, bool> InequalityOpNpgsqlPointNpgsqlPoint
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Inequality", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlPoint), "op_Inequality", typeof(bool), new Type[] {
                            typeof(global::NpgsqlTypes.NpgsqlPoint),
                            typeof(global::NpgsqlTypes.NpgsqlPoint)});
            }
        }
    }
}

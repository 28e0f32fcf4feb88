namespace NpgsqlTypes.Fakes {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.IO;
    using global::System.Text;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.CompilerServices;
    using global::Microsoft.QualityTools.Testing.Fakes;
    using global::Microsoft.QualityTools.Testing.Fakes.Shims;
    using global::Npgsql;
    
    
    /// <summary>Shim type for NpgsqlTypes.NpgsqlBox</summary>
    [ShimClassAttribute(typeof(NpgsqlBox))]
    [DebuggerDisplay("Shim of NpgsqlBox")]
    [DebuggerNonUserCode()]
    public sealed class ShimNpgsqlBox : ShimBase {
        /// <summary>
        /// The constructor is private, so this shim is never created. Only static operators of
        /// NpgsqlBox are detoured, and the non-generic ShimBase takes just the Type.
        /// </summary>
        private ShimNpgsqlBox() : 
                base(typeof(NpgsqlBox)) {
        }
        /// <summary>Sets the shim behavior to CurrentBehavior.</summary>
        public static void BehaveAsCurrent() {
            // Members of NpgsqlBox without a shim run the real code.
            Behavior = ShimBehaviors.CurrentProxy;
        }
        /// <summary>Sets the shim behavior to NotImplemented, which throws an exception when the attached method is called.</summary>
        public static void BehaveAsNotImplemented() {
            // Members of NpgsqlBox without a shim throw when called.
            Behavior = ShimBehaviors.NotImplemented;
        }
        /// <summary>Attaches the shim behavior.</summary>
        /// <value>Behavior that is called when the attached method is called. The method will use the runtime's back-up behavior if set to null.</value>
        public static IShimBehavior Behavior {
            set {
                // This attaches to the whole type, because NpgsqlBox has no per-instance shims
                // here.
                ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.NpgsqlBox), value);
            }
        }
        /// <summary>Gets or sets the behavior of the operator with signature (NpgsqlTypes.NpgsqlBox, NpgsqlTypes.NpgsqlBox).</summary>
        public static FakesDelegates.Func<NpgsqlBox, NpgsqlBox, bool> EqualityOpNpgsqlBoxNpgsqlBox {
            [ShimMethodAttribute("op_Equality", 24)]
            set {
                // op_Equality is static, so it is registered by type and name with no instance.
                // The shim replaces == for every pair of NpgsqlBox values, including comparisons
                // made inside Npgsql.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlBox), "op_Equality", typeof(bool), new Type[] {
                        typeof(global::NpgsqlTypes.NpgsqlBox),
                        typeof(global::NpgsqlTypes.NpgsqlBox)});
            }
        }
        /// <summary>Gets or sets the behavior of the operator with signature (NpgsqlTypes.NpgsqlBox, NpgsqlTypes.NpgsqlBox).</summary>
        public static FakesDelegates.Func<NpgsqlBox, NpgsqlBox, bool> InequalityOpNpgsqlBoxNpgsqlBox {
            [ShimMethodAttribute("op_Inequality", 24)]
            set {
                // != is a separate method. Shimming == alone leaves != on the real operator, so
                // the two can disagree unless both are set.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlBox), "op_Inequality", typeof(bool), new Type[] {
                        typeof(global::NpgsqlTypes.NpgsqlBox),
                        typeof(global::NpgsqlTypes.NpgsqlBox)});
            }
        }
    }
}

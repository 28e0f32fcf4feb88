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
    
    
    /// <summary>Shim type for NpgsqlTypes.NpgsqlCircle</summary>
    [ShimClassAttribute(typeof(NpgsqlCircle))]
    [DebuggerDisplay("Shim of NpgsqlCircle")]
    [DebuggerNonUserCode()]
    public sealed class ShimNpgsqlCircle : ShimBase {
        /// <summary>
        /// The constructor is private, so this shim is never created. Only static operators of
        /// NpgsqlCircle are detoured, and the non-generic ShimBase takes just the Type.
        /// </summary>
        private ShimNpgsqlCircle() : 
                base(typeof(NpgsqlCircle)) {
        }
        /// <summary>Sets the shim behavior to CurrentBehavior.</summary>
        public static void BehaveAsCurrent() {
            // Members of NpgsqlCircle without a shim run the real code.
            Behavior = ShimBehaviors.CurrentProxy;
        }
        /// <summary>Sets the shim behavior to NotImplemented, which throws an exception when the attached method is called.</summary>
        public static void BehaveAsNotImplemented() {
            // Members of NpgsqlCircle without a shim throw when called.
            Behavior = ShimBehaviors.NotImplemented;
        }
        /// <summary>Attaches the shim behavior.</summary>
        /// <value>Behavior that is called when the attached method is called. The method will use the runtime's back-up behavior if set to null.</value>
        public static IShimBehavior Behavior {
            set {
                // This attaches to the whole type, because NpgsqlCircle has no per-instance shims
                // here.
                ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.NpgsqlCircle), value);
            }
        }
        /// <summary>Gets or sets the behavior of the operator with signature (NpgsqlTypes.NpgsqlCircle, NpgsqlTypes.NpgsqlCircle).</summary>
        public static FakesDelegates.Func<NpgsqlCircle, NpgsqlCircle, bool> EqualityOpNpgsqlCircleNpgsqlCircle {
            [ShimMethodAttribute("op_Equality", 24)]
            set {
                // op_Equality is static, so it is registered with no instance. The shim replaces
                // == for every pair of NpgsqlCircle values, including comparisons made inside
                // Npgsql.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlCircle), "op_Equality", typeof(bool), new Type[] {
                        typeof(global::NpgsqlTypes.NpgsqlCircle),
                        typeof(global::NpgsqlTypes.NpgsqlCircle)});
            }
        }
        /// <summary>Gets or sets the behavior of the operator with signature (NpgsqlTypes.NpgsqlCircle, NpgsqlTypes.NpgsqlCircle).</summary>
        public static FakesDelegates.Func<NpgsqlCircle, NpgsqlCircle, bool> InequalityOpNpgsqlCircleNpgsqlCircle {
            [ShimMethodAttribute("op_Inequality", 24)]
            set {
                // != is a separate method from ==. Setting only one lets a == b and a != b both be
                // true or both be false in a test.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::NpgsqlTypes.NpgsqlCircle), "op_Inequality", typeof(bool), new Type[] {
                        typeof(global::NpgsqlTypes.NpgsqlCircle),
                        typeof(global::NpgsqlTypes.NpgsqlCircle)});
            }
        }
    }
}

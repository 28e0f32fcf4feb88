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
    
    
    /// <summary>Shim type for NpgsqlTypes.LargeObjectManager</summary>
    [ShimClassAttribute(typeof(LargeObjectManager))]
    [DebuggerDisplay("Shim of LargeObjectManager")]
    [DebuggerNonUserCode()]
    public class ShimLargeObjectManager : ShimBase<LargeObjectManager> {
        /// <summary>Initializes the shim class.</summary>
        public ShimLargeObjectManager() { }
        /// <summary>Initializes the shim class.</summary>
        public ShimLargeObjectManager(LargeObjectManager instance) : 
                base(instance) {
        }
        /// <summary>Sets the shim behavior to CurrentBehavior.</summary>
        public static void BehaveAsCurrent() {
            // Members of LargeObjectManager that have no shim of their own run the real code.
            Behavior = ShimBehaviors.CurrentProxy;
        }
        /// <summary>Sets the shim behavior to NotImplemented, which throws an exception when the attached method is called.</summary>
        public static void BehaveAsNotImplemented() {
            // Any LargeObjectManager member without a shim throws when called.
            Behavior = ShimBehaviors.NotImplemented;
        }
        /// <summary>Attaches the shim behavior.</summary>
        /// <value>Behavior that is called when the attached method is called. The method will use the runtime's back-up behavior if set to null.</value>
        public static IShimBehavior Behavior {
            set {
                // This attaches to the type, so it reaches every LargeObjectManager, not just
                // Instance.
                ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.LargeObjectManager), value);
            }
        }
        /// <summary>Gets or sets the behavior of the constructor with signature ().</summary>
        public static FakesDelegates.Action<LargeObjectManager> Constructor {
            [ShimMethodAttribute(".ctor", 36)]
            set {
                // The parameterless constructor is non-public, hence SetShimNonPublicInstance. A
                // public registration with this signature would find no match.
                ShimRuntime.SetShimNonPublicInstance(value, typeof(global::NpgsqlTypes.LargeObjectManager), null, ".ctor", typeof(void), new Type[0]);
            }
        }
        /// <summary>Gets or sets the behavior of the constructor with signature (Npgsql.NpgsqlConnection).</summary>
        public static FakesDelegates.Action<LargeObjectManager, global::Npgsql.NpgsqlConnection> ConstructorNpgsqlConnection {
            [ShimMethodAttribute(".ctor", 20)]
            set {
                // This is the public constructor taking NpgsqlConnection. A null instance means
                // every new manager is affected, and the delegate gets the new object first, then
                // the connection.
                ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObjectManager), null, ".ctor", typeof(void), new Type[] {
                        typeof(global::Npgsql.NpgsqlConnection)});
            }
        }
        /// <summary>Gets or sets the behavior of Create for this shimmed instance.</summary>
        public FakesDelegates.Func<int> Create {
            [ShimMethodAttribute("Create", 20)]
            set {
                // Create() and Create(int) are separate overloads, told apart only by the Type
                // array. Shimming one leaves the other real.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<LargeObjectManager, int>(value), typeof(global::NpgsqlTypes.LargeObjectManager), Instance, "Create", typeof(int), new Type[0]);
            }
        }
        /// <summary>Gets or sets the behavior of Create for this shimmed instance.</summary>
        public FakesDelegates.Func<int, int> CreateInt32 {
            [ShimMethodAttribute("Create", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<LargeObjectManager, int, int>(value), typeof(global::NpgsqlTypes.LargeObjectManager), Instance, "Create", typeof(int), new Type[] {
                        typeof(int)});
            }
        }
        /// <summary>Gets or sets the behavior of Delete for this shimmed instance.</summary>
        public FakesDelegates.Action<int> DeleteInt32 {
            [ShimMethodAttribute("Delete", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<LargeObjectManager, int>(value), typeof(global::NpgsqlTypes.LargeObjectManager), Instance, "Delete", typeof(void), new Type[] {
                        typeof(int)});
            }
        }
        /// <summary>Gets or sets the behavior of Open for this shimmed instance.</summary>
        public FakesDelegates.Func<int, LargeObject> OpenInt32 {
            [ShimMethodAttribute("Open", 20)]
            set {
                // Whatever this delegate returns is what the caller receives from Open(int). That
                // can be a LargeObject with its own ShimLargeObject detours.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<LargeObjectManager, int, LargeObject>(value), typeof(global::NpgsqlTypes.LargeObjectManager), Instance, "Open", typeof(global::NpgsqlTypes.LargeObject), new Type[] {
                        typeof(int)});
            }
        }
        /// <summary>Gets or sets the behavior of Open for this shimmed instance.</summary>
        public FakesDelegates.Func<int, int, LargeObject> OpenInt32Int32 {
            [ShimMethodAttribute("Open", 20)]
            set {
                // Open(int, int) is matched separately from Open(int). Both must be shimmed if a
                // test cannot predict which one the code under test calls.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<LargeObjectManager, int, int, LargeObject>(value), typeof(global::NpgsqlTypes.LargeObjectManager), Instance, "Open", typeof(global::NpgsqlTypes.LargeObject), new Type[] {
                        typeof(int),
                        typeof(int)});
            }
        }
        /// <summary>Gets or sets the behavior of the static constructor.</summary>
        public static FakesDelegates.Action StaticConstructor {
            [ShimMethodAttribute(".cctor", 40)]
            set {
                // The static constructor is non-public and static, so it is registered by type
                // with no instance. Replacing it replaces the type's static initialisation for the
                // whole test.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::NpgsqlTypes.LargeObjectManager), ".cctor", typeof(void), new Type[0]);
            }
        }
        /// <summary>Gets or sets the behavior of Unlink for this shimmed instance.</summary>
        public FakesDelegates.Action<int> UnlinkInt32 {
            [ShimMethodAttribute("Unlink", 20)]
            set {
                // Unlink and Delete both take an int but are different methods. Shimming one
                // leaves the other running the real code.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<LargeObjectManager, int>(value), typeof(global::NpgsqlTypes.LargeObjectManager), Instance, "Unlink", typeof(void), new Type[] {
                        typeof(int)});
            }
        }

        /// <summary>Method overrides for all instances of the type.</summary>
        public static class AllInstances {
            /// <summary>Gets or sets the behavior of Create for all instances of the type.</summary>
            public static FakesDelegates.Func<LargeObjectManager, int> Create {
                [ShimMethodAttribute("Create", 20)]
                set {
                    // A null instance applies this to every manager. The receiver arrives as the
                    // first delegate parameter instead of being bound through Uncurrify.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObjectManager), null, "Create", typeof(int), new Type[0]);
                }
            }
            /// <summary>Gets or sets the behavior of Create for all instances of the type.</summary>
            public static FakesDelegates.Func<LargeObjectManager, int, int> CreateInt32 {
                [ShimMethodAttribute("Create", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObjectManager), null, "Create", typeof(int), new Type[] {
                            typeof(int)});
                }
            }
            /// <summary>Gets or sets the behavior of Delete for all instances of the type.</summary>
            public static FakesDelegates.Action<LargeObjectManager, int> DeleteInt32 {
                [ShimMethodAttribute("Delete", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObjectManager), null, "Delete", typeof(void), new Type[] {
                            typeof(int)});
                }
            }
            /// <summary>Gets or sets the behavior of Open for all instances of the type.</summary>
            public static FakesDelegates.Func<LargeObjectManager, int, LargeObject> OpenInt32 {
                [ShimMethodAttribute("Open", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObjectManager), null, "Open", typeof(global::NpgsqlTypes.LargeObject), new Type[] {
                            typeof(int)});
                }
            }
            /// <summary>Gets or sets the behavior of Open for all instances of the type.</summary>
            public static FakesDelegates.Func<LargeObjectManager, int, int, LargeObject> OpenInt32Int32 {
                [ShimMethodAttribute("Open", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObjectManager), null, "Open", typeof(global::NpgsqlTypes.LargeObject), new Type[] {
                            typeof(int),
                            typeof(int)});
                }
            }
            /// <summary>Gets or sets the behavior of Unlink for all instances of the type.</summary>
            public static FakesDelegates.Action<LargeObjectManager, int> UnlinkInt32 {
                [ShimMethodAttribute("Unlink", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObjectManager), null, "Unlink", typeof(void), new Type[] {
                            typeof(int)});
                }
            }
        }
    }
}

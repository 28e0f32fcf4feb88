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
    
    
    /// <summary>Shim type for NpgsqlTypes.LargeObject</summary>
    [ShimClassAttribute(typeof(LargeObject))]
    [DebuggerDisplay("Shim of LargeObject")]
    [DebuggerNonUserCode()]
    public class ShimLargeObject : ShimBase<LargeObject> {
        /// <summary>Initializes the shim class.</summary>
        public ShimLargeObject() { }
        /// <summary>Initializes the shim class.</summary>
        public ShimLargeObject(LargeObject instance) : 
                base(instance) {
        }
        /// <summary>Sets the shim behavior to CurrentBehavior.</summary>
        public static void BehaveAsCurrent() {
            // Routes every LargeObject member that has no shim of its own back to the real code. A
            // test can then detour one method and keep the rest.
            Behavior = ShimBehaviors.CurrentProxy;
        }
        /// <summary>Sets the shim behavior to NotImplemented, which throws an exception when the attached method is called.</summary>
        public static void BehaveAsNotImplemented() {
            // After this, any LargeObject member without a shim throws when called. That makes
            // calls the test did not plan for fail at once.
            Behavior = ShimBehaviors.NotImplemented;
        }
        /// <summary>Attaches the shim behavior.</summary>
        /// <value>Behavior that is called when the attached method is called. The method will use the runtime's back-up behavior if set to null.</value>
        public static IShimBehavior Behavior {
            set {
                // This attaches to the type, not to Instance. It therefore affects every
                // LargeObject, including ones the library creates internally. Setting null falls
                // back to the runtime's back-up behavior.
                ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.LargeObject), value);
            }
        }
        /// <summary>Gets or sets the behavior of Close for this shimmed instance.</summary>
        public FakesDelegates.Action Close {
            [ShimMethodAttribute("Close", 20)]
            set {
                // Uncurrify turns the receiver-less delegate into one that takes the LargeObject
                // as its first argument. Passing Instance limits the detour to this one object;
                // other instances still run the real Close.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<LargeObject>(value), typeof(global::NpgsqlTypes.LargeObject), Instance, "Close", typeof(void), new Type[0]);
            }
        }
        /// <summary>Gets or sets the behavior of the constructor with signature (NpgsqlTypes.Fastpath, int, int).</summary>
        public static FakesDelegates.Action<global::NpgsqlTypes.LargeObject, global::NpgsqlTypes.Fastpath, int, int> ConstructorFastpathInt32Int32 {
            [ShimMethodAttribute(".ctor", 20)]
            set {
                // Constructor shims are registered with a null instance, so they apply to every
                // construction with this signature. The delegate receives the object being built
                // as its first argument. The Type array must list Fastpath, int, int in this
                // order, or no constructor matches.
                ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObject), null, ".ctor", typeof(void), new Type[] {
                        typeof(global::NpgsqlTypes.Fastpath),
                        typeof(int),
                        typeof(int)});
            }
        }
        /// <summary>Gets or sets the behavior of GetOID for this shimmed instance.</summary>
        public FakesDelegates.Func<int> GetOID {
            [ShimMethodAttribute("GetOID", 20)]
            set {
                // The return type and the empty parameter list must both match GetOID. On a
                // mismatch the shim attaches to no method.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<LargeObject, int>(value), typeof(global::NpgsqlTypes.LargeObject), Instance, "GetOID", typeof(int), new Type[0]);
            }
        }
        /// <summary>Gets or sets the behavior of Read for this shimmed instance.</summary>
        public FakesDelegates.Func<byte[], int, int, int> ReadByteArrayInt32Int32 {
            [ShimMethodAttribute("Read", 20)]
            set {
                // Read is overloaded. The parameter list byte[], int, int with an int result
                // selects this overload, which is separate from the Read(int) set by ReadInt32.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<LargeObject, byte[], int, int, int>(value), typeof(global::NpgsqlTypes.LargeObject), Instance, "Read", typeof(int), new Type[] {
                        typeof(byte[]),
                        typeof(int),
                        typeof(int)});
            }
        }
        /// <summary>Gets or sets the behavior of Read for this shimmed instance.</summary>
        public FakesDelegates.Func<int, byte[]> ReadInt32 {
            [ShimMethodAttribute("Read", 20)]
            set {
                // This selects Read(int) returning byte[]. Setting it does not affect the
                // three-argument Read, so a test that shims only one overload still reaches the
                // real code through the other.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<LargeObject, int, byte[]>(value), typeof(global::NpgsqlTypes.LargeObject), Instance, "Read", typeof(byte[]), new Type[] {
                        typeof(int)});
            }
        }
        /// <summary>Gets or sets the behavior of Seek for this shimmed instance.</summary>
        public FakesDelegates.Action<int> SeekInt32 {
            [ShimMethodAttribute("Seek", 20)]
            set {
                // This is the one-argument Seek. The two-argument Seek is matched separately by
                // SeekInt32Int32.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<LargeObject, int>(value), typeof(global::NpgsqlTypes.LargeObject), Instance, "Seek", typeof(void), new Type[] {
                        typeof(int)});
            }
        }
        /// <summary>Gets or sets the behavior of Seek for this shimmed instance.</summary>
        public FakesDelegates.Action<int, int> SeekInt32Int32 {
            [ShimMethodAttribute("Seek", 20)]
            set {
                // The argument types must follow the real Seek(int, int) order. The two ints
                // cannot be told apart by type, so the delegate's parameter order decides which
                // value is which.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<LargeObject, int, int>(value), typeof(global::NpgsqlTypes.LargeObject), Instance, "Seek", typeof(void), new Type[] {
                        typeof(int),
                        typeof(int)});
            }
        }
        /// <summary>Gets or sets the behavior of Size for this shimmed instance.</summary>
        public FakesDelegates.Func<int> Size {
            [ShimMethodAttribute("Size", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<LargeObject, int>(value), typeof(global::NpgsqlTypes.LargeObject), Instance, "Size", typeof(int), new Type[0]);
            }
        }
        /// <summary>Gets or sets the behavior of Tell for this shimmed instance.</summary>
        public FakesDelegates.Func<int> Tell {
            [ShimMethodAttribute("Tell", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<LargeObject, int>(value), typeof(global::NpgsqlTypes.LargeObject), Instance, "Tell", typeof(int), new Type[0]);
            }
        }
        /// <summary>Gets or sets the behavior of Write for this shimmed instance.</summary>
        public FakesDelegates.Action<byte[]> WriteByteArray {
            [ShimMethodAttribute("Write", 20)]
            set {
                // This covers Write(byte[]) only. Write(byte[], int, int) needs its own shim, or
                // calls to it still run the real code.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<LargeObject, byte[]>(value), typeof(global::NpgsqlTypes.LargeObject), Instance, "Write", typeof(void), new Type[] {
                        typeof(byte[])});
            }
        }
        /// <summary>Gets or sets the behavior of Write for this shimmed instance.</summary>
        public FakesDelegates.Action<byte[], int, int> WriteByteArrayInt32Int32 {
            [ShimMethodAttribute("Write", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<LargeObject, byte[], int, int>(value), typeof(global::NpgsqlTypes.LargeObject), Instance, "Write", typeof(void), new Type[] {
                        typeof(byte[]),
                        typeof(int),
                        typeof(int)});
            }
        }

        /// <summary>Method overrides for all instances of the type.</summary>
        public static class AllInstances {
            /// <summary>Gets or sets the behavior of Close for all instances of the type.</summary>
            public static FakesDelegates.Action<LargeObject> Close {
                [ShimMethodAttribute("Close", 20)]
                set {
                    // A null instance makes this delegate apply to every LargeObject. The delegate
                    // already takes the receiver explicitly as its first parameter, so no
                    // Uncurrify is needed.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObject), null, "Close", typeof(void), new Type[0]);
                }
            }
            /// <summary>Gets or sets the behavior of GetOID for all instances of the type.</summary>
            public static FakesDelegates.Func<LargeObject, int> GetOID {
                [ShimMethodAttribute("GetOID", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObject), null, "GetOID", typeof(int), new Type[0]);
                }
            }
            /// <summary>Gets or sets the behavior of Read for all instances of the type.</summary>
            public static FakesDelegates.Func<LargeObject, byte[], int, int, int> ReadByteArrayInt32Int32 {
                [ShimMethodAttribute("Read", 20)]
                set {
                    // This is the same overload choice as the per-instance
                    // ReadByteArrayInt32Int32. The LargeObject being read comes first, then
                    // byte[], int, int.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObject), null, "Read", typeof(int), new Type[] {
                            typeof(byte[]),
                            typeof(int),
                            typeof(int)});
                }
            }
            /// <summary>Gets or sets the behavior of Read for all instances of the type.</summary>
            public static FakesDelegates.Func<LargeObject, int, byte[]> ReadInt32 {
                [ShimMethodAttribute("Read", 20)]
                set {
                    // This is matched by the single int parameter and the byte[] return, so it
                    // never replaces the three-argument Read.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObject), null, "Read", typeof(byte[]), new Type[] {
                            typeof(int)});
                }
            }
            /// <summary>Gets or sets the behavior of Seek for all instances of the type.</summary>
            public static FakesDelegates.Action<LargeObject, int> SeekInt32 {
                [ShimMethodAttribute("Seek", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObject), null, "Seek", typeof(void), new Type[] {
                            typeof(int)});
                }
            }
            /// <summary>Gets or sets the behavior of Seek for all instances of the type.</summary>
            public static FakesDelegates.Action<LargeObject, int, int> SeekInt32Int32 {
                [ShimMethodAttribute("Seek", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObject), null, "Seek", typeof(void), new Type[] {
                            typeof(int),
                            typeof(int)});
                }
            }
            /// <summary>Gets or sets the behavior of Size for all instances of the type.</summary>
            public static FakesDelegates.Func<LargeObject, int> Size {
                [ShimMethodAttribute("Size", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObject), null, "Size", typeof(int), new Type[0]);
                }
            }
            /// <summary>Gets or sets the behavior of Tell for all instances of the type.</summary>
            public static FakesDelegates.Func<LargeObject, int> Tell {
                [ShimMethodAttribute("Tell", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObject), null, "Tell", typeof(int), new Type[0]);
                }
            }
            /// <summary>Gets or sets the behavior of Write for all instances of the type.</summary>
            public static FakesDelegates.Action<LargeObject, byte[]> WriteByteArray {
                [ShimMethodAttribute("Write", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObject), null, "Write", typeof(void), new Type[] {
                            typeof(byte[])});
                }
            }
            /// <summary>Gets or sets the behavior of Write for all instances of the type.</summary>
            public static FakesDelegates.Action<LargeObject, byte[], int, int> WriteByteArrayInt32Int32 {
                [ShimMethodAttribute("Write", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlTypes.LargeObject), null, "Write", typeof(void), new Type[] {
                            typeof(byte[]),
                            typeof(int),
                            typeof(int)});
                }
            }
        }
    }
}

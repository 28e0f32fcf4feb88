namespace Npgsql.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using System;
    using System.IO;

    /// <summary>Shim type for <see cref="Npgsql.FastpathArg" /></summary>
    [ShimClass(typeof(global::Npgsql.FastpathArg))]
#if !SILVERLIGHT
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerDisplay("Shim of FastpathArg")]
#endif
    public class ShimFastpathArg : ShimBase<global::Npgsql.FastpathArg>
    {
        public ShimFastpathArg()
        {
        }

        public ShimFastpathArg(global::Npgsql.FastpathArg instance)
            : base(instance)
        {
        }

        /// <summary>Sets the behavior for Npgsql.FastpathArg</summary>
        public static IShimBehavior Behavior { set { ShimBehaviors.AttachToType(typeof(global::Npgsql.FastpathArg), value); } }

        /// <summary>Sets the shim behavior to <see cref="ShimBehaviors.Current" /></summary>
        public static void BehaveAsCurrent()
        {
            Behavior = ShimBehaviors.CurrentProxy;
        }

        /// <summary>Sets the shim behavior to <see cref="ShimBehaviors.NotImplemented" /></summary>
        public static void BehaveAsNotImplemented()
        {
            Behavior = ShimBehaviors.NotImplemented;
        }

        /// <summary>Sets the shim for constructor: <see cref="Npgsql.FastpathArg(byte[])" />
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<FastpathArg, byte[]> ConstructorByteArray {
            [ShimMethod(".ctor", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value, typeof(global::Npgsql.FastpathArg), null, ".ctor"
    , typeof(void), new global::System.Type[] {typeof(byte).MakeArrayType()});
            }
        }

        /// <summary>Sets the shim for constructor: <see cref="Npgsql.FastpathArg(byte[],int,int)" />
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<FastpathArg, byte[], int, int> ConstructorByteArrayInt32Int32 {
            [ShimMethod(".ctor", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value, typeof(global::Npgsql.FastpathArg), null, ".ctor"
    , typeof(void), new global::System.Type[] {typeof(byte).MakeArrayType(), typeof(int), typeof(int)});
            }
        }

        /// <summary>Sets the shim for constructor: <see cref="Npgsql.FastpathArg(int)" /></summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<FastpathArg, int> ConstructorInt32 {
            [ShimMethod(".ctor", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value, typeof(global::Npgsql.FastpathArg), null, ".ctor"
    , typeof(void), new global::System.Type[] {typeof(int)});
            }
        }

        /// <summary>Sets the shim for constructor: <see cref="Npgsql.FastpathArg(string)" />
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<FastpathArg, string> ConstructorString {
            [ShimMethod(".ctor", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value, typeof(global::Npgsql.FastpathArg), null, ".ctor"
    , typeof(void), new global::System.Type[] {typeof(string)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="Npgsql.FastpathArg.SendSize" /></summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> SendSize {
            [ShimMethod("SendSize", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value.Uncurrify<global::Npgsql.FastpathArg, int>(), typeof(global::Npgsql.FastpathArg), base.Instance, "SendSize"
    , typeof(int), new global::System.Type[] {});
            }
        }

        /// <summary>Sets the shim for method: <see cref="Npgsql.FastpathArg.Send(System.IO.Stream)" />
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Stream> SendStream {
            [ShimMethod("Send", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value.Uncurrify<global::Npgsql.FastpathArg, global::System.IO.Stream>(), typeof(global::Npgsql.FastpathArg), base.Instance, "Send"
    , typeof(void), new global::System.Type[] {typeof(global::System.IO.Stream)});
            }
        }

        /// <summary>Defines shims for the instance members of all instances, including those created
        /// outside of the test code.</summary>
        public static class AllInstances
        {
            /// <summary>Sets the shim for method: <see cref="Npgsql.FastpathArg.SendSize" /></summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<FastpathArg, int> SendSize {
                [ShimMethod("SendSize", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value, typeof(global::Npgsql.FastpathArg), null, "SendSize"
    , typeof(int), new global::System.Type[] {});
                }
            }

            /// <summary>Sets the shim for method: <see cref="Npgsql.FastpathArg.Send(System.IO.Stream)" />
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<FastpathArg, Stream> SendStream {
                [ShimMethod("Send", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value, typeof(global::Npgsql.FastpathArg), null, "Send"
    , typeof(void), new global::System.Type[] {typeof(global::System.IO.Stream)});
                }
            }
        }
    }
}

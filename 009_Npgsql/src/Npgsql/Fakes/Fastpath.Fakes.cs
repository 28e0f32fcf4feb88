namespace Npgsql.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using System;
    using System.Data;
    using System.IO;

    /// <summary>Shim type for <see cref="Npgsql.Fastpath" /></summary>
    [ShimClass(typeof(global::Npgsql.Fastpath))]
#if !SILVERLIGHT
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerDisplay("Shim of Fastpath")]
#endif
    public class ShimFastpath : ShimBase<global::Npgsql.Fastpath>
    {
        public ShimFastpath()
        {
        }

        public ShimFastpath(global::Npgsql.Fastpath instance)
            : base(instance)
        {
        }

        /// <summary>Sets the behavior for Npgsql.Fastpath</summary>
        public static IShimBehavior Behavior { set { ShimBehaviors.AttachToType(typeof(global::Npgsql.Fastpath), value); } }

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

        /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.AddFunction(string,int)" /></summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string, int> AddFunctionStringInt32 {
            [ShimMethod("AddFunction", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value.Uncurrify<global::Npgsql.Fastpath, string, int>(), typeof(global::Npgsql.Fastpath), base.Instance, "AddFunction"
    , typeof(void), new global::System.Type[] {typeof(string), typeof(int)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.AddFunctions(System.Data.IDataReader)" />
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<IDataReader> AddFunctionsIDataReader {
            [ShimMethod("AddFunctions", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value.Uncurrify<global::Npgsql.Fastpath, global::System.Data.IDataReader>(), typeof(global::Npgsql.Fastpath), base.Instance, "AddFunctions"
    , typeof(void), new global::System.Type[] {typeof(global::System.Data.IDataReader)});
            }
        }

        /// <summary>Sets the shim for constructor: <see cref="Npgsql.Fastpath(Npgsql.NpgsqlConnection)" />
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Fastpath, NpgsqlConnection> ConstructorNpgsqlConnection {
            [ShimMethod(".ctor", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value, typeof(global::Npgsql.Fastpath), null, ".ctor"
    , typeof(void), new global::System.Type[] {typeof(global::Npgsql.NpgsqlConnection)});
            }
        }

        /// <summary>Sets the shim for constructor: <see cref="Npgsql.Fastpath(Npgsql.NpgsqlConnection,System.IO.Stream)" />
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Fastpath, NpgsqlConnection, Stream> ConstructorNpgsqlConnectionStream {
            [ShimMethod(".ctor", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value, typeof(global::Npgsql.Fastpath), null, ".ctor"
    , typeof(void), new global::System.Type[] {typeof(global::Npgsql.NpgsqlConnection), typeof(global::System.IO.Stream)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.FastpathCall(int,bool,Npgsql.FastpathArg [])" />
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int, bool, FastpathArg[], object> FastpathCallInt32BooleanFastpathArgArray {
            [ShimMethod("FastpathCall", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value.Uncurrify<global::Npgsql.Fastpath, int, bool, global::Npgsql.FastpathArg[], object>(), typeof(global::Npgsql.Fastpath), base.Instance, "FastpathCall"
    , typeof(object), new global::System.Type[] {typeof(int), typeof(bool), typeof(global::Npgsql.FastpathArg).MakeArrayType()});
            }
        }

        /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.FastpathCall(string,bool,Npgsql.FastpathArg [])" />
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, bool, FastpathArg[], object> FastpathCallStringBooleanFastpathArgArray {
            [ShimMethod("FastpathCall", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value.Uncurrify<global::Npgsql.Fastpath, string, bool, global::Npgsql.FastpathArg[], object>(), typeof(global::Npgsql.Fastpath), base.Instance, "FastpathCall"
    , typeof(object), new global::System.Type[] {typeof(string), typeof(bool), typeof(global::Npgsql.FastpathArg).MakeArrayType()});
            }
        }

        /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.FastpathV2(int,bool,Npgsql.FastpathArg [])" />
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int, bool, FastpathArg[], object> FastpathV2Int32BooleanFastpathArgArray {
            [ShimMethod("FastpathV2", 36)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance((global::System.Delegate)value.Uncurrify<global::Npgsql.Fastpath, int, bool, global::Npgsql.FastpathArg[], object>(), typeof(global::Npgsql.Fastpath), base.Instance, "FastpathV2"
    , typeof(object), new global::System.Type[] {typeof(int), typeof(bool), typeof(global::Npgsql.FastpathArg).MakeArrayType()});
            }
        }

        /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.FastpathV3(int,bool,Npgsql.FastpathArg [])" />
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int, bool, FastpathArg[], object> FastpathV3Int32BooleanFastpathArgArray {
            [ShimMethod("FastpathV3", 36)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance((global::System.Delegate)value.Uncurrify<global::Npgsql.Fastpath, int, bool, global::Npgsql.FastpathArg[], object>(), typeof(global::Npgsql.Fastpath), base.Instance, "FastpathV3"
    , typeof(object), new global::System.Type[] {typeof(int), typeof(bool), typeof(global::Npgsql.FastpathArg).MakeArrayType()});
            }
        }

        /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.GetData(string,Npgsql.FastpathArg [])" />
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, FastpathArg[], byte[]> GetDataStringFastpathArgArray {
            [ShimMethod("GetData", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value.Uncurrify<global::Npgsql.Fastpath, string, global::Npgsql.FastpathArg[], byte[]>(), typeof(global::Npgsql.Fastpath), base.Instance, "GetData"
    , typeof(byte).MakeArrayType(), new global::System.Type[] {typeof(string), typeof(global::Npgsql.FastpathArg).MakeArrayType()});
            }
        }

        /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.GetID(string)" />
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, int> GetIDString {
            [ShimMethod("GetID", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value.Uncurrify<global::Npgsql.Fastpath, string, int>(), typeof(global::Npgsql.Fastpath), base.Instance, "GetID"
    , typeof(int), new global::System.Type[] {typeof(string)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.GetInteger(string,Npgsql.FastpathArg [])" />
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, FastpathArg[], int> GetIntegerStringFastpathArgArray {
            [ShimMethod("GetInteger", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value.Uncurrify<global::Npgsql.Fastpath, string, global::Npgsql.FastpathArg[], int>(), typeof(global::Npgsql.Fastpath), base.Instance, "GetInteger"
    , typeof(int), new global::System.Type[] {typeof(string), typeof(global::Npgsql.FastpathArg).MakeArrayType()});
            }
        }

        /// <summary>Defines shims for the instance members of all instances, including those created
        /// outside of the test code.</summary>
        public static class AllInstances
        {
            /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.AddFunction(string,int)" /></summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Fastpath, string, int> AddFunctionStringInt32 {
                [ShimMethod("AddFunction", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value, typeof(global::Npgsql.Fastpath), null, "AddFunction"
    , typeof(void), new global::System.Type[] {typeof(string), typeof(int)});
                }
            }

            /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.AddFunctions(System.Data.IDataReader)" />
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Fastpath, IDataReader> AddFunctionsIDataReader {
                [ShimMethod("AddFunctions", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value, typeof(global::Npgsql.Fastpath), null, "AddFunctions"
    , typeof(void), new global::System.Type[] {typeof(global::System.Data.IDataReader)});
                }
            }

            /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.FastpathCall(int,bool,Npgsql.FastpathArg [])" />
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Fastpath, int, bool, FastpathArg[], object> FastpathCallInt32BooleanFastpathArgArray {
                [ShimMethod("FastpathCall", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value, typeof(global::Npgsql.Fastpath), null, "FastpathCall"
    , typeof(object), new global::System.Type[] {typeof(int), typeof(bool), typeof(global::Npgsql.FastpathArg).MakeArrayType()});
                }
            }

            /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.FastpathCall(string,bool,Npgsql.FastpathArg [])" />
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Fastpath, string, bool, FastpathArg[], object> FastpathCallStringBooleanFastpathArgArray {
                [ShimMethod("FastpathCall", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value, typeof(global::Npgsql.Fastpath), null, "FastpathCall"
    , typeof(object), new global::System.Type[] {typeof(string), typeof(bool), typeof(global::Npgsql.FastpathArg).MakeArrayType()});
                }
            }

            /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.FastpathV2(int,bool,Npgsql.FastpathArg [])" />
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Fastpath, int, bool, FastpathArg[], object> FastpathV2Int32BooleanFastpathArgArray {
                [ShimMethod("FastpathV2", 36)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance((global::System.Delegate)value, typeof(global::Npgsql.Fastpath), null, "FastpathV2"
    , typeof(object), new global::System.Type[] {typeof(int), typeof(bool), typeof(global::Npgsql.FastpathArg).MakeArrayType()});
                }
            }

            /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.FastpathV3(int,bool,Npgsql.FastpathArg [])" />
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Fastpath, int, bool, FastpathArg[], object> FastpathV3Int32BooleanFastpathArgArray {
                [ShimMethod("FastpathV3", 36)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance((global::System.Delegate)value, typeof(global::Npgsql.Fastpath), null, "FastpathV3"
    , typeof(object), new global::System.Type[] {typeof(int), typeof(bool), typeof(global::Npgsql.FastpathArg).MakeArrayType()});
                }
            }

            /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.GetData(string,Npgsql.FastpathArg [])" />
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Fastpath, string, FastpathArg[], byte[]> GetDataStringFastpathArgArray {
                [ShimMethod("GetData", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value, typeof(global::Npgsql.Fastpath), null, "GetData"
    , typeof(byte).MakeArrayType(), new global::System.Type[] {typeof(string), typeof(global::Npgsql.FastpathArg).MakeArrayType()});
                }
            }

            /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.GetID(string)" /></summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Fastpath, string, int> GetIDString {
                [ShimMethod("GetID", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value, typeof(global::Npgsql.Fastpath), null, "GetID"
    , typeof(int), new global::System.Type[] {typeof(string)});
                }
            }

            /// <summary>Sets the shim for method: <see cref="Npgsql.Fastpath.GetInteger(string,Npgsql.FastpathArg [])" />
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Fastpath, string, FastpathArg[], int> GetIntegerStringFastpathArgArray {
                [ShimMethod("GetInteger", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance((global::System.Delegate)value, typeof(global::Npgsql.Fastpath), null, "GetInteger"
    , typeof(int), new global::System.Type[] {typeof(string), typeof(global::Npgsql.FastpathArg).MakeArrayType()});
                }
            }
        }
    }
}

/*
 * Redirects calls to NpgsqlCopySerializer members into test-supplied delegates through the
 * Microsoft Fakes shim runtime. Redirecting calls is called detouring here, and a delegate that
 * replaces a method is a detour. ShimNpgsqlCopySerializer has setter-only properties: assigning a
 * delegate hands it to ShimRuntime with the target method's name, return type and parameter types,
 * and that call is then routed to the delegate. Instance properties on a shim object bind the
 * detour to the one wrapped serializer through this.Instance. The static members and the nested
 * AllInstances class pass a null instance instead, so their detours cover every serializer. The
 * static Behavior setters choose what happens to members that have no detour.
 */
namespace Npgsql.Fakes {
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using Npgsql;
    using System;
    using System.Diagnostics;
    using System.IO;
    
    
    /// <summary>ShimNpgsqlCopySerializer</summary>
    [DebuggerDisplay("Shim of NpgsqlCopySerializer")]
    [DebuggerNonUserCode()]
    [ShimClass(typeof(NpgsqlCopySerializer))]
    public class ShimNpgsqlCopySerializer : ShimBase<NpgsqlCopySerializer> {
        
        /// <summary>
        /// Detours the constructor that takes an NpgsqlConnection. Because the instance argument is
        /// null, this applies to every construction through that overload. The delegate receives
        /// the object under construction first and the connection second, and returns nothing,
        /// matching the typeof(void) return passed for ".ctor".
        /// </summary>
        static public FakesDelegates.Action<NpgsqlCopySerializer, NpgsqlConnection> ConstructorNpgsqlConnection {
            [ShimMethod(".ctor", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, ".ctor", typeof(void), new Type[] {
                            typeof(NpgsqlConnection)});
            }
        }
        
        /// <summary>
        /// Detours the type initializer, which is registered as a non-public static method with no
        /// parameters. The delegate therefore has no receiver argument, and assigning it replaces
        /// whatever static setup the type would otherwise run.
        /// </summary>
        static public FakesDelegates.Action StaticConstructor {
            [ShimMethod(".cctor", 40)]
            set {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(NpgsqlCopySerializer), ".cctor", typeof(void), new Type[0]);
            }
        }
        
        /// <summary>
        /// Attaches a behavior to the whole NpgsqlCopySerializer type. It decides what members
        /// without a registered detour do. It is write-only, so the current behavior cannot be read
        /// back from here.
        /// </summary>
        public static IShimBehavior Behavior {
            set {
                ShimBehaviors.AttachToType(typeof(NpgsqlCopySerializer), value);
            }
        }
        
        /// <summary>
        /// Uses ShimBehaviors.CurrentProxy, so any member with no detour falls through to the real
        /// NpgsqlCopySerializer code.
        /// </summary>
        public static void BehaveAsCurrent() {
            ShimNpgsqlCopySerializer.Behavior = ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>
        /// Uses ShimBehaviors.NotImplemented, so calling any member with no detour throws
        /// NotImplementedException rather than running real code. This is useful for catching calls
        /// a test did not expect.
        /// </summary>
        public static void BehaveAsNotImplemented() {
            ShimNpgsqlCopySerializer.Behavior = ShimBehaviors.NotImplemented;
        }
        
        public ShimNpgsqlCopySerializer() {
        }
        
        /// <summary>
        /// Wraps an existing serializer. Every instance-level setter below passes this.Instance to
        /// ShimRuntime, so detours assigned through this shim affect only that object and leave
        /// other serializers alone.
        /// </summary>
        public ShimNpgsqlCopySerializer(NpgsqlCopySerializer instance) : 
                base(instance) {
        }
        
        /// <summary>
        /// Detours the public AddBool(bool) on the wrapped instance only. The assigned
        /// Action&lt;bool&gt; has no receiver parameter, so Uncurrify adapts it to
        /// Action&lt;NpgsqlCopySerializer, bool&gt;, the shape ShimRuntime registers. The method
        /// name, the void return type and the one-element type array together select this exact
        /// overload.
        /// </summary>
        public FakesDelegates.Action<bool> AddBoolBoolean {
            [ShimMethod("AddBool", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, bool>(), typeof(NpgsqlCopySerializer), this.Instance, "AddBool", typeof(void), new Type[] {
                            typeof(bool)});
            }
        }
        
        /// <summary>
        /// AddBytes is not public, so this setter calls SetShimNonPublicInstance instead of
        /// SetShimPublicInstance. Its ShimMethod attribute carries 36, where the public members
        /// carry 20. The byte[] argument reaches the delegate as passed to the real call.
        /// </summary>
        public FakesDelegates.Action<byte[]> AddBytesByteArray {
            [ShimMethod("AddBytes", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCopySerializer, byte[]>(), typeof(NpgsqlCopySerializer), this.Instance, "AddBytes", typeof(void), new Type[] {
                            typeof(System.Byte[])});
            }
        }
        
        /// <summary>
        /// Detours AddDateTime(DateTime) for the wrapped instance; the delegate receives the
        /// DateTime value the caller passed.
        /// </summary>
        public FakesDelegates.Action<DateTime> AddDateTimeDateTime {
            [ShimMethod("AddDateTime", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, DateTime>(), typeof(NpgsqlCopySerializer), this.Instance, "AddDateTime", typeof(void), new Type[] {
                            typeof(DateTime)});
            }
        }
        
        /// <summary>
        /// Detours AddInt32(int). The typeof(int) entry must line up with the real parameter list,
        /// because the type array, not the delegate, identifies the target signature.
        /// </summary>
        public FakesDelegates.Action<int> AddInt32Int32 {
            [ShimMethod("AddInt32", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, int>(), typeof(NpgsqlCopySerializer), this.Instance, "AddInt32", typeof(void), new Type[] {
                            typeof(int)});
            }
        }
        
        /// <summary>
        /// Same pattern as AddInt32 but for AddInt64(long). Each setter registers its own method,
        /// so detouring one integer writer leaves the other running as before.
        /// </summary>
        public FakesDelegates.Action<long> AddInt64Int64 {
            [ShimMethod("AddInt64", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, long>(), typeof(NpgsqlCopySerializer), this.Instance, "AddInt64", typeof(void), new Type[] {
                            typeof(long)});
            }
        }
        
        /// <summary>
        /// AddNull takes no arguments, so the delegate is a plain Action, Uncurrify uses only the
        /// receiver type, and the parameter type array is empty.
        /// </summary>
        public FakesDelegates.Action AddNull {
            [ShimMethod("AddNull", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer>(), typeof(NpgsqlCopySerializer), this.Instance, "AddNull", typeof(void), new Type[0]);
            }
        }
        
        /// <summary>
        /// Detours AddNumber(double) on the wrapped instance.
        /// </summary>
        public FakesDelegates.Action<double> AddNumberDouble {
            [ShimMethod("AddNumber", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, double>(), typeof(NpgsqlCopySerializer), this.Instance, "AddNumber", typeof(void), new Type[] {
                            typeof(double)});
            }
        }
        
        /// <summary>
        /// Detours AddString(string). The delegate receives the string unchanged, including null if
        /// the caller passes null.
        /// </summary>
        public FakesDelegates.Action<string> AddStringString {
            [ShimMethod("AddString", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, string>(), typeof(NpgsqlCopySerializer), this.Instance, "AddString", typeof(void), new Type[] {
                            typeof(string)});
            }
        }
        
        /// <summary>
        /// Property getters are detoured through their accessor method name, get_BufferSize here. A
        /// non-void return type means the delegate is a Func, and its result becomes the property's
        /// value for this instance.
        /// </summary>
        public FakesDelegates.Func<int> BufferSizeGet {
            [ShimMethod("get_BufferSize", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, int>(), typeof(NpgsqlCopySerializer), this.Instance, "get_BufferSize", typeof(int), new Type[0]);
            }
        }
        
        /// <summary>
        /// The setter set_BufferSize is registered separately from the getter. Detouring only one
        /// of them leaves the other accessor following the type's behavior.
        /// </summary>
        public FakesDelegates.Action<int> BufferSizeSetInt32 {
            [ShimMethod("set_BufferSize", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, int>(), typeof(NpgsqlCopySerializer), this.Instance, "set_BufferSize", typeof(void), new Type[] {
                            typeof(int)});
            }
        }
        
        /// <summary>
        /// Detours Close() for the wrapped instance; the replacement runs in place of the real
        /// Close body.
        /// </summary>
        public FakesDelegates.Action Close {
            [ShimMethod("Close", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer>(), typeof(NpgsqlCopySerializer), this.Instance, "Close", typeof(void), new Type[0]);
            }
        }
        
        /// <summary>
        /// get_DelimiterBytes is a non-public getter returning byte[]. It uses
        /// SetShimNonPublicInstance and attribute value 36, like the other non-public members.
        /// </summary>
        public FakesDelegates.Func<byte[]> DelimiterBytesGet {
            [ShimMethod("get_DelimiterBytes", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCopySerializer, byte[]>(), typeof(NpgsqlCopySerializer), this.Instance, "get_DelimiterBytes", typeof(System.Byte[]), new Type[0]);
            }
        }
        
        /// <summary>
        /// Detours the public Delimiter getter. It is independent of the non-public DelimiterBytes
        /// getter above, so a test that overrides one should consider whether the real code reads
        /// the other.
        /// </summary>
        public FakesDelegates.Func<string> DelimiterGet {
            [ShimMethod("get_Delimiter", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, string>(), typeof(NpgsqlCopySerializer), this.Instance, "get_Delimiter", typeof(string), new Type[0]);
            }
        }
        
        /// <summary>
        /// Detours set_Delimiter(string); the assigned value is handed to the delegate instead of
        /// being stored by the real setter.
        /// </summary>
        public FakesDelegates.Action<string> DelimiterSetString {
            [ShimMethod("set_Delimiter", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, string>(), typeof(NpgsqlCopySerializer), this.Instance, "set_Delimiter", typeof(void), new Type[] {
                            typeof(string)});
            }
        }
        
        /// <summary>
        /// Detours EndRow(), which takes no arguments, for the wrapped instance.
        /// </summary>
        public FakesDelegates.Action EndRow {
            [ShimMethod("EndRow", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer>(), typeof(NpgsqlCopySerializer), this.Instance, "EndRow", typeof(void), new Type[0]);
            }
        }
        
        /// <summary>
        /// Non-public get_EscapeBytes returning byte[], registered per instance.
        /// </summary>
        public FakesDelegates.Func<byte[]> EscapeBytesGet {
            [ShimMethod("get_EscapeBytes", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCopySerializer, byte[]>(), typeof(NpgsqlCopySerializer), this.Instance, "get_EscapeBytes", typeof(System.Byte[]), new Type[0]);
            }
        }
        
        /// <summary>
        /// Detours the public Escape getter; the delegate's string result is what callers of Escape
        /// see on this instance.
        /// </summary>
        public FakesDelegates.Func<string> EscapeGet {
            [ShimMethod("get_Escape", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, string>(), typeof(NpgsqlCopySerializer), this.Instance, "get_Escape", typeof(string), new Type[0]);
            }
        }
        
        /// <summary>
        /// get_EscapeSequenceBytes returns a jagged byte[][], and typeof(System.Byte[][]) must
        /// match that exact return type for the registration to name the right accessor.
        /// </summary>
        public FakesDelegates.Func<byte[][]> EscapeSequenceBytesGet {
            [ShimMethod("get_EscapeSequenceBytes", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCopySerializer, byte[][]>(), typeof(NpgsqlCopySerializer), this.Instance, "get_EscapeSequenceBytes", typeof(System.Byte[][]), new Type[0]);
            }
        }
        
        /// <summary>
        /// EscapeSequenceFor is a non-public static method, so this property is static and passes
        /// the delegate without Uncurrify. There is no receiver, and SetShimNonPublicStatic takes
        /// no instance. The detour therefore covers every call, not one serializer. It maps a char
        /// to a byte[].
        /// </summary>
        static public FakesDelegates.Func<char, byte[]> EscapeSequenceForChar {
            [ShimMethod("EscapeSequenceFor", 40)]
            set {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(NpgsqlCopySerializer), "EscapeSequenceFor", typeof(System.Byte[]), new Type[] {
                            typeof(char)});
            }
        }
        
        /// <summary>
        /// Detours set_Escape(string) on the wrapped instance.
        /// </summary>
        public FakesDelegates.Action<string> EscapeSetString {
            [ShimMethod("set_Escape", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, string>(), typeof(NpgsqlCopySerializer), this.Instance, "set_Escape", typeof(void), new Type[] {
                            typeof(string)});
            }
        }
        
        /// <summary>
        /// FieldAdded is a non-public, parameterless instance method. Detouring it replaces only
        /// that step, while the public Add methods keep running unless they are detoured too.
        /// </summary>
        public FakesDelegates.Action FieldAdded {
            [ShimMethod("FieldAdded", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCopySerializer>(), typeof(NpgsqlCopySerializer), this.Instance, "FieldAdded", typeof(void), new Type[0]);
            }
        }
        
        /// <summary>
        /// Flush, FlushFields and FlushRows are three separate registrations. Detouring Flush does
        /// not touch the other two, even if the real Flush calls them.
        /// </summary>
        public FakesDelegates.Action Flush {
            [ShimMethod("Flush", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer>(), typeof(NpgsqlCopySerializer), this.Instance, "Flush", typeof(void), new Type[0]);
            }
        }
        
        /// <summary>
        /// Detours FlushFields() for the wrapped instance.
        /// </summary>
        public FakesDelegates.Action FlushFields {
            [ShimMethod("FlushFields", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer>(), typeof(NpgsqlCopySerializer), this.Instance, "FlushFields", typeof(void), new Type[0]);
            }
        }
        
        /// <summary>
        /// Detours FlushRows() for the wrapped instance.
        /// </summary>
        public FakesDelegates.Action FlushRows {
            [ShimMethod("FlushRows", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer>(), typeof(NpgsqlCopySerializer), this.Instance, "FlushRows", typeof(void), new Type[0]);
            }
        }
        
        /// <summary>
        /// Detours the IsActive getter; the delegate's bool becomes the property value for this
        /// instance.
        /// </summary>
        public FakesDelegates.Func<bool> IsActiveGet {
            [ShimMethod("get_IsActive", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, bool>(), typeof(NpgsqlCopySerializer), this.Instance, "get_IsActive", typeof(bool), new Type[0]);
            }
        }
        
        /// <summary>
        /// Non-public MakeRoomForBytes(int) detoured per instance; the delegate receives the
        /// requested byte count as an int.
        /// </summary>
        public FakesDelegates.Action<int> MakeRoomForBytesInt32 {
            [ShimMethod("MakeRoomForBytes", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCopySerializer, int>(), typeof(NpgsqlCopySerializer), this.Instance, "MakeRoomForBytes", typeof(void), new Type[] {
                            typeof(int)});
            }
        }
        
        /// <summary>
        /// Non-public get_NullBytes returning byte[].
        /// </summary>
        public FakesDelegates.Func<byte[]> NullBytesGet {
            [ShimMethod("get_NullBytes", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCopySerializer, byte[]>(), typeof(NpgsqlCopySerializer), this.Instance, "get_NullBytes", typeof(System.Byte[]), new Type[0]);
            }
        }
        
        /// <summary>
        /// Detours the public Null getter for the wrapped instance.
        /// </summary>
        public FakesDelegates.Func<string> NullGet {
            [ShimMethod("get_Null", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, string>(), typeof(NpgsqlCopySerializer), this.Instance, "get_Null", typeof(string), new Type[0]);
            }
        }
        
        /// <summary>
        /// Detours set_Null(string); the real setter does not run while this detour is in place.
        /// </summary>
        public FakesDelegates.Action<string> NullSetString {
            [ShimMethod("set_Null", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, string>(), typeof(NpgsqlCopySerializer), this.Instance, "set_Null", typeof(void), new Type[] {
                            typeof(string)});
            }
        }
        
        /// <summary>
        /// Non-public, parameterless PrefixField detoured for the wrapped instance.
        /// </summary>
        public FakesDelegates.Action PrefixField {
            [ShimMethod("PrefixField", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCopySerializer>(), typeof(NpgsqlCopySerializer), this.Instance, "PrefixField", typeof(void), new Type[0]);
            }
        }
        
        /// <summary>
        /// Non-public get_SeparatorBytes returning byte[].
        /// </summary>
        public FakesDelegates.Func<byte[]> SeparatorBytesGet {
            [ShimMethod("get_SeparatorBytes", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCopySerializer, byte[]>(), typeof(NpgsqlCopySerializer), this.Instance, "get_SeparatorBytes", typeof(System.Byte[]), new Type[0]);
            }
        }
        
        /// <summary>
        /// Detours the public Separator getter.
        /// </summary>
        public FakesDelegates.Func<string> SeparatorGet {
            [ShimMethod("get_Separator", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, string>(), typeof(NpgsqlCopySerializer), this.Instance, "get_Separator", typeof(string), new Type[0]);
            }
        }
        
        /// <summary>
        /// Detours set_Separator(string) on the wrapped instance.
        /// </summary>
        public FakesDelegates.Action<string> SeparatorSetString {
            [ShimMethod("set_Separator", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, string>(), typeof(NpgsqlCopySerializer), this.Instance, "set_Separator", typeof(void), new Type[] {
                            typeof(string)});
            }
        }
        
        /// <summary>
        /// Non-public get_SpaceInBuffer returning int; the delegate's result becomes the value this
        /// instance reports.
        /// </summary>
        public FakesDelegates.Func<int> SpaceInBufferGet {
            [ShimMethod("get_SpaceInBuffer", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCopySerializer, int>(), typeof(NpgsqlCopySerializer), this.Instance, "get_SpaceInBuffer", typeof(int), new Type[0]);
            }
        }
        
        /// <summary>
        /// Non-public get_StringsToEscape; the return type passed is typeof(System.String[]),
        /// matching the string[] Func.
        /// </summary>
        public FakesDelegates.Func<string[]> StringsToEscapeGet {
            [ShimMethod("get_StringsToEscape", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCopySerializer, string[]>(), typeof(NpgsqlCopySerializer), this.Instance, "get_StringsToEscape", typeof(System.String[]), new Type[0]);
            }
        }
        
        /// <summary>
        /// Detours the ToStream getter; the delegate supplies the Stream returned to callers of
        /// this instance.
        /// </summary>
        public FakesDelegates.Func<Stream> ToStreamGet {
            [ShimMethod("get_ToStream", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, Stream>(), typeof(NpgsqlCopySerializer), this.Instance, "get_ToStream", typeof(System.IO.Stream), new Type[0]);
            }
        }
        
        /// <summary>
        /// Detours set_ToStream(Stream); the Stream a caller assigns goes to the delegate instead
        /// of the real setter.
        /// </summary>
        public FakesDelegates.Action<Stream> ToStreamSetStream {
            [ShimMethod("set_ToStream", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopySerializer, Stream>(), typeof(NpgsqlCopySerializer), this.Instance, "set_ToStream", typeof(void), new Type[] {
                            typeof(System.IO.Stream)});
            }
        }
        
        /// <summary>Nested class ShimNpgsqlCopySerializer.AllInstances</summary>
        public static class AllInstances {
            
            /// <summary>
            /// Members of AllInstances are static and pass null as the instance, so a detour here
            /// applies to every NpgsqlCopySerializer object. No Uncurrify is needed because each
            /// delegate already takes the serializer as its first parameter. The first member
            /// detours AddBool.
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer, bool> AddBoolBoolean {
                [ShimMethod("AddBool", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "AddBool", typeof(void), new Type[] {
                                typeof(bool)});
                }
            }
            
            /// <summary>
            /// Type-wide detour of the non-public AddBytes(byte[]), using the non-public
            /// registration and attribute value 36.
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer, byte[]> AddBytesByteArray {
                [ShimMethod("AddBytes", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCopySerializer), null, "AddBytes", typeof(void), new Type[] {
                                typeof(System.Byte[])});
                }
            }
            
            /// <summary>
            /// Type-wide AddDateTime detour; the first delegate argument tells the replacement
            /// which serializer made the call.
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer, DateTime> AddDateTimeDateTime {
                [ShimMethod("AddDateTime", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "AddDateTime", typeof(void), new Type[] {
                                typeof(DateTime)});
                }
            }
            
            /// <summary>
            /// Type-wide AddInt32(int) detour.
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer, int> AddInt32Int32 {
                [ShimMethod("AddInt32", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "AddInt32", typeof(void), new Type[] {
                                typeof(int)});
                }
            }
            
            /// <summary>
            /// Type-wide AddInt64(long) detour.
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer, long> AddInt64Int64 {
                [ShimMethod("AddInt64", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "AddInt64", typeof(void), new Type[] {
                                typeof(long)});
                }
            }
            
            /// <summary>
            /// AddNull has no parameters, so the delegate takes only the serializer, and the type
            /// array is empty.
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer> AddNull {
                [ShimMethod("AddNull", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "AddNull", typeof(void), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide AddNumber(double) detour.
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer, double> AddNumberDouble {
                [ShimMethod("AddNumber", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "AddNumber", typeof(void), new Type[] {
                                typeof(double)});
                }
            }
            
            /// <summary>
            /// Type-wide AddString(string) detour.
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer, string> AddStringString {
                [ShimMethod("AddString", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "AddString", typeof(void), new Type[] {
                                typeof(string)});
                }
            }
            
            /// <summary>
            /// Type-wide BufferSize getter; the Func receives the serializer and returns the int
            /// reported for it.
            /// </summary>
            static public FakesDelegates.Func<NpgsqlCopySerializer, int> BufferSizeGet {
                [ShimMethod("get_BufferSize", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "get_BufferSize", typeof(int), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide set_BufferSize(int).
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer, int> BufferSizeSetInt32 {
                [ShimMethod("set_BufferSize", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "set_BufferSize", typeof(void), new Type[] {
                                typeof(int)});
                }
            }
            
            /// <summary>
            /// Type-wide Close detour.
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer> Close {
                [ShimMethod("Close", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "Close", typeof(void), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide non-public DelimiterBytes getter returning byte[].
            /// </summary>
            static public FakesDelegates.Func<NpgsqlCopySerializer, byte[]> DelimiterBytesGet {
                [ShimMethod("get_DelimiterBytes", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCopySerializer), null, "get_DelimiterBytes", typeof(System.Byte[]), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide Delimiter getter.
            /// </summary>
            static public FakesDelegates.Func<NpgsqlCopySerializer, string> DelimiterGet {
                [ShimMethod("get_Delimiter", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "get_Delimiter", typeof(string), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide set_Delimiter(string).
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer, string> DelimiterSetString {
                [ShimMethod("set_Delimiter", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "set_Delimiter", typeof(void), new Type[] {
                                typeof(string)});
                }
            }
            
            /// <summary>
            /// Type-wide EndRow detour.
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer> EndRow {
                [ShimMethod("EndRow", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "EndRow", typeof(void), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide non-public EscapeBytes getter.
            /// </summary>
            static public FakesDelegates.Func<NpgsqlCopySerializer, byte[]> EscapeBytesGet {
                [ShimMethod("get_EscapeBytes", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCopySerializer), null, "get_EscapeBytes", typeof(System.Byte[]), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide Escape getter.
            /// </summary>
            static public FakesDelegates.Func<NpgsqlCopySerializer, string> EscapeGet {
                [ShimMethod("get_Escape", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "get_Escape", typeof(string), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide non-public EscapeSequenceBytes getter returning byte[][].
            /// EscapeSequenceFor does not appear in this class because it is static and is already
            /// type-wide through the outer class.
            /// </summary>
            static public FakesDelegates.Func<NpgsqlCopySerializer, byte[][]> EscapeSequenceBytesGet {
                [ShimMethod("get_EscapeSequenceBytes", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCopySerializer), null, "get_EscapeSequenceBytes", typeof(System.Byte[][]), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide set_Escape(string).
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer, string> EscapeSetString {
                [ShimMethod("set_Escape", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "set_Escape", typeof(void), new Type[] {
                                typeof(string)});
                }
            }
            
            /// <summary>
            /// Type-wide non-public FieldAdded detour.
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer> FieldAdded {
                [ShimMethod("FieldAdded", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCopySerializer), null, "FieldAdded", typeof(void), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide Flush detour, independent of FlushFields and FlushRows.
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer> Flush {
                [ShimMethod("Flush", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "Flush", typeof(void), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide FlushFields detour.
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer> FlushFields {
                [ShimMethod("FlushFields", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "FlushFields", typeof(void), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide FlushRows detour.
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer> FlushRows {
                [ShimMethod("FlushRows", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "FlushRows", typeof(void), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide IsActive getter; the delegate can return a different bool per serializer
            /// by inspecting its first argument.
            /// </summary>
            static public FakesDelegates.Func<NpgsqlCopySerializer, bool> IsActiveGet {
                [ShimMethod("get_IsActive", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "get_IsActive", typeof(bool), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide non-public MakeRoomForBytes(int).
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer, int> MakeRoomForBytesInt32 {
                [ShimMethod("MakeRoomForBytes", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCopySerializer), null, "MakeRoomForBytes", typeof(void), new Type[] {
                                typeof(int)});
                }
            }
            
            /// <summary>
            /// Type-wide non-public NullBytes getter.
            /// </summary>
            static public FakesDelegates.Func<NpgsqlCopySerializer, byte[]> NullBytesGet {
                [ShimMethod("get_NullBytes", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCopySerializer), null, "get_NullBytes", typeof(System.Byte[]), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide Null getter.
            /// </summary>
            static public FakesDelegates.Func<NpgsqlCopySerializer, string> NullGet {
                [ShimMethod("get_Null", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "get_Null", typeof(string), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide set_Null(string).
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer, string> NullSetString {
                [ShimMethod("set_Null", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "set_Null", typeof(void), new Type[] {
                                typeof(string)});
                }
            }
            
            /// <summary>
            /// Type-wide non-public PrefixField detour.
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer> PrefixField {
                [ShimMethod("PrefixField", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCopySerializer), null, "PrefixField", typeof(void), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide non-public SeparatorBytes getter.
            /// </summary>
            static public FakesDelegates.Func<NpgsqlCopySerializer, byte[]> SeparatorBytesGet {
                [ShimMethod("get_SeparatorBytes", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCopySerializer), null, "get_SeparatorBytes", typeof(System.Byte[]), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide Separator getter.
            /// </summary>
            static public FakesDelegates.Func<NpgsqlCopySerializer, string> SeparatorGet {
                [ShimMethod("get_Separator", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "get_Separator", typeof(string), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide set_Separator(string).
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer, string> SeparatorSetString {
                [ShimMethod("set_Separator", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "set_Separator", typeof(void), new Type[] {
                                typeof(string)});
                }
            }
            
            /// <summary>
            /// Type-wide non-public SpaceInBuffer getter returning int.
            /// </summary>
            static public FakesDelegates.Func<NpgsqlCopySerializer, int> SpaceInBufferGet {
                [ShimMethod("get_SpaceInBuffer", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCopySerializer), null, "get_SpaceInBuffer", typeof(int), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide non-public StringsToEscape getter returning string[].
            /// </summary>
            static public FakesDelegates.Func<NpgsqlCopySerializer, string[]> StringsToEscapeGet {
                [ShimMethod("get_StringsToEscape", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCopySerializer), null, "get_StringsToEscape", typeof(System.String[]), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide ToStream getter; the delegate chooses the Stream each serializer exposes.
            /// </summary>
            static public FakesDelegates.Func<NpgsqlCopySerializer, Stream> ToStreamGet {
                [ShimMethod("get_ToStream", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "get_ToStream", typeof(System.IO.Stream), new Type[0]);
                }
            }
            
            /// <summary>
            /// Type-wide set_ToStream(Stream).
            /// </summary>
            static public FakesDelegates.Action<NpgsqlCopySerializer, Stream> ToStreamSetStream {
                [ShimMethod("set_ToStream", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopySerializer), null, "set_ToStream", typeof(void), new Type[] {
                                typeof(System.IO.Stream)});
                }
            }
        }
    }
}

/*
 * Lets tests replace members of NpgsqlCopyFormat and NpgsqlCopyIn by assigning delegates to
 * write-only properties. Each setter registers the delegate with ShimRuntime under the target
 * method's name, return type and parameter types. Instance-level properties bind the delegate to
 * the wrapped object (this.Instance) after Uncurrify adds a leading receiver parameter. The
 * constructor properties and the nested AllInstances classes pass null, so their detours cover
 * every object of the type. The static Behavior setter decides what shimmed members without a
 * delegate do, and, as with any Microsoft Fakes shim, detours only take effect while a
 * ShimsContext is open.
 */
namespace Npgsql.Fakes {
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    
    
    /// <summary>Shim for Npgsql.NpgsqlCopyFormat</summary>
    [ShimClassAttribute(typeof(Npgsql.NpgsqlCopyFormat))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of NpgsqlCopyFormat")]
    public class ShimNpgsqlCopyFormat : ShimBase<Npgsql.NpgsqlCopyFormat> {
        /// <summary>Initializes a new Shim of the Npgsql.NpgsqlCopyFormat</summary>
        public ShimNpgsqlCopyFormat() {
        }
        
        /// <summary>Initializes a new instance of this Shim</summary>
        public ShimNpgsqlCopyFormat(Npgsql.NpgsqlCopyFormat instance) : 
                base(instance) {
        }
        
        /// <summary>Makes shimmed members of this type call the original implementation.</summary>
        public static void BehaveAsCurrent() {
            // Goes through the Behavior setter, so the choice is attached to the whole
            // NpgsqlCopyFormat type rather than to one shim object.
            Behavior = ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Makes shimmed members of this type throw when not explicitly assigned a value.</summary>
        public static void BehaveAsNotImplemented() {
            // After this, a FieldCount, FieldIsBinary or IsBinary call on any NpgsqlCopyFormat
            // with no assigned delegate fails instead of running the real code.
            Behavior = ShimBehaviors.NotImplemented;
        }
        
        /// <summary>Sets the behavior in shimmed methods and properties not explicitly assigned a value.</summary>
        public static IShimBehavior Behavior {
            set {
                // Write-only, so the current behavior cannot be read back; AttachToType keys it by
                // the Type object, not by this.Instance.
                ShimBehaviors.AttachToType(typeof(Npgsql.NpgsqlCopyFormat), value);
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyFormat..ctor(System.Byte,System.Int16[])</summary>
        public static FakesDelegates.Action<Npgsql.NpgsqlCopyFormat, byte, short[]> ConstructorByteInt16Array {
            // The second ShimMethod argument is a System.Reflection.BindingFlags value: 36 is
            // Instance (4) plus NonPublic (32), which matches locating this constructor with
            // SetShimNonPublicInstance, while the members below use 20, Instance (4) plus Public
            // (16).
            [ShimMethod(".ctor", 36)]
            set {
                // A constructor is matched as an instance method named ".ctor" returning void, and
                // the delegate receives the object being built as its first argument.
                // MakeArrayType turns typeof(short) into the short[] type so the parameter list
                // matches (byte, short[]) exactly.
                ShimRuntime.SetShimNonPublicInstance(value, typeof(Npgsql.NpgsqlCopyFormat), null, ".ctor", typeof(void), typeof(byte), typeof(short).MakeArrayType());
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyFormat.get_FieldCount</summary>
        public FakesDelegates.Func<int> FieldCountGet {
            [ShimMethod("get_FieldCount", 20)]
            set {
                // Uncurrify widens the test's parameterless Func<int> into Func<NpgsqlCopyFormat,
                // int>, the shape the runtime calls with the receiver first. Passing this.Instance
                // limits the detour to the wrapped object, so FieldCountGet = () => 3 makes only
                // that object report 3 fields.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<Npgsql.NpgsqlCopyFormat, int>(), typeof(Npgsql.NpgsqlCopyFormat), this.Instance, "get_FieldCount", typeof(int));
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyFormat.FieldIsBinary(System.Int32)</summary>
        public FakesDelegates.Func<int, bool> FieldIsBinaryInt32 {
            [ShimMethod("FieldIsBinary", 20)]
            set {
                // typeof(bool) is the return type and the trailing typeof(int) the parameter list;
                // both must match FieldIsBinary(int) for the method to be found.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<Npgsql.NpgsqlCopyFormat, int, bool>(), typeof(Npgsql.NpgsqlCopyFormat), this.Instance, "FieldIsBinary", typeof(bool), typeof(int));
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyFormat.get_IsBinary</summary>
        public FakesDelegates.Func<bool> IsBinaryGet {
            [ShimMethod("get_IsBinary", 20)]
            set {
                // Property getters are detoured through their underlying get_ method name, here
                // get_IsBinary, on this object only.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<Npgsql.NpgsqlCopyFormat, bool>(), typeof(Npgsql.NpgsqlCopyFormat), this.Instance, "get_IsBinary", typeof(bool));
            }
        }

        /// <summary>Shim of all instances of NpgsqlCopyFormat</summary>
        public static class AllInstances {
            /// <summary>Faked accessor Npgsql.NpgsqlCopyFormat.get_FieldCount</summary>
            public static FakesDelegates.Func<Npgsql.NpgsqlCopyFormat, int> FieldCountGet {
                [ShimMethod("get_FieldCount", 20)]
                set {
                    // The delegate already takes the NpgsqlCopyFormat as its first parameter, so
                    // it is registered without Uncurrify and with a null target, and runs for
                    // every object of the type.
                    ShimRuntime.SetShimPublicInstance(value, typeof(Npgsql.NpgsqlCopyFormat), null, "get_FieldCount", typeof(int));
                }
            }
            
            /// <summary>Faked accessor Npgsql.NpgsqlCopyFormat.FieldIsBinary(System.Int32)</summary>
            public static FakesDelegates.Func<Npgsql.NpgsqlCopyFormat, int, bool> FieldIsBinaryInt32 {
                [ShimMethod("FieldIsBinary", 20)]
                set {
                    // The delegate gets the receiver and the field index; with FieldIsBinaryInt32
                    // = (f, i) => i == 0, every object reports only field 0 as binary.
                    ShimRuntime.SetShimPublicInstance(value, typeof(Npgsql.NpgsqlCopyFormat), null, "FieldIsBinary", typeof(bool), typeof(int));
                }
            }
            
            /// <summary>Faked accessor Npgsql.NpgsqlCopyFormat.get_IsBinary</summary>
            public static FakesDelegates.Func<Npgsql.NpgsqlCopyFormat, bool> IsBinaryGet {
                [ShimMethod("get_IsBinary", 20)]
                set {
                    // Applies to all objects, but the delegate can inspect its receiver argument
                    // to answer differently per object.
                    ShimRuntime.SetShimPublicInstance(value, typeof(Npgsql.NpgsqlCopyFormat), null, "get_IsBinary", typeof(bool));
                }
            }
        }
    }
    
    /// <summary>Shim for Npgsql.NpgsqlCopyIn</summary>
    [ShimClassAttribute(typeof(Npgsql.NpgsqlCopyIn))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of NpgsqlCopyIn")]
    public class ShimNpgsqlCopyIn : ShimBase<Npgsql.NpgsqlCopyIn> {
        /// <summary>Initializes a new Shim of the Npgsql.NpgsqlCopyIn</summary>
        public ShimNpgsqlCopyIn() {
        }
        
        /// <summary>Initializes a new instance of this Shim</summary>
        public ShimNpgsqlCopyIn(Npgsql.NpgsqlCopyIn instance) : 
                base(instance) {
        }
        
        /// <summary>Makes shimmed members of this type call the original implementation.</summary>
        public static void BehaveAsCurrent() {
            // Attaches to NpgsqlCopyIn only; NpgsqlCopyFormat keeps its own behavior because each
            // Behavior setter passes its own type.
            Behavior = ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Makes shimmed members of this type throw when not explicitly assigned a value.</summary>
        public static void BehaveAsNotImplemented() {
            Behavior = ShimBehaviors.NotImplemented;
        }
        
        /// <summary>Sets the behavior in shimmed methods and properties not explicitly assigned a value.</summary>
        public static IShimBehavior Behavior {
            set {
                // Keyed on typeof(NpgsqlCopyIn), so every shimmed NpgsqlCopyIn member without an
                // assigned delegate, on any object, follows this behavior.
                ShimBehaviors.AttachToType(typeof(Npgsql.NpgsqlCopyIn), value);
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.Cancel(System.String)</summary>
        public FakesDelegates.Action<string> CancelString {
            [ShimMethod("Cancel", 20)]
            set {
                // Action<string> becomes Action<NpgsqlCopyIn, string>; the void return and single
                // string parameter identify the Cancel(string) method.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<Npgsql.NpgsqlCopyIn, string>(), typeof(Npgsql.NpgsqlCopyIn), this.Instance, "Cancel", typeof(void), typeof(string));
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyIn..ctor(Npgsql.NpgsqlCommand,Npgsql.NpgsqlConnection)</summary>
        public static FakesDelegates.Action<Npgsql.NpgsqlCopyIn, Npgsql.NpgsqlCommand, Npgsql.NpgsqlConnection> ConstructorNpgsqlCommandNpgsqlConnection {
            // These constructors are located with flag 20 and SetShimPublicInstance, unlike the
            // non-public NpgsqlCopyFormat constructor.
            [ShimMethod(".ctor", 20)]
            set {
                // The three .ctor properties differ only in the parameter type lists they
                // register, which is what lets each overload be detoured independently.
                ShimRuntime.SetShimPublicInstance(value, typeof(Npgsql.NpgsqlCopyIn), null, ".ctor", typeof(void), typeof(Npgsql.NpgsqlCommand), typeof(Npgsql.NpgsqlConnection));
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyIn..ctor(Npgsql.NpgsqlCommand,Npgsql.NpgsqlConnection,System.IO.Stream)</summary>
        public static FakesDelegates.Action<Npgsql.NpgsqlCopyIn, Npgsql.NpgsqlCommand, Npgsql.NpgsqlConnection, Stream> ConstructorNpgsqlCommandNpgsqlConnectionStream {
            [ShimMethod(".ctor", 20)]
            set {
                // Declared with Stream and registered with typeof(System.IO.Stream); the using
                // directive makes these the same type.
                ShimRuntime.SetShimPublicInstance(value, typeof(Npgsql.NpgsqlCopyIn), null, ".ctor", typeof(void), typeof(Npgsql.NpgsqlCommand), typeof(Npgsql.NpgsqlConnection), typeof(System.IO.Stream));
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyIn..ctor(System.String,Npgsql.NpgsqlConnection)</summary>
        public static FakesDelegates.Action<Npgsql.NpgsqlCopyIn, string, Npgsql.NpgsqlConnection> ConstructorStringNpgsqlConnection {
            [ShimMethod(".ctor", 20)]
            set {
                // The delegate runs in place of the (string, NpgsqlConnection) constructor body,
                // so whatever that body would set up on the new object happens only if the
                // delegate does it.
                ShimRuntime.SetShimPublicInstance(value, typeof(Npgsql.NpgsqlCopyIn), null, ".ctor", typeof(void), typeof(string), typeof(Npgsql.NpgsqlConnection));
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.get_CopyBufferSize</summary>
        public FakesDelegates.Func<int> CopyBufferSizeGet {
            [ShimMethod("get_CopyBufferSize", 20)]
            set {
                // The getter and setter of CopyBufferSize are separate methods with separate
                // properties; detouring one leaves the other on the type's Behavior.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<Npgsql.NpgsqlCopyIn, int>(), typeof(Npgsql.NpgsqlCopyIn), this.Instance, "get_CopyBufferSize", typeof(int));
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.set_CopyBufferSize(System.Int32)</summary>
        public FakesDelegates.Action<int> CopyBufferSizeSetInt32 {
            [ShimMethod("set_CopyBufferSize", 20)]
            set {
                // The detour receives the value being assigned; Uncurrify puts the receiver in
                // front, giving Action<NpgsqlCopyIn, int>.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<Npgsql.NpgsqlCopyIn, int>(), typeof(Npgsql.NpgsqlCopyIn), this.Instance, "set_CopyBufferSize", typeof(void), typeof(int));
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.get_CopyStream</summary>
        public FakesDelegates.Func<Stream> CopyStreamGet {
            [ShimMethod("get_CopyStream", 20)]
            set {
                // Lets a test hand back its own Stream, such as a MemoryStream, from this object's
                // CopyStream getter.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<Npgsql.NpgsqlCopyIn, Stream>(), typeof(Npgsql.NpgsqlCopyIn), this.Instance, "get_CopyStream", typeof(System.IO.Stream));
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.End()</summary>
        public FakesDelegates.Action End {
            [ShimMethod("End", 20)]
            set {
                // A parameterless Action is uncurried to Action<NpgsqlCopyIn>; only typeof(void)
                // follows the name because End takes no parameters.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<Npgsql.NpgsqlCopyIn>(), typeof(Npgsql.NpgsqlCopyIn), this.Instance, "End", typeof(void));
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.get_FieldCount</summary>
        public FakesDelegates.Func<int> FieldCountGet {
            [ShimMethod("get_FieldCount", 20)]
            set {
                // Same per-object pattern as NpgsqlCopyFormat's FieldCountGet, but registered
                // against typeof(NpgsqlCopyIn), so the two types' FieldCount detours stay
                // independent.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<Npgsql.NpgsqlCopyIn, int>(), typeof(Npgsql.NpgsqlCopyIn), this.Instance, "get_FieldCount", typeof(int));
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.FieldIsBinary(System.Int32)</summary>
        public FakesDelegates.Func<int, bool> FieldIsBinaryInt32 {
            [ShimMethod("FieldIsBinary", 20)]
            set {
                // Matches FieldIsBinary(int) on NpgsqlCopyIn; the index argument is passed through
                // to the delegate unchanged.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<Npgsql.NpgsqlCopyIn, int, bool>(), typeof(Npgsql.NpgsqlCopyIn), this.Instance, "FieldIsBinary", typeof(bool), typeof(int));
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.get_IsActive</summary>
        public FakesDelegates.Func<bool> IsActiveGet {
            [ShimMethod("get_IsActive", 20)]
            set {
                // Detours get_IsActive for this object only, for example to make it appear active
                // without a real copy operation.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<Npgsql.NpgsqlCopyIn, bool>(), typeof(Npgsql.NpgsqlCopyIn), this.Instance, "get_IsActive", typeof(bool));
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.get_IsBinary</summary>
        public FakesDelegates.Func<bool> IsBinaryGet {
            [ShimMethod("get_IsBinary", 20)]
            set {
                // Per-object IsBinary for NpgsqlCopyIn, separate from the NpgsqlCopyFormat detour
                // of the same name.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<Npgsql.NpgsqlCopyIn, bool>(), typeof(Npgsql.NpgsqlCopyIn), this.Instance, "get_IsBinary", typeof(bool));
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.get_NpgsqlCommand</summary>
        public FakesDelegates.Func<Npgsql.NpgsqlCommand> NpgsqlCommandGet {
            [ShimMethod("get_NpgsqlCommand", 20)]
            set {
                // The registered return type typeof(Npgsql.NpgsqlCommand) must match the getter's
                // declared type for the lookup to succeed.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<Npgsql.NpgsqlCopyIn, Npgsql.NpgsqlCommand>(), typeof(Npgsql.NpgsqlCopyIn), this.Instance, "get_NpgsqlCommand", typeof(Npgsql.NpgsqlCommand));
            }
        }
        
        /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.Start()</summary>
        public FakesDelegates.Action Start {
            [ShimMethod("Start", 20)]
            set {
                // Registered like End: void return, no parameters, bound to this.Instance.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<Npgsql.NpgsqlCopyIn>(), typeof(Npgsql.NpgsqlCopyIn), this.Instance, "Start", typeof(void));
            }
        }

        /// <summary>Shim of all instances of NpgsqlCopyIn</summary>
        public static class AllInstances {
            /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.Cancel(System.String)</summary>
            public static FakesDelegates.Action<Npgsql.NpgsqlCopyIn, string> CancelString {
                [ShimMethod("Cancel", 20)]
                set {
                    // Null target: Cancel(string) is detoured on every NpgsqlCopyIn, and the
                    // delegate gets the receiver and the string argument.
                    ShimRuntime.SetShimPublicInstance(value, typeof(Npgsql.NpgsqlCopyIn), null, "Cancel", typeof(void), typeof(string));
                }
            }
            
            /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.get_CopyBufferSize</summary>
            public static FakesDelegates.Func<Npgsql.NpgsqlCopyIn, int> CopyBufferSizeGet {
                [ShimMethod("get_CopyBufferSize", 20)]
                set {
                    // All-instances getter; the paired setter below is independent, so values a
                    // test stores through one are not seen by the other unless the delegates share
                    // state.
                    ShimRuntime.SetShimPublicInstance(value, typeof(Npgsql.NpgsqlCopyIn), null, "get_CopyBufferSize", typeof(int));
                }
            }
            
            /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.set_CopyBufferSize(System.Int32)</summary>
            public static FakesDelegates.Action<Npgsql.NpgsqlCopyIn, int> CopyBufferSizeSetInt32 {
                [ShimMethod("set_CopyBufferSize", 20)]
                set {
                    // The delegate receives the receiver and the value being assigned to
                    // CopyBufferSize on any object.
                    ShimRuntime.SetShimPublicInstance(value, typeof(Npgsql.NpgsqlCopyIn), null, "set_CopyBufferSize", typeof(void), typeof(int));
                }
            }
            
            /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.get_CopyStream</summary>
            public static FakesDelegates.Func<Npgsql.NpgsqlCopyIn, Stream> CopyStreamGet {
                [ShimMethod("get_CopyStream", 20)]
                set {
                    // Every NpgsqlCopyIn returns whatever Stream the delegate produces; using the
                    // receiver argument lets each object get its own stream.
                    ShimRuntime.SetShimPublicInstance(value, typeof(Npgsql.NpgsqlCopyIn), null, "get_CopyStream", typeof(System.IO.Stream));
                }
            }
            
            /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.End()</summary>
            public static FakesDelegates.Action<Npgsql.NpgsqlCopyIn> End {
                [ShimMethod("End", 20)]
                set {
                    // Replaces End for all objects; the delegate's only argument is the object End
                    // was called on.
                    ShimRuntime.SetShimPublicInstance(value, typeof(Npgsql.NpgsqlCopyIn), null, "End", typeof(void));
                }
            }
            
            /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.get_FieldCount</summary>
            public static FakesDelegates.Func<Npgsql.NpgsqlCopyIn, int> FieldCountGet {
                [ShimMethod("get_FieldCount", 20)]
                set {
                    // Registered with a null target, so FieldCount on every NpgsqlCopyIn comes
                    // from this delegate.
                    ShimRuntime.SetShimPublicInstance(value, typeof(Npgsql.NpgsqlCopyIn), null, "get_FieldCount", typeof(int));
                }
            }
            
            /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.FieldIsBinary(System.Int32)</summary>
            public static FakesDelegates.Func<Npgsql.NpgsqlCopyIn, int, bool> FieldIsBinaryInt32 {
                [ShimMethod("FieldIsBinary", 20)]
                set {
                    // Receiver plus field index, as in the NpgsqlCopyFormat version, but scoped to
                    // NpgsqlCopyIn.
                    ShimRuntime.SetShimPublicInstance(value, typeof(Npgsql.NpgsqlCopyIn), null, "FieldIsBinary", typeof(bool), typeof(int));
                }
            }
            
            /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.get_IsActive</summary>
            public static FakesDelegates.Func<Npgsql.NpgsqlCopyIn, bool> IsActiveGet {
                [ShimMethod("get_IsActive", 20)]
                set {
                    // All-instances form of get_IsActive; the receiver argument identifies which
                    // object is asking.
                    ShimRuntime.SetShimPublicInstance(value, typeof(Npgsql.NpgsqlCopyIn), null, "get_IsActive", typeof(bool));
                }
            }
            
            /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.get_IsBinary</summary>
            public static FakesDelegates.Func<Npgsql.NpgsqlCopyIn, bool> IsBinaryGet {
                [ShimMethod("get_IsBinary", 20)]
                set {
                    // Covers IsBinary on every NpgsqlCopyIn object.
                    ShimRuntime.SetShimPublicInstance(value, typeof(Npgsql.NpgsqlCopyIn), null, "get_IsBinary", typeof(bool));
                }
            }
            
            /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.get_NpgsqlCommand</summary>
            public static FakesDelegates.Func<Npgsql.NpgsqlCopyIn, Npgsql.NpgsqlCommand> NpgsqlCommandGet {
                [ShimMethod("get_NpgsqlCommand", 20)]
                set {
                    // Every NpgsqlCopyIn returns the NpgsqlCommand chosen by the delegate from its
                    // receiver argument.
                    ShimRuntime.SetShimPublicInstance(value, typeof(Npgsql.NpgsqlCopyIn), null, "get_NpgsqlCommand", typeof(Npgsql.NpgsqlCommand));
                }
            }
            
            /// <summary>Faked accessor Npgsql.NpgsqlCopyIn.Start()</summary>
            public static FakesDelegates.Action<Npgsql.NpgsqlCopyIn> Start {
                [ShimMethod("Start", 20)]
                set {
                    // Replaces Start on every NpgsqlCopyIn; with End also detoured, a test can
                    // drive both without touching a server.
                    ShimRuntime.SetShimPublicInstance(value, typeof(Npgsql.NpgsqlCopyIn), null, "Start", typeof(void));
                }
            }
        }
    }
}

namespace Npgsql.Fakes {
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using Npgsql;
    using System;
    using System.Collections;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Security.Cryptography.X509Certificates;
    
    
    /// <summary>
    /// ShimNpgsqlException shim class for Npgsql.NpgsqlException
    /// </summary>
    [ShimClass(typeof(NpgsqlException))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of NpgsqlException")]
    public class ShimNpgsqlException : ShimBase<NpgsqlException> {
        
        /// <summary>
        /// Initializes a new instance of the ShimNpgsqlException class
        /// </summary>
        public ShimNpgsqlException() {
        }
        
        /// <summary>
        /// Initializes a new instance of the ShimNpgsqlException class
        /// </summary>
        /// <param name="instance">Object that will be bound to the shim</param>
        public ShimNpgsqlException(NpgsqlException instance) : 
                base(instance) {
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the static method AppendString(System.IO.StringWriter,System.String,System.String)
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.AppendString(System.IO.StringWriter,System.String,System.String)</remarks>
        public static FakesDelegates.Action<global::System.IO.StringWriter, string, string> AppendStringStringWriterStringString {
            [ShimMethod("AppendString", 40)]
            set {
                // AppendString is static and non-public, so there is no instance to bind. A
                // delegate set here replaces the method for every caller while the shims are
                // active. The Type array must match its parameter list exactly: StringWriter
                // first, then two strings.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(NpgsqlException), "AppendString", typeof(void), new Type[] {                         typeof(System.IO.StringWriter),                         typeof(string),                         typeof(string)});
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the method NpgsqlException.BaseMessage.get
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.BaseMessage</remarks>
        public FakesDelegates.Func<string> BaseMessageGet {
            [ShimMethod("get_BaseMessage", 20)]
            set {
                // Uncurrify turns the parameterless Func<string> into a delegate that takes the
                // NpgsqlException as its first argument, which is the shape the instance getter
                // needs. The test delegate never sees that argument, so it cannot tell which
                // object called it. Passing Instance limits the replacement to the object this
                // shim is bound to; other NpgsqlException objects keep their own behavior.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlException, string>(), typeof(NpgsqlException), Instance, "get_BaseMessage", typeof(string), new Type[0]);
            }
        }
        
        /// <summary>
        /// Set new behavior for shim instance
        /// </summary>
        public static void BehaveAsCurrent() {
            // CurrentProxy lets members with no delegate of their own run their normal
            // implementation.
            Behavior = ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>
        /// Set new behavior for shim instance
        /// </summary>
        public static void BehaveAsNotImplemented() {
            // NotImplemented makes any member without a delegate throw when called. That shows
            // which members the code under test actually touches.
            Behavior = ShimBehaviors.NotImplemented;
        }
        
        /// <summary>
        /// Set new behavior for shim instance
        /// </summary>
        /// <value>New shim instance behavior value</value>
        public static IShimBehavior Behavior {
            set {
                // This attaches the behavior to the type as a whole, not to one bound instance. It
                // governs every NpgsqlException member that has no delegate of its own for as long
                // as the shims are active.
                ShimBehaviors.AttachToType(typeof(NpgsqlException), value);
            }
        }
        
        /// <summary>
        /// Rebind the shim to current target instance
        /// </summary>
        /// <param name="target">Target that will be bound to shim</param>
        /// <exception cref="System.ArgumentNullException">If target is null</exception>
        public ShimNpgsqlException Bind(ISerializable target) {
            // The null check runs before ShimRuntime.Bind is called, so a null target fails with
            // ArgumentNullException naming "target" and nothing is bound.
            if ((target == null)) {
                throw new ArgumentNullException("target");
            }
            // Binding sends the shimmed members of target to the delegates set on this shim. The
            // parameter is typed ISerializable, so the compiler accepts any serializable object
            // here; only an NpgsqlException has the members these delegates replace.
            ShimRuntime.Bind<NpgsqlException, ShimNpgsqlException, ISerializable>(this, target);
            // The method returns this so that binding and setting delegates can be chained on one
            // expression.
            return this;
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the method NpgsqlException.Code.get
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Code</remarks>
        public FakesDelegates.Func<string> CodeGet {
            [ShimMethod("get_Code", 20)]
            set {
                // The accessor is found by its name string "get_Code". If the property is renamed
                // in Npgsql.dll, this lookup no longer matches.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlException, string>(), typeof(NpgsqlException), Instance, "get_Code", typeof(string), new Type[0]);
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the constructor with the signature
        /// NpgsqlException..ctor(System.Collections.IList)
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException..ctor(System.Collections.IList)</remarks>
        public static FakesDelegates.Action<NpgsqlException, global::System.Collections.IList> ConstructorIList {
            [ShimMethod(".ctor", 36)]
            set {
                // Constructor shims are static and pass null as the instance because no object
                // exists before construction. The delegate therefore applies to every
                // NpgsqlException built through this overload. Its first argument is the object
                // under construction, and the delegate is responsible for any state the test later
                // reads from it.
                ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlException), null, ".ctor", typeof(void), new Type[] {                         typeof(System.Collections.IList)});
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the constructor with the signature
        /// NpgsqlException..ctor(System.Runtime.Serialization.SerializationInfo,System.Runtime.Serialization.StreamingContext)
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException..ctor(System.Runtime.Serialization.SerializationInfo,System.Runtime.Serialization.StreamingContext)</remarks>
        public static FakesDelegates.Action<NpgsqlException, global::System.Runtime.Serialization.SerializationInfo, global::System.Runtime.Serialization.StreamingContext> ConstructorSerializationInfoStreamingContext {
            [ShimMethod(".ctor", 36)]
            set {
                // Every constructor is registered under the same name ".ctor". The Type array is
                // what picks the overload, so it must list SerializationInfo and StreamingContext
                // in that order.
                ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlException), null, ".ctor", typeof(void), new Type[] {                         typeof(System.Runtime.Serialization.SerializationInfo),                         typeof(System.Runtime.Serialization.StreamingContext)});
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the constructor with the signature
        /// NpgsqlException..ctor(System.String)
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException..ctor(System.String)</remarks>
        public static FakesDelegates.Action<NpgsqlException, string> ConstructorString {
            [ShimMethod(".ctor", 36)]
            set {
                // The Type array holding only string selects the one-argument overload. The
                // (string, Exception) overload below is kept separate and must be set on its own
                // if the code under test calls it.
                ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlException), null, ".ctor", typeof(void), new Type[] {                         typeof(string)});
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the constructor with the signature
        /// NpgsqlException..ctor(System.String,System.Exception)
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException..ctor(System.String,System.Exception)</remarks>
        public static FakesDelegates.Action<NpgsqlException, string, global::System.Exception> ConstructorStringException {
            [ShimMethod(".ctor", 36)]
            set {
                // Setting ConstructorString does not cover this overload. A test that shims only
                // one of the two leaves the other running its real body.
                ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlException), null, ".ctor", typeof(void), new Type[] {                         typeof(string),                         typeof(System.Exception)});
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the method NpgsqlException.Detail.get
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Detail</remarks>
        public FakesDelegates.Func<string> DetailGet {
            [ShimMethod("get_Detail", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlException, string>(), typeof(NpgsqlException), Instance, "get_Detail", typeof(string), new Type[0]);
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the method NpgsqlException.ErrorSql.get
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.ErrorSql</remarks>
        public FakesDelegates.Func<string> ErrorSqlGet {
            [ShimMethod("get_ErrorSql", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlException, string>(), typeof(NpgsqlException), Instance, "get_ErrorSql", typeof(string), new Type[0]);
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the method NpgsqlException.Errors.get
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Errors</remarks>
        public FakesDelegates.Func<global::System.Collections.IList> ErrorsGet {
            [ShimMethod("get_Errors", 20)]
            set {
                // The getter returns an untyped IList. The test delegate decides what it holds,
                // and the indexer and the Errors list are replaced separately, so they can
                // disagree unless both are set.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlException, global::System.Collections.IList>(), typeof(NpgsqlException), Instance, "get_Errors", typeof(System.Collections.IList), new Type[0]);
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the method NpgsqlException.File.get
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.File</remarks>
        public FakesDelegates.Func<string> FileGet {
            [ShimMethod("get_File", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlException, string>(), typeof(NpgsqlException), Instance, "get_File", typeof(string), new Type[0]);
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the method
        /// NpgsqlException.GetObjectData(System.Runtime.Serialization.SerializationInfo,System.Runtime.Serialization.StreamingContext)
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.GetObjectData(System.Runtime.Serialization.SerializationInfo,System.Runtime.Serialization.StreamingContext)</remarks>
        public FakesDelegates.Action<global::System.Runtime.Serialization.SerializationInfo, global::System.Runtime.Serialization.StreamingContext> GetObjectDataSerializationInfoStreamingContext {
            [ShimMethod("GetObjectData", 20)]
            set {
                // Replacing GetObjectData changes what the bound exception writes into
                // SerializationInfo when it is serialized. The serialization constructor shim
                // below reads that same data back, so the two should be set as a pair. Otherwise a
                // round trip can restore state the test did not write.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlException, global::System.Runtime.Serialization.SerializationInfo, global::System.Runtime.Serialization.StreamingContext>(), typeof(NpgsqlException), Instance, "GetObjectData", typeof(void), new Type[] {                         typeof(System.Runtime.Serialization.SerializationInfo),                         typeof(System.Runtime.Serialization.StreamingContext)});
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the method NpgsqlException.Hint.get
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Hint</remarks>
        public FakesDelegates.Func<string> HintGet {
            [ShimMethod("get_Hint", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlException, string>(), typeof(NpgsqlException), Instance, "get_Hint", typeof(string), new Type[0]);
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the method NpgsqlException.Item.get
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Item</remarks>
        public FakesDelegates.Func<int, NpgsqlError> ItemGetInt32 {
            [ShimMethod("get_Item", 20)]
            set {
                // get_Item is the accessor behind the int indexer. The one-element Type array
                // holding int chooses it. The delegate gets the index as given, so range checks on
                // it are up to the test.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlException, int, NpgsqlError>(), typeof(NpgsqlException), Instance, "get_Item", typeof(Npgsql.NpgsqlError), new Type[1] {
                            typeof(int)});
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the method NpgsqlException.Line.get
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Line</remarks>
        public FakesDelegates.Func<string> LineGet {
            [ShimMethod("get_Line", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlException, string>(), typeof(NpgsqlException), Instance, "get_Line", typeof(string), new Type[0]);
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the method NpgsqlException.Position.get
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Position</remarks>
        public FakesDelegates.Func<string> PositionGet {
            [ShimMethod("get_Position", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlException, string>(), typeof(NpgsqlException), Instance, "get_Position", typeof(string), new Type[0]);
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the method NpgsqlException.Routine.get
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Routine</remarks>
        public FakesDelegates.Func<string> RoutineGet {
            [ShimMethod("get_Routine", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlException, string>(), typeof(NpgsqlException), Instance, "get_Routine", typeof(string), new Type[0]);
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the method NpgsqlException.Severity.get
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Severity</remarks>
        public FakesDelegates.Func<string> SeverityGet {
            [ShimMethod("get_Severity", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlException, string>(), typeof(NpgsqlException), Instance, "get_Severity", typeof(string), new Type[0]);
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the static constructor
        /// NpgsqlException..cctor()
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException..cctor()</remarks>
        public static FakesDelegates.Action StaticConstructor {
            [ShimMethod(".cctor", 40)]
            set {
                // The static constructor runs at most once per application domain, so this
                // delegate must be set before anything first touches NpgsqlException. Once the
                // type has been initialized, setting it has no effect on initialization that
                // already ran.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(NpgsqlException), ".cctor", typeof(void), new Type[0]);
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the method NpgsqlException.ToString()
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.ToString()</remarks>
        public FakesDelegates.Func<string> ToString {
            [ShimMethod("ToString", 20)]
            set {
                // This is a write-only property, not an override. It only sets what the bound
                // NpgsqlException returns from ToString.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlException, string>(), typeof(NpgsqlException), Instance, "ToString", typeof(string), new Type[0]);
            }
        }
        
        /// <summary>
        /// Sets the stub delegate that implements the method NpgsqlException.Where.get
        /// </summary>
        /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Where</remarks>
        public FakesDelegates.Func<string> WhereGet {
            [ShimMethod("get_Where", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlException, string>(), typeof(NpgsqlException), Instance, "get_Where", typeof(string), new Type[0]);
            }
        }
        
        /// <summary>
        /// ShimNpgsqlException.AllInstances type
        /// </summary>
        public static class AllInstances {
            
            /// <summary>
            /// Sets the stub delegate that implements the method NpgsqlException.BaseMessage.get
            /// </summary>
            /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.BaseMessage</remarks>
            public static FakesDelegates.Func<NpgsqlException, string> BaseMessageGet {
                [ShimMethod("get_BaseMessage", 20)]
                set {
                    // AllInstances delegates take the instance as their first argument, so one
                    // delegate can return different values for different objects. They apply to
                    // every NpgsqlException, not just one bound object.
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlException), null, "get_BaseMessage", typeof(string), new Type[0]);
                }
            }
            
            /// <summary>
            /// Sets the stub delegate that implements the method NpgsqlException.Code.get
            /// </summary>
            /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Code</remarks>
            public static FakesDelegates.Func<NpgsqlException, string> CodeGet {
                [ShimMethod("get_Code", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlException), null, "get_Code", typeof(string), new Type[0]);
                }
            }
            
            /// <summary>
            /// Sets the stub delegate that implements the method NpgsqlException.Detail.get
            /// </summary>
            /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Detail</remarks>
            public static FakesDelegates.Func<NpgsqlException, string> DetailGet {
                [ShimMethod("get_Detail", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlException), null, "get_Detail", typeof(string), new Type[0]);
                }
            }
            
            /// <summary>
            /// Sets the stub delegate that implements the method NpgsqlException.ErrorSql.get
            /// </summary>
            /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.ErrorSql</remarks>
            public static FakesDelegates.Func<NpgsqlException, string> ErrorSqlGet {
                [ShimMethod("get_ErrorSql", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlException), null, "get_ErrorSql", typeof(string), new Type[0]);
                }
            }
            
            /// <summary>
            /// Sets the stub delegate that implements the method NpgsqlException.Errors.get
            /// </summary>
            /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Errors</remarks>
            public static FakesDelegates.Func<NpgsqlException, global::System.Collections.IList> ErrorsGet {
                [ShimMethod("get_Errors", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlException), null, "get_Errors", typeof(System.Collections.IList), new Type[0]);
                }
            }
            
            /// <summary>
            /// Sets the stub delegate that implements the method NpgsqlException.File.get
            /// </summary>
            /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.File</remarks>
            public static FakesDelegates.Func<NpgsqlException, string> FileGet {
                [ShimMethod("get_File", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlException), null, "get_File", typeof(string), new Type[0]);
                }
            }
            
            /// <summary>
            /// Sets the stub delegate that implements the method
            /// NpgsqlException.GetObjectData(System.Runtime.Serialization.SerializationInfo,System.Runtime.Serialization.StreamingContext)
            /// </summary>
            /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.GetObjectData(System.Runtime.Serialization.SerializationInfo,System.Runtime.Serialization.StreamingContext)</remarks>
            public static FakesDelegates.Action<NpgsqlException, global::System.Runtime.Serialization.SerializationInfo, global::System.Runtime.Serialization.StreamingContext> GetObjectDataSerializationInfoStreamingContext {
                [ShimMethod("GetObjectData", 20)]
                set {
                    // The type-wide GetObjectData replacement affects serialization of every
                    // NpgsqlException, including ones created by code the test does not control.
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlException), null, "GetObjectData", typeof(void), new Type[] {                             typeof(System.Runtime.Serialization.SerializationInfo),                             typeof(System.Runtime.Serialization.StreamingContext)});
                }
            }
            
            /// <summary>
            /// Sets the stub delegate that implements the method NpgsqlException.Hint.get
            /// </summary>
            /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Hint</remarks>
            public static FakesDelegates.Func<NpgsqlException, string> HintGet {
                [ShimMethod("get_Hint", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlException), null, "get_Hint", typeof(string), new Type[0]);
                }
            }
            
            /// <summary>
            /// Sets the stub delegate that implements the method NpgsqlException.Item.get
            /// </summary>
            /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Item</remarks>
            public static FakesDelegates.Func<NpgsqlException, int, NpgsqlError> ItemGetInt32 {
                [ShimMethod("get_Item", 20)]
                set {
                    // The type-wide indexer delegate receives the instance first and then the int
                    // index, matching the Func<NpgsqlException, int, NpgsqlError> signature.
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlException), null, "get_Item", typeof(Npgsql.NpgsqlError), new Type[1] {
                                typeof(int)});
                }
            }
            
            /// <summary>
            /// Sets the stub delegate that implements the method NpgsqlException.Line.get
            /// </summary>
            /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Line</remarks>
            public static FakesDelegates.Func<NpgsqlException, string> LineGet {
                [ShimMethod("get_Line", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlException), null, "get_Line", typeof(string), new Type[0]);
                }
            }
            
            /// <summary>
            /// Sets the stub delegate that implements the method NpgsqlException.Position.get
            /// </summary>
            /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Position</remarks>
            public static FakesDelegates.Func<NpgsqlException, string> PositionGet {
                [ShimMethod("get_Position", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlException), null, "get_Position", typeof(string), new Type[0]);
                }
            }
            
            /// <summary>
            /// Sets the stub delegate that implements the method NpgsqlException.Routine.get
            /// </summary>
            /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Routine</remarks>
            public static FakesDelegates.Func<NpgsqlException, string> RoutineGet {
                [ShimMethod("get_Routine", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlException), null, "get_Routine", typeof(string), new Type[0]);
                }
            }
            
            /// <summary>
            /// Sets the stub delegate that implements the method NpgsqlException.Severity.get
            /// </summary>
            /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Severity</remarks>
            public static FakesDelegates.Func<NpgsqlException, string> SeverityGet {
                [ShimMethod("get_Severity", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlException), null, "get_Severity", typeof(string), new Type[0]);
                }
            }
            
            /// <summary>
            /// Sets the stub delegate that implements the method NpgsqlException.ToString()
            /// </summary>
            /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.ToString()</remarks>
            public static FakesDelegates.Func<NpgsqlException, string> ToString01 {
                [ShimMethod("ToString", 20)]
                set {
                    // ToString01 replaces ToString for every instance. The bound-instance property
                    // ToString on the outer class covers only the object it is bound to.
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlException), null, "ToString", typeof(string), new Type[0]);
                }
            }
            
            /// <summary>
            /// Sets the stub delegate that implements the method NpgsqlException.Where.get
            /// </summary>
            /// <remarks>Stub delegate for Npgsql.dll:Npgsql.NpgsqlException.Where</remarks>
            public static FakesDelegates.Func<NpgsqlException, string> WhereGet {
                [ShimMethod("get_Where", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlException), null, "get_Where", typeof(string), new Type[0]);
                }
            }
        }
    }
}

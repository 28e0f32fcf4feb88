/*
 * Lets tests under Microsoft Fakes replace the public members of NpgsqlCopyOut with delegates.
 * Each settable property passes its delegate to ShimRuntime.SetShimPublicInstance along with a
 * member name, a return type and parameter types, and these together select the one member to
 * detour. The AllInstances properties and the constructor properties pass a null instance, so the
 * detour covers every object. The instance properties pass the wrapped object, so only that object
 * is affected. Behavior, BehaveAsCurrent and BehaveAsNotImplemented decide what members without a
 * delegate do, and shims take effect only inside an active ShimsContext.
 */
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Shims;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
namespace Npgsql.Fakes
{
    /// <summary>Shim type of Npgsql.NpgsqlCopyOut </summary>
    [DebuggerNonUserCode]
    [DebuggerDisplay("Shim of NpgsqlCopyOut")]
    [ShimClass(typeof(NpgsqlCopyOut))]
    public class ShimNpgsqlCopyOut : ShimBase<NpgsqlCopyOut>
    {
        /// <summary>
        /// Holds setters whose delegates take the NpgsqlCopyOut as their first argument, so one
        /// delegate serves every instance and can still see which object was called.
        /// </summary>
        public static class AllInstances
        {
            /// <summary>Sets the fake method implementation with a delegate. </summary>
            public static FakesDelegates.Func<NpgsqlCopyOut, Stream> CopyStreamGet
            {
                // Properties are detoured through their accessor methods, so the attribute names
                // get_CopyStream rather than CopyStream.
                [ShimMethod("get_CopyStream", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // The null instance argument makes the detour global, and typeof(Stream) is
                    // the return type used to match the getter.
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopyOut), null, "get_CopyStream", typeof(Stream));
                }
            }
            
            /// <summary>Sets the fake method implementation with a delegate. </summary>
            public static FakesDelegates.Action<NpgsqlCopyOut> End
            {
                [ShimMethod("End", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // Action delegates stand for void members, so typeof(void) is passed as the
                    // return type.
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopyOut), null, "End", typeof(void));
                }
            }
            
            /// <summary>Sets the fake method implementation with a delegate. </summary>
            public static FakesDelegates.Func<NpgsqlCopyOut, int> FieldCountGet
            {
                [ShimMethod("get_FieldCount", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopyOut), null, "get_FieldCount", typeof(int));
                }
            }
            
            /// <summary>Sets the fake method implementation with a delegate. </summary>
            public static FakesDelegates.Func<NpgsqlCopyOut, int, bool> FieldIsBinaryInt32
            {
                // The delegate's second argument receives the int passed to FieldIsBinary, and its
                // bool result is returned to the caller.
                [ShimMethod("FieldIsBinary", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // The return type comes first and the parameter types follow, so typeof(bool),
                    // typeof(int) matches bool FieldIsBinary(int).
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopyOut), null, "FieldIsBinary", typeof(bool), typeof(int));
                }
            }
            
            /// <summary>Sets the fake method implementation with a delegate. </summary>
            public static FakesDelegates.Func<NpgsqlCopyOut, bool> IsActiveGet
            {
                [ShimMethod("get_IsActive", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopyOut), null, "get_IsActive", typeof(bool));
                }
            }
            
            /// <summary>Sets the fake method implementation with a delegate. </summary>
            public static FakesDelegates.Func<NpgsqlCopyOut, bool> IsBinaryGet
            {
                [ShimMethod("get_IsBinary", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopyOut), null, "get_IsBinary", typeof(bool));
                }
            }
            
            /// <summary>Sets the fake method implementation with a delegate. </summary>
            public static FakesDelegates.Func<NpgsqlCopyOut, NpgsqlCommand> NpgsqlCommandGet
            {
                [ShimMethod("get_NpgsqlCommand", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopyOut), null, "get_NpgsqlCommand", typeof(NpgsqlCommand));
                }
            }
            
            /// <summary>Sets the fake method implementation with a delegate. </summary>
            public static FakesDelegates.Func<NpgsqlCopyOut, byte[]> ReadGet
            {
                // Read is a property getter that returns byte[], not a method, so it is detoured
                // through get_Read.
                [ShimMethod("get_Read", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopyOut), null, "get_Read", typeof(byte[]));
                }
            }
            
            /// <summary>Sets the fake method implementation with a delegate. </summary>
            public static FakesDelegates.Action<NpgsqlCopyOut> Start
            {
                [ShimMethod("Start", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // Start and End both take no arguments and return void, so only the name
                    // string tells their detours apart.
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopyOut), null, "Start", typeof(void));
                }
            }
        }
        
        /// <summary>
        /// Builds a shim without passing an existing object to ShimBase.
        /// </summary>
        public ShimNpgsqlCopyOut()
        {
        }
        
        /// <summary>
        /// Wraps an existing object, so the instance setters below detour only that object's calls.
        /// </summary>
        public ShimNpgsqlCopyOut(NpgsqlCopyOut instance) : 
                base(instance)
        {
        }
        
        /// <summary>
        /// A shorthand that sets Behavior to CurrentProxy.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // With CurrentProxy, members that have no delegate run their real code.
            Behavior = ShimBehaviors.CurrentProxy;
        }
        
        public static void BehaveAsNotImplemented()
        {
            // With NotImplemented, members that have no delegate throw NotImplementedException
            // instead of running their real code.
            Behavior = ShimBehaviors.NotImplemented;
        }
        
        /// <summary>
        /// This property is write-only and is attached to the NpgsqlCopyOut type, not to this shim
        /// object, so the setting is shared by all instances.
        /// </summary>
        public static IShimBehavior Behavior
        {
            set
            {
                ShimBehaviors.AttachToType(typeof(NpgsqlCopyOut), value);
            }
        }
        
        /// <summary>Sets the fake method implementation with a delegate. </summary>
        public static FakesDelegates.Action<NpgsqlCopyOut, NpgsqlCommand, NpgsqlConnection> ConstructorNpgsqlCommandNpgsqlConnection
        {
            // All three constructor overloads are named .ctor, so only the parameter types passed
            // in each setter tell them apart.
            [ShimMethod(".ctor", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Matches .ctor(NpgsqlCommand, NpgsqlConnection), and the delegate's first
                // argument is the object being constructed.
                ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopyOut), null, ".ctor", typeof(void), typeof(NpgsqlCommand), typeof(NpgsqlConnection));
            }
        }
        
        /// <summary>Sets the fake method implementation with a delegate. </summary>
        public static FakesDelegates.Action<NpgsqlCopyOut, NpgsqlCommand, NpgsqlConnection, Stream> ConstructorNpgsqlCommandNpgsqlConnectionStream
        {
            [ShimMethod(".ctor", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // The added Stream parameter selects the three-argument overload rather than the
                // one above.
                ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopyOut), null, ".ctor", typeof(void), typeof(NpgsqlCommand), typeof(NpgsqlConnection), typeof(Stream));
            }
        }
        
        /// <summary>Sets the fake method implementation with a delegate. </summary>
        public static FakesDelegates.Action<NpgsqlCopyOut, string, NpgsqlConnection> ConstructorStringNpgsqlConnection
        {
            [ShimMethod(".ctor", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // A string first parameter selects this overload instead of the NpgsqlCommand one.
                ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCopyOut), null, ".ctor", typeof(void), typeof(string), typeof(NpgsqlConnection));
            }
        }
        
        /// <summary>Sets the fake method implementation with a delegate. </summary>
        public FakesDelegates.Func<Stream> CopyStreamGet
        {
            // The instance setters take delegates without the NpgsqlCopyOut argument, because the
            // target object is already fixed by the shim.
            [ShimMethod("get_CopyStream", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Uncurrify adapts the argument-less delegate into one that accepts the instance
                // and ignores it, matching the global form, while base.Instance limits the detour
                // to the wrapped object.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopyOut, Stream>(), typeof(NpgsqlCopyOut), base.Instance, "get_CopyStream", typeof(Stream));
            }
        }
        
        /// <summary>Sets the fake method implementation with a delegate. </summary>
        public FakesDelegates.Action End
        {
            [ShimMethod("End", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Uncurrify<NpgsqlCopyOut> turns a plain Action into an Action over the instance
                // so that it fits the void End signature.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopyOut>(), typeof(NpgsqlCopyOut), base.Instance, "End", typeof(void));
            }
        }
        
        /// <summary>Sets the fake method implementation with a delegate. </summary>
        public FakesDelegates.Func<int> FieldCountGet
        {
            [ShimMethod("get_FieldCount", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Reads of FieldCount on the wrapped object return whatever int the delegate
                // yields.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopyOut, int>(), typeof(NpgsqlCopyOut), base.Instance, "get_FieldCount", typeof(int));
            }
        }
        
        /// <summary>Sets the fake method implementation with a delegate. </summary>
        public FakesDelegates.Func<int, bool> FieldIsBinaryInt32
        {
            [ShimMethod("FieldIsBinary", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // The instance is placed ahead of the int argument, so a call to FieldIsBinary(3)
                // reaches the delegate as value(3).
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopyOut, int, bool>(), typeof(NpgsqlCopyOut), base.Instance, "FieldIsBinary", typeof(bool), typeof(int));
            }
        }
        
        /// <summary>Sets the fake method implementation with a delegate. </summary>
        public FakesDelegates.Func<bool> IsActiveGet
        {
            [ShimMethod("get_IsActive", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // IsActive and IsBinary both use Func<bool>, so they differ only by the getter
                // name string.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopyOut, bool>(), typeof(NpgsqlCopyOut), base.Instance, "get_IsActive", typeof(bool));
            }
        }
        
        /// <summary>Sets the fake method implementation with a delegate. </summary>
        public FakesDelegates.Func<bool> IsBinaryGet
        {
            [ShimMethod("get_IsBinary", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Passing get_IsBinary here rather than get_IsActive is what routes this delegate
                // to the right property.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopyOut, bool>(), typeof(NpgsqlCopyOut), base.Instance, "get_IsBinary", typeof(bool));
            }
        }
        
        /// <summary>Sets the fake method implementation with a delegate. </summary>
        public FakesDelegates.Func<NpgsqlCommand> NpgsqlCommandGet
        {
            [ShimMethod("get_NpgsqlCommand", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // The returned NpgsqlCommand becomes the value of the NpgsqlCommand property for
                // this object only.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopyOut, NpgsqlCommand>(), typeof(NpgsqlCopyOut), base.Instance, "get_NpgsqlCommand", typeof(NpgsqlCommand));
            }
        }
        
        /// <summary>Sets the fake method implementation with a delegate. </summary>
        public FakesDelegates.Func<byte[]> ReadGet
        {
            [ShimMethod("get_Read", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Each read of Read on the wrapped object calls the delegate again, so a delegate
                // holding its own state can return a different byte[] on each call.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopyOut, byte[]>(), typeof(NpgsqlCopyOut), base.Instance, "get_Read", typeof(byte[]));
            }
        }
        
        /// <summary>Sets the fake method implementation with a delegate. </summary>
        public FakesDelegates.Action Start
        {
            [ShimMethod("Start", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Detours Start for the wrapped object only, while other instances keep their
                // AllInstances detour or their Behavior.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCopyOut>(), typeof(NpgsqlCopyOut), base.Instance, "Start", typeof(void));
            }
        }
    }
}

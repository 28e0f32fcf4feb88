namespace Npgsql.Fakes
{
    using System;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Shim type of NpgsqlNotificationEventArgs.
    /// </summary>
    [DebuggerDisplay("Shim of NpgsqlNotificationEventArgs")]
    [DebuggerNonUserCode()]
    [ShimClass(typeof(NpgsqlNotificationEventArgs))]
    public class ShimNpgsqlNotificationEventArgs : ShimBase<NpgsqlNotificationEventArgs>
    {
        /// <summary>
        /// Initializes a new instance of ShimNpgsqlNotificationEventArgs type
        /// </summary>
        public ShimNpgsqlNotificationEventArgs()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of ShimNpgsqlNotificationEventArgs type
        /// </summary>
        /// <param name="instance">An existing instance of NpgsqlNotificationEventArgs to be shimmed</param>
        public ShimNpgsqlNotificationEventArgs(NpgsqlNotificationEventArgs instance) : 
                base(instance)
        {
        }
        #region Static methods
        /// <summary>
        /// Sets the static behavior of the NpgsqlNotificationEventArgs type to current implementation.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            Behavior = ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>
        /// Sets the static behavior of the NpgsqlNotificationEventArgs type to not implemented.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            // Any member left without a delegate then throws NotImplementedException.
            Behavior = ShimBehaviors.NotImplemented;
        }
        
        /// <summary>
        /// Sets the static behavior of the NpgsqlNotificationEventArgs type.
        /// </summary>
        public static IShimBehavior Behavior
        {
            set
            {
                // Governs every NpgsqlNotificationEventArgs member without its own delegate,
                // across all instances.
                ShimBehaviors.AttachToType(typeof(NpgsqlNotificationEventArgs), value);
            }
        }
        #endregion
        #region Fakes
        /// <summary>
        /// Sets the shim behavior to use for calls to the NpgsqlNotificationEventArgs(Stream, Boolean) constructor
        /// </summary>
        public static FakesDelegates.Action<NpgsqlNotificationEventArgs, Stream, bool> ConstructorStreamBoolean
        {
            [ShimMethod(".ctor", BindingFlags.Instance | BindingFlags.NonPublic)]
            set
            {
                // typeof(Stream) and typeof(bool), in that order, select the (Stream, Boolean)
                // constructor, so reordering them would not match it. Null as the instance applies
                // the shim to every construction, and the delegate gets the new object, then the
                // stream, then the flag.
                ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlNotificationEventArgs), null, ".ctor", typeof(void), typeof(Stream), typeof(bool));
            }
        }
        #endregion
    }
}

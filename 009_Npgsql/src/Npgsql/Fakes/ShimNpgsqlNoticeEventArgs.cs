namespace Npgsql.Fakes
{
    using System;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Shim type of NpgsqlNoticeEventArgs.
    /// </summary>
    [DebuggerDisplay("Shim of NpgsqlNoticeEventArgs")]
    [DebuggerNonUserCode()]
    [ShimClass(typeof(NpgsqlNoticeEventArgs))]
    public class ShimNpgsqlNoticeEventArgs : ShimBase<NpgsqlNoticeEventArgs>
    {
        /// <summary>
        /// Initializes a new instance of ShimNpgsqlNoticeEventArgs type
        /// </summary>
        public ShimNpgsqlNoticeEventArgs()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of ShimNpgsqlNoticeEventArgs type
        /// </summary>
        /// <param name="instance">An existing instance of NpgsqlNoticeEventArgs to be shimmed</param>
        public ShimNpgsqlNoticeEventArgs(NpgsqlNoticeEventArgs instance) : 
                base(instance)
        {
        }
        #region Static methods
        /// <summary>
        /// Sets the static behavior of the NpgsqlNoticeEventArgs type to current implementation.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // Members with no delegate of their own then run the real NpgsqlNoticeEventArgs code.
            Behavior = ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>
        /// Sets the static behavior of the NpgsqlNoticeEventArgs type to not implemented.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            Behavior = ShimBehaviors.NotImplemented;
        }
        
        /// <summary>
        /// Sets the static behavior of the NpgsqlNoticeEventArgs type.
        /// </summary>
        public static IShimBehavior Behavior
        {
            set
            {
                // Governs every NpgsqlNoticeEventArgs member without its own delegate, across all
                // instances.
                ShimBehaviors.AttachToType(typeof(NpgsqlNoticeEventArgs), value);
            }
        }
        #endregion
        #region Fakes
        /// <summary>
        /// Sets the shim behavior to use for calls to the NpgsqlNoticeEventArgs(NpgsqlError) constructor
        /// </summary>
        public static FakesDelegates.Action<NpgsqlNoticeEventArgs, NpgsqlError> ConstructorNpgsqlError
        {
            [ShimMethod(".ctor", BindingFlags.Instance | BindingFlags.NonPublic)]
            set
            {
                // Null as the instance applies this to every construction. The trailing
                // typeof(NpgsqlError) selects the constructor taking a single NpgsqlError, and the
                // delegate receives the object under construction followed by that argument.
                ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlNoticeEventArgs), null, ".ctor", typeof(void), typeof(NpgsqlError));
            }
        }
        #endregion
    }
}

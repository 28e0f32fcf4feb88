namespace NpgsqlTypes.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using System;
    using System.Diagnostics;
    using System.Net;
    using System.Runtime.CompilerServices;
    using NpgsqlTypes;
    
    
    /// <summary>
    /// Shim class for NpgsqlTypes.NpgsqlInet
    /// </summary>
    [ShimClassAttribute(typeof(NpgsqlInet))]
    [DebuggerNonUserCodeAttribute()]
    [DebuggerDisplayAttribute("Shim of NpgsqlInet")]
    public sealed class ShimNpgsqlInet : ShimBase
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNpgsqlInet"/> class.
        /// </summary>
        private ShimNpgsqlInet() : 
                base(typeof(NpgsqlInet))
        {
        }
        
        /// <summary>
        /// Gets or sets behavior of NpgsqlTypes.NpgsqlInet for all its instance methods.
        /// </summary>
        public static IShimBehavior Behavior
        {
            set
            {
                // Covers only instance members of NpgsqlInet that have no shim of their own; the
                // static operators below are set one by one.
                ShimBehaviors.AttachToType(typeof(NpgsqlInet), value);
            }
        }
        
        /// <summary>
        /// Sets the shim behavior for all instance methods that have not been explicitly shimmed.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            ShimNpgsqlInet.Behavior = ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>
        /// Sets the shim behavior for all instance methods that have not been explicitly shimmed.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            ShimNpgsqlInet.Behavior = ShimBehaviors.NotImplemented;
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>op_Equality</c> (<c>op_Equality(NpgsqlInet, NpgsqlInet)</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlInet, NpgsqlInet, bool> EqualityOpNpgsqlInetNpgsqlInet
        {
            [ShimMethodAttribute("op_Equality", 24)]
            set
            {
                // Setting == does not change !=, which has its own shim; a test that stubs
                // equality usually sets both so the two stay consistent.
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlInet), "op_Equality", typeof(bool), new Type[] { typeof(NpgsqlInet), typeof(NpgsqlInet) });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>op_Explicit</c> (<c>op_Explicit(NpgsqlInet)</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlInet, IPAddress> ExplicitOpNpgsqlInetIPAddress
        {
            [ShimMethodAttribute("op_Explicit", 24)]
            set
            {
                // Only the conversion to IPAddress; the opposite direction is the implicit
                // operator below, so a round trip needs both shims.
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlInet), "op_Explicit", typeof(IPAddress), new Type[] { typeof(NpgsqlInet) });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>op_Implicit</c> (<c>op_Implicit(IPAddress)</c>).
        /// </summary>
        public static FakesDelegates.Func<IPAddress, NpgsqlInet> ImplicitOpIPAddressNpgsqlInet
        {
            // Being implicit, this runs wherever an IPAddress is assigned or passed as an
            // NpgsqlInet without a cast, so it reaches more call sites than the explicit shim.
            [ShimMethodAttribute("op_Implicit", 24)]
            set
            {
                // Found at run time by name, parameter and return type; a change in the NpgsqlInet
                // signature shows up only when this setter runs.
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlInet), "op_Implicit", typeof(NpgsqlInet), new Type[] { typeof(IPAddress) });
            }
        }
        
        /// <summary>
        /// Gets or sets the shim for the public static method <c>op_Inequality</c> (<c>op_Inequality(NpgsqlInet, NpgsqlInet)</c>).
        /// </summary>
        public static FakesDelegates.Func<NpgsqlInet, NpgsqlInet, bool> InequalityOpNpgsqlInetNpgsqlInet
        {
            [ShimMethodAttribute("op_Inequality", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(NpgsqlInet), "op_Inequality", typeof(bool), new Type[] { typeof(NpgsqlInet), typeof(NpgsqlInet) });
            }
        }
    }
}

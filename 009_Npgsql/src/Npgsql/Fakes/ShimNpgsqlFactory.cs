namespace Npgsql.Fakes
{
    using System;
    using Microsoft.QualityTools.Testing.Fakes;
    using System.Data.Common;
    using System.Diagnostics;
    using System.Reflection;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Shim type of NpgsqlFactory.
    /// </summary>
    [DebuggerDisplay("Shim of NpgsqlFactory")]
    [DebuggerNonUserCode()]
    [ShimClass(typeof(NpgsqlFactory))]
    public class ShimNpgsqlFactory : ShimBase<NpgsqlFactory>
    {
        /// <summary>
        /// Initializes a new instance of ShimNpgsqlFactory type
        /// </summary>
        public ShimNpgsqlFactory()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of ShimNpgsqlFactory type
        /// </summary>
        /// <param name="instance">An existing instance of NpgsqlFactory to be shimmed</param>
        public ShimNpgsqlFactory(NpgsqlFactory instance) : 
                base(instance)
        {
        }
        #region Static methods
        /// <summary>
        /// Sets the static behavior of the NpgsqlFactory type to current implementation.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // Members with no shim delegate of their own then run the real NpgsqlFactory code, so
            // only the overridden calls change.
            Behavior = ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>
        /// Sets the static behavior of the NpgsqlFactory type to not implemented.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            // Any member left without a shim delegate then throws NotImplementedException, which
            // shows up calls a test did not expect.
            Behavior = ShimBehaviors.NotImplemented;
        }
        
        /// <summary>
        /// Sets the static behavior of the NpgsqlFactory type.
        /// </summary>
        public static IShimBehavior Behavior
        {
            set
            {
                // Attaching to the type governs every NpgsqlFactory member that lacks its own
                // delegate, across all instances and not only the one this shim wraps.
                ShimBehaviors.AttachToType(typeof(NpgsqlFactory), value);
            }
        }
        #endregion
        
        #region Instance methods
        /// <summary>Binds the shim to a given target object</summary>
        /// <param name="target">Object to be shimmed.</param>
        /// <returns>Current shim</returns>
        public ShimNpgsqlFactory Bind(IServiceProvider target)
        {
            // Fails before anything is bound, so a null target leaves the shim unbound and the
            // error names the parameter.
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            // Routes the IServiceProvider members of the target to this shim's delegates.
            ShimRuntime.Bind<NpgsqlFactory, ShimNpgsqlFactory, IServiceProvider>(this, target);
            // Returning the shim lets the bind be used inline, for example followed directly by a
            // property assignment.
            return this;
        }
        #endregion
        
        #region Fakes
        /// <summary>
        /// Sets the shim behavior to use for calls to the NpgsqlFactory constructor
        /// </summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlFactory> Constructor
        {
            [ShimMethod(".ctor", BindingFlags.Instance | BindingFlags.NonPublic)]
            set
            {
                // Passing null rather than Instance applies this constructor shim to every
                // construction of NpgsqlFactory, which is why the property is static; the delegate
                // receives the object being built.
                ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlFactory), null, ".ctor", typeof(void));
            }
        }
        
        /// <summary>
        /// Sets the shim behavior to use for calls to <see cref="DbProviderFactory.CreateCommand"/> in shimmed instances.
        /// </summary>
        public FakesDelegates.Func<DbCommand> CreateCommand
        {
            // The runtime finds the target by name and signature, so the name here and the string
            // passed below must match the real member exactly.
            [ShimMethod("CreateCommand", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Uncurrify turns the parameterless delegate into one that takes the NpgsqlFactory
                // receiver, and passing Instance limits the override to the wrapped object; this
                // setter does not change other factories.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlFactory, DbCommand>(), typeof(NpgsqlFactory), Instance, "CreateCommand", typeof(DbCommand));
            }
        }
        
        /// <summary>
        /// Sets the shim behavior to use for calls to <see cref="DbProviderFactory.CreateCommandBuilder"/> in shimmed instances.
        /// </summary>
        public FakesDelegates.Func<DbCommandBuilder> CreateCommandBuilder
        {
            [ShimMethod("CreateCommandBuilder", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlFactory, DbCommandBuilder>(), typeof(NpgsqlFactory), Instance, "CreateCommandBuilder", typeof(DbCommandBuilder));
            }
        }
        
        /// <summary>
        /// Sets the shim behavior to use for calls to <see cref="DbProviderFactory.CreateConnection"/> in shimmed instances.
        /// </summary>
        public FakesDelegates.Func<DbConnection> CreateConnection
        {
            [ShimMethod("CreateConnection", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlFactory, DbConnection>(), typeof(NpgsqlFactory), Instance, "CreateConnection", typeof(DbConnection));
            }
        }
        
        /// <summary>
        /// Sets the shim behavior to use for calls to <see cref="DbProviderFactory.CreateConnectionStringBuilder"/> in shimmed instances.
        /// </summary>
        public FakesDelegates.Func<DbConnectionStringBuilder> CreateConnectionStringBuilder
        {
            [ShimMethod("CreateConnectionStringBuilder", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlFactory, DbConnectionStringBuilder>(), typeof(NpgsqlFactory), Instance, "CreateConnectionStringBuilder", typeof(DbConnectionStringBuilder));
            }
        }
        
        /// <summary>
        /// Sets the shim behavior to use for calls to <see cref="DbProviderFactory.CreateDataAdapter"/> in shimmed instances.
        /// </summary>
        public FakesDelegates.Func<DbDataAdapter> CreateDataAdapter
        {
            [ShimMethod("CreateDataAdapter", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlFactory, DbDataAdapter>(), typeof(NpgsqlFactory), Instance, "CreateDataAdapter", typeof(DbDataAdapter));
            }
        }
        
        /// <summary>
        /// Sets the shim behavior to use for calls to <see cref="DbProviderFactory.CreateParameter"/> in shimmed instances.
        /// </summary>
        public FakesDelegates.Func<DbParameter> CreateParameter
        {
            [ShimMethod("CreateParameter", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlFactory, DbParameter>(), typeof(NpgsqlFactory), Instance, "CreateParameter", typeof(DbParameter));
            }
        }
        
        /// <summary>
        /// Sets the shim behavior to use for calls to NpgsqlFactory.GetService(Type) in shimmed instances.
        /// </summary>
        public FakesDelegates.Func<Type, object> GetServiceType
        {
            [ShimMethod("GetService", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Return type comes first, then the parameter list: the trailing typeof(Type)
                // selects the GetService(Type) overload, which is also where the Type suffix on
                // the property name comes from.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlFactory, Type, object>(), typeof(NpgsqlFactory), Instance, "GetService", typeof(object), typeof(Type));
            }
        }
        
        /// <summary>
        /// Sets the shim behavior to use for calls to the NpgsqlFactory static constructor
        /// </summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action StaticConstructor
        {
            [ShimMethod(".cctor", BindingFlags.Static | BindingFlags.NonPublic)]
            set
            {
                // A type initializer runs at most once per application domain, so this only takes
                // effect if set before NpgsqlFactory is first used.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(NpgsqlFactory), ".cctor", typeof(void));
            }
        }
        
        /// <summary>
        /// Shims for all instances
        /// </summary>
        public static class AllInstances
        {
            /// <summary>
            /// Sets the shim behavior to use for all instances calls to <see cref="DbProviderFactory.CreateCommand"/>.
            /// </summary>
            public static FakesDelegates.Func<NpgsqlFactory, DbCommand> CreateCommand
            {
                [ShimMethod("CreateCommand", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // With a null instance the shim covers every NpgsqlFactory, and because no
                    // single object is captured the delegate gets the receiving factory as its
                    // first argument.
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlFactory), null, "CreateCommand", typeof(DbCommand));
                }
            }
            
            /// <summary>
            /// Sets the shim behavior to use for all instances calls to <see cref="DbProviderFactory.CreateCommandBuilder"/>.
            /// </summary>
            public static FakesDelegates.Func<NpgsqlFactory, DbCommandBuilder> CreateCommandBuilder
            {
                [ShimMethod("CreateCommandBuilder", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlFactory), null, "CreateCommandBuilder", typeof(DbCommandBuilder));
                }
            }
            
            /// <summary>
            /// Sets the shim behavior to use for all instances calls to <see cref="DbProviderFactory.CreateConnection"/>.
            /// </summary>
            public static FakesDelegates.Func<NpgsqlFactory, DbConnection> CreateConnection
            {
                [ShimMethod("CreateConnection", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlFactory), null, "CreateConnection", typeof(DbConnection));
                }
            }
            
            /// <summary>
            /// Sets the shim behavior to use for all instances calls to <see cref="DbProviderFactory.CreateConnectionStringBuilder"/>.
            /// </summary>
            public static FakesDelegates.Func<NpgsqlFactory, DbConnectionStringBuilder> CreateConnectionStringBuilder
            {
                [ShimMethod("CreateConnectionStringBuilder", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlFactory), null, "CreateConnectionStringBuilder", typeof(DbConnectionStringBuilder));
                }
            }
            
            /// <summary>
            /// Sets the shim behavior to use for all instances calls to <see cref="DbProviderFactory.CreateDataAdapter"/>.
            /// </summary>
            public static FakesDelegates.Func<NpgsqlFactory, DbDataAdapter> CreateDataAdapter
            {
                [ShimMethod("CreateDataAdapter", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlFactory), null, "CreateDataAdapter", typeof(DbDataAdapter));
                }
            }
            
            /// <summary>
            /// Sets the shim behavior to use for all instances calls to <see cref="DbProviderFactory.CreateParameter"/>.
            /// </summary>
            public static FakesDelegates.Func<NpgsqlFactory, DbParameter> CreateParameter
            {
                [ShimMethod("CreateParameter", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlFactory), null, "CreateParameter", typeof(DbParameter));
                }
            }
            
            /// <summary>
            /// Sets the shim behavior to use for all instances calls to NpgsqlFactory.GetService(Type).
            /// </summary>
            public static FakesDelegates.Func<NpgsqlFactory, Type, object> GetServiceType
            {
                [ShimMethod("GetService", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // As in the per-instance setter, typeof(Type) after the return type selects
                    // the GetService(Type) overload.
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlFactory), null, "GetService", typeof(object), typeof(Type));
                }
            }
        }
        #endregion
    }
}

#pragma warning disable 1591

namespace Npgsql.Fakes
{
    /// <summary>
    /// Fake for <see cref="Npgsql.NpgsqlTransaction" /> instances.
    /// See: http://msdn.microsoft.com/en-us/library/hh549176.aspx
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of NpgsqlTransaction")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Npgsql.NpgsqlTransaction))]
    public class ShimNpgsqlTransaction : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Npgsql.NpgsqlTransaction>
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNpgsqlTransaction" /> class.
        /// </summary>
        public ShimNpgsqlTransaction()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNpgsqlTransaction" /> class for an instance.
        /// </summary>
        /// <param name="instance">The instance.</param>
        public ShimNpgsqlTransaction(global::Npgsql.NpgsqlTransaction instance) : 
                base(instance)
        {
        }
        
        /// <summary>
        /// Sets all instance methods of <see cref="Npgsql.NpgsqlTransaction" /> to behave like their base class implementations.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // This is static, so it switches the fallback for every instance of the type, not just
            // the one wrapped by a particular shim object.
            global::Npgsql.Fakes.ShimNpgsqlTransaction.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>
        /// Sets all instance methods of <see cref="Npgsql.NpgsqlTransaction" /> to do not return any value.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            // This is static like BehaveAsCurrent. After it runs, members without a detour of
            // their own no longer fall back to the real NpgsqlTransaction code, so a test finds
            // out about calls it forgot to detour.
            global::Npgsql.Fakes.ShimNpgsqlTransaction.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>
        /// Sets the specified <see cref="Npgsql.NpgsqlTransaction" /> shim behavior.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // This setter is write-only and keyed on the type, not on this shim object. It
                // changes the fallback for all NpgsqlTransaction instances, and there is no getter
                // to read back what was attached.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Npgsql.NpgsqlTransaction), value);
            }
        }
        
        /// <summary>
        /// Explicitly assigns values to all the fields defined in <see cref="Npgsql.NpgsqlTransaction" />.
        /// </summary>
        /// <param name="target">The object whose fields will be initialized.</param>
        public global::Npgsql.Fakes.ShimNpgsqlTransaction Bind(global::System.Data.IDbTransaction target)
        {
            // The argument check runs before the runtime call, so a null target throws
            // ArgumentNullException and leaves the shim unchanged.
            if ((target == null))
            {
                throw new global::System.ArgumentNullException("target");
            }
            // Both Bind overloads call ShimRuntime.Bind and differ only in the interface type
            // argument: IDbTransaction here, IDisposable below.
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Npgsql.NpgsqlTransaction, global::Npgsql.Fakes.ShimNpgsqlTransaction, global::System.Data.IDbTransaction>(this, target);
            // Returning this lets calls be chained, for example new
            // ShimNpgsqlTransaction(tx).Bind(a).Bind(b).
            return this;
        }
        
        /// <summary>
        /// Explicitly assigns values to all the fields defined in <see cref="Npgsql.NpgsqlTransaction" />.
        /// </summary>
        /// <param name="target">The object whose fields will be initialized.</param>
        public global::Npgsql.Fakes.ShimNpgsqlTransaction Bind(global::System.IDisposable target)
        {
            if ((target == null))
            {
                throw new global::System.ArgumentNullException("target");
            }
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Npgsql.NpgsqlTransaction, global::Npgsql.Fakes.ShimNpgsqlTransaction, global::System.IDisposable>(this, target);
            return this;
        }
        
        /// <summary>
        /// Gets or sets the implementation of "Cancel" method.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action Cancel
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Cancel", 36)]
            set
            {
                // Uncurrify turns this parameterless delegate into one that takes the
                // NpgsqlTransaction as its first argument. Passing Instance limits the detour to
                // the object this shim wraps. Other transactions keep their own behaviour.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(@value.Uncurrify<global::Npgsql.NpgsqlTransaction>(), typeof(global::Npgsql.NpgsqlTransaction), Instance, "Cancel", typeof(void));
            }
        }
        
        /// <summary>
        /// Gets or sets the implementation of "CheckDisposed" method.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action CheckDisposed
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("CheckDisposed", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(@value.Uncurrify<global::Npgsql.NpgsqlTransaction>(), typeof(global::Npgsql.NpgsqlTransaction), Instance, "CheckDisposed", typeof(void));
            }
        }
        
        /// <summary>
        /// Gets or sets the implementation of "Commit" method.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action Commit
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Commit", 20)]
            set
            {
                // The name "Commit", the void return type and the empty parameter list must stay
                // in step with the real method. Together they pick the member that is detoured.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(@value.Uncurrify<global::Npgsql.NpgsqlTransaction>(), typeof(global::Npgsql.NpgsqlTransaction), Instance, "Commit", typeof(void));
            }
        }
        
        /// <summary>
        /// Gets or sets the implementation of "get_Connection" method.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlConnection> ConnectionGet
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Connection", 20)]
            set
            {
                // value and the @value used elsewhere name the same implicit setter parameter. The
                // verbatim prefix has no effect here.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<global::Npgsql.NpgsqlTransaction, global::Npgsql.NpgsqlConnection>(), typeof(global::Npgsql.NpgsqlTransaction), Instance, "get_Connection", typeof(global::Npgsql.NpgsqlConnection));
            }
        }
        
        /// <summary>
        /// Gets or sets the implementation of ".ctor" method.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlTransaction, global::Npgsql.NpgsqlConnection> ConstructorNpgsqlConnection
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 36)]
            set
            {
                // This constructor detour is static and passes null as the instance, so every
                // NpgsqlTransaction built from a single NpgsqlConnection runs the delegate. The
                // delegate receives the new object first and the connection second.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(global::Npgsql.NpgsqlTransaction), null, ".ctor", typeof(void), typeof(global::Npgsql.NpgsqlConnection));
            }
        }
        
        /// <summary>
        /// Gets or sets the implementation of ".ctor" method.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlTransaction, global::Npgsql.NpgsqlConnection, global::System.Data.IsolationLevel> ConstructorNpgsqlConnectionIsolationLevel
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 36)]
            set
            {
                // Only the extra IsolationLevel parameter type distinguishes this constructor from
                // the one-argument form. Each overload needs its own detour.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(global::Npgsql.NpgsqlTransaction), null, ".ctor", typeof(void), typeof(global::Npgsql.NpgsqlConnection), typeof(global::System.Data.IsolationLevel));
            }
        }
        
        /// <summary>
        /// Gets or sets the implementation of "get_DbConnection" method.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Data.Common.DbConnection> DbConnectionGet
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_DbConnection", 36)]
            set
            {
                // get_DbConnection is a separate member from get_Connection. Code holding the
                // object as DbTransaction or IDbTransaction reads the connection through
                // get_DbConnection, so those callers may not see a ConnectionGet detour unless
                // this one is also set.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(@value.Uncurrify<global::Npgsql.NpgsqlTransaction, global::System.Data.Common.DbConnection>(), typeof(global::Npgsql.NpgsqlTransaction), Instance, "get_DbConnection", typeof(global::System.Data.Common.DbConnection));
            }
        }
        
        /// <summary>
        /// Gets or sets the implementation of "Dispose" method.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<bool> DisposeBoolean
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Dispose", 36)]
            set
            {
                // typeof(bool) selects the Dispose overload that takes a bool. The parameterless
                // Dispose reached through IDisposable is a different member and is not replaced by
                // this property.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(@value.Uncurrify<global::Npgsql.NpgsqlTransaction, bool>(), typeof(global::Npgsql.NpgsqlTransaction), Instance, "Dispose", typeof(void), typeof(bool));
            }
        }
        
        /// <summary>
        /// Gets or sets the implementation of "get_Disposed" method.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> DisposedGet
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Disposed", 36)]
            set
            {
                // Each detour replaces only its own member. Setting DisposedGet leaves the
                // CheckDisposed and Dispose detours as they were.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(@value.Uncurrify<global::Npgsql.NpgsqlTransaction, bool>(), typeof(global::Npgsql.NpgsqlTransaction), Instance, "get_Disposed", typeof(bool));
            }
        }
        
        /// <summary>
        /// Gets or sets the implementation of "get_IsolationLevel" method.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Data.IsolationLevel> IsolationLevelGet
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_IsolationLevel", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<global::Npgsql.NpgsqlTransaction, global::System.Data.IsolationLevel>(), typeof(global::Npgsql.NpgsqlTransaction), Instance, "get_IsolationLevel", typeof(global::System.Data.IsolationLevel));
            }
        }
        
        /// <summary>
        /// Gets or sets the implementation of "Rollback" method.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action Rollback
        {
            // Public members use SetShimPublicInstance. Cancel, CheckDisposed, get_DbConnection
            // and Dispose go through SetShimNonPublicInstance, and the two calls must not be
            // swapped.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Rollback", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(@value.Uncurrify<global::Npgsql.NpgsqlTransaction>(), typeof(global::Npgsql.NpgsqlTransaction), Instance, "Rollback", typeof(void));
            }
        }
        
        /// <summary>
        /// Gets or sets the implementation of "Rollback" method.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> RollbackString
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Rollback", 20)]
            set
            {
                // The trailing typeof(string) is what separates this from the parameterless
                // Rollback detour, since both use the same member name. Dropping it would retarget
                // the other overload.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(@value.Uncurrify<global::Npgsql.NpgsqlTransaction, string>(), typeof(global::Npgsql.NpgsqlTransaction), Instance, "Rollback", typeof(void), typeof(string));
            }
        }
        
        /// <summary>
        /// Gets or sets the implementation of "Save" method.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> SaveString
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Save", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(@value.Uncurrify<global::Npgsql.NpgsqlTransaction, string>(), typeof(global::Npgsql.NpgsqlTransaction), Instance, "Save", typeof(void), typeof(string));
            }
        }
        
        /// <summary>
        /// Gets or sets the implementation of ".cctor" method.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action StaticConstructor
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".cctor", 40)]
            set
            {
                // The static constructor runs at most once per type, so this detour only has an
                // effect if it is set before anything touches NpgsqlTransaction. It takes no
                // instance argument.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Npgsql.NpgsqlTransaction), ".cctor", typeof(void));
            }
        }
        
        /// <summary>
        /// Provides a strong-typed container for overridden method of all instances of <see cref="Npgsql.NpgsqlTransaction" />.
        /// </summary>
        public static class AllInstances
        {
            
            /// <summary>
            /// Gets or sets the implementation of "Cancel" method.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlTransaction> Cancel
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Cancel", 36)]
                set
                {
                    // Passing null instead of an instance makes this detour apply to every
                    // NpgsqlTransaction. The delegate already receives the transaction explicitly,
                    // so no Uncurrify step is needed here, unlike the per-instance properties.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(global::Npgsql.NpgsqlTransaction), null, "Cancel", typeof(void));
                }
            }
            
            /// <summary>
            /// Gets or sets the implementation of "CheckDisposed" method.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlTransaction> CheckDisposed
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("CheckDisposed", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(global::Npgsql.NpgsqlTransaction), null, "CheckDisposed", typeof(void));
                }
            }
            
            /// <summary>
            /// Gets or sets the implementation of "Commit" method.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlTransaction> Commit
            {
                // Each AllInstances property mirrors the per-instance property of the same name.
                // The only differences are that the delegate carries the transaction as its first
                // argument and the instance passed to the runtime is null.
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Commit", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Npgsql.NpgsqlTransaction), null, "Commit", typeof(void));
                }
            }
            
            /// <summary>
            /// Gets or sets the implementation of "get_Connection" method.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlTransaction, global::Npgsql.NpgsqlConnection> ConnectionGet
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Connection", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Npgsql.NpgsqlTransaction), null, "get_Connection", typeof(global::Npgsql.NpgsqlConnection));
                }
            }
            
            /// <summary>
            /// Gets or sets the implementation of "get_DbConnection" method.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlTransaction, global::System.Data.Common.DbConnection> DbConnectionGet
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_DbConnection", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(global::Npgsql.NpgsqlTransaction), null, "get_DbConnection", typeof(global::System.Data.Common.DbConnection));
                }
            }
            
            /// <summary>
            /// Gets or sets the implementation of "Dispose" method.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlTransaction, bool> DisposeBoolean
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Dispose", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(global::Npgsql.NpgsqlTransaction), null, "Dispose", typeof(void), typeof(bool));
                }
            }
            
            /// <summary>
            /// Gets or sets the implementation of "get_Disposed" method.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlTransaction, bool> DisposedGet
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Disposed", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(global::Npgsql.NpgsqlTransaction), null, "get_Disposed", typeof(bool));
                }
            }
            
            /// <summary>
            /// Gets or sets the implementation of "get_IsolationLevel" method.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlTransaction, global::System.Data.IsolationLevel> IsolationLevelGet
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_IsolationLevel", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Npgsql.NpgsqlTransaction), null, "get_IsolationLevel", typeof(global::System.Data.IsolationLevel));
                }
            }
            
            /// <summary>
            /// Gets or sets the implementation of "Rollback" method.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlTransaction> Rollback
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Rollback", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Npgsql.NpgsqlTransaction), null, "Rollback", typeof(void));
                }
            }
            
            /// <summary>
            /// Gets or sets the implementation of "Rollback" method.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlTransaction, string> RollbackString
            {
                // Here too the string parameter type is what keeps this apart from the
                // parameterless Rollback above.
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Rollback", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Npgsql.NpgsqlTransaction), null, "Rollback", typeof(void), typeof(string));
                }
            }
            
            /// <summary>
            /// Gets or sets the implementation of "Save" method.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlTransaction, string> SaveString
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Save", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Npgsql.NpgsqlTransaction), null, "Save", typeof(void), typeof(string));
                }
            }
        }
    }
}
namespace Npgsql.Fakes
{
    /// <summary>
    /// Stub type of Npgsql.NpgsqlCopyIn
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of NpgsqlCopyIn")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Npgsql.NpgsqlCopyIn))]
    public class StubNpgsqlCopyIn : global::Npgsql.NpgsqlCopyIn, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub<global::Npgsql.NpgsqlCopyIn>, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IPartialStub
    {
        
        /// <summary>
        /// This defaults to false. Until a test sets CallBase, calls fall to the stub behaviour
        /// instead of the NpgsqlCopyIn implementation.
        /// </summary>
        private bool ___callBase;
        
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;
        
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;
        
        /// <summary>
        /// Initializes a new instance of type <see cref="StubNpgsqlCopyIn" />.
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="conn"></param>
        public StubNpgsqlCopyIn(global::Npgsql.NpgsqlCommand cmd, global::Npgsql.NpgsqlConnection conn) : 
                base(cmd, conn)
        {
            // This runs only after base(cmd, conn) has finished. Anything the NpgsqlCopyIn
            // constructor does happens while CallBase is still false and no behaviour or observer
            // has been set.
            this.InitializeStub();
        }
        
        /// <summary>
        /// Initializes a new instance of type <see cref="StubNpgsqlCopyIn" />.
        /// </summary>
        /// <param name="copyInQuery"></param>
        /// <param name="conn"></param>
        public StubNpgsqlCopyIn(string copyInQuery, global::Npgsql.NpgsqlConnection conn) : 
                base(copyInQuery, conn)
        {
            this.InitializeStub();
        }
        
        /// <summary>
        /// Initializes a new instance of type <see cref="StubNpgsqlCopyIn" />.
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="conn"></param>
        /// <param name="fromStream"></param>
        public StubNpgsqlCopyIn(global::Npgsql.NpgsqlCommand cmd, global::Npgsql.NpgsqlConnection conn, global::System.IO.Stream fromStream) : 
                base(cmd, conn, fromStream)
        {
            this.InitializeStub();
        }
        
        /// <summary>
        /// Gets or sets a value that indicates if the base method should be called instead of the fallback behavior
        /// </summary>
        public bool CallBase
        {
            get
            {
                return this.___callBase;
            }
            set
            {
                this.___callBase = value;
            }
        }
        
        /// <summary>
        /// Every constructor calls this, so per-stub setup placed here reaches all three
        /// construction paths.
        /// </summary>
        private void InitializeStub()
        {
        }
        
        /// <summary>
        /// Gets or sets the instance behavior.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior InstanceBehavior
        {
            get
            {
                // While ___instanceBehavior is unset, GetValueOrCurrent returns the library's
                // current behaviour instead. The getter never hands back the unset field.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set
            {
                // Assigning null here puts the getter back on the current behaviour instead of
                // storing an empty behaviour.
                this.___instanceBehavior = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the instance observer.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver
        {
            get
            {
                // While ___instanceObserver is unset, the getter returns the current observer from
                // StubObservers instead.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}
namespace Npgsql.Fakes
{
    /// <summary>
    /// Stub type of Npgsql.NpgsqlCopyOut
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of NpgsqlCopyOut")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Npgsql.NpgsqlCopyOut))]
    public class StubNpgsqlCopyOut : global::Npgsql.NpgsqlCopyOut, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub<global::Npgsql.NpgsqlCopyOut>, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IPartialStub
    {
        
        /// <summary>
        /// This defaults to false, so NpgsqlCopyOut's own code is bypassed until a test sets
        /// CallBase.
        /// </summary>
        private bool ___callBase;
        
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;
        
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;
        
        /// <summary>
        /// Initializes a new instance of type <see cref="StubNpgsqlCopyOut" />.
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="conn"></param>
        public StubNpgsqlCopyOut(global::Npgsql.NpgsqlCommand cmd, global::Npgsql.NpgsqlConnection conn) : 
                base(cmd, conn)
        {
            // This runs after base(cmd, conn), so the NpgsqlCopyOut constructor sees the stub
            // fields at their defaults.
            this.InitializeStub();
        }
        
        /// <summary>
        /// Initializes a new instance of type <see cref="StubNpgsqlCopyOut" />.
        /// </summary>
        /// <param name="copyOutQuery"></param>
        /// <param name="conn"></param>
        public StubNpgsqlCopyOut(string copyOutQuery, global::Npgsql.NpgsqlConnection conn) : 
                base(copyOutQuery, conn)
        {
            this.InitializeStub();
        }
        
        /// <summary>
        /// Initializes a new instance of type <see cref="StubNpgsqlCopyOut" />.
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="conn"></param>
        /// <param name="toStream"></param>
        public StubNpgsqlCopyOut(global::Npgsql.NpgsqlCommand cmd, global::Npgsql.NpgsqlConnection conn, global::System.IO.Stream toStream) : 
                base(cmd, conn, toStream)
        {
            this.InitializeStub();
        }
        
        /// <summary>
        /// Gets or sets a value that indicates if the base method should be called instead of the fallback behavior
        /// </summary>
        public bool CallBase
        {
            get
            {
                return this.___callBase;
            }
            set
            {
                this.___callBase = value;
            }
        }
        
        /// <summary>
        /// All three NpgsqlCopyOut constructors call this, so shared setup only needs to go here.
        /// </summary>
        private void InitializeStub()
        {
        }
        
        /// <summary>
        /// Gets or sets the instance behavior.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior InstanceBehavior
        {
            get
            {
                // While ___instanceBehavior is unset, this returns the current behaviour from
                // StubBehaviors instead.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set
            {
                this.___instanceBehavior = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the instance observer.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver
        {
            get
            {
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}
namespace Npgsql.Fakes
{
    /// <summary>
    /// Stub type of Npgsql.NpgsqlCopySerializer
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of NpgsqlCopySerializer")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Npgsql.NpgsqlCopySerializer))]
    public class StubNpgsqlCopySerializer : global::Npgsql.NpgsqlCopySerializer, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub<global::Npgsql.NpgsqlCopySerializer>, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IPartialStub
    {
        
        /// <summary>
        /// This defaults to false, so calls use the stub behaviour until a test sets CallBase.
        /// </summary>
        private bool ___callBase;
        
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;
        
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;
        
        /// <summary>
        /// Initializes a new instance of type <see cref="StubNpgsqlCopySerializer" />.
        /// </summary>
        /// <param name="conn"></param>
        public StubNpgsqlCopySerializer(global::Npgsql.NpgsqlConnection conn) : 
                base(conn)
        {
            // The NpgsqlCopySerializer constructor has already run with conn by the time this is
            // called. Nothing the stub sets up can influence that constructor.
            this.InitializeStub();
        }
        
        /// <summary>
        /// Gets or sets a value that indicates if the base method should be called instead of the fallback behavior
        /// </summary>
        public bool CallBase
        {
            get
            {
                return this.___callBase;
            }
            set
            {
                this.___callBase = value;
            }
        }
        
        private void InitializeStub()
        {
        }
        
        /// <summary>
        /// Gets or sets the instance behavior.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior InstanceBehavior
        {
            get
            {
                // While ___instanceBehavior is unset, this falls back to the current behaviour
                // from StubBehaviors.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set
            {
                this.___instanceBehavior = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the instance observer.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver
        {
            get
            {
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}
namespace Global.Fakes
{
    /// <summary>
    /// Fake for <see cref="NpgsqlRowUpdatedEventArgs" /> instances.
    /// See: http://msdn.microsoft.com/en-us/library/hh549176.aspx
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of NpgsqlRowUpdatedEventArgs")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::NpgsqlRowUpdatedEventArgs))]
    public class ShimNpgsqlRowUpdatedEventArgs : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::NpgsqlRowUpdatedEventArgs>
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNpgsqlRowUpdatedEventArgs" /> class.
        /// </summary>
        public ShimNpgsqlRowUpdatedEventArgs()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNpgsqlRowUpdatedEventArgs" /> class for an instance.
        /// </summary>
        /// <param name="instance">The instance.</param>
        public ShimNpgsqlRowUpdatedEventArgs(global::NpgsqlRowUpdatedEventArgs instance) : 
                base(instance)
        {
        }
        
        /// <summary>
        /// Sets all instance methods of <see cref="NpgsqlRowUpdatedEventArgs" /> to behave like their base class implementations.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // NpgsqlRowUpdatedEventArgs sits in the global namespace, which is why its fakes live
            // in Global.Fakes and are referenced with a bare global:: prefix.
            global::Global.Fakes.ShimNpgsqlRowUpdatedEventArgs.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>
        /// Sets all instance methods of <see cref="NpgsqlRowUpdatedEventArgs" /> to do not return any value.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            global::Global.Fakes.ShimNpgsqlRowUpdatedEventArgs.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>
        /// Sets the specified <see cref="NpgsqlRowUpdatedEventArgs" /> shim behavior.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // As with the transaction shim, this attaches to the type as a whole, so it
                // affects every NpgsqlRowUpdatedEventArgs instance.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::NpgsqlRowUpdatedEventArgs), value);
            }
        }
        
        /// <summary>
        /// Gets or sets the implementation of ".ctor" method.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::NpgsqlRowUpdatedEventArgs, global::System.Data.DataRow, global::System.Data.IDbCommand, global::System.Data.StatementType, global::System.Data.Common.DataTableMapping> ConstructorDataRowIDbCommandStatementTypeDataTableMapping
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // The delegate is attached with a null instance, so while it is set every
                // NpgsqlRowUpdatedEventArgs construction runs it. That includes the base call made
                // by StubNpgsqlRowUpdatedEventArgs, and the delegate receives the new object
                // first.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlRowUpdatedEventArgs), null, ".ctor", typeof(void), typeof(global::System.Data.DataRow), typeof(global::System.Data.IDbCommand), typeof(global::System.Data.StatementType), typeof(global::System.Data.Common.DataTableMapping));
            }
        }
    }
}
namespace Global.Fakes
{
    /// <summary>
    /// Fake for <see cref="NpgsqlRowUpdatingEventArgs" /> instances.
    /// See: http://msdn.microsoft.com/en-us/library/hh549176.aspx
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of NpgsqlRowUpdatingEventArgs")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::NpgsqlRowUpdatingEventArgs))]
    public class ShimNpgsqlRowUpdatingEventArgs : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::NpgsqlRowUpdatingEventArgs>
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNpgsqlRowUpdatingEventArgs" /> class.
        /// </summary>
        public ShimNpgsqlRowUpdatingEventArgs()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNpgsqlRowUpdatingEventArgs" /> class for an instance.
        /// </summary>
        /// <param name="instance">The instance.</param>
        public ShimNpgsqlRowUpdatingEventArgs(global::NpgsqlRowUpdatingEventArgs instance) : 
                base(instance)
        {
        }
        
        /// <summary>
        /// Sets all instance methods of <see cref="NpgsqlRowUpdatingEventArgs" /> to behave like their base class implementations.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            global::Global.Fakes.ShimNpgsqlRowUpdatingEventArgs.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>
        /// Sets all instance methods of <see cref="NpgsqlRowUpdatingEventArgs" /> to do not return any value.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            global::Global.Fakes.ShimNpgsqlRowUpdatingEventArgs.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>
        /// Sets the specified <see cref="NpgsqlRowUpdatingEventArgs" /> shim behavior.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::NpgsqlRowUpdatingEventArgs), value);
            }
        }
        
        /// <summary>
        /// Gets or sets the implementation of ".ctor" method.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::NpgsqlRowUpdatingEventArgs, global::System.Data.DataRow, global::System.Data.IDbCommand, global::System.Data.StatementType, global::System.Data.Common.DataTableMapping> ConstructorDataRowIDbCommandStatementTypeDataTableMapping
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // NpgsqlRowUpdatingEventArgs is a separate type from NpgsqlRowUpdatedEventArgs. A
                // constructor detour on one does not affect the other.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::NpgsqlRowUpdatingEventArgs), null, ".ctor", typeof(void), typeof(global::System.Data.DataRow), typeof(global::System.Data.IDbCommand), typeof(global::System.Data.StatementType), typeof(global::System.Data.Common.DataTableMapping));
            }
        }
    }
}
namespace Global.Fakes
{
    /// <summary>
    /// Stub type of NpgsqlRowUpdatedEventArgs
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of NpgsqlRowUpdatedEventArgs")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::NpgsqlRowUpdatedEventArgs))]
    public class StubNpgsqlRowUpdatedEventArgs : global::NpgsqlRowUpdatedEventArgs, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub<global::NpgsqlRowUpdatedEventArgs>, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IPartialStub
    {
        
        /// <summary>
        /// This defaults to false, so the fallback behaviour is used until a test sets CallBase.
        /// </summary>
        private bool ___callBase;
        
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;
        
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;
        
        /// <summary>
        /// Initializes a new instance of type <see cref="StubNpgsqlRowUpdatedEventArgs" />.
        /// </summary>
        /// <param name="dataRow"></param>
        /// <param name="command"></param>
        /// <param name="statementType"></param>
        /// <param name="tableMapping"></param>
        public StubNpgsqlRowUpdatedEventArgs(global::System.Data.DataRow dataRow, global::System.Data.IDbCommand command, global::System.Data.StatementType statementType, global::System.Data.Common.DataTableMapping tableMapping) : 
                base(dataRow, command, statementType, tableMapping)
        {
            // All four arguments go to the base constructor unchanged. A constructor detour set
            // through ShimNpgsqlRowUpdatedEventArgs also applies to that base call.
            this.InitializeStub();
        }
        
        /// <summary>
        /// Gets or sets a value that indicates if the base method should be called instead of the fallback behavior
        /// </summary>
        public bool CallBase
        {
            get
            {
                return this.___callBase;
            }
            set
            {
                this.___callBase = value;
            }
        }
        
        private void InitializeStub()
        {
        }
        
        /// <summary>
        /// Gets or sets the instance behavior.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior InstanceBehavior
        {
            get
            {
                // While ___instanceBehavior is unset, this falls back to the current behaviour
                // from StubBehaviors.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set
            {
                this.___instanceBehavior = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the instance observer.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver
        {
            get
            {
                // While ___instanceObserver is unset, this falls back to the current observer from
                // StubObservers.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}

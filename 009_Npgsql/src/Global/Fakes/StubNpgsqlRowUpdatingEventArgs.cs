/*
 * Stands in for Npgsql.NpgsqlRowUpdatingEventArgs in tests and lets each read or write of the
 * protected BaseCommand property be redirected. Every access first tries to attach a value holder
 * from the instance behavior. It then reports the call to an observer if one is set. Finally it
 * takes the first source available: a delegate set by the test, the base property when CallBase is
 * true, or the instance behavior. The two public delegate fields, the CallBase flag and the
 * behavior and observer fields are the shared state that picks the path.
 */
namespace Global.Fakes
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    
    
    /// <summary>Stub type of Npgsql.NpgsqlRowUpdatingEventArgs </summary>
    [Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Npgsql.NpgsqlRowUpdatingEventArgs))]
    [System.Diagnostics.DebuggerDisplayAttribute("Stub of NpgsqlRowUpdatingEventArgs")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class StubNpgsqlRowUpdatingEventArgs : global::Npgsql.NpgsqlRowUpdatingEventArgs, Microsoft.QualityTools.Testing.Fakes.Stubs.IStub<global::Npgsql.NpgsqlRowUpdatingEventArgs>, Microsoft.QualityTools.Testing.Fakes.Stubs.IStub, Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable, Microsoft.QualityTools.Testing.Fakes.Stubs.IPartialStub
    {
        
        /// <summary>
        /// When set, the BaseCommand getter returns this delegate's result, and neither the base
        /// property nor the behavior is consulted.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Data.IDbCommand> BaseCommandGet;
        
        /// <summary>
        /// When set, the BaseCommand setter passes the value here and returns, so the base property
        /// is left unchanged.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Data.IDbCommand> BaseCommandSetIDbCommand;
        
        /// <summary>
        /// Backs CallBase and is false by default, so without delegates each access goes to the
        /// instance behavior rather than the base class.
        /// </summary>
        private bool ___callBase;
        
        /// <summary>
        /// Null unless a behavior was assigned; the InstanceBehavior getter resolves it through
        /// StubBehaviors.GetValueOrCurrent.
        /// </summary>
        private IStubBehavior ___instanceBehavior;
        
        /// <summary>
        /// Null unless assigned; it is read through InstanceObserver, and calls are reported only
        /// when that result is non-null.
        /// </summary>
        private IStubObserver ___instanceObserver;
        
        /// <summary>Initializes a new instance of type StubNpgsqlRowUpdatingEventArgs</summary>
        public StubNpgsqlRowUpdatingEventArgs(System.Data.DataRow dataRow, System.Data.IDbCommand command, System.Data.StatementType statementType, System.Data.Common.DataTableMapping tableMapping) : 
                base(dataRow, command, statementType, tableMapping)
        {
            // InitializeStub has an empty body, so construction only runs the base constructor
            // with the four arguments.
            this.InitializeStub();
        }
        
        /// <summary>
        /// Wires both BaseCommand delegates to one shared holder, so a value written through the
        /// setter is returned by the getter.
        /// </summary>
        public void AttachBackingFieldToBaseCommand()
        {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehavior = this.InstanceBehavior;
            System.Data.IDbCommand backingValue;
            // Runs only when neither delegate is set and CallBase is false, so it never overwrites
            // delegates a test assigned. Once it has attached both delegates, later calls skip it.
            if (((this.BaseCommandGet == null) 
                        && ((this.BaseCommandSetIDbCommand == null) 
                        && (this.___callBase == false))))
            {
                // If the behavior yields no stored value, nothing is attached and the access falls
                // through to the later branches.
                if ((stubBehavior.TryGetValue(this, out backingValue) == true))
                {
                    Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<System.Data.IDbCommand> holder = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<System.Data.IDbCommand>(backingValue);
                    // Getter and setter come from the same holder; for example, setting command A
                    // and then reading returns A.
                    this.BaseCommandGet = holder.GetGetter();
                    this.BaseCommandSetIDbCommand = holder.GetSetter();
                }
            }
        }

        protected override global::System.Data.IDbCommand BaseCommand
        {
            get
            {
                // Runs before the delegate check so that a holder supplied by the behavior can
                // already serve this call.
                this.AttachBackingFieldToBaseCommand();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
                if ((observer != null))
                {
                    // The true argument binds the getter side of BaseCommand; the setter passes
                    // false.
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Data.IDbCommand> observerHandler = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Data.IDbCommand>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Data.IDbCommand>), this, typeof(global::System.Data.Common.RowUpdatingEventArgs), "BaseCommand", true, typeof(System.Data.IDbCommand))));
                    observer.Enter(typeof(global::System.Data.Common.RowUpdatingEventArgs), observerHandler);
                }
                // The delegate is copied to a local before the null check and the call.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Data.IDbCommand> handler = this.BaseCommandGet;
                if ((handler != null))
                {
                    return handler();
                }
                // Reached only when no getter delegate exists; with CallBase true it reads the
                // real RowUpdatingEventArgs value.
                if ((this.___callBase == true))
                {
                    return base.BaseCommand;
                }
                else
                {
                    // Otherwise the instance behavior supplies the result, given this stub and the
                    // accessor name get_BaseCommand.
                    return this.InstanceBehavior.Result<StubNpgsqlRowUpdatingEventArgs, global::System.Data.IDbCommand>(this, "get_BaseCommand");
                }
            }
            set
            {
                // Follows the same order as the getter: attach the holder, notify the observer,
                // then use the delegate, the base property or the behavior.
                this.AttachBackingFieldToBaseCommand();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
                if ((observer != null))
                {
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Data.IDbCommand> observerHandler = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Data.IDbCommand>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Data.IDbCommand>), this, typeof(global::System.Data.Common.RowUpdatingEventArgs), "BaseCommand", false, typeof(System.Data.IDbCommand))));
                    // The observer receives the value being assigned along with the bound setter.
                    observer.Enter(typeof(global::System.Data.Common.RowUpdatingEventArgs), observerHandler, value);
                }
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Data.IDbCommand> handler = this.BaseCommandSetIDbCommand;
                if ((handler != null))
                {
                    handler(value);
                    // Returning here keeps the base property and the behavior out of the call once
                    // a setter delegate has handled it.
                    return;
                }
                if ((this.___callBase == true))
                {
                    base.BaseCommand = value;
                }
                else
                {
                    // With no delegate and CallBase false, the behavior handles set_BaseCommand
                    // instead of the base property.
                    this.InstanceBehavior.VoidResult<StubNpgsqlRowUpdatingEventArgs>(this, "set_BaseCommand");
                }
            }
        }

        /// <summary>Gets or sets a value that indicates whether the stub should call the base implementation of an interface method or a virtual method if the behavior is not overridden.</summary>
        public bool CallBase
        {
            get
            {
                return this.___callBase;
            }
            set
            {
                // Setting this to true also stops AttachBackingFieldToBaseCommand from attaching a
                // holder.
                this.___callBase = value;
            }
        }

        /// <summary>Initializes the stub.</summary>
        private void InitializeStub()
        {
        }

        /// <summary>Gets or sets the stub behavior of the current stub instance.</summary>
        public Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior InstanceBehavior
        {
            get
            {
                // The raw field is not returned directly; even a null field is passed to
                // GetValueOrCurrent.
                return Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set
            {
                this.___instanceBehavior = value;
            }
        }
        
        /// <summary>Gets or sets the observer behavior of the current stub instance.</summary>
        public Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver
        {
            get
            {
                // Resolved the same way as InstanceBehavior, via StubObservers.GetValueOrCurrent;
                // BaseCommand skips reporting when this is null.
                return Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}

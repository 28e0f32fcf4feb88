/*
 * Subclass of LargeObject for the Microsoft Fakes framework that passes fp, oid and mode unchanged
 * to the base constructor, then calls an empty initialization method. This class does no checking
 * of oid or mode itself. Its only additions are a call-base flag, a behavior and an observer
 * stored per instance. With no overriding members, calls on a stub run LargeObject's own code.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Stubs;
using Npgsql;

namespace Npgsql.Fakes
{
    /// <summary>
    /// Stub type of Npgsql.LargeObject
    /// </summary>
    [StubClass(typeof(LargeObject))]
    [DebuggerDisplay("Stub of LargeObject")]
    [DebuggerNonUserCode]
    public class StubLargeObject : LargeObject, IStub<Npgsql.LargeObject>, IStub, IStubObservable, IPartialStub
    {
        /// <summary>
        /// Defaults to false; it is read and written only through CallBase.
        /// </summary>
        private bool ___callBase;
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;
    
        /// <summary>
        /// Initializes a new instance of the Npgsql.Fakes.StubLargeObject class.
        /// </summary>
        /// <param name="fp">The value for fp.</param>
        /// <param name="oid">The value for oid.</param>
        /// <param name="mode">The value for mode.</param>
        public StubLargeObject(global::Npgsql.Fastpath fp, int oid, int mode)
            : base(fp, oid, mode)
        {
            // Called after base(fp, oid, mode) returns, so any base setup has already happened;
            // the method body is empty.
            this.InitializeStub();
        }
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
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior InstanceBehavior
        {
            get
            {
                // Returns the stored behavior through GetValueOrCurrent, so a null field is
                // replaced by the framework's current default rather than passed back.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set
            {
                this.___instanceBehavior = value;
            }
        }
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver
        {
            get
            {
                // Resolves a null observer field through the framework in the same way as the
                // behavior getter.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}

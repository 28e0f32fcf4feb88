/*
 * Test double for LargeObjectManager under the Microsoft Fakes framework. Its single constructor
 * forwards conn to the base constructor and then calls an initialization method with an empty
 * body. Besides that, it only stores a call-base flag, a behavior and an observer in private
 * fields, exposed as read-write properties. No base members are overridden, so work done through
 * the stub is LargeObjectManager's own.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Stubs;
using Npgsql;

namespace Npgsql.Fakes
{
    /// <summary>
    /// Stub type of Npgsql.LargeObjectManager
    /// </summary>
    [StubClass(typeof(LargeObjectManager))]
    [DebuggerDisplay("Stub of LargeObjectManager")]
    [DebuggerNonUserCode]
    public class StubLargeObjectManager : LargeObjectManager, IStub<Npgsql.LargeObjectManager>, IStub, IStubObservable, IPartialStub
    {
        /// <summary>
        /// A plain bool defaulting to false, reachable only through CallBase.
        /// </summary>
        private bool ___callBase;
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;
    
        /// <summary>
        /// Initializes a new instance of the Npgsql.Fakes.StubLargeObjectManager class.
        /// </summary>
        /// <param name="conn">The value for conn.</param>
        public StubLargeObjectManager(global::Npgsql.NpgsqlConnection conn)
            : base(conn)
        {
            // Runs once conn has been handed to the base constructor; it adds no work.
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
                // An unset field is null; GetValueOrCurrent makes the framework's current behavior
                // the answer in that case.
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
                // Same null fallback as the behavior property, applied to the observer.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}

/*
 * Wraps Fastpath in a test double for the Microsoft Fakes framework. Each constructor hands its
 * arguments straight to the matching base constructor and then runs an empty initialization hook.
 * The class adds three per-instance settings: a call-base flag, a behavior and an observer. Each
 * is kept in a private field with a plain getter and setter. It declares no overriding members, so
 * calls on an instance run the Fastpath code itself.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Stubs;
using Npgsql;
using System.IO;

namespace Npgsql.Fakes
{
    /// <summary>
    /// Stub type of Npgsql.Fastpath
    /// </summary>
    [StubClass(typeof(Fastpath))]
    [DebuggerDisplay("Stub of Fastpath")]
    [DebuggerNonUserCode]
    public class StubFastpath : Fastpath, IStub<Npgsql.Fastpath>, IStub, IStubObservable, IPartialStub
    {
        /// <summary>
        /// Starts false by default, and the only reader within this class is the CallBase getter.
        /// </summary>
        private bool ___callBase;
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;
    
        /// <summary>
        /// Initializes a new instance of the Npgsql.Fakes.StubFastpath class.
        /// </summary>
        /// <param name="conn">The value for conn.</param>
        public StubFastpath(global::Npgsql.NpgsqlConnection conn)
            : base(conn)
        {
            // Runs only after the base constructor has finished with conn, so base state already
            // exists when the hook is called; the hook itself does nothing.
            this.InitializeStub();
        }
    
        /// <summary>
        /// Initializes a new instance of the Npgsql.Fakes.StubFastpath class.
        /// </summary>
        /// <param name="conn">The value for conn.</param>
        /// <param name="stream">The value for stream.</param>
        public StubFastpath(global::Npgsql.NpgsqlConnection conn, Stream stream)
            : base(conn, stream)
        {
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
                // A never-set field is null; GetValueOrCurrent lets the framework supply its
                // current default behavior instead of returning that null.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set
            {
                // Stores the value as given; assigning null again defers to the framework default
                // on the next read.
                this.___instanceBehavior = value;
            }
        }
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver
        {
            get
            {
                // Uses the same fallback as InstanceBehavior, resolving an unset observer through
                // the framework.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}

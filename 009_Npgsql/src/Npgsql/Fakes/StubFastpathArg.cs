using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Stubs;
using Npgsql;

namespace Npgsql.Fakes
{
    /// <summary>
    /// Stub type of Npgsql.FastpathArg
    /// </summary>
    [StubClass(typeof(FastpathArg))]
    [DebuggerDisplay("Stub of FastpathArg")]
    [DebuggerNonUserCode]
    public class StubFastpathArg : FastpathArg, IStub<Npgsql.FastpathArg>, IStub, IStubObservable, IPartialStub
    {
        /// <summary>
        /// This defaults to false and is only stored.
        /// </summary>
        private bool ___callBase;
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;
    
        /// <summary>
        /// Initializes a new instance of the Npgsql.Fakes.StubFastpathArg class.
        /// </summary>
        /// <param name="s">The value for s.</param>
        public StubFastpathArg(string s)
            : base(s)
        {
            // Each constructor forwards its arguments unchanged to the matching base constructor,
            // then runs the empty InitializeStub.
            this.InitializeStub();
        }
    
        /// <summary>
        /// Initializes a new instance of the Npgsql.Fakes.StubFastpathArg class.
        /// </summary>
        /// <param name="value">The value for value.</param>
        public StubFastpathArg(int value)
            : base(value)
        {
            this.InitializeStub();
        }
    
        /// <summary>
        /// Initializes a new instance of the Npgsql.Fakes.StubFastpathArg class.
        /// </summary>
        /// <param name="bytes">The value for bytes.</param>
        public StubFastpathArg(byte[] bytes)
            : base(bytes)
        {
            // The array reference is handed to the base as is; no copy is made here.
            this.InitializeStub();
        }
    
        /// <summary>
        /// Initializes a new instance of the Npgsql.Fakes.StubFastpathArg class.
        /// </summary>
        /// <param name="buf">The value for buf.</param>
        /// <param name="off">The value for off.</param>
        /// <param name="len">The value for len.</param>
        public StubFastpathArg(byte[] buf, int off, int len)
            : base(buf, off, len)
        {
            // Offset and length reach the base unchecked, because this class adds no range
            // validation.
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
                // A null field falls back to the current default behavior on every read.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set
            {
                // Assigning null returns to that fallback.
                this.___instanceBehavior = value;
            }
        }
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver
        {
            get
            {
                // The observer uses the same null fallback.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}

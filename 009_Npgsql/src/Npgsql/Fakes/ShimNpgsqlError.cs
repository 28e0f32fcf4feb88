namespace Npgsql.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    
    
    /// <summary>
    /// Shim type for <see cref="T:Npgsql.NpgsqlError" />.
    /// </summary>
    [ShimClassAttribute(typeof(global::Npgsql.NpgsqlError))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of NpgsqlError")]
    public class ShimNpgsqlError : ShimBase<global::Npgsql.NpgsqlError>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Npgsql.Fakes.ShimNpgsqlError" /> class.
        /// </summary>
        public ShimNpgsqlError()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Npgsql.Fakes.ShimNpgsqlError" /> class.
        /// </summary>
        /// <param name="instance">
        /// The instance of the object that will be treated as the shim.
        /// </param>
        public ShimNpgsqlError(global::Npgsql.NpgsqlError instance) : 
                base(instance)
        {
        }
        /// <summary>
        /// Gets or sets the shim property BackendProtocolVersion.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.ProtocolVersion> BackendProtocolVersionGet
        {
            // Like every detour in this class, this takes effect only while a ShimsContext is
            // open, and it is removed when that context is disposed.
            [ShimMethodAttribute("get_BackendProtocolVersion", 36)]
            set
            {
                // Uncurrify turns the delegate, which takes no receiver, into one that takes the
                // NpgsqlError as its first argument, which is the form the shim runtime invokes.
                // Passing this.Instance ties the detour to that one object, so other NpgsqlError
                // instances keep the real getter. This getter goes through the non-public
                // registration, unlike the public getters below. The name and return type select
                // the member to detour and must match the real getter exactly.
                ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlError, global::Npgsql.ProtocolVersion>(value))), typeof(global::Npgsql.NpgsqlError), this.Instance, "get_BackendProtocolVersion", typeof(global::Npgsql.ProtocolVersion));
            }
        }
        /// <summary>
        /// Sets the behavior used for all shimmed methods and properties of the type.
        /// </summary>
        public new static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            // This property is static and attached to the type, not to an instance. It governs
            // every NpgsqlError member that has no detour of its own, for all instances at once.
            set
            {
                ShimBehaviors.AttachToType(typeof(global::Npgsql.NpgsqlError), value);
            }
        }
        /// <summary>
        /// Fallback to the current behavior for all applicable methods and properties using the <see cref="T:Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors" /> factory.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // CurrentProxy forwards to whichever behaviour is current when an unshimmed member is
            // called, so a later change to that setting still applies.
            ShimNpgsqlError.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        /// <summary>
        /// Throw an exception for all applicable methods and properties using the <see cref="T:Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors" /> factory.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            // After this, any NpgsqlError member without a detour throws instead of running its
            // real code, which exposes calls a test did not plan for.
            ShimNpgsqlError.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        /// <summary>
        /// Gets or sets the shim property Code.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> CodeGet
        {
            [ShimMethodAttribute("get_Code", 20)]
            set
            {
                // This getter is public, so the public registration is used. The string return
                // type must match the real get_Code.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlError, string>(value))), typeof(global::Npgsql.NpgsqlError), this.Instance, "get_Code", typeof(string));
            }
        }
        /// <summary>
        /// Gets or sets the shim constructor .ctor(Npgsql.ProtocolVersion, System.IO.Stream).
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlError, global::Npgsql.ProtocolVersion, global::System.IO.Stream> ConstructorProtocolVersionStream
        {
            [ShimMethodAttribute(".ctor", 36)]
            set
            {
                // Constructor shims are static: no instance exists yet, so null is passed and
                // every NpgsqlError built through this overload runs the delegate in place of the
                // real constructor body. The delegate already takes the object under construction
                // as its first argument, so no Uncurrify is needed. Both overloads share the name
                // .ctor, so typeof(void) and the trailing ProtocolVersion and Stream types are
                // what select this one.
                ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, ".ctor", typeof(void), typeof(global::Npgsql.ProtocolVersion), typeof(global::System.IO.Stream));
            }
        }
        /// <summary>
        /// Gets or sets the shim constructor .ctor(Npgsql.ProtocolVersion, System.String).
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlError, global::Npgsql.ProtocolVersion, string> ConstructorProtocolVersionString
        {
            [ShimMethodAttribute(".ctor", 36)]
            set
            {
                // This overload is selected by its string parameter, so it can be shimmed
                // independently of the Stream overload. Each overload keeps its real body until
                // its own property is set.
                ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, ".ctor", typeof(void), typeof(global::Npgsql.ProtocolVersion), typeof(string));
            }
        }
        /// <summary>
        /// Gets or sets the shim property Detail.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> DetailGet
        {
            [ShimMethodAttribute("get_Detail", 20)]
            set
            {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlError, string>(value))), typeof(global::Npgsql.NpgsqlError), this.Instance, "get_Detail", typeof(string));
            }
        }
        /// <summary>
        /// Gets or sets the shim property ErrorSql.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ErrorSqlGet
        {
            [ShimMethodAttribute("get_ErrorSql", 20)]
            set
            {
                // Only reads are detoured here. The real setter still runs unless
                // ErrorSqlSetString is also set.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlError, string>(value))), typeof(global::Npgsql.NpgsqlError), this.Instance, "get_ErrorSql", typeof(string));
            }
        }
        /// <summary>
        /// Gets or sets the shim method set_ErrorSql(System.String).
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> ErrorSqlSetString
        {
            [ShimMethodAttribute("set_ErrorSql", 20)]
            set
            {
                // A setter has no result, so typeof(void) comes first and the type of the assigned
                // value follows. Once the detour is set, assignments on this instance go to the
                // delegate and never reach the real setter. Anything the real setter would have
                // stored therefore stays unchanged unless ErrorSqlGet is also shimmed.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlError, string>(value))), typeof(global::Npgsql.NpgsqlError), this.Instance, "set_ErrorSql", typeof(void), typeof(string));
            }
        }
        /// <summary>
        /// Gets or sets the shim property File.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> FileGet
        {
            [ShimMethodAttribute("get_File", 20)]
            set
            {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlError, string>(value))), typeof(global::Npgsql.NpgsqlError), this.Instance, "get_File", typeof(string));
            }
        }
        /// <summary>
        /// Gets or sets the shim property Hint.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> HintGet
        {
            [ShimMethodAttribute("get_Hint", 20)]
            set
            {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlError, string>(value))), typeof(global::Npgsql.NpgsqlError), this.Instance, "get_Hint", typeof(string));
            }
        }
        /// <summary>
        /// Gets or sets the shim property InternalPosition.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> InternalPositionGet
        {
            [ShimMethodAttribute("get_InternalPosition", 20)]
            set
            {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlError, string>(value))), typeof(global::Npgsql.NpgsqlError), this.Instance, "get_InternalPosition", typeof(string));
            }
        }
        /// <summary>
        /// Gets or sets the shim property InternalQuery.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> InternalQueryGet
        {
            [ShimMethodAttribute("get_InternalQuery", 20)]
            set
            {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlError, string>(value))), typeof(global::Npgsql.NpgsqlError), this.Instance, "get_InternalQuery", typeof(string));
            }
        }
        /// <summary>
        /// Gets or sets the shim property Line.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> LineGet
        {
            [ShimMethodAttribute("get_Line", 20)]
            set
            {
                // Line is registered with a string return type, as are Position and
                // InternalPosition, so the delegate must return text rather than a number.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlError, string>(value))), typeof(global::Npgsql.NpgsqlError), this.Instance, "get_Line", typeof(string));
            }
        }
        /// <summary>
        /// Gets or sets the shim property Message.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> MessageGet
        {
            [ShimMethodAttribute("get_Message", 20)]
            set
            {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlError, string>(value))), typeof(global::Npgsql.NpgsqlError), this.Instance, "get_Message", typeof(string));
            }
        }
        /// <summary>
        /// Gets or sets the shim property Position.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> PositionGet
        {
            [ShimMethodAttribute("get_Position", 20)]
            set
            {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlError, string>(value))), typeof(global::Npgsql.NpgsqlError), this.Instance, "get_Position", typeof(string));
            }
        }
        /// <summary>
        /// Gets or sets the shim property Routine.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> RoutineGet
        {
            [ShimMethodAttribute("get_Routine", 20)]
            set
            {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlError, string>(value))), typeof(global::Npgsql.NpgsqlError), this.Instance, "get_Routine", typeof(string));
            }
        }
        /// <summary>
        /// Gets or sets the shim property Severity.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> SeverityGet
        {
            [ShimMethodAttribute("get_Severity", 20)]
            set
            {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlError, string>(value))), typeof(global::Npgsql.NpgsqlError), this.Instance, "get_Severity", typeof(string));
            }
        }
        /// <summary>
        /// Gets or sets the shim method ToString().
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ToString
        {
            [ShimMethodAttribute("ToString", 20)]
            set
            {
                // Calls to ToString on this instance return the delegate's result instead of the
                // real text, so messages built from this error show the faked value.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlError, string>(value))), typeof(global::Npgsql.NpgsqlError), this.Instance, "ToString", typeof(string));
            }
        }
        /// <summary>
        /// Gets or sets the shim property Where.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> WhereGet
        {
            [ShimMethodAttribute("get_Where", 20)]
            set
            {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlError, string>(value))), typeof(global::Npgsql.NpgsqlError), this.Instance, "get_Where", typeof(string));
            }
        }
        /// <summary>
        /// Provides access to static shim callbacks.
        /// </summary>
        public static class AllInstances
        {
            /// <summary>
            /// Gets or sets the shim property BackendProtocolVersion.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlError, global::Npgsql.ProtocolVersion> BackendProtocolVersionGet
            {
                [ShimMethodAttribute("get_BackendProtocolVersion", 36)]
                set
                {
                    // Passing null instead of an instance makes the detour apply to every
                    // NpgsqlError, including ones created after it is set. The delegate is
                    // registered as given because it already takes the instance as its first
                    // argument. Like the per-instance version, it uses the non-public path.
                    ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, "get_BackendProtocolVersion", typeof(global::Npgsql.ProtocolVersion));
                }
            }
            /// <summary>
            /// Gets or sets the shim property Code.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlError, string> CodeGet
            {
                [ShimMethodAttribute("get_Code", 20)]
                set
                {
                    // One delegate serves all instances, so branch on its first argument to give
                    // individual errors different codes.
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, "get_Code", typeof(string));
                }
            }
            /// <summary>
            /// Gets or sets the shim property Detail.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlError, string> DetailGet
            {
                [ShimMethodAttribute("get_Detail", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, "get_Detail", typeof(string));
                }
            }
            /// <summary>
            /// Gets or sets the shim property ErrorSql.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlError, string> ErrorSqlGet
            {
                [ShimMethodAttribute("get_ErrorSql", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, "get_ErrorSql", typeof(string));
                }
            }
            /// <summary>
            /// Gets or sets the shim method set_ErrorSql(System.String).
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlError, string> ErrorSqlSetString
            {
                [ShimMethodAttribute("set_ErrorSql", 20)]
                set
                {
                    // The delegate receives the instance and the assigned value. Every assignment
                    // to ErrorSql on any instance goes to it instead of the real setter.
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, "set_ErrorSql", typeof(void), typeof(string));
                }
            }
            /// <summary>
            /// Gets or sets the shim property File.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlError, string> FileGet
            {
                [ShimMethodAttribute("get_File", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, "get_File", typeof(string));
                }
            }
            /// <summary>
            /// Gets or sets the shim property Hint.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlError, string> HintGet
            {
                [ShimMethodAttribute("get_Hint", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, "get_Hint", typeof(string));
                }
            }
            /// <summary>
            /// Gets or sets the shim property InternalPosition.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlError, string> InternalPositionGet
            {
                [ShimMethodAttribute("get_InternalPosition", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, "get_InternalPosition", typeof(string));
                }
            }
            /// <summary>
            /// Gets or sets the shim property InternalQuery.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlError, string> InternalQueryGet
            {
                [ShimMethodAttribute("get_InternalQuery", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, "get_InternalQuery", typeof(string));
                }
            }
            /// <summary>
            /// Gets or sets the shim property Line.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlError, string> LineGet
            {
                [ShimMethodAttribute("get_Line", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, "get_Line", typeof(string));
                }
            }
            /// <summary>
            /// Gets or sets the shim property Message.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlError, string> MessageGet
            {
                [ShimMethodAttribute("get_Message", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, "get_Message", typeof(string));
                }
            }
            /// <summary>
            /// Gets or sets the shim property Position.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlError, string> PositionGet
            {
                [ShimMethodAttribute("get_Position", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, "get_Position", typeof(string));
                }
            }
            /// <summary>
            /// Gets or sets the shim property Routine.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlError, string> RoutineGet
            {
                [ShimMethodAttribute("get_Routine", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, "get_Routine", typeof(string));
                }
            }
            /// <summary>
            /// Gets or sets the shim property Severity.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlError, string> SeverityGet
            {
                [ShimMethodAttribute("get_Severity", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, "get_Severity", typeof(string));
                }
            }
            /// <summary>
            /// Gets or sets the shim method ToString().
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlError, string> ToString01
            {
                [ShimMethodAttribute("ToString", 20)]
                set
                {
                    // This applies to every NpgsqlError, so any code that formats one of these
                    // errors gets the delegate's text.
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, "ToString", typeof(string));
                }
            }
            /// <summary>
            /// Gets or sets the shim property Where.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlError, string> WhereGet
            {
                [ShimMethodAttribute("get_Where", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlError), null, "get_Where", typeof(string));
                }
            }
        }
    }
}

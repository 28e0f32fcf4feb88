using System;
using Microsoft.QualityTools.Testing.Fakes;
using System.ComponentModel;
using System.Data;
using System.Data.Common;

namespace Npgsql.Fakes {
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerDisplay("Shim of NpgsqlCommandBuilder")]
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClass(typeof(global::Npgsql.NpgsqlCommandBuilder))]
    public class ShimNpgsqlCommandBuilder : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Npgsql.NpgsqlCommandBuilder> {
    
        /// <summary>
        /// Initializes a runtime instance of the <see cref="Npgsql.Fakes.ShimNpgsqlCommandBuilder"/> shim class to delegate to instance methods on 
        /// <see cref="global::Npgsql.NpgsqlCommandBuilder"/> by default.
        /// </summary>
        public ShimNpgsqlCommandBuilder() {
        }
    
        /// <summary>
        /// Initializes a runtime instance of the <see cref="Npgsql.Fakes.ShimNpgsqlCommandBuilder"/> shim class to delegate to the supplied instance methods on 
        /// <see cref="global::Npgsql.NpgsqlCommandBuilder"/> by default.
        /// </summary>
        public ShimNpgsqlCommandBuilder(global::Npgsql.NpgsqlCommandBuilder instance) : 
                base(instance) {
        }

        /// <summary>
        /// Sets the behavior of <see cref="global::Npgsql.NpgsqlCommandBuilder"/> when its members are called.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set {
                // Sets the fallback for every NpgsqlCommandBuilder member that has no delegate
                // assigned. The property has no getter, so the current behavior cannot be read
                // back from here.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Npgsql.NpgsqlCommandBuilder), value);
            }
        }

        /// <summary>
        /// The behavior of <see cref="global::Npgsql.NpgsqlCommandBuilder"/> when its members are called to be not implemented.
        /// </summary>
        public static void BehaveAsNotImplemented() {
            // Under this behavior, any call to a builder member without a shim delegate throws.
            // That makes a test fail on every member the code under test reaches but the test did
            // not set.
            Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// The behavior of <see cref="global::Npgsql.NpgsqlCommandBuilder"/> when its members are called to invoke the current implementation 
        /// of the real, or original, target code when possible.
        /// </summary>
        public static void BehaveAsCurrent() {
            // Under this behavior, calls without a shim delegate fall through to the real
            // NpgsqlCommandBuilder code, so only the members a test sets are replaced.
            Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Bind this Shim instance to an object.
        /// </summary>
        /// <param name="target">Binding target</param>
        public ShimNpgsqlCommandBuilder Bind(global::System.ComponentModel.IComponent target) {
            // Checked first so a null target fails with the parameter name before anything is
            // registered with the runtime.
            if (target == null) {
                throw new global::System.ArgumentNullException("target");
            }
            // Routes the wrapped builder's IComponent members to target, so calls made through
            // that interface reach the given object instead of the real builder code.
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Npgsql.NpgsqlCommandBuilder, ShimNpgsqlCommandBuilder, global::System.ComponentModel.IComponent>(this, target);
            // Returns this so Bind can be chained straight onto the constructor.
            return this;
        }

        /// <summary>
        /// Bind this Shim instance to an object.
        /// </summary>
        /// <param name="target">Binding target</param>
        public ShimNpgsqlCommandBuilder Bind(global::System.IDisposable target) {
            // Rejects null before the runtime sees it, as the IComponent overload does.
            if (target == null) {
                throw new global::System.ArgumentNullException("target");
            }
            // Routes the wrapped builder's IDisposable member to target. A test can then supply
            // its own Dispose without running the builder's.
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Npgsql.NpgsqlCommandBuilder, ShimNpgsqlCommandBuilder, global::System.IDisposable>(this, target);
            return this;
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="SetRowUpdatingHandler(System.Data.Common.DbDataAdapter)"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Data.Common.DbDataAdapter> SetRowUpdatingHandlerDbDataAdapter {
            // The method name and the second attribute argument must agree with the name and the
            // kind of Set call in the setter. Throughout this class the same number always pairs
            // with the same Set call, so change both together or neither.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("SetRowUpdatingHandler", 36)]
            set {
                // Uncurrify turns the delegate, which has no receiver argument, into one that
                // takes the builder first, the shape the runtime calls. Passing Instance limits
                // the detour to the one object this shim wraps, so other builders keep their real
                // code or their AllInstances shim.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, global::System.Data.Common.DbDataAdapter>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"SetRowUpdatingHandler", typeof(void), typeof(global::System.Data.Common.DbDataAdapter));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="RowUpdatingHandler(object, NpgsqlRowUpdatingEventArgs)"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<object, global::NpgsqlRowUpdatingEventArgs> RowUpdatingHandlerObjectNpgsqlRowUpdatingEventArgs {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("RowUpdatingHandler", 36)]
            set {
                // NpgsqlRowUpdatingEventArgs is written as global:: with no namespace, so it
                // resolves to a type in the global namespace, not in Npgsql. If that type moves,
                // both the delegate type and this typeof have to follow.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, object, global::NpgsqlRowUpdatingEventArgs>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"RowUpdatingHandler", typeof(void), typeof(object), typeof(global::NpgsqlRowUpdatingEventArgs));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="ApplyParameterInfo(System.Data.Common.DbParameter, DataRow, StatementType, bool)"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Data.Common.DbParameter, global::System.Data.DataRow, global::System.Data.StatementType, bool> ApplyParameterInfoDbParameterDataRowStatementTypeBoolean {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ApplyParameterInfo", 36)]
            set {
                // After the method name comes the return type, then the parameter types in
                // declaration order. Name plus types is what picks the member to detour, so the
                // list must match the real signature exactly, including the trailing bool.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, global::System.Data.Common.DbParameter, global::System.Data.DataRow, global::System.Data.StatementType, bool>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"ApplyParameterInfo", typeof(void), typeof(global::System.Data.Common.DbParameter), typeof(global::System.Data.DataRow), typeof(global::System.Data.StatementType), typeof(bool));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="GetInsertCommand()"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlCommand> GetInsertCommand {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetInsertCommand", 20)]
            set {
                // The parameterless overload carries no suffix in the property name. Only the
                // return type follows the method name here.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, global::Npgsql.NpgsqlCommand>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"GetInsertCommand", typeof(global::Npgsql.NpgsqlCommand));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="GetInsertCommand(bool)"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool, global::Npgsql.NpgsqlCommand> GetInsertCommandBoolean {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetInsertCommand", 20)]
            set {
                // Differs from the GetInsertCommand setter only by the trailing typeof(bool). That
                // one argument keeps the two overloads from landing on the same method.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, bool, global::Npgsql.NpgsqlCommand>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"GetInsertCommand", typeof(global::Npgsql.NpgsqlCommand), typeof(bool));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="GetUpdateCommand()"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlCommand> GetUpdateCommand {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetUpdateCommand", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, global::Npgsql.NpgsqlCommand>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"GetUpdateCommand", typeof(global::Npgsql.NpgsqlCommand));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="GetUpdateCommand(bool)"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool, global::Npgsql.NpgsqlCommand> GetUpdateCommandBoolean {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetUpdateCommand", 20)]
            set {
                // As with insert, the trailing bool is the only thing that separates this overload
                // from the parameterless GetUpdateCommand.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, bool, global::Npgsql.NpgsqlCommand>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"GetUpdateCommand", typeof(global::Npgsql.NpgsqlCommand), typeof(bool));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="GetDeleteCommand()"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlCommand> GetDeleteCommand {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetDeleteCommand", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, global::Npgsql.NpgsqlCommand>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"GetDeleteCommand", typeof(global::Npgsql.NpgsqlCommand));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="GetDeleteCommand(bool)"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool, global::Npgsql.NpgsqlCommand> GetDeleteCommandBoolean {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetDeleteCommand", 20)]
            set {
                // The trailing bool separates this from the parameterless GetDeleteCommand.
                // Shimming one delete overload leaves the other on its real code or the current
                // Behavior.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, bool, global::Npgsql.NpgsqlCommand>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"GetDeleteCommand", typeof(global::Npgsql.NpgsqlCommand), typeof(bool));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="GetParameterName(int)"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int, string> GetParameterNameInt32 {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetParameterName", 36)]
            set {
                // GetParameterName has int and string overloads. The last typeof tells them apart,
                // so the two properties must keep different parameter types.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, int, string>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"GetParameterName", typeof(string), typeof(int));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="GetParameterName(string)"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, string> GetParameterNameString {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetParameterName", 36)]
            set {
                // The string overload of GetParameterName. It is detoured separately from the int
                // one, and code under test may reach either.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, string, string>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"GetParameterName", typeof(string), typeof(string));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="GetParameterPlaceholder(int)"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int, string> GetParameterPlaceholderInt32 {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetParameterPlaceholder", 36)]
            set {
                // GetParameterPlaceholder is non-public, hence the NonPublic Set call and the
                // matching attribute value.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, int, string>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"GetParameterPlaceholder", typeof(string), typeof(int));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="DeriveParameters(NpgsqlCommand)"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlCommand> DeriveParametersNpgsqlCommand {
            // DeriveParameters is static, so this shim lives on the class itself and covers every
            // call while detours are active. There is no per-object form and no entry in
            // AllInstances.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("DeriveParameters", 24)]
            set {
                // The delegate goes through unchanged and no instance is given, since a static
                // method has no receiver to curry or bind to.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), @"DeriveParameters", typeof(void), typeof(global::Npgsql.NpgsqlCommand));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="QuoteIdentifier(string)"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, string> QuoteIdentifierString {
            // QuoteIdentifier and UnquoteIdentifier are detoured separately. If code under test
            // quotes and then unquotes, both shims have to agree, or the round trip will not give
            // back the input.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("QuoteIdentifier", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, string, string>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"QuoteIdentifier", typeof(string), typeof(string));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="UnquoteIdentifier(string)"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, string> UnquoteIdentifierString {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("UnquoteIdentifier", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, string, string>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"UnquoteIdentifier", typeof(string), typeof(string));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="QuotePrefix.get"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> QuotePrefixGet {
            // Property accessors are shimmed through their accessor method names, get_QuotePrefix
            // and set_QuotePrefix. Getter and setter are separate detours, so shimming one leaves
            // the other on the real code or the current Behavior.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_QuotePrefix", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, string>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"get_QuotePrefix", typeof(string));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="QuotePrefix.set"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> QuotePrefixSetString {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_QuotePrefix", 20)]
            set {
                // typeof(void) is the setter's return type, followed by the string value it
                // receives.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, string>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"set_QuotePrefix", typeof(void), typeof(string));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="QuoteSuffix.get"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> QuoteSuffixGet {
            // QuoteSuffix is detoured separately from QuotePrefix. A test faking quoting usually
            // needs both, or the two ends of an identifier will come from different sources.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_QuoteSuffix", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, string>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"get_QuoteSuffix", typeof(string));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref="QuoteSuffix.set"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> QuoteSuffixSetString {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_QuoteSuffix", 20)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlCommandBuilder, string>(value), typeof(global::Npgsql.NpgsqlCommandBuilder), Instance, @"set_QuoteSuffix", typeof(void), typeof(string));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref=".ctor"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlCommandBuilder> Constructor {
            // Replaces the parameterless constructor for every builder created while detours are
            // active. The delegate receives the new, not yet initialised object, and the real
            // constructor body does not run in its place. To attach per-object shims to builders
            // the test never creates itself, wrap that object inside the delegate with new
            // ShimNpgsqlCommandBuilder(instance).
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod(".ctor", 20)]
            set {
                // Null is passed instead of Instance, so the detour covers the whole type. The
                // value goes in without Uncurrify because the delegate already takes the builder
                // as its first argument.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @".ctor", typeof(void));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref=".cctor"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action StaticConstructor {
            // Replaces the type initializer of NpgsqlCommandBuilder. The runtime runs a type
            // initializer at most once per application domain, so this detour only matters if it
            // is in place before the type is first touched. A delegate set after that point has no
            // initializer left to replace.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod(".cctor", 40)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), @".cctor", typeof(void));
            }
        }

        /// <summary>
        /// Defines the shim implementation for <see cref=".ctor"/> of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlCommandBuilder, global::Npgsql.NpgsqlDataAdapter> ConstructorNpgsqlDataAdapter {
            // Works like the parameterless constructor shim but only for the overload that takes
            // an NpgsqlDataAdapter. Each constructor overload needs its own delegate, and setting
            // one leaves the other untouched.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod(".ctor", 20)]
            set {
                // The trailing NpgsqlDataAdapter type selects this overload. Without it, the call
                // would name the same member as the parameterless constructor shim.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @".ctor", typeof(void), typeof(global::Npgsql.NpgsqlDataAdapter));
            }
        }

        /// <summary>
        /// Contains shims for operations that target all runtime instances of <see cref="global::Npgsql.NpgsqlCommandBuilder" />.
        /// </summary>
        public static class AllInstances {
            /// <summary>
            /// Defines the shim implementation for <see cref="SetRowUpdatingHandler(System.Data.Common.DbDataAdapter)"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlCommandBuilder, global::System.Data.Common.DbDataAdapter> SetRowUpdatingHandlerDbDataAdapter {
                // AllInstances delegates take the builder as their first argument. So the value
                // goes to the runtime unchanged, and null is passed in place of an instance,
                // making the detour apply to every builder, existing or new.
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("SetRowUpdatingHandler", 36)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"SetRowUpdatingHandler", typeof(void), typeof(global::System.Data.Common.DbDataAdapter));
                }
            }

            /// <summary>
            /// Defines the shim implementation for <see cref="RowUpdatingHandler(object, NpgsqlRowUpdatingEventArgs)"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlCommandBuilder, object, global::NpgsqlRowUpdatingEventArgs> RowUpdatingHandlerObjectNpgsqlRowUpdatingEventArgs {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("RowUpdatingHandler", 36)]
                set {
                    // As above, the parameter types must follow the real signature: object first,
                    // then the event args from the global namespace.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"RowUpdatingHandler", typeof(void), typeof(object), typeof(global::NpgsqlRowUpdatingEventArgs));
                }
            }

            /// <summary>
            /// Defines the shim implementation for <see cref="ApplyParameterInfo(System.Data.Common.DbParameter, DataRow, StatementType, bool)"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlCommandBuilder, global::System.Data.Common.DbParameter, global::System.Data.DataRow, global::System.Data.StatementType, bool> ApplyParameterInfoDbParameterDataRowStatementTypeBoolean {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ApplyParameterInfo", 36)]
                set {
                    // Four parameter types after the return type, in declaration order. Reordering
                    // them would make the name and types no longer match the real
                    // ApplyParameterInfo.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"ApplyParameterInfo", typeof(void), typeof(global::System.Data.Common.DbParameter), typeof(global::System.Data.DataRow), typeof(global::System.Data.StatementType), typeof(bool));
                }
            }

            /// <summary>
            /// Defines the shim implementation for <see cref="GetInsertCommand()"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlCommandBuilder, global::Npgsql.NpgsqlCommand> GetInsertCommand {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetInsertCommand", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"GetInsertCommand", typeof(global::Npgsql.NpgsqlCommand));
                }
            }

            /// <summary>
            /// Defines the shim implementation for <see cref="GetInsertCommand(bool)"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlCommandBuilder, bool, global::Npgsql.NpgsqlCommand> GetInsertCommandBoolean {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetInsertCommand", 20)]
                set {
                    // The trailing bool again separates this from the parameterless
                    // GetInsertCommand, here for all instances.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"GetInsertCommand", typeof(global::Npgsql.NpgsqlCommand), typeof(bool));
                }
            }

            /// <summary>
            /// Defines the shim implementation for <see cref="GetUpdateCommand()"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlCommandBuilder, global::Npgsql.NpgsqlCommand> GetUpdateCommand {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetUpdateCommand", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"GetUpdateCommand", typeof(global::Npgsql.NpgsqlCommand));
                }
            }

            /// <summary>
            /// Defines the shim implementation for <see cref="GetUpdateCommand(bool)"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlCommandBuilder, bool, global::Npgsql.NpgsqlCommand> GetUpdateCommandBoolean {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetUpdateCommand", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"GetUpdateCommand", typeof(global::Npgsql.NpgsqlCommand), typeof(bool));
                }
            }

            /// <summary>
            /// Defines the shim implementation for <see cref="GetDeleteCommand()"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlCommandBuilder, global::Npgsql.NpgsqlCommand> GetDeleteCommand {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetDeleteCommand", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"GetDeleteCommand", typeof(global::Npgsql.NpgsqlCommand));
                }
            }

            /// <summary>
            /// Defines the shim implementation for <see cref="GetDeleteCommand(bool)"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlCommandBuilder, bool, global::Npgsql.NpgsqlCommand> GetDeleteCommandBoolean {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetDeleteCommand", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"GetDeleteCommand", typeof(global::Npgsql.NpgsqlCommand), typeof(bool));
                }
            }

            /// <summary>
            /// Defines the shim implementation for <see cref="GetParameterName(int)"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlCommandBuilder, int, string> GetParameterNameInt32 {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetParameterName", 36)]
                set {
                    // The int overload of GetParameterName for every builder. The string overload
                    // below needs its own delegate.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"GetParameterName", typeof(string), typeof(int));
                }
            }

            /// <summary>
            /// Defines the shim implementation for <see cref="GetParameterName(string)"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlCommandBuilder, string, string> GetParameterNameString {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetParameterName", 36)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"GetParameterName", typeof(string), typeof(string));
                }
            }

            /// <summary>
            /// Defines the shim implementation for <see cref="GetParameterPlaceholder(int)"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlCommandBuilder, int, string> GetParameterPlaceholderInt32 {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetParameterPlaceholder", 36)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"GetParameterPlaceholder", typeof(string), typeof(int));
                }
            }

            /// <summary>
            /// Defines the shim implementation for <see cref="QuoteIdentifier(string)"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlCommandBuilder, string, string> QuoteIdentifierString {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("QuoteIdentifier", 20)]
                set {
                    // The delegate receives the builder first and then the identifier, and
                    // whatever it returns is what callers see as the quoted name.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"QuoteIdentifier", typeof(string), typeof(string));
                }
            }

            /// <summary>
            /// Defines the shim implementation for <see cref="UnquoteIdentifier(string)"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlCommandBuilder, string, string> UnquoteIdentifierString {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("UnquoteIdentifier", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"UnquoteIdentifier", typeof(string), typeof(string));
                }
            }

            /// <summary>
            /// Defines the shim implementation for <see cref="QuotePrefix.get"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlCommandBuilder, string> QuotePrefixGet {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_QuotePrefix", 20)]
                set {
                    // Getter of QuotePrefix for every builder. It does not cover the setter, which
                    // has its own entry below.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"get_QuotePrefix", typeof(string));
                }
            }

            /// <summary>
            /// Defines the shim implementation for <see cref="QuotePrefix.set"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlCommandBuilder, string> QuotePrefixSetString {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_QuotePrefix", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"set_QuotePrefix", typeof(void), typeof(string));
                }
            }

            /// <summary>
            /// Defines the shim implementation for <see cref="QuoteSuffix.get"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlCommandBuilder, string> QuoteSuffixGet {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_QuoteSuffix", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"get_QuoteSuffix", typeof(string));
                }
            }

            /// <summary>
            /// Defines the shim implementation for <see cref="QuoteSuffix.set"/> of all instances of <see cref="global::Npgsql.NpgsqlCommandBuilder"/>.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlCommandBuilder, string> QuoteSuffixSetString {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_QuoteSuffix", 20)]
                set {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                                value, typeof(global::Npgsql.NpgsqlCommandBuilder), null, @"set_QuoteSuffix", typeof(void), typeof(string));
                }
            }
        }
    }
}

/*
 * Redirects calls on Npgsql's NpgsqlCommand to delegates supplied by a test, using the Microsoft
 * Fakes shim runtime, so tests can replace its public and non-public members without changing the
 * class. A ShimNpgsqlCommand built around one command installs detours that fire only for that
 * object. The nested AllInstances class installs the same detours for every NpgsqlCommand, and the
 * static members cover constructors, the type initializer and static helpers. Each write-only
 * property gives the runtime a delegate plus the target's member name, return type and parameter
 * types, which together select one overload. The Behavior setters choose what members without an
 * assigned delegate do, and shims act only while a Fakes ShimsContext is open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Stubs;

namespace Npgsql.Fakes
{
    /// <summary>Shim for Npgsql.NpgsqlCommand that is designed for use with Microsoft Fakes.</summary>
    [Microsoft.QualityTools.Testing.Fakes.Shims.ShimClass(typeof(NpgsqlCommand))]
    [DebuggerDisplay("Shim of NpgsqlCommand")]
    [DebuggerNonUserCode]
    public class ShimNpgsqlCommand : Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<NpgsqlCommand>
    {
        /// <summary>
        /// Initializes a shim object of type <see cref="Npgsql.NpgsqlCommand"/> with default behavior.
        /// </summary>
        public ShimNpgsqlCommand()
        {
        }
    
        /// <summary>Initializes a shim object of type <see cref="Npgsql.NpgsqlCommand"/> bound to a specified instance.</summary>
        /// <param name="instance">
        /// Instance that the shim will be bound to. This is the instance that will be passed to all shim delegates as the 'this' parameter.
        /// </param>
        public ShimNpgsqlCommand(NpgsqlCommand instance) : base(instance)
        {
        }
        
   

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.AddFunctionColumnListSupport(System.Text.StringBuilder sqlBuf)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Text.StringBuilder> AddFunctionColumnListSupportStringBuilder {
            // The member name and binding flags in this attribute must describe the same method as
            // the runtime call below. If the real method is renamed or its visibility changes,
            // edit both places, because the string "AddFunctionColumnListSupport" is the only link
            // to it.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("AddFunctionColumnListSupport", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Uncurrify turns the test's delegate, which takes only the StringBuilder, into
                // one that also takes the command as its first argument. Passing Instance limits
                // the detour to the bound command, and the one-element type array selects the
                // overload that takes a StringBuilder.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, System.Text.StringBuilder>(), typeof(NpgsqlCommand), Instance, "AddFunctionColumnListSupport", typeof(void), new[] { typeof(System.Text.StringBuilder) });
            }
        }
    

        #region Behavior
    
        /// <summary>Sets the shim behavior to use the original implementation (call the real method).</summary>
        public static void BehaveAsCurrent() {
            // Goes through the static Behavior setter below, so it replaces any fallback attached
            // to the type earlier, and it affects the type as a whole rather than only this shim's
            // bound instance.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
    
        /// <summary>Sets the shim behavior to throw a NotImplementedException whenever any of its methods are invoked.</summary>
        public static void BehaveAsNotImplemented() {
            // Makes a test fail with NotImplementedException as soon as the code under test
            // reaches a command member that the test did not shim, which shows exactly which
            // members the code touches.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

        /// <summary>Assigns default behavior to all instance methods.</summary>
        public static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior {
            // Write-only and static, so a value can be assigned but never read back. It is the
            // single path that both BehaveAs helpers above use to change the type's fallback
            // behavior.
            set {
                // Only the Type is passed, with no instance, so the chosen behavior applies to
                // NpgsqlCommand members in general and not to one bound object.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(NpgsqlCommand), value);
            }
        }
        #endregion
    
        #region Bind
    
        /// <summary>Binds the shim to an instance of the indicated type.</summary>
        /// <param name="target">The shim to bind to the indicated instance.</param>
        /// <returns>
        /// The current shim instance that can be used for behavior assignment or further binding.
        /// </returns>
        public ShimNpgsqlCommand Bind(System.ComponentModel.IComponent target) {
            // The null check runs before the runtime is called, so a missing target fails at once
            // with an ArgumentNullException that names the "target" parameter.
            if (target == null) {
                // The parameter name given here must match the method's parameter, so that callers
                // and tools report the right argument.
                throw new ArgumentNullException("target");
            }
            // The third type argument names the interface whose members are bound. The four Bind
            // overloads differ only in that argument: IComponent here, then IDbCommand, ICloneable
            // and IDisposable.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<NpgsqlCommand, ShimNpgsqlCommand, System.ComponentModel.IComponent>(this, target);
            // Returning this lets a test chain several Bind calls, or go on assigning delegates to
            // the same shim in one expression.
            return this;
        }
    
    
        /// <summary>Binds the shim to an instance of the indicated type.</summary>
        /// <param name="target">The shim to bind to the indicated instance.</param>
        /// <returns>
        /// The current shim instance that can be used for behavior assignment or further binding.
        /// </returns>
        public ShimNpgsqlCommand Bind(System.Data.IDbCommand target) {
            // Same guard as the IComponent overload. A null IDbCommand never reaches
            // ShimRuntime.Bind.
            if (target == null) {
                throw new ArgumentNullException("target");
            }
            // Binds the IDbCommand interface, which covers the ADO.NET command surface that code
            // written against the interface calls, rather than the concrete NpgsqlCommand members.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<NpgsqlCommand, ShimNpgsqlCommand, System.Data.IDbCommand>(this, target);
            // Returns this shim, not the target, so chained calls keep configuring the same shim.
            return this;
        }
    
    
        /// <summary>Binds the shim to an instance of the indicated type.</summary>
        /// <param name="target">The shim to bind to the indicated instance.</param>
        /// <returns>
        /// The current shim instance that can be used for behavior assignment or further binding.
        /// </returns>
        public ShimNpgsqlCommand Bind(System.ICloneable target) {
            // Rejects null in the same way before any binding is attempted, keeping the four
            // overloads consistent.
            if (target == null) {
                throw new ArgumentNullException("target");
            }
            // Binding through ICloneable is separate from the SystemICloneableClone property
            // further down. That property detours the explicit interface method on NpgsqlCommand
            // itself, while this call hands the interface to the runtime's binding logic.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<NpgsqlCommand, ShimNpgsqlCommand, System.ICloneable>(this, target);
            // As with the other overloads, returning this allows the fluent chaining that the
            // return summary describes.
            return this;
        }
    
    
        /// <summary>Binds the shim to an instance of the indicated type.</summary>
        /// <param name="target">The shim to bind to the indicated instance.</param>
        /// <returns>
        /// The current shim instance that can be used for behavior assignment or further binding.
        /// </returns>
        public ShimNpgsqlCommand Bind(System.IDisposable target) {
            // The last of the four Bind guards. A null IDisposable stops here before the runtime
            // is involved.
            if (target == null) {
                throw new ArgumentNullException("target");
            }
            // IDisposable is the interface through which a using block disposes the command, so
            // binding it affects code that disposes through that interface.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<NpgsqlCommand, ShimNpgsqlCommand, System.IDisposable>(this, target);
            // Returns the same shim so the binding can be combined with other setup in one
            // statement.
            return this;
        }
    
        #endregion

        #region BindParameters

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.BindParameters()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action BindParameters {
            // BindParameters is non-public, so the attribute says NonPublic and the call below
            // uses SetShimNonPublicInstance. The two must agree, or the attribute no longer
            // describes the same member the runtime detours.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("BindParameters", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // The delegate is a plain Action. Uncurrify with NpgsqlCommand as its only type
                // argument adds the receiver parameter, and new Type[0] selects the parameterless
                // overload.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand>(), typeof(NpgsqlCommand), Instance, "BindParameters", typeof(void), new Type[0]);
            }
        }

        #endregion

        #region Cancel

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.Cancel()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action Cancel {
            // Cancel is public, so this pairs Public flags with SetShimPublicInstance, unlike the
            // non-public helpers around it.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("Cancel", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Once assigned, calling Cancel on the bound command runs the test's Action
                // instead of the real method. Other commands keep their normal behavior unless
                // AllInstances.Cancel is also set.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand>(), typeof(NpgsqlCommand), Instance, "Cancel", typeof(void), new Type[0]);
            }
        }

        #endregion

        #region CheckConnectionState

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CheckConnectionState()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action CheckConnectionState {
            // A non-public instance method with no parameters and no result, shimmed the same way
            // as BindParameters.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("CheckConnectionState", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Replacing this with an empty Action lets a test run command code without
                // whatever connection state checks the real method performs.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand>(), typeof(NpgsqlCommand), Instance, "CheckConnectionState", typeof(void), new Type[0]);
            }
        }

        #endregion

        #region CheckFunctionNeedsColumnDefinitionList

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CheckFunctionNeedsColumnDefinitionList()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Boolean> CheckFunctionNeedsColumnDefinitionList {
            // The Func<bool> produces the value the real method would return, so a test can force
            // either answer of this check.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("CheckFunctionNeedsColumnDefinitionList", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // typeof(System.Boolean) must match the real return type exactly. Uncurrify's
                // second type argument, bool, is the same type under its C# alias.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, bool>(), typeof(NpgsqlCommand), Instance, "CheckFunctionNeedsColumnDefinitionList", typeof(System.Boolean), new Type[0]);
            }
        }

        #endregion

        #region ClearPoolAndCreateException

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ClearPoolAndCreateException(System.Exception e)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Exception, NpgsqlException> ClearPoolAndCreateExceptionException {
            // The member name carries no parameter types, so the type array in the call below is
            // what picks the overload that takes an Exception.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ClearPoolAndCreateException", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Uncurrify takes three type arguments here, in this order: the receiver
                // NpgsqlCommand, the Exception parameter and the NpgsqlException result. That
                // order matches Func<Exception, NpgsqlException> with the receiver placed in
                // front.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, System.Exception, Npgsql.NpgsqlException>(), typeof(NpgsqlCommand), Instance, "ClearPoolAndCreateException", typeof(Npgsql.NpgsqlException), new[] { typeof(System.Exception) });
            }
        }
    

        #endregion

        #region Clone

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.Clone()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Npgsql.NpgsqlCommand> Clone {
            // This is the public Clone that returns NpgsqlCommand. The explicit
            // System.ICloneable.Clone is a separate method with its own property,
            // SystemICloneableClone, so a test that covers both call paths must set both.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("Clone", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The declared return type is typeof(Npgsql.NpgsqlCommand), not object, and that
                // is what tells this overload apart from the interface version in the runtime's
                // lookup.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, NpgsqlCommand>(), typeof(NpgsqlCommand), Instance, "Clone", typeof(Npgsql.NpgsqlCommand), new Type[0]);
            }
        }

        #endregion

        #region CommandText

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CommandText.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.String> CommandTextGet {
            // A property is shimmed through its accessor method, so the name here is
            // "get_CommandText" and not the property name.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_CommandText", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Returning a fixed string from this Func makes every read of CommandText on the
                // bound command see that string, whatever was assigned to it.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, string>(), typeof(NpgsqlCommand), Instance, "get_CommandText", typeof(System.String), new Type[0]);
            }
        }

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CommandText.set(System.String value)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.String> CommandTextSetString {
            // The setter accessor "set_CommandText" is detoured separately from the getter.
            // Shimming only one leaves the other running the real code.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_CommandText", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The setter returns void and takes one String, which is what typeof(void) and the
                // one-element type array state.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, string>(), typeof(NpgsqlCommand), Instance, "set_CommandText", typeof(void), new[] { typeof(System.String) });
            }
        }
        #endregion

        #region CommandTimeout

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CommandTimeout.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Int32> CommandTimeoutGet {
            // Reading CommandTimeout on the bound command calls this Func<int> instead of the real
            // getter once it is assigned.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_CommandTimeout", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // new Type[0] marks the getter as parameterless. The matching setter below passes
                // Int32 instead.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, int>(), typeof(NpgsqlCommand), Instance, "get_CommandTimeout", typeof(System.Int32), new Type[0]);
            }
        }

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CommandTimeout.set(System.Int32 value)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Int32> CommandTimeoutSetInt32 {
            // This detours the property setter set_CommandTimeout. The non-public
            // SetCommandTimeout method further down is a different member with its own shim.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_CommandTimeout", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The Int32 in the type array has to match the property's type exactly for the
                // runtime to find set_CommandTimeout.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, int>(), typeof(NpgsqlCommand), Instance, "set_CommandTimeout", typeof(void), new[] { typeof(System.Int32) });
            }
        }
        #endregion

        #region CommandType

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CommandType.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Data.CommandType> CommandTypeGet {
            // The CommandType values are System.Data.CommandType enum members, so the Func returns
            // that enum and not an int.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_CommandType", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The enum type is passed both as Uncurrify's result type argument and as the
                // declared return type. Both must name the same type.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, System.Data.CommandType>(), typeof(NpgsqlCommand), Instance, "get_CommandType", typeof(System.Data.CommandType), new Type[0]);
            }
        }

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CommandType.set(System.Data.CommandType value)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Data.CommandType> CommandTypeSetCommandType {
            // Lets a test watch or block assignments to CommandType on the bound command without
            // the real setter running.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_CommandType", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The single parameter is the CommandType enum, matched through
                // typeof(System.Data.CommandType).
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, System.Data.CommandType>(), typeof(NpgsqlCommand), Instance, "set_CommandType", typeof(void), new[] { typeof(System.Data.CommandType) });
            }
        }
        #endregion

        #region Connection

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.Connection.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Npgsql.NpgsqlConnection> ConnectionGet {
            // The public Connection getter returns NpgsqlConnection. The protected DbConnection
            // getter further down is a separate member and keeps its real behavior unless it is
            // shimmed too.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_Connection", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Uncurrify<NpgsqlCommand, NpgsqlConnection> adds the receiver in front of a Func
                // that only produces the connection.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, NpgsqlConnection>(), typeof(NpgsqlCommand), Instance, "get_Connection", typeof(Npgsql.NpgsqlConnection), new Type[0]);
            }
        }

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.Connection.set(Npgsql.NpgsqlConnection value)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Npgsql.NpgsqlConnection> ConnectionSetNpgsqlConnection {
            // Both the public Connection setter and the protected DbConnection setter are listed.
            // Code that assigns through a DbCommand reference goes through the protected one.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_Connection", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The parameter type is the concrete NpgsqlConnection, matching the public
                // property and not the DbConnection base type.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, NpgsqlConnection>(), typeof(NpgsqlCommand), Instance, "set_Connection", typeof(void), new[] { typeof(Npgsql.NpgsqlConnection) });
            }
        }
        #endregion

    

        #region .ctor

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.NpgsqlCommand()</summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Npgsql.NpgsqlCommand> Constructor {
            // Static, because no shim instance exists before an object is built. The delegate
            // receives the command under construction as its first argument, in place of the real
            // constructor body.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod(".ctor", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // null replaces Instance, so every parameterless construction is detoured, and the
                // delegate is passed without Uncurrify because it already takes the receiver.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, ".ctor", typeof(void), new Type[0]);
            }
        }
    
        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.NpgsqlCommand(System.String cmdText)</summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Npgsql.NpgsqlCommand, System.String> ConstructorString {
            // All constructor overloads share the name ".ctor". Only the parameter type arrays in
            // the runtime calls tell them apart.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod(".ctor", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The one-element array with String selects the constructor that takes only the
                // command text.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, ".ctor", typeof(void), new[] { typeof(System.String) });
            }
        }
    
        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.NpgsqlCommand(System.String cmdText, Npgsql.NpgsqlConnection connection)</summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Npgsql.NpgsqlCommand, System.String, Npgsql.NpgsqlConnection> ConstructorStringNpgsqlConnection {
            // Covers the two-argument constructor. The delegate's parameter order matches the
            // constructor's, after the leading command.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod(".ctor", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // String then NpgsqlConnection, in that order. Swapping them in the array would
                // describe a constructor with a different signature.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, ".ctor", typeof(void), new[] { typeof(System.String), typeof(Npgsql.NpgsqlConnection) });
            }
        }
    
        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.NpgsqlCommand(System.String cmdText, Npgsql.NpgsqlConnection connection, Npgsql.NpgsqlTransaction transaction)</summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Npgsql.NpgsqlCommand, System.String, Npgsql.NpgsqlConnection, Npgsql.NpgsqlTransaction> ConstructorStringNpgsqlConnectionNpgsqlTransaction {
            // The three-argument constructor, which also takes a transaction. It gets its own
            // shim, separate from the shorter overloads.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod(".ctor", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Three parameter types are listed in declaration order, and the return type is
                // void, as for every constructor.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, ".ctor", typeof(void), new[] { typeof(System.String), typeof(Npgsql.NpgsqlConnection), typeof(Npgsql.NpgsqlTransaction) });
            }
        }
        #endregion

        #region CreateDbParameter

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CreateDbParameter()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Data.Common.DbParameter> CreateDbParameter {
            // In ADO.NET, DbCommand declares CreateDbParameter as protected, which is why the
            // flags say NonPublic here. The public CreateParameter just below is shimmed
            // separately.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("CreateDbParameter", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // The declared return type is the DbParameter base type, not NpgsqlParameter,
                // because that is the signature of the protected member.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, System.Data.Common.DbParameter>(), typeof(NpgsqlCommand), Instance, "CreateDbParameter", typeof(System.Data.Common.DbParameter), new Type[0]);
            }
        }

        #endregion

        #region CreateParameter

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CreateParameter()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Npgsql.NpgsqlParameter> CreateParameter {
            // The public CreateParameter returns NpgsqlParameter. Code that calls it directly on
            // an NpgsqlCommand goes through this shim.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("CreateParameter", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Uncurrify's result type argument is NpgsqlParameter, which matches the
                // typeof(Npgsql.NpgsqlParameter) passed as the return type.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, NpgsqlParameter>(), typeof(NpgsqlCommand), Instance, "CreateParameter", typeof(Npgsql.NpgsqlParameter), new Type[0]);
            }
        }

        #endregion

        #region DbConnection

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.DbConnection.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Data.Common.DbConnection> DbConnectionGet {
            // DbConnection is a protected property on DbCommand, so its getter is shimmed as a
            // non-public accessor.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_DbConnection", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Returns the DbConnection base type, matching the protected property's signature
                // rather than the public Connection's.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, System.Data.Common.DbConnection>(), typeof(NpgsqlCommand), Instance, "get_DbConnection", typeof(System.Data.Common.DbConnection), new Type[0]);
            }
        }

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.DbConnection.set(System.Data.Common.DbConnection value)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Data.Common.DbConnection> DbConnectionSetDbConnection {
            // A protected setter, detoured separately from the public Connection setter.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_DbConnection", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // The parameter is typed as DbConnection. Listing NpgsqlConnection here would not
                // match the protected accessor.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, System.Data.Common.DbConnection>(), typeof(NpgsqlCommand), Instance, "set_DbConnection", typeof(void), new[] { typeof(System.Data.Common.DbConnection) });
            }
        }
        #endregion

        #region DbParameterCollection

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.DbParameterCollection.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Data.Common.DbParameterCollection> DbParameterCollectionGet {
            // Only a getter is shimmed for DbParameterCollection, because the region lists no
            // setter for it.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_DbParameterCollection", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // The result type DbParameterCollection is the base collection type that the
                // protected DbCommand property declares.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, System.Data.Common.DbParameterCollection>(), typeof(NpgsqlCommand), Instance, "get_DbParameterCollection", typeof(System.Data.Common.DbParameterCollection), new Type[0]);
            }
        }

        #endregion

        #region DbTransaction

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.DbTransaction.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Data.Common.DbTransaction> DbTransactionGet {
            // The protected transaction getter. The public Transaction getter near the end has its
            // own shim.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_DbTransaction", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // A null-returning Func would make the bound command report no transaction through
                // this protected path.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, System.Data.Common.DbTransaction>(), typeof(NpgsqlCommand), Instance, "get_DbTransaction", typeof(System.Data.Common.DbTransaction), new Type[0]);
            }
        }

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.DbTransaction.set(System.Data.Common.DbTransaction value)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Data.Common.DbTransaction> DbTransactionSetDbTransaction {
            // Setting a transaction through a DbCommand reference reaches this protected setter,
            // not TransactionSetNpgsqlTransaction.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_DbTransaction", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // DbTransaction is the parameter type, matching the base-class signature.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, System.Data.Common.DbTransaction>(), typeof(NpgsqlCommand), Instance, "set_DbTransaction", typeof(void), new[] { typeof(System.Data.Common.DbTransaction) });
            }
        }
        #endregion

        #region DesignTimeVisible

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.DesignTimeVisible.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Boolean> DesignTimeVisibleGet {
            // Read by designers through the public DesignTimeVisible getter, which this Func
            // replaces on the bound command.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_DesignTimeVisible", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Uses bool as Uncurrify's result type and System.Boolean as the declared return
                // type. Both name the same runtime type.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, bool>(), typeof(NpgsqlCommand), Instance, "get_DesignTimeVisible", typeof(System.Boolean), new Type[0]);
            }
        }

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.DesignTimeVisible.set(System.Boolean value)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Boolean> DesignTimeVisibleSetBoolean {
            // The matching setter takes one Boolean, which is the only difference from the getter
            // above besides the name.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_DesignTimeVisible", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // typeof(void) is the return type because property setters return nothing.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, bool>(), typeof(NpgsqlCommand), Instance, "set_DesignTimeVisible", typeof(void), new[] { typeof(System.Boolean) });
            }
        }
    

        #endregion

        #region ExecuteBlind

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ExecuteBlind()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action ExecuteBlind {
            // A non-public parameterless method with no result, shimmed the same way as
            // BindParameters and CheckConnectionState.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ExecuteBlind", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // An empty Action here turns calls to ExecuteBlind on the bound command into
                // no-ops.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand>(), typeof(NpgsqlCommand), Instance, "ExecuteBlind", typeof(void), new Type[0]);
            }
        }

        #endregion

        #region ExecuteDbDataReader

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ExecuteDbDataReader(System.Data.CommandBehavior behavior)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Data.CommandBehavior, System.Data.Common.DbDataReader> ExecuteDbDataReaderCommandBehavior {
            // ExecuteDbDataReader is the protected member that DbCommand's own ExecuteReader
            // calls. Code holding the command as a DbCommand may reach it, while code calling
            // NpgsqlCommand.ExecuteReader uses the shims below.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ExecuteDbDataReader", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Uncurrify takes the receiver, the CommandBehavior parameter and the DbDataReader
                // result, in the same order as the Func plus the leading command.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, System.Data.CommandBehavior, System.Data.Common.DbDataReader>(), typeof(NpgsqlCommand), Instance, "ExecuteDbDataReader", typeof(System.Data.Common.DbDataReader), new[] { typeof(System.Data.CommandBehavior) });
            }
        }

        #endregion

        #region ExecuteNonQuery

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ExecuteNonQuery()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Int32> ExecuteNonQuery {
            // The Func<int> stands in for the affected-row count that ExecuteNonQuery reports. For
            // example, returning 3 makes the bound command report three rows with no database
            // involved.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ExecuteNonQuery", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Parameterless, so new Type[0] is used. The int result type appears both in
                // Uncurrify and as typeof(System.Int32).
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, int>(), typeof(NpgsqlCommand), Instance, "ExecuteNonQuery", typeof(System.Int32), new Type[0]);
            }
        }

        #endregion

        #region ExecuteReader

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ExecuteReader()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Npgsql.NpgsqlDataReader> ExecuteReader {
            // The first of two public ExecuteReader overloads. This one takes no arguments.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ExecuteReader", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The empty type array is what makes the runtime pick the parameterless
                // ExecuteReader over the CommandBehavior overload.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, NpgsqlDataReader>(), typeof(NpgsqlCommand), Instance, "ExecuteReader", typeof(Npgsql.NpgsqlDataReader), new Type[0]);
            }
        }

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ExecuteReader(System.Data.CommandBehavior behavior)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Data.CommandBehavior, Npgsql.NpgsqlDataReader> ExecuteReaderCommandBehavior {
            // The same member name as above. The attribute alone cannot tell the two overloads
            // apart.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ExecuteReader", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The one-element array holding CommandBehavior selects the second overload. The
                // delegate receives the behavior flags the caller passed.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, System.Data.CommandBehavior, NpgsqlDataReader>(), typeof(NpgsqlCommand), Instance, "ExecuteReader", typeof(Npgsql.NpgsqlDataReader), new[] { typeof(System.Data.CommandBehavior) });
            }
        }
        #endregion

        #region ExecuteScalar

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ExecuteScalar()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Object> ExecuteScalar {
            // ExecuteScalar returns object, so the Func can hand back any boxed value or null as
            // the scalar result.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ExecuteScalar", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // typeof(System.Object) must stay the declared return type even if the test's Func
                // always returns a specific type.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, object>(), typeof(NpgsqlCommand), Instance, "ExecuteScalar", typeof(System.Object), new Type[0]);
            }
        }

        #endregion
        #region ExpectedTypes

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ExpectedTypes.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Type[]> ExpectedTypesGet {
            // A non-public property whose value is an array of Type objects. The getter is shimmed
            // through "get_ExpectedTypes".
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_ExpectedTypes", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // The result type is System.Type[], and it is given in both Uncurrify and the
                // declared return type.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, System.Type[]>(), typeof(NpgsqlCommand), Instance, "get_ExpectedTypes", typeof(System.Type[]), new Type[0]);
            }
        }

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ExpectedTypes.set(System.Type[] value)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Type[]> ExpectedTypesSetTypeArray {
            // The setter takes the whole array as a single argument, so the type array holds one
            // element, typeof(System.Type[]).
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_ExpectedTypes", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // A one-element array whose element is the array type. It is not a list of several
                // types.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, System.Type[]>(), typeof(NpgsqlCommand), Instance, "set_ExpectedTypes", typeof(void), new[] { typeof(System.Type[]) });
            }
        }
        #endregion

        #region GetClearCommandText

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.GetClearCommandText()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Text.StringBuilder> GetClearCommandText {
            // A non-public method that returns a StringBuilder. A test can supply its own builder
            // to control the text that callers of GetClearCommandText see.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetClearCommandText", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // The return type is System.Text.StringBuilder, the same as GetCommandText and
                // GetPreparedCommandText, so the member name alone identifies which method is
                // detoured.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, System.Text.StringBuilder>(), typeof(NpgsqlCommand), Instance, "GetClearCommandText", typeof(System.Text.StringBuilder), new Type[0]);
            }
        }

        #endregion

        #region GetCommandText

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.GetCommandText()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Text.StringBuilder> GetCommandText {
            // Same shape as GetClearCommandText: no parameters and a StringBuilder result. Only
            // the name string differs.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetCommandText", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Detours GetCommandText on the bound command alone. AllInstances.GetCommandText
                // covers every command.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, System.Text.StringBuilder>(), typeof(NpgsqlCommand), Instance, "GetCommandText", typeof(System.Text.StringBuilder), new Type[0]);
            }
        }

        #endregion

        #region GetParseCommandText

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.GetParseCommandText()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.String> GetParseCommandText {
            // Unlike the StringBuilder text methods, this one returns a plain string, as the
            // Func<string> shows.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetParseCommandText", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // typeof(System.String) and Uncurrify's string argument name the same type.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, string>(), typeof(NpgsqlCommand), Instance, "GetParseCommandText", typeof(System.String), new Type[0]);
            }
        }

        #endregion

        #region GetPrepareCommandText

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.GetPrepareCommandText()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.String> GetPrepareCommandText {
            // Returns a string like GetParseCommandText. The runtime tells the two apart only by
            // their names.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetPrepareCommandText", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // new Type[0] records that GetPrepareCommandText takes no arguments.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, string>(), typeof(NpgsqlCommand), Instance, "GetPrepareCommandText", typeof(System.String), new Type[0]);
            }
        }

        #endregion

        #region GetPreparedCommandText

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.GetPreparedCommandText()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Text.StringBuilder> GetPreparedCommandText {
            // Its name differs from GetPrepareCommandText by one letter and it returns
            // StringBuilder instead of string. Each needs its own shim.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetPreparedCommandText", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // The return type typeof(System.Text.StringBuilder) has to match the real method,
                // or the runtime will not find it.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, System.Text.StringBuilder>(), typeof(NpgsqlCommand), Instance, "GetPreparedCommandText", typeof(System.Text.StringBuilder), new Type[0]);
            }
        }

        #endregion
        #region LastInsertedOID

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.LastInsertedOID.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Int64> LastInsertedOIDGet {
            // Only a getter exists for LastInsertedOID, and it returns a 64-bit value.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_LastInsertedOID", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // long in Uncurrify and System.Int64 as the declared return type are the same
                // type.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, long>(), typeof(NpgsqlCommand), Instance, "get_LastInsertedOID", typeof(System.Int64), new Type[0]);
            }
        }

        #endregion
        #region Parameters

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.Parameters.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Npgsql.NpgsqlParameterCollection> ParametersGet {
            // Replacing the Parameters getter lets a test hand the bound command a prepared
            // NpgsqlParameterCollection.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_Parameters", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Returns the concrete NpgsqlParameterCollection, unlike the protected
                // DbParameterCollection getter, which returns the base type.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, NpgsqlParameterCollection>(), typeof(NpgsqlCommand), Instance, "get_Parameters", typeof(Npgsql.NpgsqlParameterCollection), new Type[0]);
            }
        }

        #endregion

        #region PassEscapedArray

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.PassEscapedArray(System.Text.StringBuilder builder, System.String array)</summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Text.StringBuilder, System.String> PassEscapedArrayStringBuilderString {
            // A static non-public helper, so the flags say Static and NonPublic and there is no
            // receiver.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("PassEscapedArray", BindingFlags.Static | BindingFlags.NonPublic)]
            set {
                // SetShimNonPublicStatic takes neither Instance nor Uncurrify. The delegate gets
                // the StringBuilder and string arguments directly, and it applies everywhere the
                // helper is called.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(value, typeof(NpgsqlCommand), "PassEscapedArray", typeof(void), new[] { typeof(System.Text.StringBuilder), typeof(System.String) });
            }
        }

        #endregion

        #region PassParam

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.PassParam(System.Text.StringBuilder sqlBuf, Npgsql.NpgsqlParameter parameter)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Text.StringBuilder, Npgsql.NpgsqlParameter> PassParamStringBuilderNpgsqlParameter {
            // An instance method taking a StringBuilder and an NpgsqlParameter. The delegate
            // receives both arguments after Uncurrify adds the command.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("PassParam", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // The type array lists StringBuilder then NpgsqlParameter, in the order the real
                // method declares them.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, System.Text.StringBuilder, NpgsqlParameter>(), typeof(NpgsqlCommand), Instance, "PassParam", typeof(void), new[] { typeof(System.Text.StringBuilder), typeof(Npgsql.NpgsqlParameter) });
            }
        }

        #endregion

        #region Prepare

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.Prepare()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action Prepare {
            // The public Prepare is replaced by a parameterless Action on the bound command only.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("Prepare", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Matched with Public flags and SetShimPublicInstance, like the other public
                // methods.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand>(), typeof(NpgsqlCommand), Instance, "Prepare", typeof(void), new Type[0]);
            }
        }

        #endregion

        #region ReplaceParameterValue

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ReplaceParameterValue(System.String commandText, System.String paramName, System.String rhs)</summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.String, System.String, System.String, System.String> ReplaceParameterValueStringStringString {
            // A static non-public helper taking three strings and returning one. It is set
            // directly on the shim class because there is no instance to bind.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ReplaceParameterValue", BindingFlags.Static | BindingFlags.NonPublic)]
            set {
                // The declared return type is written typeof(string), the same type as
                // System.String. The three-element array fixes the parameter order.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(value, typeof(NpgsqlCommand), "ReplaceParameterValue", typeof(string), new[] { typeof(System.String), typeof(System.String), typeof(System.String) });
            }
        }

        #endregion

        #region SetCommandTimeout

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.SetCommandTimeout()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action SetCommandTimeout {
            // A non-public method distinct from the CommandTimeout property setter. Shimming one
            // does not affect the other.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("SetCommandTimeout", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // The empty type array shows that this method takes no timeout argument, unlike
                // set_CommandTimeout.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand>(), typeof(NpgsqlCommand), Instance, "SetCommandTimeout", typeof(void), new Type[0]);
            }
        }

        #endregion

        #region .cctor

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.NpgsqlCommand()</summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action StaticConstructor {
            // The type initializer is named ".cctor" and is static and non-public, which these
            // flags reflect.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod(".cctor", BindingFlags.Static | BindingFlags.NonPublic)]
            set {
                // A static constructor runs at most once per application domain. This detour only
                // matters if it is in place before NpgsqlCommand is first initialized.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(value, typeof(NpgsqlCommand), ".cctor", typeof(void), new Type[0]);
            }
        }

        #endregion

        #region System.ICloneable.Clone

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.System.ICloneable.Clone()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Object> SystemICloneableClone {
            // An explicit interface implementation is private, so its metadata name includes the
            // interface prefix, which is why the name string is "System.ICloneable.Clone" with
            // NonPublic flags.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("System.ICloneable.Clone", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Returns object, as ICloneable.Clone declares. That return type, together with
                // the name, sets it apart from the public Clone shim.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlCommand, object>(), typeof(NpgsqlCommand), Instance, "System.ICloneable.Clone", typeof(System.Object), new Type[0]);
            }
        }

        #endregion

        #region Transaction

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.Transaction.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Npgsql.NpgsqlTransaction> TransactionGet {
            // The public Transaction getter returns NpgsqlTransaction, separate from the protected
            // DbTransaction getter above.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_Transaction", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // A Func that returns null makes the bound command report no transaction through
                // the public property.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, NpgsqlTransaction>(), typeof(NpgsqlCommand), Instance, "get_Transaction", typeof(Npgsql.NpgsqlTransaction), new Type[0]);
            }
        }

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.Transaction.set(Npgsql.NpgsqlTransaction value)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Npgsql.NpgsqlTransaction> TransactionSetNpgsqlTransaction {
            // Assignments to Transaction on the bound command go to the test's Action instead of
            // the real setter.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_Transaction", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The parameter is the concrete NpgsqlTransaction type. DbTransaction is handled
                // by the protected setter's shim.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, NpgsqlTransaction>(), typeof(NpgsqlCommand), Instance, "set_Transaction", typeof(void), new[] { typeof(Npgsql.NpgsqlTransaction) });
            }
        }
        #endregion

        #region UpdatedRowSource

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.UpdatedRowSource.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Data.UpdateRowSource> UpdatedRowSourceGet {
            // UpdatedRowSource values come from the System.Data.UpdateRowSource enum. The getter
            // returns one of them.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_UpdatedRowSource", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The enum type appears both as Uncurrify's result and as the declared return
                // type.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, System.Data.UpdateRowSource>(), typeof(NpgsqlCommand), Instance, "get_UpdatedRowSource", typeof(System.Data.UpdateRowSource), new Type[0]);
            }
        }

        /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.UpdatedRowSource.set(System.Data.UpdateRowSource value)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Data.UpdateRowSource> UpdatedRowSourceSetUpdateRowSource {
            // This is the last instance-bound shim: the setter for UpdatedRowSource.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_UpdatedRowSource", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Takes one UpdateRowSource argument and returns void, as the type array and
                // typeof(void) state.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlCommand, System.Data.UpdateRowSource>(), typeof(NpgsqlCommand), Instance, "set_UpdatedRowSource", typeof(void), new[] { typeof(System.Data.UpdateRowSource) });
            }
        }

    #endregion
        /// <summary>Provides access to static declaration of all shims within NpgsqlCommand</summary>
        public static class AllInstances
        {
            #region AddFunctionColumnListSupport (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.AddFunctionColumnListSupport(System.Text.StringBuilder sqlBuf)</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand, System.Text.StringBuilder> AddFunctionColumnListSupportStringBuilder {
            // In AllInstances each property is static and its delegate takes the NpgsqlCommand as
            // an explicit first parameter, so one assignment covers every command.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("AddFunctionColumnListSupport", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // null in place of Instance makes the detour apply to all NpgsqlCommand objects.
                // No Uncurrify is needed because the delegate already has the receiver parameter.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "AddFunctionColumnListSupport", typeof(void), new[] { typeof(System.Text.StringBuilder) });
            }}
            #endregion

            #region BindParameters (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.BindParameters()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand> BindParameters {
            // The type-wide version of BindParameters. Its Action receives the command each call
            // is made on.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("BindParameters", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Same name, return type and empty parameter array as the instance shim. Only the
                // null receiver and the unadapted delegate differ.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "BindParameters", typeof(void), new Type[0]);
            }}
            #endregion

            #region Cancel (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.Cancel()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand> Cancel {
            // Lets a test see which command Cancel was called on, because the delegate gets the
            // command as its argument.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("Cancel", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Public, so SetShimPublicInstance is used here too, with null for all instances.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "Cancel", typeof(void), new Type[0]);
            }}
            #endregion

            #region CheckConnectionState (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CheckConnectionState()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand> CheckConnectionState {
            // Detours CheckConnectionState for every command created or used during the test.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("CheckConnectionState", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // The delegate is passed as is. Its single NpgsqlCommand parameter stands for the
                // receiver.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "CheckConnectionState", typeof(void), new Type[0]);
            }}
            #endregion

            #region CheckFunctionNeedsColumnDefinitionList (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CheckFunctionNeedsColumnDefinitionList()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Boolean> CheckFunctionNeedsColumnDefinitionList {
            // The Func takes the command and returns bool, so the answer can depend on which
            // command is asking.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("CheckFunctionNeedsColumnDefinitionList", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // typeof(System.Boolean) must match the real method's return type, exactly as in
                // the instance-bound shim.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "CheckFunctionNeedsColumnDefinitionList", typeof(System.Boolean), new Type[0]);
            }}
            #endregion

            #region ClearPoolAndCreateException (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ClearPoolAndCreateException(System.Exception e)</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Exception, NpgsqlException> ClearPoolAndCreateExceptionException {
            // The Func's first parameter is the command, the second is the Exception argument, and
            // the result is the NpgsqlException.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ClearPoolAndCreateException", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // The one-element Exception array selects the overload, in the same way as the
                // bound version.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "ClearPoolAndCreateException", typeof(Npgsql.NpgsqlException), new[] { typeof(System.Exception) });
            }}
            #endregion

            #region Clone (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.Clone()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, Npgsql.NpgsqlCommand> Clone {
            // This covers the public Clone for every command. The explicit ICloneable version has
            // its own AllInstances property below.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("Clone", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The declared return type NpgsqlCommand distinguishes this from
                // System.ICloneable.Clone, which returns object.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "Clone", typeof(Npgsql.NpgsqlCommand), new Type[0]);
            }}
            #endregion

            #region CommandText (2 methods)

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CommandText.get()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.String> CommandTextGet {
            // Every read of CommandText on any command goes through this Func once it is assigned.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_CommandText", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Uses the accessor name "get_CommandText", as the instance shim does.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "get_CommandText", typeof(System.String), new Type[0]);
            }}

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CommandText.set(System.String value)</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand, System.String> CommandTextSetString {
            // The setter receives the command and the new text, so a test can record what text
            // each command was given.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_CommandText", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // A single String parameter, with the receiver supplied by the runtime as the
                // delegate's first argument.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "set_CommandText", typeof(void), new[] { typeof(System.String) });
            }}
            #endregion

            #region CommandTimeout (2 methods)

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CommandTimeout.get()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Int32> CommandTimeoutGet {
            // Applies to CommandTimeout reads on all commands, returning whatever int the Func
            // computes.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_CommandTimeout", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Parameterless getter, so new Type[0] is used.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "get_CommandTimeout", typeof(System.Int32), new Type[0]);
            }}

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CommandTimeout.set(System.Int32 value)</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand, System.Int32> CommandTimeoutSetInt32 {
            // Detours the property setter on every command. It is separate from
            // AllInstances.SetCommandTimeout.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_CommandTimeout", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The Int32 type in the array must match the property type.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "set_CommandTimeout", typeof(void), new[] { typeof(System.Int32) });
            }}
            #endregion

            #region CommandType (2 methods)

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CommandType.get()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Data.CommandType> CommandTypeGet {
            // Returns the CommandType enum for whichever command is passed in.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_CommandType", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The enum type is the declared return type, matching the real getter.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "get_CommandType", typeof(System.Data.CommandType), new Type[0]);
            }}

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CommandType.set(System.Data.CommandType value)</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand, System.Data.CommandType> CommandTypeSetCommandType {
            // The setter receives both the command and the CommandType being assigned.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_CommandType", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // A single enum parameter, listed in the type array.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "set_CommandType", typeof(void), new[] { typeof(System.Data.CommandType) });
            }}
            #endregion

            #region Connection (2 methods)

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.Connection.get()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, Npgsql.NpgsqlConnection> ConnectionGet {
            // Covers the public Connection getter on all commands. The protected DbConnection
            // getter has its own entry.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_Connection", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Declared return type NpgsqlConnection, matching the public property.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "get_Connection", typeof(Npgsql.NpgsqlConnection), new Type[0]);
            }}

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.Connection.set(Npgsql.NpgsqlConnection value)</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand, Npgsql.NpgsqlConnection> ConnectionSetNpgsqlConnection {
            // Sees every assignment of an NpgsqlConnection to any command's public Connection
            // property.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_Connection", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Parameter typed NpgsqlConnection. Assignments through the DbConnection setter do
                // not reach this shim.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "set_Connection", typeof(void), new[] { typeof(Npgsql.NpgsqlConnection) });
            }}
            #endregion

            #region CreateDbParameter (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CreateDbParameter()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Data.Common.DbParameter> CreateDbParameter {
            // The protected factory, shimmed for all commands. Its Func returns the DbParameter
            // base type.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("CreateDbParameter", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // NonPublic flags with SetShimNonPublicInstance, matching the protected member.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "CreateDbParameter", typeof(System.Data.Common.DbParameter), new Type[0]);
            }}
            #endregion

            #region CreateParameter (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.CreateParameter()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, Npgsql.NpgsqlParameter> CreateParameter {
            // The public factory that returns NpgsqlParameter, detoured for every command.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("CreateParameter", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Public flags and SetShimPublicInstance, with null meaning all instances.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "CreateParameter", typeof(Npgsql.NpgsqlParameter), new Type[0]);
            }}
            #endregion

            #region DbConnection (2 methods)

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.DbConnection.get()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Data.Common.DbConnection> DbConnectionGet {
            // The protected DbConnection getter for every command.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_DbConnection", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Declared return type DbConnection, matching the protected property.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "get_DbConnection", typeof(System.Data.Common.DbConnection), new Type[0]);
            }}

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.DbConnection.set(System.Data.Common.DbConnection value)</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand, System.Data.Common.DbConnection> DbConnectionSetDbConnection {
            // The protected DbConnection setter for all commands. The delegate receives the
            // command and the new connection.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_DbConnection", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // The one-element array holds DbConnection, the base type used by the protected
                // accessor.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "set_DbConnection", typeof(void), new[] { typeof(System.Data.Common.DbConnection) });
            }}
            #endregion

            #region DbParameterCollection (1 methods)

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.DbParameterCollection.get()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Data.Common.DbParameterCollection> DbParameterCollectionGet {
            // Only the getter of DbParameterCollection is covered, as in the instance-bound
            // section.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_DbParameterCollection", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Returns the base collection type, unlike the ParametersGet shim further down.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "get_DbParameterCollection", typeof(System.Data.Common.DbParameterCollection), new Type[0]);
            }}
            #endregion

            #region DbTransaction (2 methods)

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.DbTransaction.get()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Data.Common.DbTransaction> DbTransactionGet {
            // The protected DbTransaction getter, detoured for all commands.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_DbTransaction", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Declared return type DbTransaction, matching the base-class signature.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "get_DbTransaction", typeof(System.Data.Common.DbTransaction), new Type[0]);
            }}

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.DbTransaction.set(System.Data.Common.DbTransaction value)</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand, System.Data.Common.DbTransaction> DbTransactionSetDbTransaction {
            // Assignments through the protected transaction setter on any command reach this
            // Action.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_DbTransaction", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Parameter type DbTransaction. The public Transaction setter has a separate shim.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "set_DbTransaction", typeof(void), new[] { typeof(System.Data.Common.DbTransaction) });
            }}
            #endregion

            #region DesignTimeVisible (2 methods)

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.DesignTimeVisible.get()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Boolean> DesignTimeVisibleGet {
            // Lets a test fix the DesignTimeVisible answer for every command at once.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_DesignTimeVisible", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The Boolean return type matches the real getter.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "get_DesignTimeVisible", typeof(System.Boolean), new Type[0]);
            }}

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.DesignTimeVisible.set(System.Boolean value)</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand, System.Boolean> DesignTimeVisibleSetBoolean {
            // The setter receives the command and the Boolean being assigned.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_DesignTimeVisible", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // A single Boolean parameter with a void return.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "set_DesignTimeVisible", typeof(void), new[] { typeof(System.Boolean) });
            }}
            #endregion

            #region ExecuteBlind (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ExecuteBlind()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand> ExecuteBlind {
            // Type-wide detour of ExecuteBlind. The delegate gets the command the call was made
            // on.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ExecuteBlind", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Non-public and parameterless, matched by NonPublic flags and an empty type
                // array.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "ExecuteBlind", typeof(void), new Type[0]);
            }}
            #endregion

            #region ExecuteDbDataReader (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ExecuteDbDataReader(System.Data.CommandBehavior behavior)</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Data.CommandBehavior, System.Data.Common.DbDataReader> ExecuteDbDataReaderCommandBehavior {
            // The protected reader factory for every command. The Func receives the command and
            // the CommandBehavior.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ExecuteDbDataReader", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Declared return type DbDataReader with one CommandBehavior parameter, the same
                // signature as the bound version.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "ExecuteDbDataReader", typeof(System.Data.Common.DbDataReader), new[] { typeof(System.Data.CommandBehavior) });
            }}
            #endregion

            #region ExecuteNonQuery (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ExecuteNonQuery()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Int32> ExecuteNonQuery {
            // Supplies the affected-row count for every ExecuteNonQuery call. Because the command
            // is passed in, the count can differ from one command to another.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ExecuteNonQuery", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Parameterless with an int result, as the empty array and typeof(System.Int32)
                // state.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "ExecuteNonQuery", typeof(System.Int32), new Type[0]);
            }}
            #endregion

            #region ExecuteReader (2 methods)

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ExecuteReader()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, Npgsql.NpgsqlDataReader> ExecuteReader {
            // The parameterless ExecuteReader overload for all commands.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ExecuteReader", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The empty type array is what tells this apart from the CommandBehavior overload
                // just below.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "ExecuteReader", typeof(Npgsql.NpgsqlDataReader), new Type[0]);
            }}

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ExecuteReader(System.Data.CommandBehavior behavior)</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Data.CommandBehavior, Npgsql.NpgsqlDataReader> ExecuteReaderCommandBehavior {
            // Same member name as the previous property. Only the parameter list differs.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ExecuteReader", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // CommandBehavior in the array selects the second ExecuteReader overload.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "ExecuteReader", typeof(Npgsql.NpgsqlDataReader), new[] { typeof(System.Data.CommandBehavior) });
            }}
            #endregion

            #region ExecuteScalar (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ExecuteScalar()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Object> ExecuteScalar {
            // Returns any object as the scalar result for each command that executes
            // ExecuteScalar.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ExecuteScalar", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The declared return type object must stay as is, whatever the Func actually
                // returns.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "ExecuteScalar", typeof(System.Object), new Type[0]);
            }}
            #endregion

            #region ExpectedTypes (2 methods)

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ExpectedTypes.get()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Type[]> ExpectedTypesGet {
            // The non-public ExpectedTypes getter, detoured on every command.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_ExpectedTypes", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Returns a Type array, given as typeof(System.Type[]).
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "get_ExpectedTypes", typeof(System.Type[]), new Type[0]);
            }}

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.ExpectedTypes.set(System.Type[] value)</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand, System.Type[]> ExpectedTypesSetTypeArray {
            // The setter receives the command and the whole Type array as one argument.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_ExpectedTypes", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // A one-element parameter array whose element is itself the array type.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "set_ExpectedTypes", typeof(void), new[] { typeof(System.Type[]) });
            }}
            #endregion

            #region GetClearCommandText (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.GetClearCommandText()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Text.StringBuilder> GetClearCommandText {
            // Returns the StringBuilder for GetClearCommandText on any command.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetClearCommandText", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Told apart from the other StringBuilder text methods only by its name string.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "GetClearCommandText", typeof(System.Text.StringBuilder), new Type[0]);
            }}
            #endregion

            #region GetCommandText (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.GetCommandText()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Text.StringBuilder> GetCommandText {
            // GetCommandText for every command, with the same signature as GetClearCommandText.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetCommandText", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // new Type[0] and a StringBuilder return type, matching the real method.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "GetCommandText", typeof(System.Text.StringBuilder), new Type[0]);
            }}
            #endregion

            #region GetParseCommandText (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.GetParseCommandText()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.String> GetParseCommandText {
            // Returns a plain string, unlike the StringBuilder-returning text methods around it.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetParseCommandText", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Non-public and parameterless, matched with NonPublic flags.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "GetParseCommandText", typeof(System.String), new Type[0]);
            }}
            #endregion

            #region GetPrepareCommandText (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.GetPrepareCommandText()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.String> GetPrepareCommandText {
            // GetPrepareCommandText returns string. GetPreparedCommandText, two entries below,
            // returns StringBuilder.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetPrepareCommandText", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // The name string must be spelled exactly, because it differs from the next
                // method's name by one letter.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "GetPrepareCommandText", typeof(System.String), new Type[0]);
            }}
            #endregion

            #region GetPreparedCommandText (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.GetPreparedCommandText()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Text.StringBuilder> GetPreparedCommandText {
            // The StringBuilder-returning prepared-text method, detoured for all commands.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetPreparedCommandText", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Declared return type StringBuilder, which also separates it from
                // GetPrepareCommandText.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "GetPreparedCommandText", typeof(System.Text.StringBuilder), new Type[0]);
            }}
            #endregion

            #region LastInsertedOID (1 methods)

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.LastInsertedOID.get()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Int64> LastInsertedOIDGet {
            // A getter-only property. The Func returns a 64-bit value for whichever command is
            // asked.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_LastInsertedOID", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // typeof(System.Int64) must match the getter's long return type.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "get_LastInsertedOID", typeof(System.Int64), new Type[0]);
            }}
            #endregion

            #region Parameters (1 methods)

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.Parameters.get()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, Npgsql.NpgsqlParameterCollection> ParametersGet {
            // Supplies the NpgsqlParameterCollection that every command's public Parameters getter
            // returns.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_Parameters", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The concrete collection type is the declared return, unlike the protected
                // DbParameterCollection getter.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "get_Parameters", typeof(Npgsql.NpgsqlParameterCollection), new Type[0]);
            }}
            #endregion

            #region PassParam (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.PassParam(System.Text.StringBuilder sqlBuf, Npgsql.NpgsqlParameter parameter)</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand, System.Text.StringBuilder, Npgsql.NpgsqlParameter> PassParamStringBuilderNpgsqlParameter {
            // The delegate receives the command, then the StringBuilder, then the NpgsqlParameter,
            // in that order.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("PassParam", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // The type array lists the two real parameters. The receiver comes from the
                // runtime and is not listed.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "PassParam", typeof(void), new[] { typeof(System.Text.StringBuilder), typeof(Npgsql.NpgsqlParameter) });
            }}
            #endregion

            #region Prepare (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.Prepare()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand> Prepare {
            // The public Prepare, detoured for every command. The Action gets the command being
            // prepared.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("Prepare", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Public flags, an empty parameter array and a void return.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "Prepare", typeof(void), new Type[0]);
            }}
            #endregion

            #region SetCommandTimeout (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.SetCommandTimeout()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand> SetCommandTimeout {
            // The non-public SetCommandTimeout method for all commands. It is distinct from the
            // CommandTimeout property setter shim above.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("SetCommandTimeout", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // Parameterless, so its empty type array sets it apart from set_CommandTimeout,
                // which takes an Int32.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "SetCommandTimeout", typeof(void), new Type[0]);
            }}
            #endregion

            #region System.ICloneable.Clone (1 methods)
            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.System.ICloneable.Clone()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Object> SystemICloneableClone {
            // The explicit ICloneable.Clone for every command. Its metadata name carries the
            // interface prefix.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("System.ICloneable.Clone", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // NonPublic because explicit implementations are private, and the object return
                // type matches the interface.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlCommand), null, "System.ICloneable.Clone", typeof(System.Object), new Type[0]);
            }}
            #endregion

            #region Transaction (2 methods)

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.Transaction.get()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, Npgsql.NpgsqlTransaction> TransactionGet {
            // The public Transaction getter on every command. The protected DbTransaction getter
            // stays unchanged unless it is shimmed too.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_Transaction", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Declared return type NpgsqlTransaction, matching the public property.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "get_Transaction", typeof(Npgsql.NpgsqlTransaction), new Type[0]);
            }}

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.Transaction.set(Npgsql.NpgsqlTransaction value)</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand, Npgsql.NpgsqlTransaction> TransactionSetNpgsqlTransaction {
            // Receives the command and the NpgsqlTransaction assigned to it.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_Transaction", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // A single NpgsqlTransaction parameter with a void return, as for the bound
                // version.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "set_Transaction", typeof(void), new[] { typeof(Npgsql.NpgsqlTransaction) });
            }}
            #endregion

            #region UpdatedRowSource (2 methods)

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.UpdatedRowSource.get()</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<NpgsqlCommand, System.Data.UpdateRowSource> UpdatedRowSourceGet {
            // Returns an UpdateRowSource value for whichever command is queried.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_UpdatedRowSource", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The enum type is the declared return, as in the instance-bound getter.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "get_UpdatedRowSource", typeof(System.Data.UpdateRowSource), new Type[0]);
            }}

            /// <summary>Sets the shim behavior for Npgsql.NpgsqlCommand.UpdatedRowSource.set(System.Data.UpdateRowSource value)</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<NpgsqlCommand, System.Data.UpdateRowSource> UpdatedRowSourceSetUpdateRowSource {
            // The last type-wide shim. It covers UpdatedRowSource assignments on all commands.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("set_UpdatedRowSource", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // One UpdateRowSource parameter, with null for the receiver so that every
                // NpgsqlCommand is affected.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlCommand), null, "set_UpdatedRowSource", typeof(void), new[] { typeof(System.Data.UpdateRowSource) });
            }}
            #endregion
        }
    }
}

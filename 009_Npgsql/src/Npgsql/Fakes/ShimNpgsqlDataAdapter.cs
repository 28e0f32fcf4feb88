/*
 * Lets tests running under Microsoft Fakes replace the constructors, static constructor, command
 * property accessors, row-update event accessors and protected row-update hooks of
 * NpgsqlDataAdapter with their own delegates. Each property has only a setter, and that setter
 * passes the delegate to ShimRuntime along with the target type, the member name, the return type
 * and the exact parameter types, which together pick one overload. Instance members of the outer
 * class pass this.Instance, so the detour applies to one wrapped adapter. Members of the nested
 * AllInstances class and the static constructor properties pass null or no instance, so they apply
 * to every adapter. The Behavior setters decide what members with no delegate assigned do.
 */
using Microsoft.QualityTools.Testing.Fakes.Shims;
using Npgsql;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using Microsoft.QualityTools.Testing.Fakes;
namespace Npgsql.Fakes {
    /// <summary>Shim class for Npgsql.NpgsqlDataAdapter.</summary>
    [ShimClass(typeof(NpgsqlDataAdapter))]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of NpgsqlDataAdapter")]
    public class ShimNpgsqlDataAdapter : ShimBase<NpgsqlDataAdapter> {
        /// <summary>
        /// Creates a shim with no adapter passed in; which adapter it wraps, if any, is left to
        /// ShimBase, and the instance-level setters below depend on that because they pass
        /// this.Instance.
        /// </summary>
        public ShimNpgsqlDataAdapter() {}
        /// <summary>
        /// Wraps an existing adapter so that the instance-level setters and Bind calls below detour
        /// only that object and leave other adapters untouched.
        /// </summary>
        public ShimNpgsqlDataAdapter(global::Npgsql.NpgsqlDataAdapter instance) : 
                base(instance) {
        }
        /// <summary>
        /// Makes members that have no delegate assigned run their real NpgsqlDataAdapter code; the
        /// setting applies to the whole type, not to one shim.
        /// </summary>
        public static void BehaveAsCurrent() {
            Behavior = ShimBehaviors.CurrentProxy;
        }
        /// <summary>
        /// Makes members that have no delegate assigned throw instead of running their real code,
        /// so a test notices any call it did not set up; like BehaveAsCurrent it replaces whatever
        /// behavior the type had before.
        /// </summary>
        public static void BehaveAsNotImplemented() {
            Behavior = ShimBehaviors.NotImplemented;
        }
        /// <summary>
        /// Write-only, because AttachToType stores the behavior against the NpgsqlDataAdapter type
        /// rather than on this object, so the shim keeps nothing it could return; each assignment
        /// replaces the previous one.
        /// </summary>
        public static IShimBehavior Behavior {
            set {
                ShimBehaviors.AttachToType(typeof(global::Npgsql.NpgsqlDataAdapter), value);
            }
        }
        /// <summary>
        /// Sends the IComponent members of the wrapped adapter to the matching members of target,
        /// and returns this so several Bind calls can be chained.
        /// </summary>
        public ShimNpgsqlDataAdapter Bind(IComponent target) {
            // A null target throws ArgumentNullException before ShimRuntime is reached, so a
            // failed Bind leaves no partial binding; every Bind overload checks the same way.
            if (target == null) {
                throw new global::System.ArgumentNullException("target");
            }
            // The third type argument chooses which interface's members are redirected; only
            // members of IComponent are bound here, even if target implements more.
            ShimRuntime.Bind<NpgsqlDataAdapter, ShimNpgsqlDataAdapter, IComponent>(this, target);
            return this;
        }
        /// <summary>
        /// Same as the IComponent overload, but redirects the members of IDataAdapter.
        /// </summary>
        public ShimNpgsqlDataAdapter Bind(IDataAdapter target) {
            if (target == null) {
                throw new global::System.ArgumentNullException("target");
            }
            ShimRuntime.Bind<NpgsqlDataAdapter, ShimNpgsqlDataAdapter, IDataAdapter>(this, target);
            return this;
        }
        /// <summary>
        /// Redirects the members of IDbDataAdapter; members declared only on IDataAdapter need a
        /// separate Bind(IDataAdapter) call.
        /// </summary>
        public ShimNpgsqlDataAdapter Bind(IDbDataAdapter target) {
            if (target == null) {
                throw new global::System.ArgumentNullException("target");
            }
            ShimRuntime.Bind<NpgsqlDataAdapter, ShimNpgsqlDataAdapter, IDbDataAdapter>(this, target);
            return this;
        }
        /// <summary>
        /// Redirects ICloneable, so cloning the wrapped adapter calls target's implementation.
        /// </summary>
        public ShimNpgsqlDataAdapter Bind(ICloneable target) {
            if (target == null) {
                throw new global::System.ArgumentNullException("target");
            }
            ShimRuntime.Bind<NpgsqlDataAdapter, ShimNpgsqlDataAdapter, ICloneable>(this, target);
            return this;
        }
        /// <summary>
        /// Redirects IDisposable, so disposing the wrapped adapter calls target's Dispose.
        /// </summary>
        public ShimNpgsqlDataAdapter Bind(IDisposable target) {
            if (target == null) {
                throw new global::System.ArgumentNullException("target");
            }
            ShimRuntime.Bind<NpgsqlDataAdapter, ShimNpgsqlDataAdapter, IDisposable>(this, target);
            return this;
        }
        /// <summary>
        /// Static because a constructor has no instance yet; the null instance argument makes the
        /// detour cover every adapter built with the parameterless constructor.
        /// </summary>
        public static FakesDelegates.Action<NpgsqlDataAdapter> Constructor {
            [ShimMethodAttribute(".ctor", 20)]
            set {
                // Type.EmptyTypes picks the constructor with no parameters; the three constructor
                // properties below differ only in their type arrays.
                ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlDataAdapter), null, ".ctor", typeof(void), global::System.Type.EmptyTypes);
            }
        }
        /// <summary>
        /// Detours the constructor that takes one NpgsqlCommand; the delegate receives the new
        /// adapter first and the command second.
        /// </summary>
        public static FakesDelegates.Action<NpgsqlDataAdapter, NpgsqlCommand> ConstructorNpgsqlCommand {
            [ShimMethodAttribute(".ctor", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlDataAdapter), null, ".ctor", typeof(void), new global::System.Type[] {
                                typeof(NpgsqlCommand)});
            }
        }
        /// <summary>
        /// The type array {String, NpgsqlConnection} matches only that constructor, so replacing it
        /// leaves the (String, String) constructor running its real code.
        /// </summary>
        public static FakesDelegates.Action<NpgsqlDataAdapter, String, NpgsqlConnection> ConstructorStringNpgsqlConnection {
            [ShimMethodAttribute(".ctor", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlDataAdapter), null, ".ctor", typeof(void), new global::System.Type[] {
                                typeof(String), 
                                typeof(NpgsqlConnection)});
            }
        }
        /// <summary>
        /// Detours the constructor that takes two strings; the delegate gets them in declaration
        /// order after the adapter.
        /// </summary>
        public static FakesDelegates.Action<NpgsqlDataAdapter, String, String> ConstructorStringString {
            [ShimMethodAttribute(".ctor", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlDataAdapter), null, ".ctor", typeof(void), new global::System.Type[] {
                                typeof(String), 
                                typeof(String)});
            }
        }
        /// <summary>
        /// Replaces the protected CreateRowUpdatedEvent on the wrapped adapter only; the delegate
        /// receives the row, command, statement type and table mapping, and the RowUpdatedEventArgs
        /// it returns is what the adapter uses.
        /// </summary>
        public FakesDelegates.Func<DataRow, IDbCommand, StatementType, DataTableMapping, RowUpdatedEventArgs> CreateRowUpdatedEventDataRowIDbCommandStatementTypeDataTableMapping {
            [ShimMethodAttribute("CreateRowUpdatedEvent", 36)]
            set {
                // Uncurrify turns the four-argument delegate into one that also takes the adapter
                // as its first argument, the shape ShimRuntime stores; SetShimNonPublicInstance is
                // used because the member is not public.
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlDataAdapter, DataRow, IDbCommand, StatementType, DataTableMapping, RowUpdatedEventArgs>(), typeof(NpgsqlDataAdapter), this.Instance, "CreateRowUpdatedEvent", typeof(RowUpdatedEventArgs), new global::System.Type[] {
                                typeof(DataRow), 
                                typeof(IDbCommand), 
                                typeof(StatementType), 
                                typeof(DataTableMapping)});
            }
        }
        /// <summary>
        /// Same as the RowUpdated factory above, but for CreateRowUpdatingEvent and its
        /// RowUpdatingEventArgs result.
        /// </summary>
        public FakesDelegates.Func<DataRow, IDbCommand, StatementType, DataTableMapping, RowUpdatingEventArgs> CreateRowUpdatingEventDataRowIDbCommandStatementTypeDataTableMapping {
            [ShimMethodAttribute("CreateRowUpdatingEvent", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlDataAdapter, DataRow, IDbCommand, StatementType, DataTableMapping, RowUpdatingEventArgs>(), typeof(NpgsqlDataAdapter), this.Instance, "CreateRowUpdatingEvent", typeof(RowUpdatingEventArgs), new global::System.Type[] {
                                typeof(DataRow), 
                                typeof(IDbCommand), 
                                typeof(StatementType), 
                                typeof(DataTableMapping)});
            }
        }
        /// <summary>
        /// Replaces the DeleteCommand getter of the wrapped adapter; the delegate takes no
        /// arguments and its NpgsqlCommand is returned to the caller.
        /// </summary>
        public FakesDelegates.Func<NpgsqlCommand> DeleteCommandGet {
            [ShimMethodAttribute("get_DeleteCommand", 20)]
            set {
                // Example: assigning () => cmd wraps it by Uncurrify into a delegate that takes an
                // NpgsqlDataAdapter and returns cmd, and registers it for this.Instance, so only
                // this adapter reports cmd as its DeleteCommand.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlDataAdapter, NpgsqlCommand>(), typeof(NpgsqlDataAdapter), this.Instance, "get_DeleteCommand", typeof(NpgsqlCommand), global::System.Type.EmptyTypes);
            }
        }
        /// <summary>
        /// Replaces the DeleteCommand setter; once detoured, assignments to the property reach only
        /// the delegate, and the getter is not changed by this.
        /// </summary>
        public FakesDelegates.Action<NpgsqlCommand> DeleteCommandSetNpgsqlCommand {
            [ShimMethodAttribute("set_DeleteCommand", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlDataAdapter, NpgsqlCommand>(), typeof(NpgsqlDataAdapter), this.Instance, "set_DeleteCommand", typeof(void), new global::System.Type[] {
                                typeof(NpgsqlCommand)});
            }
        }
        /// <summary>
        /// Replaces the InsertCommand getter of the wrapped adapter, the same way as
        /// DeleteCommandGet.
        /// </summary>
        public FakesDelegates.Func<NpgsqlCommand> InsertCommandGet {
            [ShimMethodAttribute("get_InsertCommand", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlDataAdapter, NpgsqlCommand>(), typeof(NpgsqlDataAdapter), this.Instance, "get_InsertCommand", typeof(NpgsqlCommand), global::System.Type.EmptyTypes);
            }
        }
        /// <summary>
        /// Replaces the InsertCommand setter of the wrapped adapter; typeof(void) marks it as
        /// returning nothing.
        /// </summary>
        public FakesDelegates.Action<NpgsqlCommand> InsertCommandSetNpgsqlCommand {
            [ShimMethodAttribute("set_InsertCommand", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlDataAdapter, NpgsqlCommand>(), typeof(NpgsqlDataAdapter), this.Instance, "set_InsertCommand", typeof(void), new global::System.Type[] {
                                typeof(NpgsqlCommand)});
            }
        }
        /// <summary>
        /// Replaces the protected OnRowUpdated method of the wrapped adapter, which receives each
        /// RowUpdatedEventArgs.
        /// </summary>
        public FakesDelegates.Action<RowUpdatedEventArgs> OnRowUpdatedRowUpdatedEventArgs {
            [ShimMethodAttribute("OnRowUpdated", 36)]
            set {
                // Registered as non-public, like the two event factories; a public registration
                // would not match this member.
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlDataAdapter, RowUpdatedEventArgs>(), typeof(NpgsqlDataAdapter), this.Instance, "OnRowUpdated", typeof(void), new global::System.Type[] {
                                typeof(RowUpdatedEventArgs)});
            }
        }
        /// <summary>
        /// Replaces the protected OnRowUpdating method of the wrapped adapter.
        /// </summary>
        public FakesDelegates.Action<RowUpdatingEventArgs> OnRowUpdatingRowUpdatingEventArgs {
            [ShimMethodAttribute("OnRowUpdating", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<NpgsqlDataAdapter, RowUpdatingEventArgs>(), typeof(NpgsqlDataAdapter), this.Instance, "OnRowUpdating", typeof(void), new global::System.Type[] {
                                typeof(RowUpdatingEventArgs)});
            }
        }
        /// <summary>
        /// Replaces the add accessor of the RowUpdated event, so subscribing a handler on the
        /// wrapped adapter calls this delegate with the handler.
        /// </summary>
        public FakesDelegates.Action<NpgsqlRowUpdatedEventHandler> RowUpdatedAddNpgsqlRowUpdatedEventHandler {
            [ShimMethodAttribute("add_RowUpdated", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlDataAdapter, NpgsqlRowUpdatedEventHandler>(), typeof(NpgsqlDataAdapter), this.Instance, "add_RowUpdated", typeof(void), new global::System.Type[] {
                                typeof(NpgsqlRowUpdatedEventHandler)});
            }
        }
        /// <summary>
        /// Replaces the remove accessor of RowUpdated; it is separate from the add detour, so a
        /// test that detours only one of them keeps the real code for the other.
        /// </summary>
        public FakesDelegates.Action<NpgsqlRowUpdatedEventHandler> RowUpdatedRemoveNpgsqlRowUpdatedEventHandler {
            [ShimMethodAttribute("remove_RowUpdated", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlDataAdapter, NpgsqlRowUpdatedEventHandler>(), typeof(NpgsqlDataAdapter), this.Instance, "remove_RowUpdated", typeof(void), new global::System.Type[] {
                                typeof(NpgsqlRowUpdatedEventHandler)});
            }
        }
        /// <summary>
        /// Replaces the add accessor of the RowUpdating event of the wrapped adapter.
        /// </summary>
        public FakesDelegates.Action<NpgsqlRowUpdatingEventHandler> RowUpdatingAddNpgsqlRowUpdatingEventHandler {
            [ShimMethodAttribute("add_RowUpdating", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlDataAdapter, NpgsqlRowUpdatingEventHandler>(), typeof(NpgsqlDataAdapter), this.Instance, "add_RowUpdating", typeof(void), new global::System.Type[] {
                                typeof(NpgsqlRowUpdatingEventHandler)});
            }
        }
        /// <summary>
        /// Replaces the remove accessor of the RowUpdating event of the wrapped adapter.
        /// </summary>
        public FakesDelegates.Action<NpgsqlRowUpdatingEventHandler> RowUpdatingRemoveNpgsqlRowUpdatingEventHandler {
            [ShimMethodAttribute("remove_RowUpdating", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlDataAdapter, NpgsqlRowUpdatingEventHandler>(), typeof(NpgsqlDataAdapter), this.Instance, "remove_RowUpdating", typeof(void), new global::System.Type[] {
                                typeof(NpgsqlRowUpdatingEventHandler)});
            }
        }
        /// <summary>
        /// Replaces the SelectCommand getter of the wrapped adapter.
        /// </summary>
        public FakesDelegates.Func<NpgsqlCommand> SelectCommandGet {
            [ShimMethodAttribute("get_SelectCommand", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlDataAdapter, NpgsqlCommand>(), typeof(NpgsqlDataAdapter), this.Instance, "get_SelectCommand", typeof(NpgsqlCommand), global::System.Type.EmptyTypes);
            }
        }
        /// <summary>
        /// Replaces the SelectCommand setter of the wrapped adapter.
        /// </summary>
        public FakesDelegates.Action<NpgsqlCommand> SelectCommandSetNpgsqlCommand {
            [ShimMethodAttribute("set_SelectCommand", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlDataAdapter, NpgsqlCommand>(), typeof(NpgsqlDataAdapter), this.Instance, "set_SelectCommand", typeof(void), new global::System.Type[] {
                                typeof(NpgsqlCommand)});
            }
        }
        /// <summary>
        /// Replaces the type's static constructor; it is static and passes no instance because a
        /// static constructor belongs to the type.
        /// </summary>
        public static FakesDelegates.Action StaticConstructor {
            [ShimMethodAttribute(".cctor", 40)]
            set {
                // SetShimNonPublicStatic with Type.EmptyTypes matches the parameterless,
                // non-public static constructor.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(NpgsqlDataAdapter), ".cctor", typeof(void), global::System.Type.EmptyTypes);
            }
        }
        /// <summary>
        /// Replaces the UpdateCommand getter of the wrapped adapter.
        /// </summary>
        public FakesDelegates.Func<NpgsqlCommand> UpdateCommandGet {
            [ShimMethodAttribute("get_UpdateCommand", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlDataAdapter, NpgsqlCommand>(), typeof(NpgsqlDataAdapter), this.Instance, "get_UpdateCommand", typeof(NpgsqlCommand), global::System.Type.EmptyTypes);
            }
        }
        /// <summary>
        /// Replaces the UpdateCommand setter of the wrapped adapter.
        /// </summary>
        public FakesDelegates.Action<NpgsqlCommand> UpdateCommandSetNpgsqlCommand {
            [ShimMethodAttribute("set_UpdateCommand", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<NpgsqlDataAdapter, NpgsqlCommand>(), typeof(NpgsqlDataAdapter), this.Instance, "set_UpdateCommand", typeof(void), new global::System.Type[] {
                                typeof(NpgsqlCommand)});
            }
        }
        /// <summary>Shims for all instances of Npgsql.NpgsqlDataAdapter.</summary>
        public static class AllInstances {
            /// <summary>
            /// AllInstances holds the type-wide forms of the instance detours above: each delegate
            /// takes the adapter as its first parameter, so no Uncurrify is needed, and null is
            /// passed as the instance, so the detour covers every adapter.
            /// </summary>
            public static FakesDelegates.Func<NpgsqlDataAdapter, DataRow, IDbCommand, StatementType, DataTableMapping, RowUpdatedEventArgs> CreateRowUpdatedEventDataRowIDbCommandStatementTypeDataTableMapping {
                [ShimMethodAttribute("CreateRowUpdatedEvent", 36)]
                set {
                    // Registered as non-public with the same four parameter types as the
                    // per-instance version.
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlDataAdapter), null, "CreateRowUpdatedEvent", typeof(RowUpdatedEventArgs), new global::System.Type[] {
                                    typeof(DataRow), 
                                    typeof(IDbCommand), 
                                    typeof(StatementType), 
                                    typeof(DataTableMapping)});
                }
            }
            /// <summary>
            /// Type-wide detour of CreateRowUpdatingEvent; the adapter being updated arrives as the
            /// delegate's first argument.
            /// </summary>
            public static FakesDelegates.Func<NpgsqlDataAdapter, DataRow, IDbCommand, StatementType, DataTableMapping, RowUpdatingEventArgs> CreateRowUpdatingEventDataRowIDbCommandStatementTypeDataTableMapping {
                [ShimMethodAttribute("CreateRowUpdatingEvent", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlDataAdapter), null, "CreateRowUpdatingEvent", typeof(RowUpdatingEventArgs), new global::System.Type[] {
                                    typeof(DataRow), 
                                    typeof(IDbCommand), 
                                    typeof(StatementType), 
                                    typeof(DataTableMapping)});
                }
            }
            /// <summary>
            /// Example: (a) =&gt; a == x ? cmdX : null makes adapter x report cmdX as its
            /// DeleteCommand and every other adapter report null.
            /// </summary>
            public static FakesDelegates.Func<NpgsqlDataAdapter, NpgsqlCommand> DeleteCommandGet {
                [ShimMethodAttribute("get_DeleteCommand", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlDataAdapter), null, "get_DeleteCommand", typeof(NpgsqlCommand), global::System.Type.EmptyTypes);
                }
            }
            /// <summary>
            /// Type-wide detour of the DeleteCommand setter; the delegate receives the adapter and
            /// the command being assigned.
            /// </summary>
            public static FakesDelegates.Action<NpgsqlDataAdapter, NpgsqlCommand> DeleteCommandSetNpgsqlCommand {
                [ShimMethodAttribute("set_DeleteCommand", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlDataAdapter), null, "set_DeleteCommand", typeof(void), new global::System.Type[] {
                                    typeof(NpgsqlCommand)});
                }
            }
            /// <summary>
            /// Type-wide detour of the InsertCommand getter.
            /// </summary>
            public static FakesDelegates.Func<NpgsqlDataAdapter, NpgsqlCommand> InsertCommandGet {
                [ShimMethodAttribute("get_InsertCommand", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlDataAdapter), null, "get_InsertCommand", typeof(NpgsqlCommand), global::System.Type.EmptyTypes);
                }
            }
            /// <summary>
            /// Type-wide detour of the InsertCommand setter.
            /// </summary>
            public static FakesDelegates.Action<NpgsqlDataAdapter, NpgsqlCommand> InsertCommandSetNpgsqlCommand {
                [ShimMethodAttribute("set_InsertCommand", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlDataAdapter), null, "set_InsertCommand", typeof(void), new global::System.Type[] {
                                    typeof(NpgsqlCommand)});
                }
            }
            /// <summary>
            /// Type-wide detour of the protected OnRowUpdated method.
            /// </summary>
            public static FakesDelegates.Action<NpgsqlDataAdapter, RowUpdatedEventArgs> OnRowUpdatedRowUpdatedEventArgs {
                [ShimMethodAttribute("OnRowUpdated", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlDataAdapter), null, "OnRowUpdated", typeof(void), new global::System.Type[] {
                                    typeof(RowUpdatedEventArgs)});
                }
            }
            /// <summary>
            /// Type-wide detour of the protected OnRowUpdating method.
            /// </summary>
            public static FakesDelegates.Action<NpgsqlDataAdapter, RowUpdatingEventArgs> OnRowUpdatingRowUpdatingEventArgs {
                [ShimMethodAttribute("OnRowUpdating", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(NpgsqlDataAdapter), null, "OnRowUpdating", typeof(void), new global::System.Type[] {
                                    typeof(RowUpdatingEventArgs)});
                }
            }
            /// <summary>
            /// Type-wide detour of subscribing to RowUpdated; the delegate gets the adapter and the
            /// handler being added.
            /// </summary>
            public static FakesDelegates.Action<NpgsqlDataAdapter, NpgsqlRowUpdatedEventHandler> RowUpdatedAddNpgsqlRowUpdatedEventHandler {
                [ShimMethodAttribute("add_RowUpdated", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlDataAdapter), null, "add_RowUpdated", typeof(void), new global::System.Type[] {
                                    typeof(NpgsqlRowUpdatedEventHandler)});
                }
            }
            /// <summary>
            /// Type-wide detour of unsubscribing from RowUpdated.
            /// </summary>
            public static FakesDelegates.Action<NpgsqlDataAdapter, NpgsqlRowUpdatedEventHandler> RowUpdatedRemoveNpgsqlRowUpdatedEventHandler {
                [ShimMethodAttribute("remove_RowUpdated", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlDataAdapter), null, "remove_RowUpdated", typeof(void), new global::System.Type[] {
                                    typeof(NpgsqlRowUpdatedEventHandler)});
                }
            }
            /// <summary>
            /// Type-wide detour of subscribing to RowUpdating.
            /// </summary>
            public static FakesDelegates.Action<NpgsqlDataAdapter, NpgsqlRowUpdatingEventHandler> RowUpdatingAddNpgsqlRowUpdatingEventHandler {
                [ShimMethodAttribute("add_RowUpdating", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlDataAdapter), null, "add_RowUpdating", typeof(void), new global::System.Type[] {
                                    typeof(NpgsqlRowUpdatingEventHandler)});
                }
            }
            /// <summary>
            /// Type-wide detour of unsubscribing from RowUpdating.
            /// </summary>
            public static FakesDelegates.Action<NpgsqlDataAdapter, NpgsqlRowUpdatingEventHandler> RowUpdatingRemoveNpgsqlRowUpdatingEventHandler {
                [ShimMethodAttribute("remove_RowUpdating", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlDataAdapter), null, "remove_RowUpdating", typeof(void), new global::System.Type[] {
                                    typeof(NpgsqlRowUpdatingEventHandler)});
                }
            }
            /// <summary>
            /// Type-wide detour of the SelectCommand getter.
            /// </summary>
            public static FakesDelegates.Func<NpgsqlDataAdapter, NpgsqlCommand> SelectCommandGet {
                [ShimMethodAttribute("get_SelectCommand", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlDataAdapter), null, "get_SelectCommand", typeof(NpgsqlCommand), global::System.Type.EmptyTypes);
                }
            }
            /// <summary>
            /// Type-wide detour of the SelectCommand setter.
            /// </summary>
            public static FakesDelegates.Action<NpgsqlDataAdapter, NpgsqlCommand> SelectCommandSetNpgsqlCommand {
                [ShimMethodAttribute("set_SelectCommand", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlDataAdapter), null, "set_SelectCommand", typeof(void), new global::System.Type[] {
                                    typeof(NpgsqlCommand)});
                }
            }
            /// <summary>
            /// Type-wide detour of the UpdateCommand getter.
            /// </summary>
            public static FakesDelegates.Func<NpgsqlDataAdapter, NpgsqlCommand> UpdateCommandGet {
                [ShimMethodAttribute("get_UpdateCommand", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlDataAdapter), null, "get_UpdateCommand", typeof(NpgsqlCommand), global::System.Type.EmptyTypes);
                }
            }
            /// <summary>
            /// Type-wide detour of the UpdateCommand setter; as elsewhere, the type array selects
            /// the one-parameter setter matching NpgsqlCommand.
            /// </summary>
            public static FakesDelegates.Action<NpgsqlDataAdapter, NpgsqlCommand> UpdateCommandSetNpgsqlCommand {
                [ShimMethodAttribute("set_UpdateCommand", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(NpgsqlDataAdapter), null, "set_UpdateCommand", typeof(void), new global::System.Type[] {
                                    typeof(NpgsqlCommand)});
                }
            }
        }
    }
}

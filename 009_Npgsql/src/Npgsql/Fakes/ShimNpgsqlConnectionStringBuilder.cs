/*
 * Lets tests replace members of Npgsql's connection string builder through the Fakes shim runtime.
 * Each property setter passes ShimRuntime a delegate plus the target type, member name, return
 * type and parameter types, so the runtime can find the exact member and send calls to the
 * delegate. Instance-level setters pass this.Instance and adapt the delegate with Uncurrify, so
 * only that one object is detoured. The nested AllInstances class, the constructors and the static
 * helpers pass null, so they act type-wide. Behavior, the two BehaveAs methods and the Bind
 * overloads decide what happens to members left without a delegate.
 */
namespace Npgsql.Fakes
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    
    
    /// <summary>Shim type for <see cref="T:Npgsql.NpgsqlConnectionStringBuilder" />.</summary>
    [ShimClass(typeof(global::Npgsql.NpgsqlConnectionStringBuilder))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of NpgsqlConnectionStringBuilder")]
    public class ShimNpgsqlConnectionStringBuilder : ShimBase<global::Npgsql.NpgsqlConnectionStringBuilder>
    {
        
        /// <summary>Initializes a new instance of the <see cref="T:Npgsql.Fakes.ShimNpgsqlConnectionStringBuilder" /> class.</summary>
        public ShimNpgsqlConnectionStringBuilder()
        {
        }
        
        /// <summary>Initializes a new instance of the <see cref="T:Npgsql.Fakes.ShimNpgsqlConnectionStringBuilder" /> class.</summary>
        /// <param name="instance">The instance.</param>
        public ShimNpgsqlConnectionStringBuilder(global::Npgsql.NpgsqlConnectionStringBuilder instance) : 
                base(instance)
        {
        }
        
        /// <summary>Sets the current behavior.</summary>
        public static void BehaveAsCurrent()
        {
            // CurrentProxy makes each member of NpgsqlConnectionStringBuilder that has no delegate
            // of its own run its real implementation. A test can then detour only the few members
            // it cares about and leave the rest of the builder working normally.
            Behavior = ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Sets the not implemented behavior.</summary>
        public static void BehaveAsNotImplemented()
        {
            // With NotImplemented, a member left without a delegate throws instead of running its
            // real code. This exposes calls the test did not expect to happen. Both BehaveAs
            // methods go through the Behavior setter below rather than touching the runtime
            // directly.
            Behavior = ShimBehaviors.NotImplemented;
        }
        
        /// <summary>Sets the behavior of this shimmable type.</summary>
        public static IShimBehavior Behavior
        {
            // Only a setter exists, so a test cannot read back which behavior is attached and has
            // to keep track of it itself.
            set
            {
                // The behavior is attached to the shimmed type as a whole rather than to
                // this.Instance. That is why Behavior and both BehaveAs methods are static and
                // need no shim object.
                ShimBehaviors.AttachToType(typeof(global::Npgsql.NpgsqlConnectionStringBuilder), value);
            }
        }
        
        /// <summary>Binds the shim with the specified target.</summary>
        /// <param name="target">The target.</param>
        /// <returns>The shim object.</returns>
        public ShimNpgsqlConnectionStringBuilder Bind(ICustomTypeDescriptor target)
        {
            // Each Bind overload checks its argument first, so a null target fails with an
            // ArgumentNullException naming "target" before anything is passed to ShimRuntime.
            if ((target == null))
            {
                throw new ArgumentNullException("target");
            }
            // The three generic arguments name the shimmed type, this shim type and the interface.
            // The interface is what picks which members of this.Instance are redirected to target;
            // here that means the ICustomTypeDescriptor members, such as GetProperties or
            // GetAttributes called through that interface. Members outside the interface keep
            // their own delegates or fall to Behavior.
            ShimRuntime.Bind<global::Npgsql.NpgsqlConnectionStringBuilder, ShimNpgsqlConnectionStringBuilder, ICustomTypeDescriptor>(this, target);
            // Returning the shim itself lets a test chain calls, for example binding IDictionary
            // and then IEnumerable on the same shim in one expression.
            return this;
        }
        
        /// <summary>Binds the shim with the specified target.</summary>
        /// <param name="target">The target.</param>
        /// <returns>The shim object.</returns>
        public ShimNpgsqlConnectionStringBuilder Bind(ICollection target)
        {
            // The guard is the same in all four overloads. Only the interface type argument handed
            // to ShimRuntime.Bind tells them apart.
            if ((target == null))
            {
                throw new ArgumentNullException("target");
            }
            // Calls made through ICollection on this.Instance, such as Count or CopyTo, go to
            // target's implementation instead of the builder's own.
            ShimRuntime.Bind<global::Npgsql.NpgsqlConnectionStringBuilder, ShimNpgsqlConnectionStringBuilder, ICollection>(this, target);
            return this;
        }
        
        /// <summary>Binds the shim with the specified target.</summary>
        /// <param name="target">The target.</param>
        /// <returns>The shim object.</returns>
        public ShimNpgsqlConnectionStringBuilder Bind(IDictionary target)
        {
            // A null dictionary is rejected here, before any binding is recorded, exactly as in
            // the other overloads.
            if ((target == null))
            {
                throw new ArgumentNullException("target");
            }
            // Keyed access made through the IDictionary interface, such as its object-keyed
            // indexer, Add or Remove, goes to target. The string and Keywords indexers further
            // down are registered as separate get_Item and set_Item members with their own
            // delegates.
            ShimRuntime.Bind<global::Npgsql.NpgsqlConnectionStringBuilder, ShimNpgsqlConnectionStringBuilder, IDictionary>(this, target);
            return this;
        }
        
        /// <summary>Binds the shim with the specified target.</summary>
        /// <param name="target">The target.</param>
        /// <returns>The shim object.</returns>
        public ShimNpgsqlConnectionStringBuilder Bind(IEnumerable target)
        {
            // The null check comes first here too, so a failed Bind leaves the shim unchanged.
            if ((target == null))
            {
                throw new ArgumentNullException("target");
            }
            // Binding IEnumerable sends GetEnumerator calls made through that interface to target.
            // A non-generic foreach over the builder then walks whatever target yields.
            ShimRuntime.Bind<global::Npgsql.NpgsqlConnectionStringBuilder, ShimNpgsqlConnectionStringBuilder, IEnumerable>(this, target);
            // Returning this keeps the same chaining pattern as the other Bind overloads.
            return this;
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action Clear
        {
            // The name in ShimMethod matches the member name given to ShimRuntime below. The
            // second argument tracks the member's kind: in this class it is 20 wherever
            // SetShimPublicInstance is called, 36 with SetShimNonPublicInstance and 40 with
            // SetShimNonPublicStatic. A new property should copy the value from a sibling of the
            // same kind.
            [ShimMethod("Clear", 20)]
            set
            {
                // Uncurrify turns the parameterless Action into a delegate that also accepts the
                // builder receiver, which is the form the runtime calls. The receiver can be
                // ignored because this.Instance already limits the detour to one object. After the
                // name, typeof(void) is the return type, and since no parameter types follow, the
                // runtime matches the Clear overload that takes no arguments.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "Clear", typeof(void));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder> Clone
        {
            // The delegate returns a NpgsqlConnectionStringBuilder, so a test can hand back a
            // prepared builder instead of a real copy of this.Instance.
            [ShimMethod("Clone", 20)]
            set
            {
                // The return type listed here must be NpgsqlConnectionStringBuilder for the
                // runtime to find this Clone. A Clone with any other return type would not match
                // this registration.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.NpgsqlConnectionStringBuilder>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "Clone", typeof(global::Npgsql.NpgsqlConnectionStringBuilder));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<int> CommandTimeoutGet
        {
            // Property accessors are targeted by their get_ and set_ method names.
            // CommandTimeoutGet therefore detours reads of CommandTimeout, while
            // CommandTimeoutSetInt32 detours writes. Shimming one accessor leaves the other to the
            // real code or to Behavior.
            [ShimMethod("get_CommandTimeout", 20)]
            set
            {
                // For a getter the type list holds only the return type, int. Example: a delegate
                // () => 5 is wrapped by Uncurrify into one taking the receiver and returning 5.
                // Reading CommandTimeout on this.Instance then gives 5, while other builders still
                // run the real getter.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, int>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_CommandTimeout", typeof(int));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<int> CommandTimeoutSetInt32
        {
            // The setter shim receives the assigned value. For example, builder.CommandTimeout =
            // 30 on this.Instance calls the delegate with 30 instead of running the real setter.
            [ShimMethod("set_CommandTimeout", 20)]
            set
            {
                // The list reads return type first, then parameters: typeof(void), then
                // typeof(int). That order is how the runtime tells the set accessor apart from the
                // get accessor registered above.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, int>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_CommandTimeout", typeof(void), typeof(int));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<System.Version> CompatibleGet
        {
            // The delegate's System.Version result is what callers of Compatible see on
            // this.Instance, whatever object or null it returns.
            [ShimMethod("get_Compatible", 20)]
            set
            {
                // The type list names System.Version as the return type, matching the
                // Func<System.Version> the test supplies. If the two disagree, the registration
                // and the delegate describe different methods.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, global::System.Version>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_Compatible", typeof(global::System.Version));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<System.Version> CompatibleSetVersion
        {
            // Writes of a Version to Compatible on this.Instance reach the delegate with the
            // Version assigned, in place of the real setter.
            [ShimMethod("set_Compatible", 20)]
            set
            {
                // The trailing typeof(System.Version) is the single parameter type after the void
                // return. It mirrors the delegate's Action<System.Version> type argument.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, global::System.Version>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_Compatible", typeof(void), typeof(global::System.Version));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<int> ConnectionLifeTimeGet
        {
            // ConnectionLifeTime reads on this.Instance return the delegate's int. For example, ()
            // => 0 makes the lifetime read as 0 regardless of the connection string.
            [ShimMethod("get_ConnectionLifeTime", 20)]
            set
            {
                // This is the same get-accessor pattern as CommandTimeoutGet: the method name plus
                // the int return type, with no parameter types.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, int>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_ConnectionLifeTime", typeof(int));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<int> ConnectionLifeTimeSetInt32
        {
            // The delegate takes the place of the ConnectionLifeTime setter on this.Instance only;
            // other builders keep the real setter.
            [ShimMethod("set_ConnectionLifeTime", 20)]
            set
            {
                // The registration lists void and then int, the one parameter of the set accessor.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, int>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_ConnectionLifeTime", typeof(void), typeof(int));
            }
        }
        
        /// <summary>Gets or sets the constructor behavior.</summary>
        public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder> Constructor
        {
            // Constructor shims are static because no instance exists yet when they are set. The
            // delegate receives the newly created builder as its only argument, so it can set up
            // whatever state the test needs in place of the real parameterless constructor.
            [ShimMethod(".ctor", 20)]
            set
            {
                // The instance argument is null and there is no Uncurrify, since the delegate
                // already takes the builder. With only typeof(void) after ".ctor", the runtime
                // matches the constructor that takes no parameters.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, ".ctor", typeof(void));
            }
        }
        
        /// <summary>Gets or sets the constructor behavior.</summary>
        public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, string> ConstructorString
        {
            // Both constructor properties register under ".ctor". Only their parameter type lists
            // tell the overloads apart.
            [ShimMethod(".ctor", 20)]
            set
            {
                // The extra typeof(string) selects the constructor taking one string. The delegate
                // gets the builder under construction first and the string passed to new second.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, ".ctor", typeof(void), typeof(string));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<global::Npgsql.Keywords, bool> ContainsKeyKeywords
        {
            // This detours the ContainsKey overload that takes an Npgsql.Keywords value. A
            // ContainsKey taking a string is a different overload and is not affected.
            [ShimMethod("ContainsKey", 20)]
            set
            {
                // The list gives bool as the return type and Keywords as the single parameter.
                // Example: a delegate k => true makes every Keywords lookup on this.Instance
                // report the key as present.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.Keywords, bool>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "ContainsKey", typeof(bool), typeof(global::Npgsql.Keywords));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<string> DatabaseGet
        {
            // Reads of Database on this.Instance return the delegate's string. That can be null if
            // the delegate returns null.
            [ShimMethod("get_Database", 20)]
            set
            {
                // The get_Database registration lists only the string return type, so the getter
                // is matched by name and return type alone.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, string>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_Database", typeof(string));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<string> DatabaseSetString
        {
            // The Database setter shim receives the assigned string, and the real setter does not
            // run for this.Instance.
            [ShimMethod("set_Database", 20)]
            set
            {
                // The type list is void and then string, which mirrors the Action<string> the test
                // supplies.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, string>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_Database", typeof(void), typeof(string));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<string> EncodingGet
        {
            // Only a getter is offered for Encoding here, and it returns a string, not a
            // System.Text.Encoding object.
            [ShimMethod("get_Encoding", 20)]
            set
            {
                // The string return type in this list must match the getter's declared type for
                // the registration to find get_Encoding.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, string>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_Encoding", typeof(string));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<bool> EnlistGet
        {
            // The delegate decides the value Enlist reports on this.Instance. For example, () =>
            // false keeps it reading as false.
            [ShimMethod("get_Enlist", 20)]
            set
            {
                // This is the getter form: the name, then typeof(bool) as the return type, with no
                // parameters.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, bool>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_Enlist", typeof(bool));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<bool> EnlistSetBoolean
        {
            // Assigning Enlist on this.Instance calls the delegate with the bool instead of
            // storing it.
            [ShimMethod("set_Enlist", 20)]
            set
            {
                // The list is void and then bool, the one parameter of set_Enlist.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, bool>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_Enlist", typeof(void), typeof(bool));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public static FakesDelegates.Func<global::Npgsql.Keywords, object> GetDefaultValueKeywords
        {
            // GetDefaultValue is non-public and static, so there is no receiver to bind and no
            // Uncurrify. The test's delegate is registered exactly as given.
            [ShimMethod("GetDefaultValue", 40)]
            set
            {
                // The delegate gets the Keywords value, and its object result replaces the real
                // lookup for every caller, because there is no instance to restrict the detour.
                // Example: k => null makes every call return null.
                ShimRuntime.SetShimNonPublicStatic(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), "GetDefaultValue", typeof(object), typeof(global::Npgsql.Keywords));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public static FakesDelegates.Func<global::Npgsql.Keywords, string> GetKeyNameKeywords
        {
            // GetKeyName maps a Keywords value to a string, while GetKey further down maps the
            // other way. Detouring only one of them can make the two disagree for the same key.
            [ShimMethod("GetKeyName", 40)]
            set
            {
                // The list gives string as the return type and Keywords as the parameter. Like
                // every static registration here, it passes no instance.
                ShimRuntime.SetShimNonPublicStatic(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), "GetKeyName", typeof(string), typeof(global::Npgsql.Keywords));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public static FakesDelegates.Func<string, global::Npgsql.Keywords> GetKeyString
        {
            // GetKey takes a string and returns a Keywords value. The delegate's type arguments,
            // string then Keywords, line up with the parameter and return types registered below.
            [ShimMethod("GetKey", 40)]
            set
            {
                // The return type, Keywords, comes before the parameter type, string, in this
                // list, which is the reverse of their order in the Func type arguments.
                ShimRuntime.SetShimNonPublicStatic(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), "GetKey", typeof(global::Npgsql.Keywords), typeof(string));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<string> HostGet
        {
            // Host reads on this.Instance return the delegate's string instead of the value parsed
            // into the builder.
            [ShimMethod("get_Host", 20)]
            set
            {
                // This is the getter form: the member name and the string return type, with no
                // parameter types.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, string>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_Host", typeof(string));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<string> HostSetString
        {
            // The delegate receives the host string assigned to this.Instance in place of the real
            // setter.
            [ShimMethod("set_Host", 20)]
            set
            {
                // The list is void and then string, so this matches the one-argument set accessor
                // and not get_Host.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, string>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_Host", typeof(void), typeof(string));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<bool> IntegratedSecurityGet
        {
            // IntegratedSecurity reads on this.Instance return whatever bool the delegate gives.
            [ShimMethod("get_IntegratedSecurity", 20)]
            set
            {
                // A getter needs only the return type, bool, after the name.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, bool>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_IntegratedSecurity", typeof(bool));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<bool> IntegratedSecuritySetBoolean
        {
            // Assigning IntegratedSecurity on this.Instance passes the bool to the delegate
            // instead of the real setter.
            [ShimMethod("set_IntegratedSecurity", 20)]
            set
            {
                // The void return is followed by a single bool parameter type, matching
                // Action<bool>.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, bool>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_IntegratedSecurity", typeof(void), typeof(bool));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<global::Npgsql.Keywords, object> ItemGetKeywords
        {
            // get_Item is overloaded. This property targets the indexer taking Npgsql.Keywords,
            // and ItemGetString targets the one taking string; the parameter type is all that
            // separates them.
            [ShimMethod("get_Item", 20)]
            set
            {
                // The list is the object return type, then typeof(Keywords). Example: k => 1 makes
                // builder[anyKeyword] on this.Instance return a boxed 1.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.Keywords, object>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_Item", typeof(object), typeof(global::Npgsql.Keywords));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<string, object> ItemGetString
        {
            // This detours the string-keyed getter only. Reads through the Keywords indexer still
            // follow ItemGetKeywords or Behavior.
            [ShimMethod("get_Item", 20)]
            set
            {
                // typeof(string) as the single parameter type is what selects this overload of
                // get_Item.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, string, object>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_Item", typeof(object), typeof(string));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<global::Npgsql.Keywords, object> ItemSetKeywordsObject
        {
            // The delegate receives the key first and the value second, the same order as the
            // types listed below. For example, builder[key] = 5 calls it with that key and a boxed
            // 5.
            [ShimMethod("set_Item", 20)]
            set
            {
                // After typeof(void), the list holds Keywords and object in parameter order.
                // Swapping them would describe a method that does not exist.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.Keywords, object>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_Item", typeof(void), typeof(global::Npgsql.Keywords), typeof(object));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<string, object> ItemSetStringObject
        {
            // This string-keyed set_Item shares its name with the Keywords overload and is
            // separated from it only by its first parameter type.
            [ShimMethod("set_Item", 20)]
            set
            {
                // The list is void, then string, then object, matching Action<string, object>
                // after Uncurrify adds the receiver.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, string, object>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_Item", typeof(void), typeof(string), typeof(object));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<int> MaxPoolSizeGet
        {
            // MaxPoolSize reads on this.Instance return the delegate's int. For example, () => 1
            // makes the pool limit read as 1.
            [ShimMethod("get_MaxPoolSize", 20)]
            set
            {
                // The getter registration lists only the int return type.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, int>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_MaxPoolSize", typeof(int));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<int> MaxPoolSizeSetInt32
        {
            // Writes to MaxPoolSize on this.Instance go to the delegate with the assigned int.
            [ShimMethod("set_MaxPoolSize", 20)]
            set
            {
                // The list is void and then int, the set accessor's one parameter.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, int>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_MaxPoolSize", typeof(void), typeof(int));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<int> MinPoolSizeGet
        {
            // MinPoolSize reads on this.Instance come from the delegate. It is separate from
            // MaxPoolSizeGet, so a test can make the two values disagree, such as a minimum of 10
            // with a maximum of 1.
            [ShimMethod("get_MinPoolSize", 20)]
            set
            {
                // The getter form: the name plus the int return type.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, int>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_MinPoolSize", typeof(int));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<int> MinPoolSizeSetInt32
        {
            // The delegate replaces the MinPoolSize setter for this.Instance only.
            [ShimMethod("set_MinPoolSize", 20)]
            set
            {
                // The list is void and then int, like the other Int32 setters in this class.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, int>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_MinPoolSize", typeof(void), typeof(int));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<string> PasswordGet
        {
            // Password reads on this.Instance return the delegate's string.
            [ShimMethod("get_Password", 20)]
            set
            {
                // The getter form: the name plus the string return type, with no parameters.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, string>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_Password", typeof(string));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<string> PasswordSetString
        {
            // The delegate receives the assigned password string in place of the real setter.
            [ShimMethod("set_Password", 20)]
            set
            {
                // The list is void and then string, the set accessor's one parameter.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, string>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_Password", typeof(void), typeof(string));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<bool> PoolingGet
        {
            // Pooling reads on this.Instance return the delegate's bool.
            [ShimMethod("get_Pooling", 20)]
            set
            {
                // A bool return with no parameters identifies get_Pooling.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, bool>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_Pooling", typeof(bool));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<bool> PoolingSetBoolean
        {
            // Assigning Pooling on this.Instance calls the delegate with the bool.
            [ShimMethod("set_Pooling", 20)]
            set
            {
                // The list is void and then bool.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, bool>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_Pooling", typeof(void), typeof(bool));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<int> PortGet
        {
            // Port reads on this.Instance return the delegate's int. For example, () => 1 reports
            // port 1 whatever the connection string held.
            [ShimMethod("get_Port", 20)]
            set
            {
                // The getter form: the name plus the int return type.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, int>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_Port", typeof(int));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<int> PortSetInt32
        {
            // The delegate receives the assigned port number in place of the real setter.
            [ShimMethod("set_Port", 20)]
            set
            {
                // The list is void and then int.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, int>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_Port", typeof(void), typeof(int));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<bool> PreloadReaderGet
        {
            // PreloadReader reads on this.Instance return the delegate's bool.
            [ShimMethod("get_PreloadReader", 20)]
            set
            {
                // The getter form with a bool return type.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, bool>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_PreloadReader", typeof(bool));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<bool> PreloadReaderSetBoolean
        {
            // Writes to PreloadReader on this.Instance go to the delegate.
            [ShimMethod("set_PreloadReader", 20)]
            set
            {
                // The list is void and then bool.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, bool>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_PreloadReader", typeof(void), typeof(bool));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<global::Npgsql.ProtocolVersion> ProtocolGet
        {
            // The delegate supplies the Npgsql.ProtocolVersion that Protocol reports on
            // this.Instance.
            [ShimMethod("get_Protocol", 20)]
            set
            {
                // The return type listed here is Npgsql.ProtocolVersion, matching the delegate's
                // Func type argument.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.ProtocolVersion>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_Protocol", typeof(global::Npgsql.ProtocolVersion));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<global::Npgsql.ProtocolVersion> ProtocolSetProtocolVersion
        {
            // The assigned ProtocolVersion is passed to the delegate instead of the real setter.
            [ShimMethod("set_Protocol", 20)]
            set
            {
                // The list is void and then ProtocolVersion, the set accessor's one parameter.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.ProtocolVersion>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_Protocol", typeof(void), typeof(global::Npgsql.ProtocolVersion));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<string, bool> RemoveString
        {
            // Remove takes a string key and returns a bool, and the delegate decides both what
            // happens and what is reported. For example, s => false makes every removal on
            // this.Instance report that nothing was removed.
            [ShimMethod("Remove", 20)]
            set
            {
                // The list gives bool as the return type and string as the single parameter.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, string, bool>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "Remove", typeof(bool), typeof(string));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<bool> SSLGet
        {
            // SSL reads on this.Instance return the delegate's bool. This property is separate
            // from SslMode, so each needs its own delegate.
            [ShimMethod("get_SSL", 20)]
            set
            {
                // The getter form with a bool return type.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, bool>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_SSL", typeof(bool));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<bool> SSLSetBoolean
        {
            // Assigning SSL on this.Instance passes the bool to the delegate.
            [ShimMethod("set_SSL", 20)]
            set
            {
                // The list is void and then bool.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, bool>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_SSL", typeof(void), typeof(bool));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<string> SearchPathGet
        {
            // SearchPath reads on this.Instance return the delegate's string.
            [ShimMethod("get_SearchPath", 20)]
            set
            {
                // The getter form with a string return type.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, string>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_SearchPath", typeof(string));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<string> SearchPathSetString
        {
            // The delegate receives the assigned search path string.
            [ShimMethod("set_SearchPath", 20)]
            set
            {
                // The list is void and then string.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, string>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_SearchPath", typeof(void), typeof(string));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<global::Npgsql.Keywords, object> SetValueKeywordsObject
        {
            // SetValue is a non-public instance method, so it is registered with
            // SetShimNonPublicInstance while still using Uncurrify and this.Instance like the
            // public instance members. Only calls that reach SetValue on this instance are
            // affected.
            [ShimMethod("SetValue", 36)]
            set
            {
                // The list is void, then Keywords, then object, in the delegate's parameter order.
                ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.Keywords, object>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "SetValue", typeof(void), typeof(global::Npgsql.Keywords), typeof(object));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<string, object> SetValueStringObject
        {
            // This string-keyed SetValue overload is told apart from the Keywords one only by the
            // type of its first parameter.
            [ShimMethod("SetValue", 36)]
            set
            {
                // The list is void, then string, then object. Passing this.Instance keeps the
                // detour to this one builder.
                ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, string, object>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "SetValue", typeof(void), typeof(string), typeof(object));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<global::Npgsql.SslMode> SslModeGet
        {
            // SslMode reads on this.Instance return the delegate's Npgsql.SslMode value.
            [ShimMethod("get_SslMode", 20)]
            set
            {
                // The getter form with an SslMode return type.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.SslMode>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_SslMode", typeof(global::Npgsql.SslMode));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<global::Npgsql.SslMode> SslModeSetSslMode
        {
            // The assigned SslMode is passed to the delegate instead of the real setter.
            [ShimMethod("set_SslMode", 20)]
            set
            {
                // The list is void and then SslMode.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.SslMode>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_SslMode", typeof(void), typeof(global::Npgsql.SslMode));
            }
        }
        
        /// <summary>Gets or sets the static constructor behavior.</summary>
        public static FakesDelegates.Action StaticConstructor
        {
            // ".cctor" is the type initializer, a non-public static method with no parameters. A
            // type initializer runs at most once per application domain, so this delegate can only
            // take its place if it is set before NpgsqlConnectionStringBuilder is first
            // initialized.
            [ShimMethod(".cctor", 40)]
            set
            {
                // There is no instance and no Uncurrify, and only typeof(void) follows the name,
                // because the type initializer takes nothing and returns nothing.
                ShimRuntime.SetShimNonPublicStatic(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), ".cctor", typeof(void));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<bool> SyncNotificationGet
        {
            // SyncNotification reads on this.Instance return the delegate's bool.
            [ShimMethod("get_SyncNotification", 20)]
            set
            {
                // The getter form with a bool return type.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, bool>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_SyncNotification", typeof(bool));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<bool> SyncNotificationSetBoolean
        {
            // Assigning SyncNotification on this.Instance calls the delegate with the bool.
            [ShimMethod("set_SyncNotification", 20)]
            set
            {
                // The list is void and then bool.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, bool>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_SyncNotification", typeof(void), typeof(bool));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<int> TimeoutGet
        {
            // Timeout is a separate property from CommandTimeout, so detouring one leaves the
            // other reading its real value.
            [ShimMethod("get_Timeout", 20)]
            set
            {
                // The getter form with an int return type.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, int>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_Timeout", typeof(int));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<int> TimeoutSetInt32
        {
            // The delegate receives the assigned Timeout value in place of the real setter.
            [ShimMethod("set_Timeout", 20)]
            set
            {
                // The list is void and then int.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, int>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_Timeout", typeof(void), typeof(int));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public static FakesDelegates.Func<object, bool> ToBooleanObject
        {
            // ToBoolean is a non-public static helper taking object and returning bool. The
            // delegate replaces it for every caller, since there is no receiver.
            [ShimMethod("ToBoolean", 40)]
            set
            {
                // The list gives bool as the return type and object as the single parameter. As
                // with every static registration here, no instance is passed.
                ShimRuntime.SetShimNonPublicStatic(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), "ToBoolean", typeof(bool), typeof(object));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public static FakesDelegates.Func<object, int, int, string, int> ToInt32ObjectInt32Int32String
        {
            // The four parameter types listed below must line up, in order, with the delegate's
            // first four type arguments; the last type argument, int, is the return type. Example:
            // (v, a, b, s) => a makes every call return its second argument.
            [ShimMethod("ToInt32", 40)]
            set
            {
                // After the int return type come object, int, int and string, which separates this
                // ToInt32 from any other method of that name with a different parameter list.
                ShimRuntime.SetShimNonPublicStatic(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), "ToInt32", typeof(int), typeof(object), typeof(int), typeof(int), typeof(string));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<object, bool> ToIntegratedSecurityObject
        {
            // Unlike the other To helpers, ToIntegratedSecurity is an instance method. It
            // therefore uses Uncurrify and this.Instance and also appears in AllInstances.
            [ShimMethod("ToIntegratedSecurity", 36)]
            set
            {
                // The list gives bool as the return type and object as the parameter.
                // SetShimNonPublicInstance reflects that the method is not public.
                ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, object, bool>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "ToIntegratedSecurity", typeof(bool), typeof(object));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public static FakesDelegates.Func<object, global::Npgsql.ProtocolVersion> ToProtocolVersionObject
        {
            // ToProtocolVersion is static and non-public, taking object and returning
            // Npgsql.ProtocolVersion. The delegate replaces it for all callers.
            [ShimMethod("ToProtocolVersion", 40)]
            set
            {
                // The ProtocolVersion return type comes before the object parameter type in this
                // list.
                ShimRuntime.SetShimNonPublicStatic(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), "ToProtocolVersion", typeof(global::Npgsql.ProtocolVersion), typeof(object));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public static FakesDelegates.Func<object, global::Npgsql.SslMode> ToSslModeObject
        {
            // ToSslMode follows the same static pattern: an object goes in and an Npgsql.SslMode
            // comes out of the delegate.
            [ShimMethod("ToSslMode", 40)]
            set
            {
                // The list is SslMode and then object, with no instance argument.
                ShimRuntime.SetShimNonPublicStatic(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), "ToSslMode", typeof(global::Npgsql.SslMode), typeof(object));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public static FakesDelegates.Func<global::Npgsql.ProtocolVersion, string> ToStringProtocolVersion
        {
            // This ToString is a static method taking a ProtocolVersion. Its static form and its
            // parameter separate it from the instance ToString every object has, which this
            // property does not touch.
            [ShimMethod("ToString", 40)]
            set
            {
                // The list gives string as the return type and ProtocolVersion as the single
                // parameter.
                ShimRuntime.SetShimNonPublicStatic(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), "ToString", typeof(string), typeof(global::Npgsql.ProtocolVersion));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<bool> UseExtendedTypesGet
        {
            // UseExtendedTypes reads on this.Instance return the delegate's bool.
            [ShimMethod("get_UseExtendedTypes", 20)]
            set
            {
                // The getter form with a bool return type.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, bool>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_UseExtendedTypes", typeof(bool));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<bool> UseExtendedTypesSetBoolean
        {
            // Assigning UseExtendedTypes on this.Instance passes the bool to the delegate.
            [ShimMethod("set_UseExtendedTypes", 20)]
            set
            {
                // The list is void and then bool.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, bool>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_UseExtendedTypes", typeof(void), typeof(bool));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Func<string> UserNameGet
        {
            // UserName reads on this.Instance return the delegate's string.
            [ShimMethod("get_UserName", 20)]
            set
            {
                // The getter form with a string return type.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, string>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "get_UserName", typeof(string));
            }
        }
        
        /// <summary>Gets or sets the method.</summary>
        public FakesDelegates.Action<string> UserNameSetString
        {
            // The delegate receives the assigned user name string in place of the real setter.
            [ShimMethod("set_UserName", 20)]
            set
            {
                // The list is void and then string.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Npgsql.NpgsqlConnectionStringBuilder, string>(value))), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), this.Instance, "set_UserName", typeof(void), typeof(string));
            }
        }
        
        /// <summary>Provides a mechanism for defining all of the shims for instances of the Shimmed type.</summary>
        public static class AllInstances
        {
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder> Clear
            {
                // Each AllInstances delegate takes the builder as its first argument and applies
                // to every NpgsqlConnectionStringBuilder, not just one shim's instance.
                // Constructors, the type initializer and the static helpers have no entries here
                // because their shims above already act type-wide.
                [ShimMethod("Clear", 20)]
                set
                {
                    // Here the instance argument is null and Uncurrify is not used, because the
                    // delegate already carries the receiver parameter that the instance-level form
                    // has to add.
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "Clear", typeof(void));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.NpgsqlConnectionStringBuilder> Clone
            {
                // The delegate receives the builder being cloned, so it can build its result from
                // that builder's state for any instance.
                [ShimMethod("Clone", 20)]
                set
                {
                    // The return type in this list is NpgsqlConnectionStringBuilder, the same as
                    // in the instance-level Clone registration.
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "Clone", typeof(global::Npgsql.NpgsqlConnectionStringBuilder));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, int> CommandTimeoutGet
            {
                // The delegate gets the builder whose CommandTimeout is read, so it can return
                // different values per object. For example, b => 0 makes every builder report 0.
                [ShimMethod("get_CommandTimeout", 20)]
                set
                {
                    // The getter form: the name plus the int return type, with a null instance.
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_CommandTimeout", typeof(int));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, int> CommandTimeoutSetInt32
            {
                // The delegate receives the builder first and the assigned int second.
                [ShimMethod("set_CommandTimeout", 20)]
                set
                {
                    // The list is void and then int; the receiver never appears in the type list.
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_CommandTimeout", typeof(void), typeof(int));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, System.Version> CompatibleGet
            {
                // Every builder's Compatible read goes to this delegate, which receives that
                // builder.
                [ShimMethod("get_Compatible", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_Compatible", typeof(global::System.Version));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, System.Version> CompatibleSetVersion
            {
                // The delegate gets the builder and the assigned Version, in that order.
                [ShimMethod("set_Compatible", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_Compatible", typeof(void), typeof(global::System.Version));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, int> ConnectionLifeTimeGet
            {
                // ConnectionLifeTime reads on any builder go to this delegate.
                [ShimMethod("get_ConnectionLifeTime", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_ConnectionLifeTime", typeof(int));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, int> ConnectionLifeTimeSetInt32
            {
                // The delegate receives the builder and the assigned int.
                [ShimMethod("set_ConnectionLifeTime", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_ConnectionLifeTime", typeof(void), typeof(int));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.Keywords, bool> ContainsKeyKeywords
            {
                // The delegate gets the builder and the Keywords value and returns whether the key
                // counts as present.
                [ShimMethod("ContainsKey", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "ContainsKey", typeof(bool), typeof(global::Npgsql.Keywords));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, string> DatabaseGet
            {
                // Database reads on every builder return the delegate's string for that builder.
                [ShimMethod("get_Database", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_Database", typeof(string));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, string> DatabaseSetString
            {
                // The delegate receives the builder and the assigned database string.
                [ShimMethod("set_Database", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_Database", typeof(void), typeof(string));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, string> EncodingGet
            {
                // Only the getter of Encoding is offered for all instances, returning a string per
                // builder.
                [ShimMethod("get_Encoding", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_Encoding", typeof(string));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, bool> EnlistGet
            {
                // Enlist reads on every builder go to this delegate.
                [ShimMethod("get_Enlist", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_Enlist", typeof(bool));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, bool> EnlistSetBoolean
            {
                // The delegate receives the builder and the assigned bool.
                [ShimMethod("set_Enlist", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_Enlist", typeof(void), typeof(bool));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, string> HostGet
            {
                // Host reads on any builder return the delegate's string.
                [ShimMethod("get_Host", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_Host", typeof(string));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, string> HostSetString
            {
                // The delegate gets the builder and the host string being assigned.
                [ShimMethod("set_Host", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_Host", typeof(void), typeof(string));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, bool> IntegratedSecurityGet
            {
                // IntegratedSecurity reads on every builder come from this delegate.
                [ShimMethod("get_IntegratedSecurity", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_IntegratedSecurity", typeof(bool));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, bool> IntegratedSecuritySetBoolean
            {
                // The delegate receives the builder and the assigned bool.
                [ShimMethod("set_IntegratedSecurity", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_IntegratedSecurity", typeof(void), typeof(bool));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.Keywords, object> ItemGetKeywords
            {
                // This targets the Keywords indexer on all builders. The string indexer stays with
                // ItemGetString below.
                [ShimMethod("get_Item", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_Item", typeof(object), typeof(global::Npgsql.Keywords));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, string, object> ItemGetString
            {
                // The string parameter type in the list below is what keeps this apart from the
                // Keywords overload.
                [ShimMethod("get_Item", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_Item", typeof(object), typeof(string));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.Keywords, object> ItemSetKeywordsObject
            {
                // The delegate's arguments are the builder, the key and the value, in that order.
                [ShimMethod("set_Item", 20)]
                set
                {
                    // After void, the list holds only Keywords and object; the builder parameter
                    // does not appear in it.
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_Item", typeof(void), typeof(global::Npgsql.Keywords), typeof(object));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, string, object> ItemSetStringObject
            {
                // This is the string-keyed indexer setter for all builders, separated from the
                // Keywords one by its first parameter type.
                [ShimMethod("set_Item", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_Item", typeof(void), typeof(string), typeof(object));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, int> MaxPoolSizeGet
            {
                // MaxPoolSize reads on every builder return the delegate's int.
                [ShimMethod("get_MaxPoolSize", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_MaxPoolSize", typeof(int));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, int> MaxPoolSizeSetInt32
            {
                // The delegate receives the builder and the assigned pool size.
                [ShimMethod("set_MaxPoolSize", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_MaxPoolSize", typeof(void), typeof(int));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, int> MinPoolSizeGet
            {
                // MinPoolSize reads on any builder go to this delegate.
                [ShimMethod("get_MinPoolSize", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_MinPoolSize", typeof(int));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, int> MinPoolSizeSetInt32
            {
                // The delegate gets the builder and the assigned int.
                [ShimMethod("set_MinPoolSize", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_MinPoolSize", typeof(void), typeof(int));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, string> PasswordGet
            {
                // Password reads on every builder return the delegate's string.
                [ShimMethod("get_Password", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_Password", typeof(string));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, string> PasswordSetString
            {
                // The delegate receives the builder and the assigned password.
                [ShimMethod("set_Password", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_Password", typeof(void), typeof(string));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, bool> PoolingGet
            {
                // Pooling reads on every builder come from this delegate.
                [ShimMethod("get_Pooling", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_Pooling", typeof(bool));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, bool> PoolingSetBoolean
            {
                // The delegate gets the builder and the assigned bool.
                [ShimMethod("set_Pooling", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_Pooling", typeof(void), typeof(bool));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, int> PortGet
            {
                // Port reads on any builder return the delegate's int.
                [ShimMethod("get_Port", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_Port", typeof(int));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, int> PortSetInt32
            {
                // The delegate receives the builder and the assigned port number.
                [ShimMethod("set_Port", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_Port", typeof(void), typeof(int));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, bool> PreloadReaderGet
            {
                // PreloadReader reads on every builder come from this delegate.
                [ShimMethod("get_PreloadReader", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_PreloadReader", typeof(bool));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, bool> PreloadReaderSetBoolean
            {
                // The delegate gets the builder and the assigned bool.
                [ShimMethod("set_PreloadReader", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_PreloadReader", typeof(void), typeof(bool));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.ProtocolVersion> ProtocolGet
            {
                // Protocol reads on every builder return the delegate's ProtocolVersion.
                [ShimMethod("get_Protocol", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_Protocol", typeof(global::Npgsql.ProtocolVersion));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.ProtocolVersion> ProtocolSetProtocolVersion
            {
                // The delegate receives the builder and the assigned ProtocolVersion.
                [ShimMethod("set_Protocol", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_Protocol", typeof(void), typeof(global::Npgsql.ProtocolVersion));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, string, bool> RemoveString
            {
                // The delegate gets the builder and the key string and returns the bool Remove
                // reports.
                [ShimMethod("Remove", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "Remove", typeof(bool), typeof(string));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, bool> SSLGet
            {
                // SSL reads on every builder come from this delegate.
                [ShimMethod("get_SSL", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_SSL", typeof(bool));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, bool> SSLSetBoolean
            {
                // The delegate receives the builder and the assigned bool.
                [ShimMethod("set_SSL", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_SSL", typeof(void), typeof(bool));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, string> SearchPathGet
            {
                // SearchPath reads on every builder return the delegate's string.
                [ShimMethod("get_SearchPath", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_SearchPath", typeof(string));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, string> SearchPathSetString
            {
                // The delegate gets the builder and the assigned search path.
                [ShimMethod("set_SearchPath", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_SearchPath", typeof(void), typeof(string));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.Keywords, object> SetValueKeywordsObject
            {
                // The non-public SetValue is detoured for every builder; the delegate receives the
                // builder, the Keywords key and the value.
                [ShimMethod("SetValue", 36)]
                set
                {
                    // SetShimNonPublicInstance with a null instance is how a non-public instance
                    // method is shimmed type-wide.
                    ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "SetValue", typeof(void), typeof(global::Npgsql.Keywords), typeof(object));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, string, object> SetValueStringObject
            {
                // This string-keyed SetValue overload is distinguished from the Keywords one only
                // by its first parameter type.
                [ShimMethod("SetValue", 36)]
                set
                {
                    ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "SetValue", typeof(void), typeof(string), typeof(object));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.SslMode> SslModeGet
            {
                // SslMode reads on every builder return the delegate's SslMode.
                [ShimMethod("get_SslMode", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_SslMode", typeof(global::Npgsql.SslMode));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, global::Npgsql.SslMode> SslModeSetSslMode
            {
                // The delegate receives the builder and the assigned SslMode.
                [ShimMethod("set_SslMode", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_SslMode", typeof(void), typeof(global::Npgsql.SslMode));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, bool> SyncNotificationGet
            {
                // SyncNotification reads on every builder come from this delegate.
                [ShimMethod("get_SyncNotification", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_SyncNotification", typeof(bool));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, bool> SyncNotificationSetBoolean
            {
                // The delegate gets the builder and the assigned bool.
                [ShimMethod("set_SyncNotification", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_SyncNotification", typeof(void), typeof(bool));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, int> TimeoutGet
            {
                // Timeout reads on every builder return the delegate's int, independently of
                // CommandTimeout.
                [ShimMethod("get_Timeout", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_Timeout", typeof(int));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, int> TimeoutSetInt32
            {
                // The delegate receives the builder and the assigned timeout.
                [ShimMethod("set_Timeout", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_Timeout", typeof(void), typeof(int));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, object, bool> ToIntegratedSecurityObject
            {
                // Being an instance method, ToIntegratedSecurity is the one To helper that has an
                // all-instances form. Its delegate receives the builder and the object to convert.
                [ShimMethod("ToIntegratedSecurity", 36)]
                set
                {
                    // The registration passes a null instance and lists bool as the return type
                    // and object as the parameter.
                    ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "ToIntegratedSecurity", typeof(bool), typeof(object));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, bool> UseExtendedTypesGet
            {
                // UseExtendedTypes reads on every builder come from this delegate.
                [ShimMethod("get_UseExtendedTypes", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_UseExtendedTypes", typeof(bool));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, bool> UseExtendedTypesSetBoolean
            {
                // The delegate gets the builder and the assigned bool.
                [ShimMethod("set_UseExtendedTypes", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_UseExtendedTypes", typeof(void), typeof(bool));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Func<global::Npgsql.NpgsqlConnectionStringBuilder, string> UserNameGet
            {
                // UserName reads on every builder return the delegate's string.
                [ShimMethod("get_UserName", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "get_UserName", typeof(string));
                }
            }
            
            /// <summary>Gets or sets the method.</summary>
            public static FakesDelegates.Action<global::Npgsql.NpgsqlConnectionStringBuilder, string> UserNameSetString
            {
                // The delegate receives the builder and the assigned user name.
                [ShimMethod("set_UserName", 20)]
                set
                {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Npgsql.NpgsqlConnectionStringBuilder), null, "set_UserName", typeof(void), typeof(string));
                }
            }
        }
    }
}

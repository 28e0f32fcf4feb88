/*
 * Lets tests replace the behavior of NpgsqlParameter members with delegates of their own.
 * ShimNpgsqlParameter wraps one NpgsqlParameter, and each of its write-only properties hands the
 * delegate to ShimRuntime along with the target type, the member's name and its return and
 * parameter types, so that calls to that exact member reach the delegate. Instance-level
 * properties register against the wrapped instance, and their delegates take no receiver. The
 * constructor properties and the nested AllInstances class register with a null instance, and
 * their delegates take the NpgsqlParameter as their first argument. Behavior, BehaveAsCurrent and
 * BehaveAsNotImplemented attach a fallback to the whole type, and the Bind overloads attach the
 * shim to a target through one of the interfaces NpgsqlParameter implements.
 */
namespace Npgsql.Fakes
{
    using System;
    using System.Data;
    using Microsoft.QualityTools.Testing.Fakes;


    /// <summary>Shim type for Npgsql.NpgsqlParameter</summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerDisplayAttribute("Shim of NpgsqlParameter")]
    [Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Npgsql.NpgsqlParameter))]
    public class ShimNpgsqlParameter : Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Npgsql.NpgsqlParameter>
    {
        
        /// <summary>
        /// Passes nothing to ShimBase, so the wrapped instance is whatever the base class gives by
        /// default. Every per-instance setter below passes base.Instance to the runtime. When the
        /// delegates must affect one particular NpgsqlParameter, build the shim with the
        /// constructor that takes that instance.
        /// </summary>
        public ShimNpgsqlParameter()
        {
        }
        
        /// <summary>Initializes a new instance of the shim object.</summary>
        /// <param name="instance">Instance of the object being shimmed.</param>
        public ShimNpgsqlParameter(global::Npgsql.NpgsqlParameter instance) : 
                base(instance)
        {
        }
        
        /// <summary>
        /// Routes through the Behavior setter, so it attaches the library's CurrentProxy behavior
        /// to the NpgsqlParameter type as a whole. Delegates set through the member properties are
        /// registered by separate runtime calls, and this call does not set them.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // The value is a library-supplied behavior object. Nothing is stored in this class,
            // because Behavior has no backing field and only forwards the value to AttachToType.
            ShimNpgsqlParameter.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>
        /// Works like BehaveAsCurrent but attaches the library's NotImplemented behavior instead.
        /// Both methods target the same type through the same AttachToType call.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            ShimNpgsqlParameter.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

        /// <summary>The behavior</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior { set {
            // There is only a setter, so the attached behavior cannot be read back through this
            // class. The target is typeof(NpgsqlParameter) with no instance argument, so the
            // behavior is tied to the type rather than to the instance this shim wraps.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Npgsql.NpgsqlParameter), value);
        } }
        
        /// <summary>Binds the shim to a target object</summary>
        /// <param name="target">Target IDataParameter on which to bind the shim.</param>
        public ShimNpgsqlParameter Bind(global::System.Data.IDataParameter target)
        {
            // A null target is rejected here, before ShimRuntime is called. The
            // ArgumentNullException names the parameter "target", matching the other two
            // overloads.
            if ((target == null))
            {
                throw new global::System.ArgumentNullException("target");
            }
            // The three type arguments name the shimmed class, this shim class and the interface.
            // This overload binds the target through IDataParameter. The IDbDataParameter and
            // ICloneable overloads differ only in that third type argument.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Npgsql.NpgsqlParameter, ShimNpgsqlParameter, global::System.Data.IDataParameter>(this, target);
            // Returning the same shim lets a test chain calls, for example binding it and then
            // setting member delegates in one expression.
            return this;
        }
        
        /// <summary>Binds the shim to a target object</summary>
        /// <param name="target">Target IDbDataParameter on which to bind the shim.</param>
        public ShimNpgsqlParameter Bind(global::System.Data.IDbDataParameter target)
        {
            // Same null check as the IDataParameter overload. Without it, the runtime would be
            // handed a null target.
            if ((target == null))
            {
                throw new global::System.ArgumentNullException("target");
            }
            // IDbDataParameter extends IDataParameter with Precision, Scale and Size. Picking this
            // overload passes the wider interface type to ShimRuntime.Bind.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Npgsql.NpgsqlParameter, ShimNpgsqlParameter, global::System.Data.IDbDataParameter>(this, target);
            return this;
        }
        
        /// <summary>Binds the shim to a target object</summary>
        /// <param name="target">Target ICloneable on which to bind the shim.</param>
        public ShimNpgsqlParameter Bind(global::System.ICloneable target)
        {
            // The null check repeats for the third interface, so every Bind overload fails the
            // same way on null.
            if ((target == null))
            {
                throw new global::System.ArgumentNullException("target");
            }
            // ICloneable has a single Clone member. This binds through the interface, while the
            // SystemICloneableClone property instead replaces NpgsqlParameter's own explicit
            // ICloneable.Clone method.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Npgsql.NpgsqlParameter, ShimNpgsqlParameter, global::System.ICloneable>(this, target);
            return this;
        }
        /// <summary>
        /// Replaces the non-public CleanName getter for the wrapped instance only. The delegate is
        /// a Func&lt;String&gt; with no NpgsqlParameter argument, because the receiver is fixed by
        /// base.Instance when the delegate is registered.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.String> CleanNameGet
        {
            // The attribute carries the runtime name get_CleanName, the same string the setter
            // passes to the runtime. The two must stay equal for the shim to point at one member.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_CleanName", 36)]
            set
            {
                // CleanName is not public, so the setter uses SetShimNonPublicInstance, not
                // SetShimPublicInstance. Uncurrify turns the receiver-less delegate into the form
                // that is registered. The AllInstances setters skip Uncurrify because their
                // delegates already take the NpgsqlParameter explicitly.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "get_CleanName", typeof(global::System.String));
            }
        }
        
        /// <summary>
        /// Replaces the public Clone that returns NpgsqlParameter. Code that clones through
        /// ICloneable calls a different method, the explicit System.ICloneable.Clone returning
        /// Object. That method has its own property, SystemICloneableClone, and setting this one
        /// does not redirect it.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter> Clone
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Clone", 20)]
            set
            {
                // The return type typeof(NpgsqlParameter) is listed after the name with no
                // parameter types, which matches Clone's parameterless signature.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "Clone", typeof(global::Npgsql.NpgsqlParameter));
            }
        }
        
        /// <summary>
        /// Static, because a constructor runs before any shim could wrap the new object. The
        /// delegate receives the NpgsqlParameter under construction as its only argument. The
        /// instance passed to the runtime is null, so the registration is not tied to one object.
        /// </summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter> Constructor
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // Only typeof(void) follows ".ctor", so this matches the parameterless constructor
                // and none of the overloads below. The value is cast straight to Delegate without
                // Uncurrify, because the delegate already includes the object being built.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, ".ctor", typeof(void));
            }
        }
        
        /// <summary>
        /// Targets the (String, DbType) constructor. For example, new NpgsqlParameter(name,
        /// DbType.Int32) reaches this delegate, while new NpgsqlParameter(name,
        /// NpgsqlDbType.Integer) matches ConstructorStringNpgsqlDbType instead. The type list
        /// handed to the runtime differs in its second entry.
        /// </summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.String, global::System.Data.DbType> ConstructorStringDbType
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // The types after typeof(void) must follow the constructor's parameters in order.
                // The delegate's leading NpgsqlParameter is the new object and is not part of that
                // list, so the delegate has one more parameter than the list has types.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, ".ctor", typeof(void), typeof(global::System.String), typeof(global::System.Data.DbType));
            }
        }
        
        /// <summary>
        /// Adds Int32 after DbType, which makes it a distinct overload from the two-argument form.
        /// Setting this property leaves the (String, DbType) constructor untouched, and the reverse
        /// also holds.
        /// </summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.String, global::System.Data.DbType, global::System.Int32> ConstructorStringDbTypeInt32
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // The three-entry list String, DbType, Int32 identifies this overload. If any
                // entry is dropped, the registration describes a different constructor.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, ".ctor", typeof(void), typeof(global::System.String), typeof(global::System.Data.DbType), typeof(global::System.Int32));
            }
        }
        
        /// <summary>
        /// Each constructor overload has its own property. A test that must intercept construction
        /// whatever overload its code uses has to set every Constructor property that can be
        /// reached.
        /// </summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.String, global::System.Data.DbType, global::System.Int32, global::System.String> ConstructorStringDbTypeInt32String
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // Both String entries are listed, one in first and one in fourth place. The
                // runtime matches by type and position, since no parameter names are passed.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, ".ctor", typeof(void), typeof(global::System.String), typeof(global::System.Data.DbType), typeof(global::System.Int32), typeof(global::System.String));
            }
        }
        
        /// <summary>
        /// Covers the ten-argument DbType constructor. Two Byte parameters sit next to each other,
        /// so the delegate receives them in the constructor's own order. Nothing in the
        /// registration tells them apart except their position.
        /// </summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.String, global::System.Data.DbType, global::System.Int32, global::System.String, global::System.Data.ParameterDirection, global::System.Boolean, global::System.Byte, global::System.Byte, global::System.Data.DataRowVersion, global::System.Object> ConstructorStringDbTypeInt32StringParameterDirectionBooleanByteByteDataRowVersionObject
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // The type list copies the delegate's type arguments after the leading
                // NpgsqlParameter, entry for entry. Both lists have to change together if this
                // constructor's signature changes.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, ".ctor", typeof(void), typeof(global::System.String), typeof(global::System.Data.DbType), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.Data.ParameterDirection), typeof(global::System.Boolean), typeof(global::System.Byte), typeof(global::System.Byte), typeof(global::System.Data.DataRowVersion), typeof(global::System.Object));
            }
        }
        
        /// <summary>
        /// Same shape as ConstructorStringDbType, with NpgsqlDbType in second place. The runtime
        /// distinguishes the two registrations only by that second type.
        /// </summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.String, global::NpgsqlTypes.NpgsqlDbType> ConstructorStringNpgsqlDbType
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // Registered through SetShimPublicInstance like the other constructors, with a
                // null instance, so construction of any NpgsqlParameter through this overload is
                // affected.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, ".ctor", typeof(void), typeof(global::System.String), typeof(global::NpgsqlTypes.NpgsqlDbType));
            }
        }
        
        /// <summary>
        /// The NpgsqlDbType counterpart of ConstructorStringDbTypeInt32: String, NpgsqlDbType and
        /// Int32, in that order.
        /// </summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.String, global::NpgsqlTypes.NpgsqlDbType, global::System.Int32> ConstructorStringNpgsqlDbTypeInt32
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, ".ctor", typeof(void), typeof(global::System.String), typeof(global::NpgsqlTypes.NpgsqlDbType), typeof(global::System.Int32));
            }
        }
        
        /// <summary>
        /// The NpgsqlDbType counterpart of the four-argument DbType overload, again ending in a
        /// String.
        /// </summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.String, global::NpgsqlTypes.NpgsqlDbType, global::System.Int32, global::System.String> ConstructorStringNpgsqlDbTypeInt32String
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, ".ctor", typeof(void), typeof(global::System.String), typeof(global::NpgsqlTypes.NpgsqlDbType), typeof(global::System.Int32), typeof(global::System.String));
            }
        }
        
        /// <summary>
        /// The ten-argument NpgsqlDbType overload. Apart from the second type it mirrors the DbType
        /// version, including the two adjacent Byte parameters.
        /// </summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.String, global::NpgsqlTypes.NpgsqlDbType, global::System.Int32, global::System.String, global::System.Data.ParameterDirection, global::System.Boolean, global::System.Byte, global::System.Byte, global::System.Data.DataRowVersion, global::System.Object> ConstructorStringNpgsqlDbTypeInt32StringParameterDirectionBooleanByteByteDataRowVersionObject
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, ".ctor", typeof(void), typeof(global::System.String), typeof(global::NpgsqlTypes.NpgsqlDbType), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.Data.ParameterDirection), typeof(global::System.Boolean), typeof(global::System.Byte), typeof(global::System.Byte), typeof(global::System.Data.DataRowVersion), typeof(global::System.Object));
            }
        }
        
        /// <summary>
        /// Matches the (String, Object) constructor, for example new NpgsqlParameter(name, 42),
        /// where the Int32 is boxed to Object at the call site. An enum argument such as
        /// DbType.Int32 resolves at compile time to the DbType overload instead, so this delegate
        /// would not see it.
        /// </summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.String, global::System.Object> ConstructorStringObject
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, ".ctor", typeof(void), typeof(global::System.String), typeof(global::System.Object));
            }
        }
        /// <summary>
        /// Replaces only the DbType getter of the wrapped instance. DbTypeSetDbType is registered
        /// separately under set_DbType, so faking reads leaves writes running the real setter.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Data.DbType> DbTypeGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_DbType", 20)]
            set
            {
                // The return type typeof(DbType) with no parameter types describes a property
                // getter with no index arguments.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "get_DbType", typeof(global::System.Data.DbType));
            }
        }
        
        /// <summary>
        /// The setter's delegate is an Action&lt;DbType&gt; that receives the assigned value. The
        /// registration lists typeof(void) followed by DbType, the shape of a property setter.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Data.DbType> DbTypeSetDbType
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_DbType", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "set_DbType", typeof(void), typeof(global::System.Data.DbType));
            }
        }
        
        /// <summary>
        /// Getter and setter for Direction are again independent registrations, under get_Direction
        /// and set_Direction.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Data.ParameterDirection> DirectionGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Direction", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "get_Direction", typeof(global::System.Data.ParameterDirection));
            }
        }
        
        /// <summary>
        /// The delegate receives the ParameterDirection being assigned. Whether the wrapped
        /// object's state changes depends entirely on what the delegate does.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Data.ParameterDirection> DirectionSetParameterDirection
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Direction", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "set_Direction", typeof(void), typeof(global::System.Data.ParameterDirection));
            }
        }
        
        /// <summary>
        /// Replaces the IsNullable getter. The delegate returns a Boolean for the wrapped instance.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Boolean> IsNullableGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_IsNullable", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "get_IsNullable", typeof(global::System.Boolean));
            }
        }
        
        /// <summary>
        /// Receives the Boolean assigned to IsNullable on the wrapped instance.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Boolean> IsNullableSetBoolean
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_IsNullable", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "set_IsNullable", typeof(void), typeof(global::System.Boolean));
            }
        }
        
        /// <summary>
        /// Separate from DbTypeGet because it is registered under get_NpgsqlDbType. Faking one type
        /// view does not change what the other getter returns.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.NpgsqlDbType> NpgsqlDbTypeGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_NpgsqlDbType", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "get_NpgsqlDbType", typeof(global::NpgsqlTypes.NpgsqlDbType));
            }
        }
        
        /// <summary>
        /// Receives the NpgsqlDbType assigned on the wrapped instance. It is independent of the
        /// DbType setter's shim.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::NpgsqlTypes.NpgsqlDbType> NpgsqlDbTypeSetNpgsqlDbType
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_NpgsqlDbType", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "set_NpgsqlDbType", typeof(void), typeof(global::NpgsqlTypes.NpgsqlDbType));
            }
        }
        
        /// <summary>
        /// Registered under get_NpgsqlValue rather than get_Value, so it is independent of
        /// ValueGet. A test that expects both getters to report the same faked value must set both.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Object> NpgsqlValueGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_NpgsqlValue", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "get_NpgsqlValue", typeof(global::System.Object));
            }
        }
        
        /// <summary>
        /// Receives the Object assigned to NpgsqlValue, which may be null because the parameter
        /// type is Object.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Object> NpgsqlValueSetObject
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_NpgsqlValue", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "set_NpgsqlValue", typeof(void), typeof(global::System.Object));
            }
        }
        
        /// <summary>
        /// Replaces the ParameterName getter of the wrapped instance. The delegate returns the
        /// String the caller will see.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.String> ParameterNameGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_ParameterName", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "get_ParameterName", typeof(global::System.String));
            }
        }
        
        /// <summary>
        /// Receives the String assigned to ParameterName, with no check on null or empty values
        /// here.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.String> ParameterNameSetString
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_ParameterName", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "set_ParameterName", typeof(void), typeof(global::System.String));
            }
        }
        
        /// <summary>
        /// The delegate must return a Byte, so a faked Precision is limited to 0 through 255.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Byte> PrecisionGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Precision", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "get_Precision", typeof(global::System.Byte));
            }
        }
        
        /// <summary>
        /// Receives the Byte assigned to Precision.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Byte> PrecisionSetByte
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Precision", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "set_Precision", typeof(void), typeof(global::System.Byte));
            }
        }
        
        /// <summary>
        /// A bare Action because ResetDbType takes no arguments and returns nothing. Only
        /// typeof(void) follows the name in the registration.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action ResetDbType
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("ResetDbType", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "ResetDbType", typeof(void));
            }
        }
        
        /// <summary>
        /// Like Precision, Scale is a Byte, so a faked value is limited to 0 through 255.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Byte> ScaleGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Scale", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "get_Scale", typeof(global::System.Byte));
            }
        }
        
        /// <summary>
        /// Receives the Byte assigned to Scale.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Byte> ScaleSetByte
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Scale", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "set_Scale", typeof(void), typeof(global::System.Byte));
            }
        }
        
        /// <summary>
        /// Size is an Int32, unlike the Byte-typed Precision and Scale, so the delegate may return
        /// negative values as well.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32> SizeGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Size", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "get_Size", typeof(global::System.Int32));
            }
        }
        
        /// <summary>
        /// Receives the Int32 assigned to Size.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Int32> SizeSetInt32
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Size", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "set_Size", typeof(void), typeof(global::System.Int32));
            }
        }
        
        /// <summary>
        /// Replaces the SourceColumn getter of the wrapped instance.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.String> SourceColumnGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_SourceColumn", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "get_SourceColumn", typeof(global::System.String));
            }
        }
        
        /// <summary>
        /// Getter and setter of SourceColumnNullMapping are separate registrations, like every
        /// other property pair here.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Boolean> SourceColumnNullMappingGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_SourceColumnNullMapping", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "get_SourceColumnNullMapping", typeof(global::System.Boolean));
            }
        }
        
        /// <summary>
        /// Receives the Boolean assigned to SourceColumnNullMapping.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Boolean> SourceColumnNullMappingSetBoolean
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_SourceColumnNullMapping", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "set_SourceColumnNullMapping", typeof(void), typeof(global::System.Boolean));
            }
        }
        
        /// <summary>
        /// Receives the String assigned to SourceColumn. It is registered under set_SourceColumn
        /// even though it appears after the NullMapping pair.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.String> SourceColumnSetString
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_SourceColumn", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "set_SourceColumn", typeof(void), typeof(global::System.String));
            }
        }
        
        /// <summary>
        /// The delegate returns a DataRowVersion for the wrapped instance.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Data.DataRowVersion> SourceVersionGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_SourceVersion", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "get_SourceVersion", typeof(global::System.Data.DataRowVersion));
            }
        }
        
        /// <summary>
        /// Receives the DataRowVersion assigned to SourceVersion.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Data.DataRowVersion> SourceVersionSetDataRowVersion
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_SourceVersion", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "set_SourceVersion", typeof(void), typeof(global::System.Data.DataRowVersion));
            }
        }
        
        /// <summary>
        /// Targets the type initializer through SetShimNonPublicStatic. The delegate is a
        /// parameterless Action, since no instance exists and no object is passed to it.
        /// </summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action StaticConstructor
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".cctor", 40)]
            set
            {
                // No instance argument appears at all, unlike the constructor setters that pass
                // null. Only ".cctor" and typeof(void) identify the member.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), ".cctor", typeof(void));
            }
        }
        
        /// <summary>
        /// Targets the explicit interface implementation by its full name System.ICloneable.Clone.
        /// Because it is registered as a non-public instance member, it returns Object, unlike the
        /// public Clone.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Object> SystemICloneableClone
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("System.ICloneable.Clone", 36)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "System.ICloneable.Clone", typeof(global::System.Object));
            }
        }
        
        /// <summary>
        /// Only the getter of UseCast is exposed here, so there is no delegate for assigning it.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Boolean> UseCastGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_UseCast", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "get_UseCast", typeof(global::System.Boolean));
            }
        }
        
        /// <summary>
        /// Replaces the Value getter of the wrapped instance. It is independent of NpgsqlValueGet.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Object> ValueGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Value", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "get_Value", typeof(global::System.Object));
            }
        }
        
        /// <summary>
        /// Receives the Object assigned to Value, which may be null.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Object> ValueSetObject
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Value", 20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify())), typeof(global::Npgsql.NpgsqlParameter), base.Instance, "set_Value", typeof(void), typeof(global::System.Object));
            }
        }
        
        /// <summary>
        /// Delegates set here apply to every NpgsqlParameter, not to one wrapped object: each
        /// setter passes null as the instance. Each delegate receives the NpgsqlParameter being
        /// called as its first argument. For example, ParameterNameGet = p =&gt; "x" makes every
        /// parameter report "x" as its name.
        /// </summary>
        public static class AllInstances
        {
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter, global::System.String> CleanNameGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_CleanName", 36)]
                set
                {
                    // No Uncurrify here, because the delegate already has the receiver as its
                    // first parameter. It is passed to the runtime as is.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "get_CleanName", typeof(global::System.String));
                }
            }
            
            /// <summary>
            /// The delegate takes the NpgsqlParameter being cloned and returns the clone. Cloning
            /// through ICloneable goes to SystemICloneableClone below instead.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter, global::Npgsql.NpgsqlParameter> Clone
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Clone", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "Clone", typeof(global::Npgsql.NpgsqlParameter));
                }
            }
            
            /// <summary>
            /// In these Func types the first type argument is the receiver and the last is the
            /// return value. The receiver is not listed among the types given to the runtime.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter, global::System.Data.DbType> DbTypeGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_DbType", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "get_DbType", typeof(global::System.Data.DbType));
                }
            }
            
            /// <summary>
            /// For the setter Actions, the receiver comes first and the assigned value second.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.Data.DbType> DbTypeSetDbType
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_DbType", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "set_DbType", typeof(void), typeof(global::System.Data.DbType));
                }
            }
            
            /// <summary>
            /// Applies to every instance's Direction getter. The delegate can branch on the
            /// receiver to fake only some parameters.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter, global::System.Data.ParameterDirection> DirectionGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Direction", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "get_Direction", typeof(global::System.Data.ParameterDirection));
                }
            }
            
            /// <summary>
            /// Receives the instance and the ParameterDirection being assigned to it.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.Data.ParameterDirection> DirectionSetParameterDirection
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Direction", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "set_Direction", typeof(void), typeof(global::System.Data.ParameterDirection));
                }
            }
            
            /// <summary>
            /// Fakes IsNullable for every instance.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter, global::System.Boolean> IsNullableGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_IsNullable", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "get_IsNullable", typeof(global::System.Boolean));
                }
            }
            
            /// <summary>
            /// Receives the instance and the Boolean assigned to IsNullable.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.Boolean> IsNullableSetBoolean
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_IsNullable", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "set_IsNullable", typeof(void), typeof(global::System.Boolean));
                }
            }
            
            /// <summary>
            /// Separate from the DbType getter in this class, just as it is at instance level.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter, global::NpgsqlTypes.NpgsqlDbType> NpgsqlDbTypeGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_NpgsqlDbType", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "get_NpgsqlDbType", typeof(global::NpgsqlTypes.NpgsqlDbType));
                }
            }
            
            /// <summary>
            /// Receives the instance and the NpgsqlDbType being assigned.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::NpgsqlTypes.NpgsqlDbType> NpgsqlDbTypeSetNpgsqlDbType
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_NpgsqlDbType", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "set_NpgsqlDbType", typeof(void), typeof(global::NpgsqlTypes.NpgsqlDbType));
                }
            }
            
            /// <summary>
            /// Registered under get_NpgsqlValue, so it does not change what get_Value returns.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter, global::System.Object> NpgsqlValueGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_NpgsqlValue", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "get_NpgsqlValue", typeof(global::System.Object));
                }
            }
            
            /// <summary>
            /// Receives the instance and the Object assigned to NpgsqlValue.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.Object> NpgsqlValueSetObject
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_NpgsqlValue", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "set_NpgsqlValue", typeof(void), typeof(global::System.Object));
                }
            }
            
            /// <summary>
            /// Fakes the ParameterName getter for every instance.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter, global::System.String> ParameterNameGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_ParameterName", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "get_ParameterName", typeof(global::System.String));
                }
            }
            
            /// <summary>
            /// Receives the instance and the String assigned as its name.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.String> ParameterNameSetString
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_ParameterName", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "set_ParameterName", typeof(void), typeof(global::System.String));
                }
            }
            
            /// <summary>
            /// Returns a Byte per instance, limited to 0 through 255.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter, global::System.Byte> PrecisionGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Precision", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "get_Precision", typeof(global::System.Byte));
                }
            }
            
            /// <summary>
            /// Receives the instance and the Byte assigned to Precision.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.Byte> PrecisionSetByte
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Precision", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "set_Precision", typeof(void), typeof(global::System.Byte));
                }
            }
            
            /// <summary>
            /// Takes only the receiver, because ResetDbType has no parameters.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter> ResetDbType
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("ResetDbType", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "ResetDbType", typeof(void));
                }
            }
            
            /// <summary>
            /// Returns a Byte Scale per instance.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter, global::System.Byte> ScaleGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Scale", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "get_Scale", typeof(global::System.Byte));
                }
            }
            
            /// <summary>
            /// Receives the instance and the Byte assigned to Scale.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.Byte> ScaleSetByte
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Scale", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "set_Scale", typeof(void), typeof(global::System.Byte));
                }
            }
            
            /// <summary>
            /// Returns an Int32 Size per instance.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter, global::System.Int32> SizeGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Size", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "get_Size", typeof(global::System.Int32));
                }
            }
            
            /// <summary>
            /// Receives the instance and the Int32 assigned to Size.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.Int32> SizeSetInt32
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Size", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "set_Size", typeof(void), typeof(global::System.Int32));
                }
            }
            
            /// <summary>
            /// Fakes the SourceColumn getter for every instance.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter, global::System.String> SourceColumnGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_SourceColumn", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "get_SourceColumn", typeof(global::System.String));
                }
            }
            
            /// <summary>
            /// Fakes the SourceColumnNullMapping getter for every instance.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter, global::System.Boolean> SourceColumnNullMappingGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_SourceColumnNullMapping", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "get_SourceColumnNullMapping", typeof(global::System.Boolean));
                }
            }
            
            /// <summary>
            /// Receives the instance and the Boolean assigned to SourceColumnNullMapping.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.Boolean> SourceColumnNullMappingSetBoolean
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_SourceColumnNullMapping", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "set_SourceColumnNullMapping", typeof(void), typeof(global::System.Boolean));
                }
            }
            
            /// <summary>
            /// Receives the instance and the String assigned to SourceColumn.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.String> SourceColumnSetString
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_SourceColumn", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "set_SourceColumn", typeof(void), typeof(global::System.String));
                }
            }
            
            /// <summary>
            /// Returns a DataRowVersion per instance.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter, global::System.Data.DataRowVersion> SourceVersionGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_SourceVersion", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "get_SourceVersion", typeof(global::System.Data.DataRowVersion));
                }
            }
            
            /// <summary>
            /// Receives the instance and the DataRowVersion being assigned.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.Data.DataRowVersion> SourceVersionSetDataRowVersion
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_SourceVersion", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "set_SourceVersion", typeof(void), typeof(global::System.Data.DataRowVersion));
                }
            }
            
            /// <summary>
            /// Non-public registration for the explicit interface method on every instance. The
            /// public Clone above is a separate registration.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter, global::System.Object> SystemICloneableClone
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("System.ICloneable.Clone", 36)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "System.ICloneable.Clone", typeof(global::System.Object));
                }
            }
            
            /// <summary>
            /// Getter only, matching the instance-level UseCastGet. No setter shim exists for
            /// UseCast in this class.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter, global::System.Boolean> UseCastGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_UseCast", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "get_UseCast", typeof(global::System.Boolean));
                }
            }
            
            /// <summary>
            /// Fakes the Value getter for every instance. It is independent of NpgsqlValueGet.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.NpgsqlParameter, global::System.Object> ValueGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Value", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "get_Value", typeof(global::System.Object));
                }
            }
            
            /// <summary>
            /// Receives the instance and the Object assigned to Value.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlParameter, global::System.Object> ValueSetObject
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Value", 20)]
                set
                {
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(global::Npgsql.NpgsqlParameter), null, "set_Value", typeof(void), typeof(global::System.Object));
                }
            }
        }
    }
}

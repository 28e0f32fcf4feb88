namespace Npgsql.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using Npgsql;
    using NpgsqlTypes;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    
    
    /// <summary>
    ///Shim class for Npgsql.NpgsqlDataReader.
    ///</summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.Diagnostics.DebuggerDisplay("Shim of NpgsqlDataReader")]
    [ShimClass(typeof(NpgsqlDataReader))]
    public class ShimNpgsqlDataReader : ShimBase<NpgsqlDataReader>
    {
        
        /// <summary>
        ///Initializes a new instance of <see cref="ShimNpgsqlDataReader"/> for the specified
        ///instance.
        ///</summary>
        /// <param name="instance">
        ///Instance being shimmed by the current <see cref="ShimNpgsqlDataReader"/>.
        ///</param>
        public ShimNpgsqlDataReader(NpgsqlDataReader instance) : 
                base(instance)
        {
        }
        
        /// <summary>
        ///Causes methods of ShimNpgsqlDataReader to be detoured to corresponding shim
        ///delegates by default.
        ///</summary>
        /// <remarks>
        ///Calling BehaveAsCurrent makes all detours in the current fakes context
        ///behave as normal for all instances of type ShimNpgsqlDataReader. Calling this
        ///method is equivalent to setting the Behavior property to
        ///ShimBehaviors.CurrentProxy.
        ///</remarks>
        public static void BehaveAsCurrent()
        {
            // This is a shorthand for assigning ShimBehaviors.CurrentProxy to Behavior, so it has
            // the same type-wide reach as that setter.
            Behavior = ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>
        ///Causes calls to methods of ShimNpgsqlDataReader to not be routed to shim
        ///delegates by default.
        ///</summary>
        /// <remarks>
        ///Calling BehaveAsNotImplemented makes all detours in the current fakes context
        ///behave as if the delegate wasn't specified for all instances of type
        ///ShimNpgsqlDataReader. Calling this method is equivalent to setting the
        ///Behavior property to ShimBehaviors.NotImplemented.
        ///</remarks>
        public static void BehaveAsNotImplemented()
        {
            // This is a shorthand for assigning ShimBehaviors.NotImplemented to Behavior. After
            // it, a detoured member with no delegate behaves as if none had been specified, for
            // all readers.
            Behavior = ShimBehaviors.NotImplemented;
        }
        
        /// <summary>
        ///Sets the shim behavior for all detours in the current fakes context.
        ///</summary>
        /// <remarks>
        ///Setting the shim behavior changes how all detoured methods that don't have
        ///an explicitly set behavior behave.
        ///</remarks>
        public static IShimBehavior Behavior
        {
            set
            {
                // The behavior is attached to the NpgsqlDataReader type itself, so it governs
                // every reader's detours that have no delegate of their own. The property has no
                // getter, so the current behavior cannot be read back here.
                ShimBehaviors.AttachToType(typeof(NpgsqlDataReader), value);
            }
        }
        
        /// <summary>
        ///Binds the members of System.Data.IDataReader to the given target.
        ///</summary>
        public ShimNpgsqlDataReader Bind(IDataReader target)
        {
            // The null check runs before binding, so a null target throws ArgumentNullException
            // and no interface members are rerouted.
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            // This routes the IDataReader members of the wrapped reader to the target. It returns
            // this so several Bind calls can be chained on one shim.
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<NpgsqlDataReader, ShimNpgsqlDataReader, IDataReader>(this, target);
            return this;
        }
        
        /// <summary>
        ///Binds the members of System.Data.IDataRecord to the given target.
        ///</summary>
        public ShimNpgsqlDataReader Bind(IDataRecord target)
        {
            // The null check comes first so a null target throws ArgumentNullException before any
            // binding is attempted.
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            // This binds only the IDataRecord members, such as the typed field getters, to the
            // target. Returning this allows chaining with the other Bind overloads.
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<NpgsqlDataReader, ShimNpgsqlDataReader, IDataRecord>(this, target);
            return this;
        }
        
        /// <summary>
        ///Binds the members of System.IDisposable to the given target.
        ///</summary>
        public ShimNpgsqlDataReader Bind(IDisposable target)
        {
            // A null target is rejected with ArgumentNullException here, before the runtime sees
            // it.
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            // This routes Dispose of the wrapped reader to the target. The shim is returned for
            // chaining.
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<NpgsqlDataReader, ShimNpgsqlDataReader, IDisposable>(this, target);
            return this;
        }
        
        /// <summary>
        ///Binds the members of System.Collections.IEnumerable to the given target.
        ///</summary>
        public ShimNpgsqlDataReader Bind(IEnumerable target)
        {
            // A null target throws ArgumentNullException, so the runtime never binds a null
            // enumerable.
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            // This binds the non-generic IEnumerable members to the target. It gives a second way
            // to replace enumeration besides the GetEnumerator delegate.
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<NpgsqlDataReader, ShimNpgsqlDataReader, IEnumerable>(this, target);
            return this;
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.NpgsqlDataReader(Npgsql.NpgsqlCommand, System.Data.CommandBehavior) on all instances.
        ///</summary>
        public static FakesDelegates.Action<NpgsqlDataReader, NpgsqlCommand, CommandBehavior> ConstructorNpgsqlCommandCommandBehavior
        {
            // The constructor is not public, so it is matched by the name ".ctor" and the exact
            // parameter list NpgsqlCommand, CommandBehavior. Any other list matches no
            // constructor, and no detour takes effect.
            [ShimMethodAttribute(".ctor", 36)]
            set
            {
                // The instance argument is null, so this detour applies to every reader built
                // while it is set. The delegate receives the reader under construction first, then
                // the command and the command behavior.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                    value, typeof(NpgsqlDataReader), null, ".ctor", typeof(void), new Type[] { typeof(NpgsqlCommand), typeof(CommandBehavior) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.Depth on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int> DepthGet
        {
            [ShimMethodAttribute("get_Depth", 20)]
            set
            {
                // Uncurrify turns the parameterless delegate into one that also takes the reader.
                // Passing base.Instance limits the detour to the reader this shim wraps, so other
                // readers keep their own Depth.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int>(value), typeof(NpgsqlDataReader), base.Instance, "get_Depth", typeof(int), new Type[] {  });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.FieldCount on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int> FieldCountGet
        {
            [ShimMethodAttribute("get_FieldCount", 20)]
            set
            {
                // FieldCount is a property, so its getter is matched by the accessor name
                // get_FieldCount with no parameters.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int>(value), typeof(NpgsqlDataReader), base.Instance, "get_FieldCount", typeof(int), new Type[] {  });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.FillSchemaTable_v2(System.Data.DataTable) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Action<DataTable> FillSchemaTable_v2DataTable
        {
            [ShimMethodAttribute("FillSchemaTable_v2", 36)]
            set
            {
                // FillSchemaTable_v2 is non-public and is found by its name plus a single
                // DataTable parameter. The delegate receives the table the reader is filling.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, DataTable>(value), typeof(NpgsqlDataReader), base.Instance, "FillSchemaTable_v2", typeof(void), new Type[] { typeof(DataTable) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.FillSchemaTable_v3(System.Data.DataTable) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Action<DataTable> FillSchemaTable_v3DataTable
        {
            [ShimMethodAttribute("FillSchemaTable_v3", 36)]
            set
            {
                // This is the same pattern as FillSchemaTable_v2. The two are told apart only by
                // name, since both take one DataTable and return void.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, DataTable>(value), typeof(NpgsqlDataReader), base.Instance, "FillSchemaTable_v3", typeof(void), new Type[] { typeof(DataTable) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetBitString(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, BitString> GetBitStringInt32
        {
            [ShimMethodAttribute("GetBitString", 20)]
            set
            {
                // BitString comes from NpgsqlTypes, and the return type given here must be that
                // type for the lookup to match.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, BitString>(value), typeof(NpgsqlDataReader), base.Instance, "GetBitString", typeof(BitString), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetBoolean(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, bool> GetBooleanInt32
        {
            [ShimMethodAttribute("GetBoolean", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, bool>(value), typeof(NpgsqlDataReader), base.Instance, "GetBoolean", typeof(bool), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetByte(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, byte> GetByteInt32
        {
            [ShimMethodAttribute("GetByte", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, byte>(value), typeof(NpgsqlDataReader), base.Instance, "GetByte", typeof(byte), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetChar(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, char> GetCharInt32
        {
            [ShimMethodAttribute("GetChar", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, char>(value), typeof(NpgsqlDataReader), base.Instance, "GetChar", typeof(char), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetDataTypeName(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, string> GetDataTypeNameInt32
        {
            [ShimMethodAttribute("GetDataTypeName", 20)]
            set
            {
                // The delegate takes the column position and returns the type name string for this
                // reader.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, string>(value), typeof(NpgsqlDataReader), base.Instance, "GetDataTypeName", typeof(string), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetDataTypeOID(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, string> GetDataTypeOIDInt32
        {
            [ShimMethodAttribute("GetDataTypeOID", 20)]
            set
            {
                // GetDataTypeOID is declared to return a string, and the return type passed here
                // must match that declaration.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, string>(value), typeof(NpgsqlDataReader), base.Instance, "GetDataTypeOID", typeof(string), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetDate(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, NpgsqlDate> GetDateInt32
        {
            [ShimMethodAttribute("GetDate", 20)]
            set
            {
                // GetDate, GetTime, GetTimeTZ, GetTimeStamp, GetTimeStampTZ and GetInterval each
                // return a distinct NpgsqlTypes value. Each needs its own delegate.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, NpgsqlDate>(value), typeof(NpgsqlDataReader), base.Instance, "GetDate", typeof(NpgsqlDate), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetDateTime(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, DateTime> GetDateTimeInt32
        {
            [ShimMethodAttribute("GetDateTime", 20)]
            set
            {
                // GetDateTime returns System.DateTime, not NpgsqlDate. This detour does not cover
                // GetDateInt32.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, DateTime>(value), typeof(NpgsqlDataReader), base.Instance, "GetDateTime", typeof(DateTime), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetDecimal(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, decimal> GetDecimalInt32
        {
            [ShimMethodAttribute("GetDecimal", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, decimal>(value), typeof(NpgsqlDataReader), base.Instance, "GetDecimal", typeof(decimal), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetDouble(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, double> GetDoubleInt32
        {
            [ShimMethodAttribute("GetDouble", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, double>(value), typeof(NpgsqlDataReader), base.Instance, "GetDouble", typeof(double), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetEnumerator() on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<IEnumerator> GetEnumerator
        {
            [ShimMethodAttribute("GetEnumerator", 20)]
            set
            {
                // The empty parameter type array selects the parameterless GetEnumerator. The
                // delegate's IEnumerator is handed straight back to the caller.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, IEnumerator>(value), typeof(NpgsqlDataReader), base.Instance, "GetEnumerator", typeof(IEnumerator), new Type[] {  });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetFieldDbType(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, DbType> GetFieldDbTypeInt32
        {
            [ShimMethodAttribute("GetFieldDbType", 20)]
            set
            {
                // GetFieldDbType returns a DbType and GetFieldNpgsqlDbType returns an
                // NpgsqlDbType. Each has its own detour, so setting one leaves the other
                // unchanged.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, DbType>(value), typeof(NpgsqlDataReader), base.Instance, "GetFieldDbType", typeof(DbType), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetFieldNpgsqlDbType(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, NpgsqlDbType> GetFieldNpgsqlDbTypeInt32
        {
            [ShimMethodAttribute("GetFieldNpgsqlDbType", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, NpgsqlDbType>(value), typeof(NpgsqlDataReader), base.Instance, "GetFieldNpgsqlDbType", typeof(NpgsqlDbType), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetFieldType(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, Type> GetFieldTypeInt32
        {
            [ShimMethodAttribute("GetFieldType", 20)]
            set
            {
                // GetFieldType and GetProviderSpecificFieldType both map a position to a Type.
                // They are detoured independently.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, Type>(value), typeof(NpgsqlDataReader), base.Instance, "GetFieldType", typeof(Type), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetFloat(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, float> GetFloatInt32
        {
            [ShimMethodAttribute("GetFloat", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, float>(value), typeof(NpgsqlDataReader), base.Instance, "GetFloat", typeof(float), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetGuid(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, Guid> GetGuidInt32
        {
            [ShimMethodAttribute("GetGuid", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, Guid>(value), typeof(NpgsqlDataReader), base.Instance, "GetGuid", typeof(Guid), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetInt16(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, short> GetInt16Int32
        {
            [ShimMethodAttribute("GetInt16", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, short>(value), typeof(NpgsqlDataReader), base.Instance, "GetInt16", typeof(short), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetInt32(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, int> GetInt32Int32
        {
            [ShimMethodAttribute("GetInt32", 20)]
            set
            {
                // The name GetInt32Int32 pairs the method name with its int parameter. The
                // delegate takes the column position and returns an int.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, int>(value), typeof(NpgsqlDataReader), base.Instance, "GetInt32", typeof(int), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetInt64(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, long> GetInt64Int32
        {
            [ShimMethodAttribute("GetInt64", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, long>(value), typeof(NpgsqlDataReader), base.Instance, "GetInt64", typeof(long), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetInterval(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, NpgsqlInterval> GetIntervalInt32
        {
            [ShimMethodAttribute("GetInterval", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, NpgsqlInterval>(value), typeof(NpgsqlDataReader), base.Instance, "GetInterval", typeof(NpgsqlInterval), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetName(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, string> GetNameInt32
        {
            [ShimMethodAttribute("GetName", 20)]
            set
            {
                // GetName maps a column position to a name. This detour is separate from
                // GetOrdinalString, the reverse lookup.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, string>(value), typeof(NpgsqlDataReader), base.Instance, "GetName", typeof(string), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetOrdinal(System.String) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<string, int> GetOrdinalString
        {
            [ShimMethodAttribute("GetOrdinal", 20)]
            set
            {
                // GetOrdinal is matched by its single string parameter. The int the delegate
                // returns is used as the column position.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, string, int>(value), typeof(NpgsqlDataReader), base.Instance, "GetOrdinal", typeof(int), new Type[] { typeof(string) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetPrimaryKeys(System.String) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<string, IEnumerable<string>> GetPrimaryKeysString
        {
            [ShimMethodAttribute("GetPrimaryKeys", 36)]
            set
            {
                // GetPrimaryKeys is non-public. The return type must be passed as IEnumerable of
                // string so the detour matches the method's declared result.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, string, IEnumerable<string>>(value), typeof(NpgsqlDataReader), base.Instance, "GetPrimaryKeys", typeof(IEnumerable<string>), new Type[] { typeof(string) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetProviderSpecificFieldType(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, Type> GetProviderSpecificFieldTypeInt32
        {
            [ShimMethodAttribute("GetProviderSpecificFieldType", 20)]
            set
            {
                // This detour is independent of GetFieldTypeInt32, even though both take an int
                // and return a Type.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, Type>(value), typeof(NpgsqlDataReader), base.Instance, "GetProviderSpecificFieldType", typeof(Type), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetProviderSpecificValues(System.Object[]) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<object[], int> GetProviderSpecificValuesObjectArray
        {
            [ShimMethodAttribute("GetProviderSpecificValues", 20)]
            set
            {
                // MakeArrayType on object yields the object[] type, which matches the method's
                // single array parameter. The int the delegate returns becomes the method's
                // result.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, object[], int>(value), typeof(NpgsqlDataReader), base.Instance, "GetProviderSpecificValues", typeof(int), new Type[] { typeof(object).MakeArrayType() });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetResultsetSchema() on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<DataTable> GetResultsetSchema
        {
            [ShimMethodAttribute("GetResultsetSchema", 36)]
            set
            {
                // GetResultsetSchema is non-public and parameterless, so the empty Type array is
                // what selects it. The delegate must return the DataTable itself.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, DataTable>(value), typeof(NpgsqlDataReader), base.Instance, "GetResultsetSchema", typeof(DataTable), new Type[] {  });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetSchemaTable() on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<DataTable> GetSchemaTable
        {
            [ShimMethodAttribute("GetSchemaTable", 20)]
            set
            {
                // Unlike GetResultsetSchema, GetSchemaTable is public and goes through
                // SetShimPublicInstance. Detouring one does not affect the other.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, DataTable>(value), typeof(NpgsqlDataReader), base.Instance, "GetSchemaTable", typeof(DataTable), new Type[] {  });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetString(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, string> GetStringInt32
        {
            [ShimMethodAttribute("GetString", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, string>(value), typeof(NpgsqlDataReader), base.Instance, "GetString", typeof(string), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetTableNameFromQuery() on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<string> GetTableNameFromQuery
        {
            [ShimMethodAttribute("GetTableNameFromQuery", 36)]
            set
            {
                // GetTableNameFromQuery is non-public and takes no arguments. The delegate's
                // string becomes the method's result for this reader only.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, string>(value), typeof(NpgsqlDataReader), base.Instance, "GetTableNameFromQuery", typeof(string), new Type[] {  });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetTime(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, NpgsqlTime> GetTimeInt32
        {
            [ShimMethodAttribute("GetTime", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, NpgsqlTime>(value), typeof(NpgsqlDataReader), base.Instance, "GetTime", typeof(NpgsqlTime), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetTimeStamp(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, NpgsqlTimeStamp> GetTimeStampInt32
        {
            [ShimMethodAttribute("GetTimeStamp", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, NpgsqlTimeStamp>(value), typeof(NpgsqlDataReader), base.Instance, "GetTimeStamp", typeof(NpgsqlTimeStamp), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetTimeStampTZ(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, NpgsqlTimeStampTZ> GetTimeStampTZInt32
        {
            [ShimMethodAttribute("GetTimeStampTZ", 20)]
            set
            {
                // The TZ and non-TZ timestamp getters are separate methods with separate detours.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, NpgsqlTimeStampTZ>(value), typeof(NpgsqlDataReader), base.Instance, "GetTimeStampTZ", typeof(NpgsqlTimeStampTZ), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetTimeTZ(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, NpgsqlTimeTZ> GetTimeTZInt32
        {
            [ShimMethodAttribute("GetTimeTZ", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, NpgsqlTimeTZ>(value), typeof(NpgsqlDataReader), base.Instance, "GetTimeTZ", typeof(NpgsqlTimeTZ), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetValues(System.Object[]) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<object[], int> GetValuesObjectArray
        {
            [ShimMethodAttribute("GetValues", 20)]
            set
            {
                // As with GetProviderSpecificValues, the object[] parameter type must be built
                // with MakeArrayType to match the signature. The delegate sees the same array the
                // caller passed, so any values it writes into that array reach the caller.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, object[], int>(value), typeof(NpgsqlDataReader), base.Instance, "GetValues", typeof(int), new Type[] { typeof(object).MakeArrayType() });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.HasOrdinal(System.String) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<string, bool> HasOrdinalString
        {
            [ShimMethodAttribute("HasOrdinal", 20)]
            set
            {
                // HasOrdinal takes a string and returns bool. This detour is independent of
                // GetOrdinalString, so the two can disagree unless both are set consistently.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, string, bool>(value), typeof(NpgsqlDataReader), base.Instance, "HasOrdinal", typeof(bool), new Type[] { typeof(string) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.IsClosed on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<bool> IsClosedGet
        {
            [ShimMethodAttribute("get_IsClosed", 20)]
            set
            {
                // IsClosed is detoured through its get_IsClosed accessor. Only reads of the
                // property on this reader are affected.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, bool>(value), typeof(NpgsqlDataReader), base.Instance, "get_IsClosed", typeof(bool), new Type[] {  });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.IsKey(System.String, System.Collections.Generic.IEnumerable`1[System.String]).
        ///</summary>
        public static FakesDelegates.Func<string, IEnumerable<string>, bool> IsKeyStringIEnumerableOfString
        {
            // This is a static member on the shim class rather than on AllInstances, because the
            // target method has no instance. Setting it therefore affects every call to IsKey.
            [ShimMethodAttribute("IsKey", 40)]
            set
            {
                // IsKey is static and non-public, so no instance is bound and Uncurrify is not
                // used. The delegate receives the column name and the key list exactly as the
                // method would, and its bool is returned unchanged.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(
                    value, typeof(NpgsqlDataReader), "IsKey", typeof(bool), new Type[] { typeof(string), typeof(IEnumerable<string>) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.Item(System.Int32) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<int, object> ItemGetInt32
        {
            [ShimMethodAttribute("get_Item", 20)]
            set
            {
                // Both indexer overloads share the name "get_Item". Only the parameter type array,
                // int here, decides which overload is detoured.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, int, object>(value), typeof(NpgsqlDataReader), base.Instance, "get_Item", typeof(object), new Type[] { typeof(int) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.Item(System.String) on the shimmed instance.
        ///</summary>
        public FakesDelegates.Func<string, object> ItemGetString
        {
            [ShimMethodAttribute("get_Item", 20)]
            set
            {
                // This has the same name as ItemGetInt32, but the string parameter type selects
                // the by-name indexer. Setting it leaves the by-position indexer on its own detour
                // or on the real code.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, string, object>(value), typeof(NpgsqlDataReader), base.Instance, "get_Item", typeof(object), new Type[] { typeof(string) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.ReaderClosed on the shimmed instance.
        ///</summary>
        public FakesDelegates.Action<EventHandler> ReaderClosedAddEventHandler
        {
            [ShimMethodAttribute("add_ReaderClosed", 20)]
            set
            {
                // Adding and removing ReaderClosed handlers are separate detours. Shimming the add
                // accessor alone leaves removal running the real accessor for this reader.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, EventHandler>(value), typeof(NpgsqlDataReader), base.Instance, "add_ReaderClosed", typeof(void), new Type[] { typeof(EventHandler) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.ReaderClosed on the shimmed instance.
        ///</summary>
        public FakesDelegates.Action<EventHandler> ReaderClosedRemoveEventHandler
        {
            [ShimMethodAttribute("remove_ReaderClosed", 20)]
            set
            {
                // This pairs with ReaderClosedAddEventHandler. If only one side is shimmed,
                // handlers added through one path and removed through the other will not line up.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader, EventHandler>(value), typeof(NpgsqlDataReader), base.Instance, "remove_ReaderClosed", typeof(void), new Type[] { typeof(EventHandler) });
            }
        }
        
        /// <summary>
        ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.SendClosedEvent() on the shimmed instance.
        ///</summary>
        public FakesDelegates.Action SendClosedEvent
        {
            // Shimming this changes what happens when the reader sends its closed event, for the
            // one wrapped reader.
            [ShimMethodAttribute("SendClosedEvent", 36)]
            set
            {
                // SendClosedEvent is non-public, so it goes through SetShimNonPublicInstance with
                // an empty parameter list. The detour replaces the method for this reader only.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                    FakesExtensions.Uncurrify<NpgsqlDataReader>(value), typeof(NpgsqlDataReader), base.Instance, "SendClosedEvent", typeof(void), new Type[] {  });
            }
        }
        
        /// <summary>
        ///Provides shims that apply to all instances of NpgsqlDataReader.
        ///</summary>
        public static class AllInstances
        {
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.Depth on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int> DepthGet
            {
                // The accessor name must be get_Depth, not Depth, because property getters are
                // matched by their compiled accessor name.
                [ShimMethodAttribute("get_Depth", 20)]
                set
                {
                    // The instance argument is null, so every reader uses this delegate. It
                    // already takes the reader as its first argument, so Uncurrify is not needed.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "get_Depth", typeof(int), new Type[] {  });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.FieldCount on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int> FieldCountGet
            {
                [ShimMethodAttribute("get_FieldCount", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "get_FieldCount", typeof(int), new Type[] {  });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.FillSchemaTable_v2(System.Data.DataTable) on all instances.
            ///</summary>
            public static FakesDelegates.Action<NpgsqlDataReader, DataTable> FillSchemaTable_v2DataTable
            {
                [ShimMethodAttribute("FillSchemaTable_v2", 36)]
                set
                {
                    // This applies the non-public FillSchemaTable_v2 detour to every reader. The
                    // delegate gets the reader and the DataTable being filled.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "FillSchemaTable_v2", typeof(void), new Type[] { typeof(DataTable) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.FillSchemaTable_v3(System.Data.DataTable) on all instances.
            ///</summary>
            public static FakesDelegates.Action<NpgsqlDataReader, DataTable> FillSchemaTable_v3DataTable
            {
                [ShimMethodAttribute("FillSchemaTable_v3", 36)]
                set
                {
                    // This is the all-readers form of FillSchemaTable_v3. It is distinct from v2
                    // only by method name.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "FillSchemaTable_v3", typeof(void), new Type[] { typeof(DataTable) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetBitString(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, BitString> GetBitStringInt32
            {
                [ShimMethodAttribute("GetBitString", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetBitString", typeof(BitString), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetBoolean(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, bool> GetBooleanInt32
            {
                [ShimMethodAttribute("GetBoolean", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetBoolean", typeof(bool), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetByte(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, byte> GetByteInt32
            {
                [ShimMethodAttribute("GetByte", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetByte", typeof(byte), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetChar(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, char> GetCharInt32
            {
                [ShimMethodAttribute("GetChar", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetChar", typeof(char), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetDataTypeName(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, string> GetDataTypeNameInt32
            {
                [ShimMethodAttribute("GetDataTypeName", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetDataTypeName", typeof(string), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetDataTypeOID(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, string> GetDataTypeOIDInt32
            {
                [ShimMethodAttribute("GetDataTypeOID", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetDataTypeOID", typeof(string), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetDate(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, NpgsqlDate> GetDateInt32
            {
                [ShimMethodAttribute("GetDate", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetDate", typeof(NpgsqlDate), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetDateTime(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, DateTime> GetDateTimeInt32
            {
                [ShimMethodAttribute("GetDateTime", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetDateTime", typeof(DateTime), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetDecimal(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, decimal> GetDecimalInt32
            {
                [ShimMethodAttribute("GetDecimal", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetDecimal", typeof(decimal), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetDouble(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, double> GetDoubleInt32
            {
                [ShimMethodAttribute("GetDouble", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetDouble", typeof(double), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetEnumerator() on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, IEnumerator> GetEnumerator
            {
                [ShimMethodAttribute("GetEnumerator", 20)]
                set
                {
                    // Every reader's parameterless GetEnumerator is routed to the delegate, which
                    // gets the reader as its argument.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetEnumerator", typeof(IEnumerator), new Type[] {  });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetFieldDbType(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, DbType> GetFieldDbTypeInt32
            {
                [ShimMethodAttribute("GetFieldDbType", 20)]
                set
                {
                    // The DbType and NpgsqlDbType getters are separate methods, each needing its
                    // own all-readers delegate.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetFieldDbType", typeof(DbType), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetFieldNpgsqlDbType(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, NpgsqlDbType> GetFieldNpgsqlDbTypeInt32
            {
                [ShimMethodAttribute("GetFieldNpgsqlDbType", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetFieldNpgsqlDbType", typeof(NpgsqlDbType), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetFieldType(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, Type> GetFieldTypeInt32
            {
                [ShimMethodAttribute("GetFieldType", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetFieldType", typeof(Type), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetFloat(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, float> GetFloatInt32
            {
                [ShimMethodAttribute("GetFloat", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetFloat", typeof(float), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetGuid(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, Guid> GetGuidInt32
            {
                [ShimMethodAttribute("GetGuid", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetGuid", typeof(Guid), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetInt16(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, short> GetInt16Int32
            {
                [ShimMethodAttribute("GetInt16", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetInt16", typeof(short), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetInt32(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, int> GetInt32Int32
            {
                [ShimMethodAttribute("GetInt32", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetInt32", typeof(int), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetInt64(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, long> GetInt64Int32
            {
                [ShimMethodAttribute("GetInt64", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetInt64", typeof(long), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetInterval(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, NpgsqlInterval> GetIntervalInt32
            {
                [ShimMethodAttribute("GetInterval", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetInterval", typeof(NpgsqlInterval), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetName(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, string> GetNameInt32
            {
                [ShimMethodAttribute("GetName", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetName", typeof(string), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetOrdinal(System.String) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, string, int> GetOrdinalString
            {
                [ShimMethodAttribute("GetOrdinal", 20)]
                set
                {
                    // This applies to every reader. The delegate receives the reader, then the
                    // column name, and returns the position.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetOrdinal", typeof(int), new Type[] { typeof(string) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetPrimaryKeys(System.String) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, string, IEnumerable<string>> GetPrimaryKeysString
            {
                [ShimMethodAttribute("GetPrimaryKeys", 36)]
                set
                {
                    // The all-readers detour for non-public GetPrimaryKeys. The delegate receives
                    // the reader and the string argument.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetPrimaryKeys", typeof(IEnumerable<string>), new Type[] { typeof(string) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetProviderSpecificFieldType(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, Type> GetProviderSpecificFieldTypeInt32
            {
                [ShimMethodAttribute("GetProviderSpecificFieldType", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetProviderSpecificFieldType", typeof(Type), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetProviderSpecificValues(System.Object[]) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, object[], int> GetProviderSpecificValuesObjectArray
            {
                [ShimMethodAttribute("GetProviderSpecificValues", 20)]
                set
                {
                    // object[] is built with MakeArrayType so the parameter list matches
                    // GetProviderSpecificValues for every reader.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetProviderSpecificValues", typeof(int), new Type[] { typeof(object).MakeArrayType() });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetResultsetSchema() on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, DataTable> GetResultsetSchema
            {
                [ShimMethodAttribute("GetResultsetSchema", 36)]
                set
                {
                    // This applies to every reader's GetResultsetSchema, and the empty Type array
                    // selects the parameterless method.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetResultsetSchema", typeof(DataTable), new Type[] {  });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetSchemaTable() on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, DataTable> GetSchemaTable
            {
                [ShimMethodAttribute("GetSchemaTable", 20)]
                set
                {
                    // The public GetSchemaTable for all readers. It does not affect the non-public
                    // GetResultsetSchema.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetSchemaTable", typeof(DataTable), new Type[] {  });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetString(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, string> GetStringInt32
            {
                [ShimMethodAttribute("GetString", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetString", typeof(string), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetTableNameFromQuery() on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, string> GetTableNameFromQuery
            {
                [ShimMethodAttribute("GetTableNameFromQuery", 36)]
                set
                {
                    // Every reader's GetTableNameFromQuery returns the delegate's string while
                    // this is set.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetTableNameFromQuery", typeof(string), new Type[] {  });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetTime(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, NpgsqlTime> GetTimeInt32
            {
                [ShimMethodAttribute("GetTime", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetTime", typeof(NpgsqlTime), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetTimeStamp(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, NpgsqlTimeStamp> GetTimeStampInt32
            {
                [ShimMethodAttribute("GetTimeStamp", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetTimeStamp", typeof(NpgsqlTimeStamp), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetTimeStampTZ(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, NpgsqlTimeStampTZ> GetTimeStampTZInt32
            {
                [ShimMethodAttribute("GetTimeStampTZ", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetTimeStampTZ", typeof(NpgsqlTimeStampTZ), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetTimeTZ(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, NpgsqlTimeTZ> GetTimeTZInt32
            {
                [ShimMethodAttribute("GetTimeTZ", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetTimeTZ", typeof(NpgsqlTimeTZ), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.GetValues(System.Object[]) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, object[], int> GetValuesObjectArray
            {
                [ShimMethodAttribute("GetValues", 20)]
                set
                {
                    // All readers route GetValues here. The delegate receives the reader and the
                    // caller's array.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "GetValues", typeof(int), new Type[] { typeof(object).MakeArrayType() });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.HasOrdinal(System.String) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, string, bool> HasOrdinalString
            {
                [ShimMethodAttribute("HasOrdinal", 20)]
                set
                {
                    // The all-readers HasOrdinal detour, independent of GetOrdinalString.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "HasOrdinal", typeof(bool), new Type[] { typeof(string) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.IsClosed on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, bool> IsClosedGet
            {
                [ShimMethodAttribute("get_IsClosed", 20)]
                set
                {
                    // Reads of IsClosed on any reader return the delegate's result while this is
                    // set.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "get_IsClosed", typeof(bool), new Type[] {  });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.Item(System.Int32) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, int, object> ItemGetInt32
            {
                [ShimMethodAttribute("get_Item", 20)]
                set
                {
                    // The int parameter type picks the by-position indexer for all readers. The
                    // string overload keeps its own detour.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "get_Item", typeof(object), new Type[] { typeof(int) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.Item(System.String) on all instances.
            ///</summary>
            public static FakesDelegates.Func<NpgsqlDataReader, string, object> ItemGetString
            {
                [ShimMethodAttribute("get_Item", 20)]
                set
                {
                    // The string parameter type picks the by-name indexer, so it shares "get_Item"
                    // with ItemGetInt32 without clashing.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "get_Item", typeof(object), new Type[] { typeof(string) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.ReaderClosed on all instances.
            ///</summary>
            public static FakesDelegates.Action<NpgsqlDataReader, EventHandler> ReaderClosedAddEventHandler
            {
                [ShimMethodAttribute("add_ReaderClosed", 20)]
                set
                {
                    // This detours subscription to ReaderClosed on every reader. Removal is
                    // detoured separately by ReaderClosedRemoveEventHandler.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "add_ReaderClosed", typeof(void), new Type[] { typeof(EventHandler) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.ReaderClosed on all instances.
            ///</summary>
            public static FakesDelegates.Action<NpgsqlDataReader, EventHandler> ReaderClosedRemoveEventHandler
            {
                [ShimMethodAttribute("remove_ReaderClosed", 20)]
                set
                {
                    // This is the counterpart of ReaderClosedAddEventHandler for all readers. Set
                    // both to keep subscription and removal consistent.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "remove_ReaderClosed", typeof(void), new Type[] { typeof(EventHandler) });
                }
            }
            
            /// <summary>
            ///Sets the delegate that acts as a detour for Npgsql.NpgsqlDataReader.SendClosedEvent() on all instances.
            ///</summary>
            public static FakesDelegates.Action<NpgsqlDataReader> SendClosedEvent
            {
                [ShimMethodAttribute("SendClosedEvent", 36)]
                set
                {
                    // Every reader's non-public SendClosedEvent runs this delegate, which receives
                    // the reader as its only argument.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(
                        value, typeof(NpgsqlDataReader), null, "SendClosedEvent", typeof(void), new Type[] {  });
                }
            }
        }
    }
}

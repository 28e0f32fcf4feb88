using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Security.Permissions;
using System.Resources;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Shims;
   
namespace Npgsql.Fakes
{
    /// <summary>
    /// Shim type for <see cref="Npgsql.NpgsqlEventLog" />.
    /// </summary>
    [ShimClass(typeof(global::Npgsql.NpgsqlEventLog))]
    [DebuggerDisplay("Shim of NpgsqlEventLog")]
    [DebuggerNonUserCode]
    public class ShimNpgsqlEventLog : ShimBase<global::Npgsql.NpgsqlEventLog>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNpgsqlEventLog"/> class.
        /// </summary>
        public ShimNpgsqlEventLog()
        {
        }
/// <summary>
        /// Initializes a new instance of the <see cref="ShimNpgsqlEventLog"/> class to shim a specified instance.
        /// </summary>
        /// <param name="instance">The instance of <see cref="global::Npgsql.NpgsqlEventLog"/> that is shimmed by the new <see cref="ShimNpgsqlEventLog"/> object.</param>
        public ShimNpgsqlEventLog(global::Npgsql.NpgsqlEventLog instance) : base(instance)
        {
        }

        /// <summary>
        /// Initializes the shim behavior to the current proxy behavior.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // Members without a delegate run the real NpgsqlEventLog code.
            Behavior = ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Initializes the shim behavior to the not implemented behavior.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            // Members without a delegate throw instead, so any call a test did not set up fails at
            // once.
            Behavior = ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the shim behavior for all members of 'Npgsql.NpgsqlEventLog'.
        /// </summary>
        public static IShimBehavior Behavior
        {
            set
            {
                // This property is write-only. The behavior covers every member of NpgsqlEventLog
                // that has no delegate of its own. Like the delegate setters, it has effect only
                // while a ShimsContext is open.
                ShimBehaviors.AttachToType(typeof(global::Npgsql.NpgsqlEventLog), value);
            }
        }
        
        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'LogMsg'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Resources.ResourceManager, string, global::Npgsql.LogLevel, object[]> LogMsgResourceManagerStringLogLevelObjectArray
        {
            // The name and binding flags in the attribute must match the string and the non-public
            // static lookup in the setter, since both identify the same member.
            [ShimMethod("LogMsg", BindingFlags.Static | BindingFlags.NonPublic)]
            set
            {
                // LogMsg has two static overloads. The types after typeof(void) choose this one by
                // its exact parameter list (ResourceManager, string, LogLevel, object[]). They
                // must stay in the same order as the delegate's type arguments, or the lookup no
                // longer matches this overload.
                ShimRuntime.SetShimNonPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), "LogMsg", typeof(void), typeof(global::System.Resources.ResourceManager), typeof(string), typeof(global::Npgsql.LogLevel), typeof(object[]));
            }
        }

        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'LogMsg'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string, global::Npgsql.LogLevel> LogMsgStringLogLevel
        {
            [ShimMethod("LogMsg", BindingFlags.Static | BindingFlags.NonPublic)]
            set
            {
                // This has the same name as the four-argument LogMsg. Only the (string, LogLevel)
                // list tells the two apart.
                ShimRuntime.SetShimNonPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), "LogMsg", typeof(void), typeof(string), typeof(global::Npgsql.LogLevel));
            }
        }

        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'LogMethodEnter'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.LogLevel, string, string> LogMethodEnterLogLevelStringString
        {
            [ShimMethod("LogMethodEnter", BindingFlags.Static | BindingFlags.NonPublic)]
            set
            {
                // The LogMethodEnter overloads differ only in their trailing arguments: none, one,
                // two or three object values, or an object[]. Each setter's type list has to
                // mirror its own delegate.
                ShimRuntime.SetShimNonPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), "LogMethodEnter", typeof(void), typeof(global::Npgsql.LogLevel), typeof(string), typeof(string));
            }
        }

        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'LogMethodEnter'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.LogLevel, string, string, object> LogMethodEnterLogLevelStringStringObject
        {
            [ShimMethod("LogMethodEnter", BindingFlags.Static | BindingFlags.NonPublic)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), "LogMethodEnter", typeof(void), typeof(global::Npgsql.LogLevel), typeof(string), typeof(string), typeof(object));
            }
        }

        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'LogMethodEnter'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.LogLevel, string, string, object, object> LogMethodEnterLogLevelStringStringObjectObject
        {
            [ShimMethod("LogMethodEnter", BindingFlags.Static | BindingFlags.NonPublic)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), "LogMethodEnter", typeof(void), typeof(global::Npgsql.LogLevel), typeof(string), typeof(string), typeof(object), typeof(object));
            }
        }

        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'LogMethodEnter'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.LogLevel, string, string, object, object, object> LogMethodEnterLogLevelStringStringObjectObjectObject
        {
            [ShimMethod("LogMethodEnter", BindingFlags.Static | BindingFlags.NonPublic)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), "LogMethodEnter", typeof(void), typeof(global::Npgsql.LogLevel), typeof(string), typeof(string), typeof(object), typeof(object), typeof(object));
            }
        }

        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'LogMethodEnter'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.LogLevel, string, string, object[]> LogMethodEnterLogLevelStringStringObjectArray
        {
            [ShimMethod("LogMethodEnter", BindingFlags.Static | BindingFlags.NonPublic)]
            set
            {
                // The object[] form is a separate overload from the three-object one. A delegate
                // set here sees only calls bound to the array signature.
                ShimRuntime.SetShimNonPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), "LogMethodEnter", typeof(void), typeof(global::Npgsql.LogLevel), typeof(string), typeof(string), typeof(object[]));
            }
        }

        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'LogIndexerGet'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.LogLevel, string, object> LogIndexerGetLogLevelStringObject
        {
            [ShimMethod("LogIndexerGet", BindingFlags.Static | BindingFlags.NonPublic)]
            set
            {
                // The method returns void, so the delegate can record or suppress the call but
                // cannot hand anything back to the caller.
                ShimRuntime.SetShimNonPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), "LogIndexerGet", typeof(void), typeof(global::Npgsql.LogLevel), typeof(string), typeof(object));
            }
        }

        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'LogIndexerSet'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.LogLevel, string, object, object> LogIndexerSetLogLevelStringObjectObject
        {
            [ShimMethod("LogIndexerSet", BindingFlags.Static | BindingFlags.NonPublic)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), "LogIndexerSet", typeof(void), typeof(global::Npgsql.LogLevel), typeof(string), typeof(object), typeof(object));
            }
        }

        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'LogPropertyGet'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.LogLevel, string, string> LogPropertyGetLogLevelStringString
        {
            [ShimMethod("LogPropertyGet", BindingFlags.Static | BindingFlags.NonPublic)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), "LogPropertyGet", typeof(void), typeof(global::Npgsql.LogLevel), typeof(string), typeof(string));
            }
        }

        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'LogPropertySet'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.LogLevel, string, string, object> LogPropertySetLogLevelStringStringObject
        {
            [ShimMethod("LogPropertySet", BindingFlags.Static | BindingFlags.NonPublic)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), "LogPropertySet", typeof(void), typeof(global::Npgsql.LogLevel), typeof(string), typeof(string), typeof(object));
            }
        }

        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'.ctor'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.NpgsqlEventLog> Constructor
        {
            // This uses the Instance flag, unlike the other shimmed members, because a constructor
            // runs on a new object rather than on the type.
            [ShimMethod(".ctor", BindingFlags.Instance | BindingFlags.NonPublic)]
            set
            {
                // The delegate receives the NpgsqlEventLog being constructed as its only argument.
                // Since no parameter types follow typeof(void), only the parameterless constructor
                // is matched.
                ShimRuntime.SetShimNonPublicInstance((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), null, ".ctor", typeof(void));
            }
        }

        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'.cctor'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action StaticConstructor
        {
            [ShimMethod(".cctor", BindingFlags.Static | BindingFlags.NonPublic)]
            set
            {
                // The delegate runs in place of the type initializer, so any static state it would
                // set up is left to the delegate. A type initializer runs at most once per
                // application domain, so set this before anything first touches the type.
                ShimRuntime.SetShimNonPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), ".cctor", typeof(void));
            }
        }
        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'get_EchoMessages'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> EchoMessagesGet
        {
            [ShimMethod("get_EchoMessages", BindingFlags.Static | BindingFlags.Public)]
            set
            {
                // A property getter takes no arguments, so only the return type (bool) is given.
                // It uses the public lookup because the property is public, unlike the logging
                // methods.
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), "get_EchoMessages", typeof(bool));
            }
        }
        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'set_EchoMessages'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<bool> EchoMessagesSetBoolean
        {
            [ShimMethod("set_EchoMessages", BindingFlags.Static | BindingFlags.Public)]
            set
            {
                // The setter returns void and takes the new flag as its one parameter.
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), "set_EchoMessages", typeof(void), typeof(bool));
            }
        }
        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'get_Level'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Npgsql.LogLevel> LevelGet
        {
            [ShimMethod("get_Level", BindingFlags.Static | BindingFlags.Public)]
            set
            {
                // Whatever the delegate returns is the level seen by every caller of Level while
                // the shim is active.
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), "get_Level", typeof(global::Npgsql.LogLevel));
            }
        }
        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'set_Level'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Npgsql.LogLevel> LevelSetLogLevel
        {
            [ShimMethod("set_Level", BindingFlags.Static | BindingFlags.Public)]
            set
            {
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), "set_Level", typeof(void), typeof(global::Npgsql.LogLevel));
            }
        }
        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'get_LogName'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> LogNameGet
        {
            [ShimMethod("get_LogName", BindingFlags.Static | BindingFlags.Public)]
            set
            {
                // Only the string return type is given because the getter has no parameters.
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), "get_LogName", typeof(string));
            }
        }
        /// <summary>
        /// Sets the execution behavior of the 'Npgsql.NpgsqlEventLog'.'set_LogName'.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> LogNameSetString
        {
            [ShimMethod("set_LogName", BindingFlags.Static | BindingFlags.Public)]
            set
            {
                // The delegate receives the value assigned to LogName. It replaces the real setter
                // rather than running alongside it.
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(global::Npgsql.NpgsqlEventLog), "set_LogName", typeof(void), typeof(string));
            }
        }


    }
}

namespace NpgsqlTypes.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using System;

    /// <summary>Shim type for <see cref="NpgsqlTypes.BitString" /></summary>
    [ShimClass(typeof(global::NpgsqlTypes.BitString))]
#if !SILVERLIGHT
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerDisplay("Shim of BitString")]
#endif
    public sealed class ShimBitString : ShimBase
    {
        private ShimBitString()
            : base(typeof(global::NpgsqlTypes.BitString))
        {
        }

        /// <summary>Sets the shim behavior to <see cref="ShimBehaviors.Current" /></summary>
        public static void BehaveAsCurrent()
        {
            Behavior = ShimBehaviors.CurrentProxy;
        }

        /// <summary>Sets the shim behavior to <see cref="ShimBehaviors.NotImplemented" /></summary>
        public static void BehaveAsNotImplemented()
        {
            Behavior = ShimBehaviors.NotImplemented;
        }

        /// <summary>Sets the behavior for NpgsqlTypes.BitString</summary>
        public static IShimBehavior Behavior { set { ShimBehaviors.AttachToType(typeof(global::NpgsqlTypes.BitString), value); } }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.op_Addition" /></summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.BitString, global::NpgsqlTypes.BitString, global::NpgsqlTypes.BitString> AdditionOpBitStringBitString {
            [ShimMethod("op_Addition", 24)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "op_Addition"
    , typeof(global::NpgsqlTypes.BitString), new global::System.Type[] {typeof(global::NpgsqlTypes.BitString), typeof(global::NpgsqlTypes.BitString)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.op_BitwiseAnd" /></summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.BitString, global::NpgsqlTypes.BitString, global::NpgsqlTypes.BitString> BitwiseAndOpBitStringBitString {
            [ShimMethod("op_BitwiseAnd", 24)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "op_BitwiseAnd"
    , typeof(global::NpgsqlTypes.BitString), new global::System.Type[] {typeof(global::NpgsqlTypes.BitString), typeof(global::NpgsqlTypes.BitString)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.op_BitwiseOr" /></summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.BitString, global::NpgsqlTypes.BitString, global::NpgsqlTypes.BitString> BitwiseOrOpBitStringBitString {
            [ShimMethod("op_BitwiseOr", 24)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "op_BitwiseOr"
    , typeof(global::NpgsqlTypes.BitString), new global::System.Type[] {typeof(global::NpgsqlTypes.BitString), typeof(global::NpgsqlTypes.BitString)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.op_Equality" /></summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.BitString, global::NpgsqlTypes.BitString, bool> EqualityOpBitStringBitString {
            [ShimMethod("op_Equality", 24)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "op_Equality"
    , typeof(bool), new global::System.Type[] {typeof(global::NpgsqlTypes.BitString), typeof(global::NpgsqlTypes.BitString)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.op_ExclusiveOr" /></summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.BitString, global::NpgsqlTypes.BitString, global::NpgsqlTypes.BitString> ExclusiveOrOpBitStringBitString {
            [ShimMethod("op_ExclusiveOr", 24)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "op_ExclusiveOr"
    , typeof(global::NpgsqlTypes.BitString), new global::System.Type[] {typeof(global::NpgsqlTypes.BitString), typeof(global::NpgsqlTypes.BitString)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.op_GreaterThan" /></summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.BitString, global::NpgsqlTypes.BitString, bool> GreaterThanOpBitStringBitString {
            [ShimMethod("op_GreaterThan", 24)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "op_GreaterThan"
    , typeof(bool), new global::System.Type[] {typeof(global::NpgsqlTypes.BitString), typeof(global::NpgsqlTypes.BitString)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.op_GreaterThanOrEqual" />
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.BitString, global::NpgsqlTypes.BitString, bool> GreaterThanOrEqualOpBitStringBitString {
            [ShimMethod("op_GreaterThanOrEqual", 24)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "op_GreaterThanOrEqual"
    , typeof(bool), new global::System.Type[] {typeof(global::NpgsqlTypes.BitString), typeof(global::NpgsqlTypes.BitString)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.op_Inequality" /></summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.BitString, global::NpgsqlTypes.BitString, bool> InequalityOpBitStringBitString {
            [ShimMethod("op_Inequality", 24)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "op_Inequality"
    , typeof(bool), new global::System.Type[] {typeof(global::NpgsqlTypes.BitString), typeof(global::NpgsqlTypes.BitString)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.op_LeftShift" /></summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.BitString, int, global::NpgsqlTypes.BitString> LeftShiftOpBitStringInt32 {
            [ShimMethod("op_LeftShift", 24)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "op_LeftShift"
    , typeof(global::NpgsqlTypes.BitString), new global::System.Type[] {typeof(global::NpgsqlTypes.BitString), typeof(int)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.op_LessThan" /></summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.BitString, global::NpgsqlTypes.BitString, bool> LessThanOpBitStringBitString {
            [ShimMethod("op_LessThan", 24)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "op_LessThan"
    , typeof(bool), new global::System.Type[] {typeof(global::NpgsqlTypes.BitString), typeof(global::NpgsqlTypes.BitString)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.op_LessThanOrEqual" /></summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.BitString, global::NpgsqlTypes.BitString, bool> LessThanOrEqualOpBitStringBitString {
            [ShimMethod("op_LessThanOrEqual", 24)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "op_LessThanOrEqual"
    , typeof(bool), new global::System.Type[] {typeof(global::NpgsqlTypes.BitString), typeof(global::NpgsqlTypes.BitString)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.op_OnesComplement" /></summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.BitString, global::NpgsqlTypes.BitString> OnesComplementOpBitString {
            [ShimMethod("op_OnesComplement", 24)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "op_OnesComplement"
    , typeof(global::NpgsqlTypes.BitString), new global::System.Type[] {typeof(global::NpgsqlTypes.BitString)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.Parse(string)" /></summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, global::NpgsqlTypes.BitString> ParseString {
            [ShimMethod("Parse", 24)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "Parse"
    , typeof(global::NpgsqlTypes.BitString), new global::System.Type[] {typeof(string)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.Parse(System.IO.TextReader)" />
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.IO.TextReader, global::NpgsqlTypes.BitString> ParseTextReader {
            [ShimMethod("Parse", 40)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "Parse"
    , typeof(global::NpgsqlTypes.BitString), new global::System.Type[] {typeof(global::System.IO.TextReader)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.ReadBinary(System.IO.TextReader)" />
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.IO.TextReader, global::System.Collections.Generic.IEnumerable<bool>> ReadBinaryTextReader {
            [ShimMethod("ReadBinary", 40)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "ReadBinary"
    , typeof(global::System.Collections.Generic.IEnumerable<bool>), new global::System.Type[] {typeof(global::System.IO.TextReader)})
                    ;
            }
        }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.ReadHexNibbles(System.IO.TextReader)" />
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.IO.TextReader, global::System.Collections.Generic.IEnumerable<uint>> ReadHexNibblesTextReader {
            [ShimMethod("ReadHexNibbles", 40)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "ReadHexNibbles"
    , typeof(global::System.Collections.Generic.IEnumerable<uint>), new global::System.Type[] {typeof(global::System.IO.TextReader)});
            }
        }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.op_RightShift" /></summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::NpgsqlTypes.BitString, int, global::NpgsqlTypes.BitString> RightShiftOpBitStringInt32 {
            [ShimMethod("op_RightShift", 24)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "op_RightShift"
    , typeof(global::NpgsqlTypes.BitString), new global::System.Type[] {typeof(global::NpgsqlTypes.BitString), typeof(int)});
            }
        }

        /// <summary>Sets the shim for the static constructor of NpgsqlTypes.BitString
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action StaticConstructor {
            [ShimMethod(".cctor", 40)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), ".cctor"
    , typeof(void), new global::System.Type[] {});
            }
        }

        /// <summary>Sets the shim for method: <see cref="NpgsqlTypes.BitString.ZeroPad(System.Text.StringBuilder,int)" />
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Text.StringBuilder, int, global::System.Text.StringBuilder> ZeroPadStringBuilderInt32 {
            [ShimMethod("ZeroPad", 40)]
            set {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic((global::System.Delegate)value, typeof(global::NpgsqlTypes.BitString), "ZeroPad"
    , typeof(global::System.Text.StringBuilder), new global::System.Type[] {typeof(global::System.Text.StringBuilder), typeof(int)});
            }
        }
    }
}

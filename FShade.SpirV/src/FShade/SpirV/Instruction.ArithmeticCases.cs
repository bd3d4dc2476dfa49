/*
 * Defines a run of nested subclasses of Instruction. Each is an immutable record of four UInt32
 * words and is told apart from the others by a case number from 117 to 125. Where a constructor
 * appears, it passes that number to the Instruction base constructor and copies its four arguments
 * unchanged into readonly fields. Read-only properties return those fields, and their
 * CompilationMapping attributes pair the same case number with a field position. F# reflection can
 * then read the properties back as union-case fields in order 0, 1, 2, 3. Debugger attributes hide
 * the raw fields and send display through per-case proxy types and a __DebugDisplay() call.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

#pragma warning disable 1591

namespace FShade.SpirV
{
    public partial class Instruction : IEquatable<Instruction>, System.Collections.IStructuralEquatable, System.IComparable<Instruction>, IComparable, System.Collections.IStructuralComparable
    {
        public partial class OpIAdd : Instruction {
            /// <summary>
            /// The (117, 0) pair in the mapping makes this field 0 of case 117, so F# reflection
            /// lists it first among this case's fields.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 117, 0), DebuggerNonUserCode]
            public UInt32 op0 {
                // DebuggerNonUserCode lets the debugger step over this accessor instead of
                // stopping inside it.
                [DebuggerNonUserCode]
                get {
                    // Returns the stored word as is; nothing is computed and no other state is
                    // read.
                    return this._op0;
                }
            }
            /// <summary>
            /// Position 1 of case 117; the sequence numbers, not the declaration order, decide
            /// where reflection places this value.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 117, 1), DebuggerNonUserCode]
            public UInt32 op1 {
                [DebuggerNonUserCode]
                get {
                    return this._op1;
                }
            }
            /// <summary>
            /// Position 2 of case 117, keeping the numbering contiguous from 0 so positional
            /// readers see no gap.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 117, 2), DebuggerNonUserCode]
            public UInt32 operand1 {
                [DebuggerNonUserCode]
                get {
                    return this._operand1;
                }
            }
            /// <summary>
            /// Position 3, the last of the four words for case 117.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 117, 3), DebuggerNonUserCode]
            public UInt32 operand2 {
                [DebuggerNonUserCode]
                get {
                    return this._operand2;
                }
            }
        }
        /// <summary>
        /// Case 118. Serializable lets runtime serializers persist the readonly fields. The
        /// debugger shows the result of __DebugDisplay() without quotes (nq), and expands the
        /// object through OpFAddDebugTypeProxy rather than through its raw members.
        /// </summary>
        [Serializable, DebuggerTypeProxy(typeof(Instruction.OpFAddDebugTypeProxy)), DebuggerDisplay("{__DebugDisplay(),nq}")]
        [SpecialName]
        public class OpFAdd : Instruction {
            /// <summary>
            /// Hidden from debugger variable windows so the proxy view is the only one shown;
            /// readonly means it is assigned once, in the constructor.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _op0;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _op1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _operand1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _operand2;
            /// <summary>
            /// Internal, so only code in this assembly can create an OpFAdd. base(118) hands the
            /// Instruction base the same number used in the CompilationMapping attributes below,
            /// and the two should be kept equal when cases are renumbered.
            /// </summary>
            [DebuggerNonUserCode]
            internal OpFAdd(UInt32 _op0, UInt32 _op1, UInt32 _operand1, UInt32 _operand2) : base(118) {
                // The arguments are stored unchecked, and zero or any other UInt32 is accepted.
                // For example, new OpFAdd(5, 7, 9, 11) gives op0 = 5, op1 = 7, operand1 = 9,
                // operand2 = 11.
                this._op0 = _op0;
                this._op1 = _op1;
                this._operand1 = _operand1;
                this._operand2 = _operand2;
            }
            /// <summary>
            /// (118, 0) marks field 0 of case 118; positions 0 to 3 follow the constructor's
            /// parameter order.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 118, 0), DebuggerNonUserCode]
            public UInt32 op0 {
                [DebuggerNonUserCode]
                get {
                    return this._op0;
                }
            }
            /// <summary>
            /// Field 1 of case 118, returning the second constructor argument.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 118, 1), DebuggerNonUserCode]
            public UInt32 op1 {
                [DebuggerNonUserCode]
                get {
                    return this._op1;
                }
            }
            /// <summary>
            /// Field 2 of case 118, returning the third constructor argument.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 118, 2), DebuggerNonUserCode]
            public UInt32 operand1 {
                [DebuggerNonUserCode]
                get {
                    return this._operand1;
                }
            }
            /// <summary>
            /// Field 3 of case 118; in the 5, 7, 9, 11 example this returns 11.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 118, 3), DebuggerNonUserCode]
            public UInt32 operand2 {
                [DebuggerNonUserCode]
                get {
                    return this._operand2;
                }
            }
        }
        /// <summary>
        /// Case 119 has the same four-word shape as case 118. Two instances holding identical words
        /// but belonging to these two classes differ only in their type and case number.
        /// </summary>
        [Serializable, DebuggerTypeProxy(typeof(Instruction.OpISubDebugTypeProxy)), DebuggerDisplay("{__DebugDisplay(),nq}")]
        [SpecialName]
        public class OpISub : Instruction {
            /// <summary>
            /// Hidden from the debugger and fixed after construction, like every backing field in
            /// this class.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _op0;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _op1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _operand1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _operand2;
            /// <summary>
            /// Passes 119 to the base and accepts any four UInt32 values without validation,
            /// including repeats such as (3, 3, 3, 3).
            /// </summary>
            [DebuggerNonUserCode]
            internal OpISub(UInt32 _op0, UInt32 _op1, UInt32 _operand1, UInt32 _operand2) : base(119) {
                // Each argument goes to the field of the same name, so the order of the parameters
                // is the order of the stored words.
                this._op0 = _op0;
                this._op1 = _op1;
                this._operand1 = _operand1;
                this._operand2 = _operand2;
            }
            /// <summary>
            /// (119, 0): first field of case 119 for F# reflection.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 119, 0), DebuggerNonUserCode]
            public UInt32 op0 {
                [DebuggerNonUserCode]
                get {
                    return this._op0;
                }
            }
            /// <summary>
            /// (119, 1): second field of case 119.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 119, 1), DebuggerNonUserCode]
            public UInt32 op1 {
                [DebuggerNonUserCode]
                get {
                    return this._op1;
                }
            }
            /// <summary>
            /// (119, 2): third field of case 119.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 119, 2), DebuggerNonUserCode]
            public UInt32 operand1 {
                [DebuggerNonUserCode]
                get {
                    return this._operand1;
                }
            }
            /// <summary>
            /// (119, 3): fourth and last field of case 119.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 119, 3), DebuggerNonUserCode]
            public UInt32 operand2 {
                [DebuggerNonUserCode]
                get {
                    return this._operand2;
                }
            }
        }
        /// <summary>
        /// Case 120. Its debugger display and proxy work as in the cases above, through
        /// OpFSubDebugTypeProxy.
        /// </summary>
        [Serializable, DebuggerTypeProxy(typeof(Instruction.OpFSubDebugTypeProxy)), DebuggerDisplay("{__DebugDisplay(),nq}")]
        [SpecialName]
        public class OpFSub : Instruction {
            /// <summary>
            /// Assigned only in the constructor; the readonly modifier stops later writes from
            /// compiling.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _op0;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _op1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _operand1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _operand2;
            /// <summary>
            /// Passes 120 to the base. A caller outside this assembly cannot reach this
            /// constructor.
            /// </summary>
            [DebuggerNonUserCode]
            internal OpFSub(UInt32 _op0, UInt32 _op1, UInt32 _operand1, UInt32 _operand2) : base(120) {
                // The order in which the fields are assigned has no effect, since each one is
                // independent and none is read here.
                this._op0 = _op0;
                this._op1 = _op1;
                this._operand1 = _operand1;
                this._operand2 = _operand2;
            }
            /// <summary>
            /// (120, 0) ties this property to position 0 of case 120.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 120, 0), DebuggerNonUserCode]
            public UInt32 op0 {
                [DebuggerNonUserCode]
                get {
                    return this._op0;
                }
            }
            /// <summary>
            /// (120, 1) ties this property to position 1 of case 120.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 120, 1), DebuggerNonUserCode]
            public UInt32 op1 {
                [DebuggerNonUserCode]
                get {
                    return this._op1;
                }
            }
            /// <summary>
            /// (120, 2) ties this property to position 2 of case 120.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 120, 2), DebuggerNonUserCode]
            public UInt32 operand1 {
                [DebuggerNonUserCode]
                get {
                    return this._operand1;
                }
            }
            /// <summary>
            /// (120, 3) ties this property to position 3 of case 120.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 120, 3), DebuggerNonUserCode]
            public UInt32 operand2 {
                [DebuggerNonUserCode]
                get {
                    return this._operand2;
                }
            }
        }
        /// <summary>
        /// Case 121, viewed in the debugger through OpIMulDebugTypeProxy.
        /// </summary>
        [Serializable, DebuggerTypeProxy(typeof(Instruction.OpIMulDebugTypeProxy)), DebuggerDisplay("{__DebugDisplay(),nq}")]
        [SpecialName]
        public class OpIMul : Instruction {
            /// <summary>
            /// Only the public op0 property reads this field.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _op0;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _op1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _operand1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _operand2;
            /// <summary>
            /// Passes 121 to the base. For example, new OpIMul(1, 2, 3, 4) stores the words 1, 2,
            /// 3, 4 under case 121.
            /// </summary>
            [DebuggerNonUserCode]
            internal OpIMul(UInt32 _op0, UInt32 _op1, UInt32 _operand1, UInt32 _operand2) : base(121) {
                this._op0 = _op0;
                this._op1 = _op1;
                this._operand1 = _operand1;
                this._operand2 = _operand2;
            }
            /// <summary>
            /// Position 0 of case 121.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 121, 0), DebuggerNonUserCode]
            public UInt32 op0 {
                [DebuggerNonUserCode]
                get {
                    return this._op0;
                }
            }
            /// <summary>
            /// Position 1 of case 121.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 121, 1), DebuggerNonUserCode]
            public UInt32 op1 {
                [DebuggerNonUserCode]
                get {
                    return this._op1;
                }
            }
            /// <summary>
            /// Position 2 of case 121.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 121, 2), DebuggerNonUserCode]
            public UInt32 operand1 {
                [DebuggerNonUserCode]
                get {
                    return this._operand1;
                }
            }
            /// <summary>
            /// Position 3 of case 121.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 121, 3), DebuggerNonUserCode]
            public UInt32 operand2 {
                [DebuggerNonUserCode]
                get {
                    return this._operand2;
                }
            }
        }
        /// <summary>
        /// Case 122, viewed in the debugger through OpFMulDebugTypeProxy.
        /// </summary>
        [Serializable, DebuggerTypeProxy(typeof(Instruction.OpFMulDebugTypeProxy)), DebuggerDisplay("{__DebugDisplay(),nq}")]
        [SpecialName]
        public class OpFMul : Instruction {
            /// <summary>
            /// Hidden in debugger views; the proxy decides what is shown.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _op0;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _op1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _operand1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _operand2;
            /// <summary>
            /// Passes 122 to the base and stores all four words unchanged.
            /// </summary>
            [DebuggerNonUserCode]
            internal OpFMul(UInt32 _op0, UInt32 _op1, UInt32 _operand1, UInt32 _operand2) : base(122) {
                this._op0 = _op0;
                this._op1 = _op1;
                this._operand1 = _operand1;
                this._operand2 = _operand2;
            }
            /// <summary>
            /// Position 0 of case 122, paired with the 122 passed to the base.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 122, 0), DebuggerNonUserCode]
            public UInt32 op0 {
                [DebuggerNonUserCode]
                get {
                    return this._op0;
                }
            }
            /// <summary>
            /// Position 1 of case 122.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 122, 1), DebuggerNonUserCode]
            public UInt32 op1 {
                [DebuggerNonUserCode]
                get {
                    return this._op1;
                }
            }
            /// <summary>
            /// Position 2 of case 122.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 122, 2), DebuggerNonUserCode]
            public UInt32 operand1 {
                [DebuggerNonUserCode]
                get {
                    return this._operand1;
                }
            }
            /// <summary>
            /// Position 3 of case 122.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 122, 3), DebuggerNonUserCode]
            public UInt32 operand2 {
                [DebuggerNonUserCode]
                get {
                    return this._operand2;
                }
            }
        }
        /// <summary>
        /// Case 123, viewed in the debugger through OpUDivDebugTypeProxy.
        /// </summary>
        [Serializable, DebuggerTypeProxy(typeof(Instruction.OpUDivDebugTypeProxy)), DebuggerDisplay("{__DebugDisplay(),nq}")]
        [SpecialName]
        public class OpUDiv : Instruction {
            /// <summary>
            /// A readonly word set once per instance, so a shared instance cannot be changed by
            /// another holder.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _op0;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _op1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _operand1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _operand2;
            /// <summary>
            /// Passes 123 to the base. No check is made that the words differ or are nonzero.
            /// </summary>
            [DebuggerNonUserCode]
            internal OpUDiv(UInt32 _op0, UInt32 _op1, UInt32 _operand1, UInt32 _operand2) : base(123) {
                this._op0 = _op0;
                this._op1 = _op1;
                this._operand1 = _operand1;
                this._operand2 = _operand2;
            }
            /// <summary>
            /// (123, 0): first field of case 123.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 123, 0), DebuggerNonUserCode]
            public UInt32 op0 {
                [DebuggerNonUserCode]
                get {
                    return this._op0;
                }
            }
            /// <summary>
            /// (123, 1): second field of case 123.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 123, 1), DebuggerNonUserCode]
            public UInt32 op1 {
                [DebuggerNonUserCode]
                get {
                    return this._op1;
                }
            }
            /// <summary>
            /// (123, 2): third field of case 123.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 123, 2), DebuggerNonUserCode]
            public UInt32 operand1 {
                [DebuggerNonUserCode]
                get {
                    return this._operand1;
                }
            }
            /// <summary>
            /// (123, 3): fourth field of case 123.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 123, 3), DebuggerNonUserCode]
            public UInt32 operand2 {
                [DebuggerNonUserCode]
                get {
                    return this._operand2;
                }
            }
        }
        /// <summary>
        /// Case 124, viewed in the debugger through OpSDivDebugTypeProxy. Like the other cases it
        /// holds unsigned words, whatever signedness its name suggests.
        /// </summary>
        [Serializable, DebuggerTypeProxy(typeof(Instruction.OpSDivDebugTypeProxy)), DebuggerDisplay("{__DebugDisplay(),nq}")]
        [SpecialName]
        public class OpSDiv : Instruction {
            /// <summary>
            /// Stored as UInt32. Any reading of the bits as signed happens outside this class.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _op0;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _op1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _operand1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _operand2;
            /// <summary>
            /// Passes 124 to the base. For example, new OpSDiv(0, 0, 0, 0) is accepted and simply
            /// stores four zeros.
            /// </summary>
            [DebuggerNonUserCode]
            internal OpSDiv(UInt32 _op0, UInt32 _op1, UInt32 _operand1, UInt32 _operand2) : base(124) {
                this._op0 = _op0;
                this._op1 = _op1;
                this._operand1 = _operand1;
                this._operand2 = _operand2;
            }
            /// <summary>
            /// (124, 0): first field of case 124.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 124, 0), DebuggerNonUserCode]
            public UInt32 op0 {
                [DebuggerNonUserCode]
                get {
                    return this._op0;
                }
            }
            /// <summary>
            /// (124, 1): second field of case 124.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 124, 1), DebuggerNonUserCode]
            public UInt32 op1 {
                [DebuggerNonUserCode]
                get {
                    return this._op1;
                }
            }
            /// <summary>
            /// (124, 2): third field of case 124.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 124, 2), DebuggerNonUserCode]
            public UInt32 operand1 {
                [DebuggerNonUserCode]
                get {
                    return this._operand1;
                }
            }
            /// <summary>
            /// (124, 3): fourth field of case 124.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 124, 3), DebuggerNonUserCode]
            public UInt32 operand2 {
                [DebuggerNonUserCode]
                get {
                    return this._operand2;
                }
            }
        }
        [Serializable, DebuggerTypeProxy(typeof(Instruction.OpFDivDebugTypeProxy)), DebuggerDisplay("{__DebugDisplay(),nq}")]
        [SpecialName]
        public partial class OpFDiv : Instruction {
            /// <summary>
            /// Case 125 is declared partial, so its members may be spread across several files.
            /// These four readonly words are assigned by the constructor below.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _op0;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _op1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _operand1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly UInt32 _operand2;
            /// <summary>
            /// Passes 125 to the base. That number must stay the same as the one in the mapping
            /// attributes that follow.
            /// </summary>
            [DebuggerNonUserCode]
            internal OpFDiv(UInt32 _op0, UInt32 _op1, UInt32 _operand1, UInt32 _operand2) : base(125) {
                this._op0 = _op0;
                this._op1 = _op1;
                this._operand1 = _operand1;
                this._operand2 = _operand2;
            }
            /// <summary>
            /// (125, 0): first field of case 125.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 125, 0), DebuggerNonUserCode]
            public UInt32 op0 {
                [DebuggerNonUserCode]
                get {
                    return this._op0;
                }
            }
            /// <summary>
            /// (125, 1): second field of case 125.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 125, 1), DebuggerNonUserCode]
            public UInt32 op1 {
                [DebuggerNonUserCode]
                get {
                    return this._op1;
                }
            }
            /// <summary>
            /// (125, 2): third field of case 125, returning the operand1 constructor argument.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 125, 2), DebuggerNonUserCode]
            public UInt32 operand1 {
                [DebuggerNonUserCode]
                get {
                    return this._operand1;
                }
            }
        }
    }
}

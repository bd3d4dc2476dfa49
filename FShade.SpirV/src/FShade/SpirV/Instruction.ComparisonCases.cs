/*
 * Defines nine nested subclasses of Instruction, each holding four uint values. Every constructor
 * passes a fixed number to Instruction's constructor (161 through 169, in declaration order) and
 * then copies its four arguments into readonly fields, so an instance never changes after it is
 * built. The public properties only return those fields. Each carries a CompilationMapping
 * attribute with the class's number and an index from 0 to 3 that matches the constructor's
 * parameter order. The constructors are internal, so code outside the assembly cannot create these
 * instances directly.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

#pragma warning disable 1591

namespace FShade.SpirV
{
    public partial class Instruction
    : IEquatable<Instruction>, System.Collections.IStructuralEquatable, IComparable<Instruction>, System.IComparable, System.Collections.IStructuralComparable
    {

        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public partial class OpSGreaterThan : Instruction
        {

            /// <summary>
            /// Returns the first constructor argument. The attribute marks it as field 0 of case
            /// 161, the same number the constructor below passes to Instruction, and F# reflection
            /// uses this index to order the case's fields.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 161, 0), DebuggerNonUserCode]
            public uint op0 { [DebuggerNonUserCode]get { return _op0; } }
            /// <summary>
            /// Field index 1 of case 161, which is the second constructor argument.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 161, 1), DebuggerNonUserCode]
            public uint op1 { [DebuggerNonUserCode]get { return _op1; } }
            /// <summary>
            /// Field index 2 of case 161. The value is returned exactly as stored, with no
            /// conversion or range check.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 161, 2), DebuggerNonUserCode]
            public uint operand1 { [DebuggerNonUserCode]get { return _operand1; } }
            /// <summary>
            /// Field index 3 of case 161. The indexes 0 to 3 must stay in constructor parameter
            /// order, or reflection-based construction and reading would attach values to the wrong
            /// fields.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 161, 3), DebuggerNonUserCode]
            public uint operand2 { [DebuggerNonUserCode]get { return _operand2; } }
            /// <summary>
            /// Accepts any uint from 0 to 4294967295 without validation. The base constructor
            /// receives 161 and runs before any field is assigned.
            /// </summary>
            [DebuggerNonUserCode]
            internal OpSGreaterThan(uint _op0, uint _op1, uint _operand1, uint _operand2)
            : base(161)
            {this._op0 = _op0;
            // The parameters have the same names as the fields, so the this. qualifier is what
            // makes these lines store into the fields rather than reassign the parameters.
            this._op1 = _op1;
            this._operand1 = _operand1;
            this._operand2 = _operand2;}
        }

        /// <summary>
        /// Case 162. Serializable lets formatter-based serializers copy the four readonly fields.
        /// DebuggerDisplay shows the result of __DebugDisplay, and nq drops the surrounding quotes.
        /// </summary>
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class OpUGreaterThanEqual : Instruction
        {

            /// <summary>
            /// Index 0 of case 162. The property only reads _op0, which is set once in the
            /// constructor.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 162, 0), DebuggerNonUserCode]
            public uint op0 { [DebuggerNonUserCode]get { return _op0; } }
            /// <summary>
            /// Hidden from the debugger's variable windows, so the value appears once, through op0,
            /// and not a second time as a raw field.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _op0;
            [CompilationMapping(SourceConstructFlags.Field, 162, 1), DebuggerNonUserCode]
            public uint op1 { [DebuggerNonUserCode]get { return _op1; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _op1;
            /// <summary>
            /// Index 2 of case 162, paired with the third constructor parameter.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 162, 2), DebuggerNonUserCode]
            public uint operand1 { [DebuggerNonUserCode]get { return _operand1; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _operand1;
            [CompilationMapping(SourceConstructFlags.Field, 162, 3), DebuggerNonUserCode]
            public uint operand2 { [DebuggerNonUserCode]get { return _operand2; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _operand2;
            /// <summary>
            /// Example: new OpUGreaterThanEqual(7, 9, 3, 4) passes 162 to Instruction, then op0
            /// returns 7, op1 returns 9, operand1 returns 3 and operand2 returns 4.
            /// </summary>
            [DebuggerNonUserCode]
            internal OpUGreaterThanEqual(uint _op0, uint _op1, uint _operand1, uint _operand2)
            : base(162)
            {this._op0 = _op0;
            this._op1 = _op1;
            this._operand1 = _operand1;
            this._operand2 = _operand2;}
        }

        /// <summary>
        /// Case 163 has the same four-field layout as 162 and differs only in its number.
        /// Renumbering a class means changing the base call and all four attributes together, or
        /// the tags fall out of step.
        /// </summary>
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class OpSGreaterThanEqual : Instruction
        {

            /// <summary>
            /// Index 0 of case 163. The readonly backing field guarantees that repeated reads
            /// return the same value.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 163, 0), DebuggerNonUserCode]
            public uint op0 { [DebuggerNonUserCode]get { return _op0; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _op0;
            [CompilationMapping(SourceConstructFlags.Field, 163, 1), DebuggerNonUserCode]
            public uint op1 { [DebuggerNonUserCode]get { return _op1; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _op1;
            [CompilationMapping(SourceConstructFlags.Field, 163, 2), DebuggerNonUserCode]
            public uint operand1 { [DebuggerNonUserCode]get { return _operand1; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _operand1;
            [CompilationMapping(SourceConstructFlags.Field, 163, 3), DebuggerNonUserCode]
            public uint operand2 { [DebuggerNonUserCode]get { return _operand2; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _operand2;
            /// <summary>
            /// Stores its arguments unchanged. Zero is a valid value for any of them, since nothing
            /// here treats it specially.
            /// </summary>
            [DebuggerNonUserCode]
            internal OpSGreaterThanEqual(uint _op0, uint _op1, uint _operand1, uint _operand2)
            : base(163)
            {this._op0 = _op0;
            this._op1 = _op1;
            this._operand1 = _operand1;
            this._operand2 = _operand2;}
        }

        /// <summary>
        /// Case 164, with the same layout of four readonly uint fields.
        /// </summary>
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class OpULessThan : Instruction
        {

            /// <summary>
            /// Index 0 of case 164, the first constructor argument.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 164, 0), DebuggerNonUserCode]
            public uint op0 { [DebuggerNonUserCode]get { return _op0; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _op0;
            [CompilationMapping(SourceConstructFlags.Field, 164, 1), DebuggerNonUserCode]
            public uint op1 { [DebuggerNonUserCode]get { return _op1; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _op1;
            [CompilationMapping(SourceConstructFlags.Field, 164, 2), DebuggerNonUserCode]
            public uint operand1 { [DebuggerNonUserCode]get { return _operand1; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _operand1;
            [CompilationMapping(SourceConstructFlags.Field, 164, 3), DebuggerNonUserCode]
            public uint operand2 { [DebuggerNonUserCode]get { return _operand2; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _operand2;
            /// <summary>
            /// Internal, like the other constructors in this file. The number 164 must match the
            /// CompilationMapping attributes above.
            /// </summary>
            [DebuggerNonUserCode]
            internal OpULessThan(uint _op0, uint _op1, uint _operand1, uint _operand2)
            : base(164)
            {this._op0 = _op0;
            this._op1 = _op1;
            this._operand1 = _operand1;
            this._operand2 = _operand2;}
        }

        /// <summary>
        /// Case 165. Its fields, properties and constructor follow the same pattern as the
        /// preceding classes.
        /// </summary>
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class OpSLessThan : Instruction
        {

            [CompilationMapping(SourceConstructFlags.Field, 165, 0), DebuggerNonUserCode]
            public uint op0 { [DebuggerNonUserCode]get { return _op0; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _op0;
            /// <summary>
            /// Index 1 of case 165. It reads _op1, which only the constructor assigns.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 165, 1), DebuggerNonUserCode]
            public uint op1 { [DebuggerNonUserCode]get { return _op1; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _op1;
            [CompilationMapping(SourceConstructFlags.Field, 165, 2), DebuggerNonUserCode]
            public uint operand1 { [DebuggerNonUserCode]get { return _operand1; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _operand1;
            [CompilationMapping(SourceConstructFlags.Field, 165, 3), DebuggerNonUserCode]
            public uint operand2 { [DebuggerNonUserCode]get { return _operand2; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _operand2;
            /// <summary>
            /// Passes 165 to Instruction before storing the four values.
            /// </summary>
            [DebuggerNonUserCode]
            internal OpSLessThan(uint _op0, uint _op1, uint _operand1, uint _operand2)
            : base(165)
            {this._op0 = _op0;
            this._op1 = _op1;
            this._operand1 = _operand1;
            this._operand2 = _operand2;}
        }

        /// <summary>
        /// Case 166, again with four readonly uint fields behind getter-only properties.
        /// </summary>
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class OpULessThanEqual : Instruction
        {

            [CompilationMapping(SourceConstructFlags.Field, 166, 0), DebuggerNonUserCode]
            public uint op0 { [DebuggerNonUserCode]get { return _op0; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _op0;
            /// <summary>
            /// Index 1 of case 166, the second constructor argument.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 166, 1), DebuggerNonUserCode]
            public uint op1 { [DebuggerNonUserCode]get { return _op1; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _op1;
            [CompilationMapping(SourceConstructFlags.Field, 166, 2), DebuggerNonUserCode]
            public uint operand1 { [DebuggerNonUserCode]get { return _operand1; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _operand1;
            [CompilationMapping(SourceConstructFlags.Field, 166, 3), DebuggerNonUserCode]
            public uint operand2 { [DebuggerNonUserCode]get { return _operand2; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _operand2;
            /// <summary>
            /// Example: new OpULessThanEqual(1, 2, 0, 0) stores both operands as 0 and tags the
            /// instance with 166.
            /// </summary>
            [DebuggerNonUserCode]
            internal OpULessThanEqual(uint _op0, uint _op1, uint _operand1, uint _operand2)
            : base(166)
            {this._op0 = _op0;
            this._op1 = _op1;
            this._operand1 = _operand1;
            this._operand2 = _operand2;}
        }

        /// <summary>
        /// Case 167, with the same shape and numbering rules as its neighbours.
        /// </summary>
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class OpSLessThanEqual : Instruction
        {

            [CompilationMapping(SourceConstructFlags.Field, 167, 0), DebuggerNonUserCode]
            public uint op0 { [DebuggerNonUserCode]get { return _op0; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _op0;
            /// <summary>
            /// Index 1 of case 167. DebuggerNonUserCode on the getter makes the debugger step over
            /// it.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 167, 1), DebuggerNonUserCode]
            public uint op1 { [DebuggerNonUserCode]get { return _op1; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _op1;
            [CompilationMapping(SourceConstructFlags.Field, 167, 2), DebuggerNonUserCode]
            public uint operand1 { [DebuggerNonUserCode]get { return _operand1; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _operand1;
            [CompilationMapping(SourceConstructFlags.Field, 167, 3), DebuggerNonUserCode]
            public uint operand2 { [DebuggerNonUserCode]get { return _operand2; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _operand2;
            /// <summary>
            /// Passes 167 to the base constructor. The four assignments are independent, so their
            /// order has no effect.
            /// </summary>
            [DebuggerNonUserCode]
            internal OpSLessThanEqual(uint _op0, uint _op1, uint _operand1, uint _operand2)
            : base(167)
            {this._op0 = _op0;
            this._op1 = _op1;
            this._operand1 = _operand1;
            this._operand2 = _operand2;}
        }

        /// <summary>
        /// Case 168, built and read in the same way as the earlier cases.
        /// </summary>
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class OpFOrdEqual : Instruction
        {

            [CompilationMapping(SourceConstructFlags.Field, 168, 0), DebuggerNonUserCode]
            public uint op0 { [DebuggerNonUserCode]get { return _op0; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _op0;
            [CompilationMapping(SourceConstructFlags.Field, 168, 1), DebuggerNonUserCode]
            public uint op1 { [DebuggerNonUserCode]get { return _op1; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _op1;
            /// <summary>
            /// Index 2 of case 168, the third constructor argument.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 168, 2), DebuggerNonUserCode]
            public uint operand1 { [DebuggerNonUserCode]get { return _operand1; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _operand1;
            [CompilationMapping(SourceConstructFlags.Field, 168, 3), DebuggerNonUserCode]
            public uint operand2 { [DebuggerNonUserCode]get { return _operand2; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _operand2;
            /// <summary>
            /// Stores the four arguments as given and tags the instance with 168.
            /// </summary>
            [DebuggerNonUserCode]
            internal OpFOrdEqual(uint _op0, uint _op1, uint _operand1, uint _operand2)
            : base(168)
            {this._op0 = _op0;
            this._op1 = _op1;
            this._operand1 = _operand1;
            this._operand2 = _operand2;}
        }

        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public partial class OpFUnordEqual : Instruction
        {

            /// <summary>
            /// Index 0 of case 169, the number that this class's constructor passes to Instruction.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 169, 0), DebuggerNonUserCode]
            public uint op0 { [DebuggerNonUserCode]get { return _op0; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _op0;
            /// <summary>
            /// Index 1 of case 169, the second constructor argument.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 169, 1), DebuggerNonUserCode]
            public uint op1 { [DebuggerNonUserCode]get { return _op1; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _op1;
            /// <summary>
            /// Set once, from the constructor's third argument. It is internal, so code in the
            /// assembly can read it directly.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _operand1;
            /// <summary>
            /// Set once, from the constructor's fourth argument. Like the other backing fields, it
            /// is hidden from the debugger's variable windows.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly uint _operand2;
            /// <summary>
            /// Passes 169 to the base constructor, then stores all four arguments, including
            /// _operand1 and _operand2, which the class reads only through those internal fields.
            /// </summary>
            [DebuggerNonUserCode]
            internal OpFUnordEqual(uint _op0, uint _op1, uint _operand1, uint _operand2)
            : base(169)
            {this._op0 = _op0;
            this._op1 = _op1;
            this._operand1 = _operand1;
            this._operand2 = _operand2;}
        }
    }
}

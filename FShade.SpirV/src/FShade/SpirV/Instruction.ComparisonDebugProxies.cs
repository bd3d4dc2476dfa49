/*
 * Exposes read-only views of the comparison cases of Instruction, in the form a debugger type
 * proxy takes: a public constructor that receives the inspected case object, and public properties
 * the debugger shows in its place. Each proxy keeps the case object in a hidden _obj field. Every
 * property reads one uint field from that object each time it is evaluated, so the view always
 * shows the object's current fields rather than a stored copy. CompilationMapping on each property
 * marks it as an F# field, with one variant number per proxy and sequence numbers that count from
 * 0 in declaration order.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System.Collections;
using System.Diagnostics;

namespace FShade.SpirV
{
	public partial class Instruction : IEquatable<Instruction>, IStructuralEquatable, IComparable<Instruction>, IComparable, IStructuralComparable
	{
        internal partial class OpUGreaterThanEqualDebugTypeProxy
        {
            /// <summary>
            /// Get Operand 1
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,162,2)]
            public uint operand1 => this._obj._operand1;
            /// <summary>
            /// Get Operand 2
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,162,3)]
            public uint operand2 => this._obj._operand2;
        }
        /// <summary>
        /// Wraps an OpSGreaterThanEqual case and exposes op0, op1, operand1 and operand2 as uint
        /// properties. Every getter dereferences _obj, so the constructor must have run before any
        /// property is read.
        /// </summary>
        internal class OpSGreaterThanEqualDebugTypeProxy
        {
            /// <summary>
            /// DebuggerBrowsable Never hides the wrapped object, so the debugger lists only the
            /// four uint properties and not the raw case object beside them.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Instruction.OpSGreaterThanEqual _obj;
            /// <summary>
            /// DebuggerNonUserCode lets the debugger step over this constructor and the getters
            /// when only user code is being debugged.
            /// </summary>
            [DebuggerNonUserCode]
            public OpSGreaterThanEqualDebugTypeProxy(Instruction.OpSGreaterThanEqual obj)
            {
                // Stores the reference with no null check. A null argument does not fail here; it
                // shows up later as a NullReferenceException when any getter runs.
                this._obj = obj;
            }
            /// <summary>
            /// Variant number 163 with sequence 0 marks the first of this case's four mapped
            /// fields. All four properties of this proxy share 163, and each proxy in this group
            /// uses its own variant number.
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,163,0)]
            public uint op0 => this._obj._op0;
            /// <summary>
            /// Reads _op1 again on every evaluation, so a change to the wrapped case is visible the
            /// next time the debugger refreshes.
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,163,1)]
            public uint op1 => this._obj._op1;
            /// <summary>
            /// Get Operand 1
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,163,2)]
            public uint operand1 => this._obj._operand1;
            /// <summary>
            /// Get Operand 2
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,163,3)]
            public uint operand2 => this._obj._operand2;
        }
        /// <summary>
        /// Same layout as the signed greater-or-equal proxy, but it wraps OpULessThan and maps its
        /// properties under variant number 164.
        /// </summary>
        internal class OpULessThanDebugTypeProxy
        {
            /// <summary>
            /// Uses the full attribute name DebuggerBrowsableAttribute. C# treats this the same as
            /// the shorter DebuggerBrowsable form used above.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal Instruction.OpULessThan _obj;
            [DebuggerNonUserCode]
            public OpULessThanDebugTypeProxy(Instruction.OpULessThan obj)
            {
                // Keeps a reference to the live case object, not a copy of its fields, so each
                // property reflects the object at the time it is read.
                this._obj = obj;
            }
            /// <summary>
            /// Sequence 0 under variant 164. The sequence numbers 0 to 3 follow the order in which
            /// the properties are declared.
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,164,0)]
            public uint op0 => this._obj._op0;
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,164,1)]
            public uint op1 => this._obj._op1;
            /// <summary>
            /// Get Operand 1
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,164,2)]
            public uint operand1 => this._obj._operand1;
            /// <summary>
            /// Get Operand 2
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,164,3)]
            public uint operand2 => this._obj._operand2;
        }
        /// <summary>
        /// Proxy for OpSLessThan, mapped under variant number 165 with the same four uint fields as
        /// its neighbours.
        /// </summary>
        internal class OpSLessThanDebugTypeProxy
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal Instruction.OpSLessThan _obj;
            [DebuggerNonUserCode]
            public OpSLessThanDebugTypeProxy(Instruction.OpSLessThan obj)
            {
                // A null argument is accepted here, and the failure only appears when a property
                // is evaluated.
                this._obj = obj;
            }
            /// <summary>
            /// The first mapped field, sequence 0 under 165. If fields are added or reordered, the
            /// sequence numbers must be kept in step with the declaration order.
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,165,0)]
            public uint op0 => this._obj._op0;
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,165,1)]
            public uint op1 => this._obj._op1;
            /// <summary>
            /// Get Operand 1
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,165,2)]
            public uint operand1 => this._obj._operand1;
            /// <summary>
            /// Get Operand 2
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,165,3)]
            public uint operand2 => this._obj._operand2;
        }
        /// <summary>
        /// Proxy for OpULessThanEqual, variant number 166. Apart from the wrapped type and the
        /// variant number, it is identical to the other comparison proxies.
        /// </summary>
        internal class OpULessThanEqualDebugTypeProxy
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal Instruction.OpULessThanEqual _obj;
            [DebuggerNonUserCode]
            public OpULessThanEqualDebugTypeProxy(Instruction.OpULessThanEqual obj)
            {
                // Stores the inspected object so the getters below can read its internal fields.
                this._obj = obj;
            }
            /// <summary>
            /// Maps op0 as variant 166, sequence 0. The value is taken straight from _op0 with no
            /// conversion.
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,166,0)]
            public uint op0 => this._obj._op0;
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,166,1)]
            public uint op1 => this._obj._op1;
            /// <summary>
            /// Get Operand 1
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,166,2)]
            public uint operand1 => this._obj._operand1;
            /// <summary>
            /// Get Operand 2
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,166,3)]
            public uint operand2 => this._obj._operand2;
        }
        /// <summary>
        /// Proxy for OpSLessThanEqual, variant number 167, exposing the same four fields in the
        /// same order.
        /// </summary>
        internal class OpSLessThanEqualDebugTypeProxy
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal Instruction.OpSLessThanEqual _obj;
            [DebuggerNonUserCode]
            public OpSLessThanEqualDebugTypeProxy(Instruction.OpSLessThanEqual obj)
            {
                // No validation happens here, so whatever object is passed in becomes the source
                // for every getter.
                this._obj = obj;
            }
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,167,0)]
            public uint op0 => this._obj._op0;
            /// <summary>
            /// Sequence 1 under 167, read from _op1 each time the debugger asks for it.
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,167,1)]
            public uint op1 => this._obj._op1;
            /// <summary>
            /// Get Operand 1
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,167,2)]
            public uint operand1 => this._obj._operand1;
            /// <summary>
            /// Get Operand 2
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,167,3)]
            public uint operand2 => this._obj._operand2;
        }
        /// <summary>
        /// Proxy for OpFOrdEqual, variant number 168, which begins the run of floating-point
        /// comparison proxies in this group.
        /// </summary>
        internal class OpFOrdEqualDebugTypeProxy
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal Instruction.OpFOrdEqual _obj;
            [DebuggerNonUserCode]
            public OpFOrdEqualDebugTypeProxy(Instruction.OpFOrdEqual obj)
            {
                // Holds the case object so the four getters below read from it lazily.
                this._obj = obj;
            }
            /// <summary>
            /// Variant 168, sequence 0. Like every getter here, it performs a single field read and
            /// has no side effects.
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,168,0)]
            public uint op0 => this._obj._op0;
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,168,1)]
            public uint op1 => this._obj._op1;
            /// <summary>
            /// Get Operand 1
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,168,2)]
            public uint operand1 => this._obj._operand1;
            /// <summary>
            /// Get Operand 2
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,168,3)]
            public uint operand2 => this._obj._operand2;
        }
        /// <summary>
        /// Proxy for OpFUnordEqual, variant number 169, with the same four uint properties as
        /// OpFOrdEqual.
        /// </summary>
        internal class OpFUnordEqualDebugTypeProxy
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal Instruction.OpFUnordEqual _obj;
            [DebuggerNonUserCode]
            public OpFUnordEqualDebugTypeProxy(Instruction.OpFUnordEqual obj)
            {
                // Captures the case object. Nothing is computed until a property is read.
                this._obj = obj;
            }
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,169,0)]
            public uint op0 => this._obj._op0;
            /// <summary>
            /// Sequence 1 under 169, mapped to _op1.
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,169,1)]
            public uint op1 => this._obj._op1;
            /// <summary>
            /// Get Operand 1
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,169,2)]
            public uint operand1 => this._obj._operand1;
            /// <summary>
            /// Get Operand 2
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,169,3)]
            public uint operand2 => this._obj._operand2;
        }
        /// <summary>
        /// Proxy for OpFOrdNotEqual, variant number 170.
        /// </summary>
        internal class OpFOrdNotEqualDebugTypeProxy
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal Instruction.OpFOrdNotEqual _obj;
            [DebuggerNonUserCode]
            public OpFOrdNotEqualDebugTypeProxy(Instruction.OpFOrdNotEqual obj)
            {
                // Stores the inspected case for later field reads.
                this._obj = obj;
            }
            /// <summary>
            /// Variant 170, sequence 0, read from _op0.
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,170,0)]
            public uint op0 => this._obj._op0;
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,170,1)]
            public uint op1 => this._obj._op1;
            /// <summary>
            /// Get Operand 1
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,170,2)]
            public uint operand1 => this._obj._operand1;
            /// <summary>
            /// Get Operand 2
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,170,3)]
            public uint operand2 => this._obj._operand2;
        }
        /// <summary>
        /// Proxy for OpFUnordNotEqual, variant number 171, with the same four-field layout.
        /// </summary>
        internal class OpFUnordNotEqualDebugTypeProxy
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal Instruction.OpFUnordNotEqual _obj;
            [DebuggerNonUserCode]
            public OpFUnordNotEqualDebugTypeProxy(Instruction.OpFUnordNotEqual obj)
            {
                // Keeps a reference to the case. A null argument surfaces only when a getter runs.
                this._obj = obj;
            }
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,171,0)]
            public uint op0 => this._obj._op0;
            /// <summary>
            /// Sequence 1 under 171, read from _op1.
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,171,1)]
            public uint op1 => this._obj._op1;
            /// <summary>
            /// Get Operand 1
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,171,2)]
            public uint operand1 => this._obj._operand1;
            /// <summary>
            /// Get Operand 2
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,171,3)]
            public uint operand2 => this._obj._operand2;
        }
        /// <summary>
        /// Proxy for OpFOrdLessThan, variant number 172.
        /// </summary>
        internal class OpFOrdLessThanDebugTypeProxy
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal Instruction.OpFOrdLessThan _obj;
            [DebuggerNonUserCode]
            public OpFOrdLessThanDebugTypeProxy(Instruction.OpFOrdLessThan obj)
            {
                // Stores the case object that every property of this proxy dereferences.
                this._obj = obj;
            }
            /// <summary>
            /// Variant 172, sequence 0, taken directly from _op0.
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,172,0)]
            public uint op0 => this._obj._op0;
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,172,1)]
            public uint op1 => this._obj._op1;
            /// <summary>
            /// Get Operand 1
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,172,2)]
            public uint operand1 => this._obj._operand1;
            /// <summary>
            /// Get Operand 2
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,172,3)]
            public uint operand2 => this._obj._operand2;
        }
        /// <summary>
        /// Proxy for OpFUnordLessThan, variant number 173, exposing the same four uint fields as
        /// the ordered version.
        /// </summary>
        internal class OpFUnordLessThanDebugTypeProxy
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal Instruction.OpFUnordLessThan _obj;
            [DebuggerNonUserCode]
            public OpFUnordLessThanDebugTypeProxy(Instruction.OpFUnordLessThan obj)
            {
                // Holds the inspected case. Each getter reads through this reference on every
                // call.
                this._obj = obj;
            }
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,173,0)]
            public uint op0 => this._obj._op0;
            /// <summary>
            /// Sequence 1 under 173, read from _op1.
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,173,1)]
            public uint op1 => this._obj._op1;
            /// <summary>
            /// Get Operand 1
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,173,2)]
            public uint operand1 => this._obj._operand1;
            /// <summary>
            /// Get Operand 2
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,173,3)]
            public uint operand2 => this._obj._operand2;
        }
        internal partial class OpFOrdGreaterThanDebugTypeProxy
        {
            /// <summary>
            /// Hides the wrapped OpFOrdGreaterThan object in the same way as the other proxies.
            /// This part of the partial class declares the field, the constructor and op0, with op0
            /// under variant number 174.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal Instruction.OpFOrdGreaterThan _obj;
            [DebuggerNonUserCode]
            public OpFOrdGreaterThanDebugTypeProxy(Instruction.OpFOrdGreaterThan obj)
            {
                // Stores the case object that op0 and any further properties of this proxy read
                // from.
                this._obj = obj;
            }
            /// <summary>
            /// Variant 174, sequence 0. The sequence numbers of any further properties on this
            /// proxy should continue from 1 in declaration order.
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field,174,0)]
            public uint op0 => this._obj._op0;
        }
	}
}

namespace FShade.SpirV
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Microsoft.FSharp.Core;
    
    
    public partial class Instruction : IEquatable<Instruction>, IComparable<Instruction>, IComparable, IStructuralEquatable, IStructuralComparable {
        
        internal partial class OpImageSparseSampleImplicitLodDebugTypeProxy {
            
            /// <summary>
            /// The pair (278, n) marks field n of union case 278. The getters follow that index
            /// order, so reordering the case's fields changes what each index means here.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 278, 0)]
            [DebuggerNonUserCode()]
            public uint op0 {
                [DebuggerNonUserCode()]
                get {
                    // Every getter reads straight from _obj with no check, so a zero or dangling
                    // id is passed through exactly as stored.
                    return this._obj._op0;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 278, 1)]
            [DebuggerNonUserCode()]
            public uint op1 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op1;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 278, 2)]
            [DebuggerNonUserCode()]
            public uint sampledImage {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._sampledImage;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 278, 3)]
            [DebuggerNonUserCode()]
            public uint coordinate {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._coordinate;
                }
            }
            
            /// <summary>
            /// Optional because implicit-Lod sampling may omit the image operands mask.
            /// FSharpOption encodes None as null, so test IsSome (or compare with null) before
            /// reading Value.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 278, 4)]
            [DebuggerNonUserCode()]
            public FSharpOption<FShade.SpirV.ImageOperands> op4 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op4;
                }
            }
            
            /// <summary>
            /// Extra operand ids, one group per bit set in the mask, taken from the lowest bit
            /// upward. With Bias|ConstOffset set, this holds [biasId, offsetId].
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 278, 5)]
            [DebuggerNonUserCode()]
            public uint[] parameters {
                [DebuggerNonUserCode()]
                get {
                    // The array goes out by reference, so writing into it alters the instruction
                    // itself.
                    return this._obj._parameters;
                }
            }
        }
        
        /// <summary>
        /// Debugger view of union case 279, sparse sampling with explicit level of detail and no
        /// depth comparison.
        /// </summary>
        [SpecialName()]
        internal class OpImageSparseSampleExplicitLodDebugTypeProxy {
            
            /// <summary>
            /// <para>Sample an image with a Level-of-Detail and return the sampled result and
            /// Residency Code.<br /> Result Type is a structure, that lays out as: In
            /// Texel|Residency Code.<br /> See Image Operands for details on what the Operands
            /// operand needs.</para>
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Instruction.OpImageSparseSampleExplicitLod _obj;
            
            /// <summary>
            /// Keeps a reference to obj without copying it. The hidden _obj leaves only the named
            /// properties below in the debugger display. A null obj makes every getter throw
            /// NullReferenceException.
            /// </summary>
            [DebuggerNonUserCode()]
            public OpImageSparseSampleExplicitLodDebugTypeProxy(Instruction.OpImageSparseSampleExplicitLod obj) {
                this._obj = obj;
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 279, 0)]
            [DebuggerNonUserCode()]
            public uint op0 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op0;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 279, 1)]
            [DebuggerNonUserCode()]
            public uint op1 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op1;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 279, 2)]
            [DebuggerNonUserCode()]
            public uint sampledImage {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._sampledImage;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 279, 3)]
            [DebuggerNonUserCode()]
            public uint coordinate {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._coordinate;
                }
            }
            
            /// <summary>
            /// Not an option here: explicit-Lod sampling requires the operands mask, and in SPIR-V
            /// that mask must set Lod or Grad.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 279, 4)]
            [DebuggerNonUserCode()]
            public FShade.SpirV.ImageOperands op4 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op4;
                }
            }
            
            /// <summary>
            /// With only Lod set this holds one id. With Grad set it holds two ids, the x and y
            /// derivatives, in that order.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 279, 5)]
            [DebuggerNonUserCode()]
            public uint[] parameters {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._parameters;
                }
            }
        }
        
        /// <summary>
        /// <para>Sample a bound image with a Dref, which selects the array layer, with an
        /// implicit level-of-detail, and return the sampled result and Residency
        /// Code.<br /> Result Type is a structure, that lays out as: In
        /// Texel|Residency Code.<br /> See Image Operands for details on what the Operands
        /// operand needs.</para>
        /// </summary>
        [SpecialName()]
        internal class OpImageSparseSampleDrefImplicitLodDebugTypeProxy {
            
            /// <summary>
            /// <para>Sample a bound image with a Dref, which selects the array layer, with an
            /// implicit level-of-detail, and return the sampled result and Residency
            /// Code.<br /> Result Type is a structure, that lays out as: In
            /// Texel|Residency Code.<br /> See Image Operands for details on what the Operands
            /// operand needs.</para>
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Instruction.OpImageSparseSampleDrefImplicitLod _obj;
            
            [DebuggerNonUserCode()]
            public OpImageSparseSampleDrefImplicitLodDebugTypeProxy(Instruction.OpImageSparseSampleDrefImplicitLod obj) {
                this._obj = obj;
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 280, 0)]
            [DebuggerNonUserCode()]
            public uint op0 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op0;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 280, 1)]
            [DebuggerNonUserCode()]
            public uint op1 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op1;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 280, 2)]
            [DebuggerNonUserCode()]
            public uint sampledImage {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._sampledImage;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 280, 3)]
            [DebuggerNonUserCode()]
            public uint coordinate {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._coordinate;
                }
            }
            
            /// <summary>
            /// The depth reference sits between coordinate and the mask. That moves the mask to
            /// field 5 and the parameters to field 6, unlike cases 278 and 279.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 280, 4)]
            [DebuggerNonUserCode()]
            public uint dref {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._dref;
                }
            }
            
            /// <summary>
            /// Optional for the same reason as in the implicit case without Dref. None reads back
            /// as null.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 280, 5)]
            [DebuggerNonUserCode()]
            public FSharpOption<FShade.SpirV.ImageOperands> op5 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op5;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 280, 6)]
            [DebuggerNonUserCode()]
            public uint[] parameters {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._parameters;
                }
            }
        }
        
        [SpecialName()]
        internal class OpImageSparseSampleDrefExplicitLodDebugTypeProxy {
            
            /// <summary>
            /// <para>Sample a bound image with a Dref, which selects the array layer, with an
            /// explicit level-of-detail, and return the sampled result and Residency
            /// Code.<br /> Result Type is a structure, that lays out as: In
            /// Texel|Residency Code.<br /> See Image Operands for details on what the Operands
            /// operand needs.</para>
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Instruction.OpImageSparseSampleDrefExplicitLod _obj;
            
            [DebuggerNonUserCode()]
            public OpImageSparseSampleDrefExplicitLodDebugTypeProxy(Instruction.OpImageSparseSampleDrefExplicitLod obj) {
                this._obj = obj;
            }
            
            /// <summary>
            /// Fields 0 to 6 of case 281 keep the same layout as case 280. Only the mask below
            /// stops being optional.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 281, 0)]
            [DebuggerNonUserCode()]
            public uint op0 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op0;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 281, 1)]
            [DebuggerNonUserCode()]
            public uint op1 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op1;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 281, 2)]
            [DebuggerNonUserCode()]
            public uint sampledImage {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._sampledImage;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 281, 3)]
            [DebuggerNonUserCode()]
            public uint coordinate {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._coordinate;
                }
            }
            
            /// <summary>
            /// Depth reference id, compared against the fetched texel. The sparse result still
            /// carries the residency code next to that comparison.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 281, 4)]
            [DebuggerNonUserCode()]
            public uint dref {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._dref;
                }
            }
            
            /// <summary>
            /// Required because this is the explicit-Lod variant: the mask must set Lod or Grad.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 281, 5)]
            [DebuggerNonUserCode()]
            public FShade.SpirV.ImageOperands op5 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op5;
                }
            }
            
            /// <summary>
            /// With Grad|ConstOffset set this holds [dxId, dyId, offsetId], since Grad (bit 2)
            /// comes before ConstOffset (bit 3).
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 281, 6)]
            [DebuggerNonUserCode()]
            public uint[] parameters {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._parameters;
                }
            }
        }
        
        /// <summary>
        /// Debugger view of union case 282, projective sparse sampling with implicit level of
        /// detail.
        /// </summary>
        [SpecialName()]
        internal class OpImageSparseSampleProjImplicitLodDebugTypeProxy {
            
            /// <summary>
            /// <para>Sample an image with, with projection, an implicit level-of-detail, and
            /// return the sampled result and Residency Code.<br /> Result Type is a structure,
            /// that lays out as: In Texel|Residency Code.<br /> See Image Operands for details
            /// on what the Operands operand needs.</para>
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Instruction.OpImageSparseSampleProjImplicitLod _obj;
            
            [DebuggerNonUserCode()]
            public OpImageSparseSampleProjImplicitLodDebugTypeProxy(Instruction.OpImageSparseSampleProjImplicitLod obj) {
                this._obj = obj;
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 282, 0)]
            [DebuggerNonUserCode()]
            public uint op0 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op0;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 282, 1)]
            [DebuggerNonUserCode()]
            public uint op1 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op1;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 282, 2)]
            [DebuggerNonUserCode()]
            public uint sampledImage {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._sampledImage;
                }
            }
            
            /// <summary>
            /// For projective sampling the coordinate has one extra component, and the others are
            /// divided by it. A 2D coordinate (4, 2, 2) samples at (2, 1). A last component of zero
            /// leaves the divided coordinate undefined.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 282, 3)]
            [DebuggerNonUserCode()]
            public uint coordinate {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._coordinate;
                }
            }
            
            /// <summary>
            /// Optional, so None reads back as null. Field indices match case 278 because
            /// projection adds no operand of its own.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 282, 4)]
            [DebuggerNonUserCode()]
            public FSharpOption<FShade.SpirV.ImageOperands> op4 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op4;
                }
            }
            
            /// <summary>
            /// Same bit-ordered layout as the other cases. This array is also shared with the
            /// instruction rather than copied.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 282, 5)]
            [DebuggerNonUserCode()]
            public uint[] parameters {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._parameters;
                }
            }
        }
        
        /// <summary>
        /// Debugger view of union case 283, projective sparse sampling with explicit level of
        /// detail.
        /// </summary>
        [SpecialName()]
        internal class OpImageSparseSampleProjExplicitLodDebugTypeProxy {
            
            /// <summary>
            /// <para>Sample a bound image, with projection, with explicit Lod, and return the
            /// sampled result and Residency Code.<br /> Result Type is a structure, that lays
            /// out as: In Texel|Residency Code.<br /> See Image Operands for details on what
            /// the Operands operand needs.</para>
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Instruction.OpImageSparseSampleProjExplicitLod _obj;
            
            [DebuggerNonUserCode()]
            public OpImageSparseSampleProjExplicitLodDebugTypeProxy(Instruction.OpImageSparseSampleProjExplicitLod obj) {
                this._obj = obj;
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 283, 0)]
            [DebuggerNonUserCode()]
            public uint op0 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op0;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 283, 1)]
            [DebuggerNonUserCode()]
            public uint op1 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op1;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 283, 2)]
            [DebuggerNonUserCode()]
            public uint sampledImage {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._sampledImage;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 283, 3)]
            [DebuggerNonUserCode()]
            public uint coordinate {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._coordinate;
                }
            }
            
            /// <summary>
            /// Required, with Lod or Grad set, because the level of detail is explicit.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 283, 4)]
            [DebuggerNonUserCode()]
            public FShade.SpirV.ImageOperands op4 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op4;
                }
            }
            
            /// <summary>
            /// With Lod set the first id is the level. Any further ids follow in the order of the
            /// higher bits.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 283, 5)]
            [DebuggerNonUserCode()]
            public uint[] parameters {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._parameters;
                }
            }
        }
        
        /// <summary>
        /// <para>Sample a bound image with a Dref, which selects the array layer, with
        /// projection, and an implicit level-of-detail, and return the sampled result and
        /// Residency Code.<br /> Result Type is a structure, that lays out as: In
        /// Texel|Residency Code.<br /> See Image Operands for details on what the Operands
        /// operand needs.</para>
        /// </summary>
        [SpecialName()]
        internal class OpImageSparseSampleProjDrefImplicitLodDebugTypeProxy {
            
            /// <summary>
            /// <para>Sample a bound image with a Dref, which selects the array layer, with
            /// projection, and an implicit level-of-detail, and return the sampled result and
            /// Residency Code.<br /> Result Type is a structure, that lays out as: In
            /// Texel|Residency Code.<br /> See Image Operands for details on what the Operands
            /// operand needs.</para>
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Instruction.OpImageSparseSampleProjDrefImplicitLod _obj;
            
            [DebuggerNonUserCode()]
            public OpImageSparseSampleProjDrefImplicitLodDebugTypeProxy(Instruction.OpImageSparseSampleProjDrefImplicitLod obj) {
                this._obj = obj;
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 284, 0)]
            [DebuggerNonUserCode()]
            public uint op0 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op0;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 284, 1)]
            [DebuggerNonUserCode()]
            public uint op1 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op1;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 284, 2)]
            [DebuggerNonUserCode()]
            public uint sampledImage {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._sampledImage;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 284, 3)]
            [DebuggerNonUserCode()]
            public uint coordinate {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._coordinate;
                }
            }
            
            /// <summary>
            /// In the projective Dref form the reference is divided by the coordinate's last
            /// component too. A reference of 0.8 with a divisor of 2 compares against 0.4.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 284, 4)]
            [DebuggerNonUserCode()]
            public uint dref {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._dref;
                }
            }
            
            /// <summary>
            /// Optional, so None reads back as null. The Dref field shifts it to index 5, as in
            /// case 280.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 284, 5)]
            [DebuggerNonUserCode()]
            public FSharpOption<FShade.SpirV.ImageOperands> op5 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op5;
                }
            }
            
            /// <summary>
            /// Field 6 here, one past the mask, because of the Dref field.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 284, 6)]
            [DebuggerNonUserCode()]
            public uint[] parameters {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._parameters;
                }
            }
        }
        
        /// <summary>
        /// <para>Sample a bound image with a Dref, which selects the array layer, with
        /// projection, and an explicit level-of-detail, and return the sampled result and
        /// Residency Code.<br /> Result Type is a structure, that lays out as: In
        /// Texel|Residency Code.<br /> See Image Operands for details on what the Operands
        /// operand needs.</para>
        /// </summary>
        [SpecialName()]
        internal partial class OpImageSparseSampleProjDrefExplicitLodDebugTypeProxy {
            
            /// <summary>
            /// <para>Sample a bound image with a Dref, which selects the array layer, with
            /// projection, and an explicit level-of-detail, and return the sampled result and
            /// Residency Code.<br /> Result Type is a structure, that lays out as: In
            /// Texel|Residency Code.<br /> See Image Operands for details on what the Operands
            /// operand needs.</para>
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Instruction.OpImageSparseSampleProjDrefExplicitLod _obj;
            
            [DebuggerNonUserCode()]
            public OpImageSparseSampleProjDrefExplicitLodDebugTypeProxy(Instruction.OpImageSparseSampleProjDrefExplicitLod obj) {
                this._obj = obj;
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 285, 0)]
            [DebuggerNonUserCode()]
            public uint op0 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op0;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 285, 1)]
            [DebuggerNonUserCode()]
            public uint op1 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op1;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 285, 2)]
            [DebuggerNonUserCode()]
            public uint sampledImage {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._sampledImage;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 285, 3)]
            [DebuggerNonUserCode()]
            public uint coordinate {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._coordinate;
                }
            }
            
            /// <summary>
            /// Divided by the coordinate's last component, like the coordinate itself.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 285, 4)]
            [DebuggerNonUserCode()]
            public uint dref {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._dref;
                }
            }
            
            /// <summary>
            /// Required, with Lod or Grad set, because this is the explicit-Lod projective Dref
            /// form.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 285, 5)]
            [DebuggerNonUserCode()]
            public FShade.SpirV.ImageOperands op5 {
                [DebuggerNonUserCode()]
                get {
                    return this._obj._op5;
                }
            }
        }
    }
}

/*
 * Maps a SPIR-V instruction value to the id it defines, wrapped in an F# option, so callers can
 * tell which instructions produce a value and under which id. The single method walks a fixed
 * chain of type tests against the nested Instruction cases and returns at the first match. Type
 * declarations and other instructions without a result type hold the id in _op0. Instructions that
 * carry a result type hold that type's id in _op0 and their own id in _op1. Anything not tested,
 * including a null argument, reaches the final return of null, which F# reads as None; no other
 * state is read or written.
 */
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;


namespace FShade.SpirV
{
    public static partial class InstructionModule
    {
        /// <summary>
        /// Returns Some(id) for each instruction case tested below and None otherwise; the argument
        /// is only read. FSharpOption compiles None as null, so C# callers must compare the result
        /// with null before touching .Value, which would throw on None. F# callers can match
        /// Some/None directly. Example: an OpIAdd holding result type 4, result id 17 and two
        /// operand ids yields Some(17).
        /// </summary>
        public static FSharpOption<uint> resultId(Instruction i)
        {
            // The tests run top to bottom and the first matching pattern returns, so cost grows
            // with position: OpUndef is found after one test, while the last case needs 265.
            // OpUndef has a result type, so its own id is the second field, _op1.
            if (i is Instruction.OpUndef _OpUndef)
            {
                return FSharpOption<uint>.Some(_OpUndef._op1);
            }
            // OpString and OpExtInstImport carry no result type, so their first field, _op0, is
            // the id they define. It is the id other instructions use to refer to the string or
            // the imported instruction set.
            if (i is Instruction.OpString _OpString)
            {
                return FSharpOption<uint>.Some(_OpString._op0);
            }
            if (i is Instruction.OpExtInstImport _OpExtInstImport)
            {
                return FSharpOption<uint>.Some(_OpExtInstImport._op0);
            }
            // OpExtInst puts a result type before its id like ordinary value instructions, so it
            // reads _op1, even though the import it depends on reads _op0 just above. Swapping the
            // two fields would hand back the result type's id instead of the call's id.
            if (i is Instruction.OpExtInst _OpExtInst)
            {
                return FSharpOption<uint>.Some(_OpExtInst._op1);
            }
            // From here through OpTypePipe every type declaration reads _op0, because a type has
            // no type of its own and its defining id is its first operand. For example, an
            // OpTypeInt built with id 3, width 32 and signedness 1 yields Some(3).
            if (i is Instruction.OpTypeVoid _OpTypeVoid)
            {
                return FSharpOption<uint>.Some(_OpTypeVoid._op0);
            }
            if (i is Instruction.OpTypeBool _OpTypeBool)
            {
                return FSharpOption<uint>.Some(_OpTypeBool._op0);
            }
            if (i is Instruction.OpTypeInt _OpTypeInt)
            {
                return FSharpOption<uint>.Some(_OpTypeInt._op0);
            }
            if (i is Instruction.OpTypeFloat _OpTypeFloat)
            {
                return FSharpOption<uint>.Some(_OpTypeFloat._op0);
            }
            // Vector and matrix types also name other type ids in later fields, but only the id
            // being declared, in _op0, is returned. Example: OpTypeVector with id 8, component
            // type 6 and count 4 gives Some(8), never 6 or 4.
            if (i is Instruction.OpTypeVector _OpTypeVector)
            {
                return FSharpOption<uint>.Some(_OpTypeVector._op0);
            }
            if (i is Instruction.OpTypeMatrix _OpTypeMatrix)
            {
                return FSharpOption<uint>.Some(_OpTypeMatrix._op0);
            }
            // OpTypeImage carries many descriptive operands after its id, such as dimensionality,
            // depth, arrayed and sampled flags. Only _op0 is read, so none of those trailing
            // fields play any part in the result.
            if (i is Instruction.OpTypeImage _OpTypeImage)
            {
                return FSharpOption<uint>.Some(_OpTypeImage._op0);
            }
            if (i is Instruction.OpTypeSampler _OpTypeSampler)
            {
                return FSharpOption<uint>.Some(_OpTypeSampler._op0);
            }
            if (i is Instruction.OpTypeSampledImage _OpTypeSampledImage)
            {
                return FSharpOption<uint>.Some(_OpTypeSampledImage._op0);
            }
            // Array types keep their element type and their length (as an id of a constant) in
            // later fields. The method returns the array type's own id, not the element type or
            // the length constant.
            if (i is Instruction.OpTypeArray _OpTypeArray)
            {
                return FSharpOption<uint>.Some(_OpTypeArray._op0);
            }
            if (i is Instruction.OpTypeRuntimeArray _OpTypeRuntimeArray)
            {
                return FSharpOption<uint>.Some(_OpTypeRuntimeArray._op0);
            }
            // OpTypeStruct lists member type ids after its own id, and that list may be of any
            // length. The result is Some(_op0) whatever the member list holds.
            if (i is Instruction.OpTypeStruct _OpTypeStruct)
            {
                return FSharpOption<uint>.Some(_OpTypeStruct._op0);
            }
            if (i is Instruction.OpTypeOpaque _OpTypeOpaque)
            {
                return FSharpOption<uint>.Some(_OpTypeOpaque._op0);
            }
            // For OpTypePointer the storage class and pointee type follow the id and are not
            // consulted. Each pointer declaration reports its own _op0.
            if (i is Instruction.OpTypePointer _OpTypePointer)
            {
                return FSharpOption<uint>.Some(_OpTypePointer._op0);
            }
            // OpTypeFunction's return and parameter type ids follow its own id and are not
            // returned here. So a function type and a function defined with it (see OpFunction
            // below) report different ids.
            if (i is Instruction.OpTypeFunction _OpTypeFunction)
            {
                return FSharpOption<uint>.Some(_OpTypeFunction._op0);
            }
            // The event, device-event, reserve-id, queue and pipe types that follow are
            // kernel-oriented but keep the same rule: no result type, so the id is in _op0.
            if (i is Instruction.OpTypeEvent _OpTypeEvent)
            {
                return FSharpOption<uint>.Some(_OpTypeEvent._op0);
            }
            if (i is Instruction.OpTypeDeviceEvent _OpTypeDeviceEvent)
            {
                return FSharpOption<uint>.Some(_OpTypeDeviceEvent._op0);
            }
            if (i is Instruction.OpTypeReserveId _OpTypeReserveId)
            {
                return FSharpOption<uint>.Some(_OpTypeReserveId._op0);
            }
            if (i is Instruction.OpTypeQueue _OpTypeQueue)
            {
                return FSharpOption<uint>.Some(_OpTypeQueue._op0);
            }
            if (i is Instruction.OpTypePipe _OpTypePipe)
            {
                return FSharpOption<uint>.Some(_OpTypePipe._op0);
            }
            // The constants start the long run of value-producing instructions, each with a result
            // type in _op0 and its own id in _op1. Example: OpConstant with result type 3, id 10
            // and literal 42 yields Some(10). Reading _op0 here would return the int type's id, 3.
            if (i is Instruction.OpConstantTrue _OpConstantTrue)
            {
                return FSharpOption<uint>.Some(_OpConstantTrue._op1);
            }
            if (i is Instruction.OpConstantFalse _OpConstantFalse)
            {
                return FSharpOption<uint>.Some(_OpConstantFalse._op1);
            }
            // OpConstant's literal words come after the id, so the value stored in the constant
            // never influences the returned id. A constant 0 and a constant 42 of the same type
            // report their own distinct ids.
            if (i is Instruction.OpConstant _OpConstant)
            {
                return FSharpOption<uint>.Some(_OpConstant._op1);
            }
            // OpConstantComposite's constituent ids follow its result id. The composite reports
            // only its own id, so finding the ids it uses needs a separate walk of its later
            // fields.
            if (i is Instruction.OpConstantComposite _OpConstantComposite)
            {
                return FSharpOption<uint>.Some(_OpConstantComposite._op1);
            }
            if (i is Instruction.OpConstantSampler _OpConstantSampler)
            {
                return FSharpOption<uint>.Some(_OpConstantSampler._op1);
            }
            // No range check is made on any returned word. Whatever value the matched field holds,
            // including 0, is wrapped in Some unchanged, so callers cannot use None to detect a
            // malformed id.
            if (i is Instruction.OpConstantNull _OpConstantNull)
            {
                return FSharpOption<uint>.Some(_OpConstantNull._op1);
            }
            // The specialization constants mirror the plain constants above field for field, so
            // they also read _op1. Their default values, stored after the id, are not consulted.
            if (i is Instruction.OpSpecConstantTrue _OpSpecConstantTrue)
            {
                return FSharpOption<uint>.Some(_OpSpecConstantTrue._op1);
            }
            if (i is Instruction.OpSpecConstantFalse _OpSpecConstantFalse)
            {
                return FSharpOption<uint>.Some(_OpSpecConstantFalse._op1);
            }
            if (i is Instruction.OpSpecConstant _OpSpecConstant)
            {
                return FSharpOption<uint>.Some(_OpSpecConstant._op1);
            }
            if (i is Instruction.OpSpecConstantComposite _OpSpecConstantComposite)
            {
                return FSharpOption<uint>.Some(_OpSpecConstantComposite._op1);
            }
            // OpSpecConstantOp stores an opcode and its operand ids after its own id. Those
            // operands refer to other instructions and are ignored, so only the constant's own id
            // comes back.
            if (i is Instruction.OpSpecConstantOp _OpSpecConstantOp)
            {
                return FSharpOption<uint>.Some(_OpSpecConstantOp._op1);
            }
            // OpFunction reads _op1 because its first field is the function's return type, and the
            // function type id sits further along. Example: a function with return type 2, id 30,
            // control mask 0 and function type 5 yields Some(30).
            if (i is Instruction.OpFunction _OpFunction)
            {
                return FSharpOption<uint>.Some(_OpFunction._op1);
            }
            // Each OpFunctionParameter defines its own id after its type. A function with three
            // parameters therefore produces three separate Some results here, one per parameter
            // instruction.
            if (i is Instruction.OpFunctionParameter _OpFunctionParameter)
            {
                return FSharpOption<uint>.Some(_OpFunctionParameter._op1);
            }
            // OpFunctionCall names the callee and its arguments after the id. A call to a function
            // returning void still has a result id in SPIR-V, so it yields Some(_op1) whatever the
            // return type.
            if (i is Instruction.OpFunctionCall _OpFunctionCall)
            {
                return FSharpOption<uint>.Some(_OpFunctionCall._op1);
            }
            // OpVariable's first field is a pointer type rather than the stored value's type. The
            // id in _op1 is the one that loads, stores and access chains use to name the variable.
            if (i is Instruction.OpVariable _OpVariable)
            {
                return FSharpOption<uint>.Some(_OpVariable._op1);
            }
            if (i is Instruction.OpImageTexelPointer _OpImageTexelPointer)
            {
                return FSharpOption<uint>.Some(_OpImageTexelPointer._op1);
            }
            // OpLoad reads _op1. The pointer being loaded from is a later field and is not what
            // this returns.
            if (i is Instruction.OpLoad _OpLoad)
            {
                return FSharpOption<uint>.Some(_OpLoad._op1);
            }
            // The access-chain variants hold a base pointer and index ids after the result id.
            // Each yields the id of the pointer it produces, not the base's id.
            if (i is Instruction.OpAccessChain _OpAccessChain)
            {
                return FSharpOption<uint>.Some(_OpAccessChain._op1);
            }
            if (i is Instruction.OpInBoundsAccessChain _OpInBoundsAccessChain)
            {
                return FSharpOption<uint>.Some(_OpInBoundsAccessChain._op1);
            }
            if (i is Instruction.OpPtrAccessChain _OpPtrAccessChain)
            {
                return FSharpOption<uint>.Some(_OpPtrAccessChain._op1);
            }
            // OpArrayLength and OpGenericPtrMemSemantics produce plain values rather than
            // pointers, but the layout is the same and _op1 holds the id.
            if (i is Instruction.OpArrayLength _OpArrayLength)
            {
                return FSharpOption<uint>.Some(_OpArrayLength._op1);
            }
            if (i is Instruction.OpGenericPtrMemSemantics _OpGenericPtrMemSemantics)
            {
                return FSharpOption<uint>.Some(_OpGenericPtrMemSemantics._op1);
            }
            if (i is Instruction.OpInBoundsPtrAccessChain _OpInBoundsPtrAccessChain)
            {
                return FSharpOption<uint>.Some(_OpInBoundsPtrAccessChain._op1);
            }
            // OpDecorationGroup sits among value instructions yet reads _op0, because it has no
            // result type. Copying the neighbouring _op1 pattern onto it would not pick up its id.
            if (i is Instruction.OpDecorationGroup _OpDecorationGroup)
            {
                return FSharpOption<uint>.Some(_OpDecorationGroup._op0);
            }
            // Vector and composite manipulation instructions lay out a result type, a result id,
            // then operands, so they read _op1. Example: OpCompositeExtract with type 6, id 41,
            // composite 40 and index 2 yields Some(41). The literal index 2 is never returned.
            if (i is Instruction.OpVectorExtractDynamic _OpVectorExtractDynamic)
            {
                return FSharpOption<uint>.Some(_OpVectorExtractDynamic._op1);
            }
            if (i is Instruction.OpVectorInsertDynamic _OpVectorInsertDynamic)
            {
                return FSharpOption<uint>.Some(_OpVectorInsertDynamic._op1);
            }
            if (i is Instruction.OpVectorShuffle _OpVectorShuffle)
            {
                return FSharpOption<uint>.Some(_OpVectorShuffle._op1);
            }
            // OpCompositeConstruct lists its constituents after the id. Their count has no bearing
            // on the result, since only _op1 is read.
            if (i is Instruction.OpCompositeConstruct _OpCompositeConstruct)
            {
                return FSharpOption<uint>.Some(_OpCompositeConstruct._op1);
            }
            if (i is Instruction.OpCompositeExtract _OpCompositeExtract)
            {
                return FSharpOption<uint>.Some(_OpCompositeExtract._op1);
            }
            if (i is Instruction.OpCompositeInsert _OpCompositeInsert)
            {
                return FSharpOption<uint>.Some(_OpCompositeInsert._op1);
            }
            // OpCopyObject and OpTranspose each define a new id, even where the value matches an
            // operand's. Each is therefore reported as its own definition, separate from its
            // source.
            if (i is Instruction.OpCopyObject _OpCopyObject)
            {
                return FSharpOption<uint>.Some(_OpCopyObject._op1);
            }
            if (i is Instruction.OpTranspose _OpTranspose)
            {
                return FSharpOption<uint>.Some(_OpTranspose._op1);
            }
            // OpSampledImage combines an image id and a sampler id into a new value whose id is in
            // _op1. The sampling instructions that follow name that value as an operand and report
            // their own ids the same way.
            if (i is Instruction.OpSampledImage _OpSampledImage)
            {
                return FSharpOption<uint>.Some(_OpSampledImage._op1);
            }
            // The eight sampling variants differ only in projection, depth-comparison and
            // level-of-detail operands, all placed after the id. So each reads _op1 alike, and
            // their optional image-operand masks never move it.
            if (i is Instruction.OpImageSampleImplicitLod _OpImageSampleImplicitLod)
            {
                return FSharpOption<uint>.Some(_OpImageSampleImplicitLod._op1);
            }
            if (i is Instruction.OpImageSampleExplicitLod _OpImageSampleExplicitLod)
            {
                return FSharpOption<uint>.Some(_OpImageSampleExplicitLod._op1);
            }
            if (i is Instruction.OpImageSampleDrefImplicitLod _OpImageSampleDrefImplicitLod)
            {
                return FSharpOption<uint>.Some(_OpImageSampleDrefImplicitLod._op1);
            }
            if (i is Instruction.OpImageSampleDrefExplicitLod _OpImageSampleDrefExplicitLod)
            {
                return FSharpOption<uint>.Some(_OpImageSampleDrefExplicitLod._op1);
            }
            if (i is Instruction.OpImageSampleProjImplicitLod _OpImageSampleProjImplicitLod)
            {
                return FSharpOption<uint>.Some(_OpImageSampleProjImplicitLod._op1);
            }
            if (i is Instruction.OpImageSampleProjExplicitLod _OpImageSampleProjExplicitLod)
            {
                return FSharpOption<uint>.Some(_OpImageSampleProjExplicitLod._op1);
            }
            if (i is Instruction.OpImageSampleProjDrefImplicitLod _OpImageSampleProjDrefImplicitLod)
            {
                return FSharpOption<uint>.Some(_OpImageSampleProjDrefImplicitLod._op1);
            }
            if (i is Instruction.OpImageSampleProjDrefExplicitLod _OpImageSampleProjDrefExplicitLod)
            {
                return FSharpOption<uint>.Some(_OpImageSampleProjDrefExplicitLod._op1);
            }
            // Fetch, gather and read instructions also produce texel values with the result type
            // first. OpImageDrefGather's depth reference is a later operand and plays no part.
            if (i is Instruction.OpImageFetch _OpImageFetch)
            {
                return FSharpOption<uint>.Some(_OpImageFetch._op1);
            }
            if (i is Instruction.OpImageGather _OpImageGather)
            {
                return FSharpOption<uint>.Some(_OpImageGather._op1);
            }
            if (i is Instruction.OpImageDrefGather _OpImageDrefGather)
            {
                return FSharpOption<uint>.Some(_OpImageDrefGather._op1);
            }
            if (i is Instruction.OpImageRead _OpImageRead)
            {
                return FSharpOption<uint>.Some(_OpImageRead._op1);
            }
            // OpImage extracts the image from a sampled image and defines a new id in _op1. It is
            // a separate definition from the OpSampledImage it reads.
            if (i is Instruction.OpImage _OpImage)
            {
                return FSharpOption<uint>.Some(_OpImage._op1);
            }
            // The image query instructions return sizes, levels, sample counts, order or format
            // values as typed results, so they read _op1 just like arithmetic.
            if (i is Instruction.OpImageQueryFormat _OpImageQueryFormat)
            {
                return FSharpOption<uint>.Some(_OpImageQueryFormat._op1);
            }
            if (i is Instruction.OpImageQueryOrder _OpImageQueryOrder)
            {
                return FSharpOption<uint>.Some(_OpImageQueryOrder._op1);
            }
            if (i is Instruction.OpImageQuerySizeLod _OpImageQuerySizeLod)
            {
                return FSharpOption<uint>.Some(_OpImageQuerySizeLod._op1);
            }
            if (i is Instruction.OpImageQuerySize _OpImageQuerySize)
            {
                return FSharpOption<uint>.Some(_OpImageQuerySize._op1);
            }
            if (i is Instruction.OpImageQueryLod _OpImageQueryLod)
            {
                return FSharpOption<uint>.Some(_OpImageQueryLod._op1);
            }
            if (i is Instruction.OpImageQueryLevels _OpImageQueryLevels)
            {
                return FSharpOption<uint>.Some(_OpImageQueryLevels._op1);
            }
            if (i is Instruction.OpImageQuerySamples _OpImageQuerySamples)
            {
                return FSharpOption<uint>.Some(_OpImageQuerySamples._op1);
            }
            // Conversion instructions from here through OpBitcast all read _op1, with the source
            // value's id coming later. Example: OpConvertSToF with type 7, id 55 and source 54
            // yields Some(55), never the source 54.
            if (i is Instruction.OpConvertFToU _OpConvertFToU)
            {
                return FSharpOption<uint>.Some(_OpConvertFToU._op1);
            }
            if (i is Instruction.OpConvertFToS _OpConvertFToS)
            {
                return FSharpOption<uint>.Some(_OpConvertFToS._op1);
            }
            if (i is Instruction.OpConvertSToF _OpConvertSToF)
            {
                return FSharpOption<uint>.Some(_OpConvertSToF._op1);
            }
            if (i is Instruction.OpConvertUToF _OpConvertUToF)
            {
                return FSharpOption<uint>.Some(_OpConvertUToF._op1);
            }
            if (i is Instruction.OpUConvert _OpUConvert)
            {
                return FSharpOption<uint>.Some(_OpUConvert._op1);
            }
            if (i is Instruction.OpSConvert _OpSConvert)
            {
                return FSharpOption<uint>.Some(_OpSConvert._op1);
            }
            if (i is Instruction.OpFConvert _OpFConvert)
            {
                return FSharpOption<uint>.Some(_OpFConvert._op1);
            }
            if (i is Instruction.OpQuantizeToF16 _OpQuantizeToF16)
            {
                return FSharpOption<uint>.Some(_OpQuantizeToF16._op1);
            }
            // The pointer/integer conversions and generic casts sit in the same block and use the
            // same field, even though some yield pointer-typed results. The kind of result type
            // makes no difference to which field is read.
            if (i is Instruction.OpConvertPtrToU _OpConvertPtrToU)
            {
                return FSharpOption<uint>.Some(_OpConvertPtrToU._op1);
            }
            if (i is Instruction.OpSatConvertSToU _OpSatConvertSToU)
            {
                return FSharpOption<uint>.Some(_OpSatConvertSToU._op1);
            }
            if (i is Instruction.OpSatConvertUToS _OpSatConvertUToS)
            {
                return FSharpOption<uint>.Some(_OpSatConvertUToS._op1);
            }
            if (i is Instruction.OpConvertUToPtr _OpConvertUToPtr)
            {
                return FSharpOption<uint>.Some(_OpConvertUToPtr._op1);
            }
            if (i is Instruction.OpPtrCastToGeneric _OpPtrCastToGeneric)
            {
                return FSharpOption<uint>.Some(_OpPtrCastToGeneric._op1);
            }
            if (i is Instruction.OpGenericCastToPtr _OpGenericCastToPtr)
            {
                return FSharpOption<uint>.Some(_OpGenericCastToPtr._op1);
            }
            if (i is Instruction.OpGenericCastToPtrExplicit _OpGenericCastToPtrExplicit)
            {
                return FSharpOption<uint>.Some(_OpGenericCastToPtrExplicit._op1);
            }
            if (i is Instruction.OpBitcast _OpBitcast)
            {
                return FSharpOption<uint>.Some(_OpBitcast._op1);
            }
            // Arithmetic from negation through the matrix products reads _op1, and the operand ids
            // that follow are ignored. Example: OpFMul with type 7, id 60 and operands 58 and 59
            // gives Some(60).
            if (i is Instruction.OpSNegate _OpSNegate)
            {
                return FSharpOption<uint>.Some(_OpSNegate._op1);
            }
            if (i is Instruction.OpFNegate _OpFNegate)
            {
                return FSharpOption<uint>.Some(_OpFNegate._op1);
            }
            if (i is Instruction.OpIAdd _OpIAdd)
            {
                return FSharpOption<uint>.Some(_OpIAdd._op1);
            }
            if (i is Instruction.OpFAdd _OpFAdd)
            {
                return FSharpOption<uint>.Some(_OpFAdd._op1);
            }
            if (i is Instruction.OpISub _OpISub)
            {
                return FSharpOption<uint>.Some(_OpISub._op1);
            }
            if (i is Instruction.OpFSub _OpFSub)
            {
                return FSharpOption<uint>.Some(_OpFSub._op1);
            }
            if (i is Instruction.OpIMul _OpIMul)
            {
                return FSharpOption<uint>.Some(_OpIMul._op1);
            }
            if (i is Instruction.OpFMul _OpFMul)
            {
                return FSharpOption<uint>.Some(_OpFMul._op1);
            }
            // Division and remainder are never evaluated here. A divisor id that names a zero
            // constant therefore has no effect; the instruction still yields its own _op1.
            if (i is Instruction.OpUDiv _OpUDiv)
            {
                return FSharpOption<uint>.Some(_OpUDiv._op1);
            }
            if (i is Instruction.OpSDiv _OpSDiv)
            {
                return FSharpOption<uint>.Some(_OpSDiv._op1);
            }
            if (i is Instruction.OpFDiv _OpFDiv)
            {
                return FSharpOption<uint>.Some(_OpFDiv._op1);
            }
            if (i is Instruction.OpUMod _OpUMod)
            {
                return FSharpOption<uint>.Some(_OpUMod._op1);
            }
            if (i is Instruction.OpSRem _OpSRem)
            {
                return FSharpOption<uint>.Some(_OpSRem._op1);
            }
            if (i is Instruction.OpSMod _OpSMod)
            {
                return FSharpOption<uint>.Some(_OpSMod._op1);
            }
            if (i is Instruction.OpFRem _OpFRem)
            {
                return FSharpOption<uint>.Some(_OpFRem._op1);
            }
            if (i is Instruction.OpFMod _OpFMod)
            {
                return FSharpOption<uint>.Some(_OpFMod._op1);
            }
            // Vector and matrix products report one id for the whole result, whatever its
            // dimensions. A matrix-times-matrix instruction yields a single id, not one per
            // column.
            if (i is Instruction.OpVectorTimesScalar _OpVectorTimesScalar)
            {
                return FSharpOption<uint>.Some(_OpVectorTimesScalar._op1);
            }
            if (i is Instruction.OpMatrixTimesScalar _OpMatrixTimesScalar)
            {
                return FSharpOption<uint>.Some(_OpMatrixTimesScalar._op1);
            }
            if (i is Instruction.OpVectorTimesMatrix _OpVectorTimesMatrix)
            {
                return FSharpOption<uint>.Some(_OpVectorTimesMatrix._op1);
            }
            if (i is Instruction.OpMatrixTimesVector _OpMatrixTimesVector)
            {
                return FSharpOption<uint>.Some(_OpMatrixTimesVector._op1);
            }
            if (i is Instruction.OpMatrixTimesMatrix _OpMatrixTimesMatrix)
            {
                return FSharpOption<uint>.Some(_OpMatrixTimesMatrix._op1);
            }
            if (i is Instruction.OpOuterProduct _OpOuterProduct)
            {
                return FSharpOption<uint>.Some(_OpOuterProduct._op1);
            }
            if (i is Instruction.OpDot _OpDot)
            {
                return FSharpOption<uint>.Some(_OpDot._op1);
            }
            // OpIAddCarry, OpISubBorrow and the extended multiplies produce a two-member struct,
            // yet still define exactly one id, in _op1. The two members are reached later through
            // extraction instructions, each with its own id.
            if (i is Instruction.OpIAddCarry _OpIAddCarry)
            {
                return FSharpOption<uint>.Some(_OpIAddCarry._op1);
            }
            if (i is Instruction.OpISubBorrow _OpISubBorrow)
            {
                return FSharpOption<uint>.Some(_OpISubBorrow._op1);
            }
            if (i is Instruction.OpUMulExtended _OpUMulExtended)
            {
                return FSharpOption<uint>.Some(_OpUMulExtended._op1);
            }
            if (i is Instruction.OpSMulExtended _OpSMulExtended)
            {
                return FSharpOption<uint>.Some(_OpSMulExtended._op1);
            }
            // OpAny, OpAll and the floating-point class tests have a boolean or boolean-vector
            // result type in _op0 and their id in _op1.
            if (i is Instruction.OpAny _OpAny)
            {
                return FSharpOption<uint>.Some(_OpAny._op1);
            }
            if (i is Instruction.OpAll _OpAll)
            {
                return FSharpOption<uint>.Some(_OpAll._op1);
            }
            if (i is Instruction.OpIsNan _OpIsNan)
            {
                return FSharpOption<uint>.Some(_OpIsNan._op1);
            }
            if (i is Instruction.OpIsInf _OpIsInf)
            {
                return FSharpOption<uint>.Some(_OpIsInf._op1);
            }
            if (i is Instruction.OpIsFinite _OpIsFinite)
            {
                return FSharpOption<uint>.Some(_OpIsFinite._op1);
            }
            if (i is Instruction.OpIsNormal _OpIsNormal)
            {
                return FSharpOption<uint>.Some(_OpIsNormal._op1);
            }
            if (i is Instruction.OpSignBitSet _OpSignBitSet)
            {
                return FSharpOption<uint>.Some(_OpSignBitSet._op1);
            }
            // Ordering checks and logical operators follow the same pattern. OpSelect's condition
            // and both candidate values are later fields, so only the select's own id is returned.
            if (i is Instruction.OpLessOrGreater _OpLessOrGreater)
            {
                return FSharpOption<uint>.Some(_OpLessOrGreater._op1);
            }
            if (i is Instruction.OpOrdered _OpOrdered)
            {
                return FSharpOption<uint>.Some(_OpOrdered._op1);
            }
            if (i is Instruction.OpUnordered _OpUnordered)
            {
                return FSharpOption<uint>.Some(_OpUnordered._op1);
            }
            if (i is Instruction.OpLogicalEqual _OpLogicalEqual)
            {
                return FSharpOption<uint>.Some(_OpLogicalEqual._op1);
            }
            if (i is Instruction.OpLogicalNotEqual _OpLogicalNotEqual)
            {
                return FSharpOption<uint>.Some(_OpLogicalNotEqual._op1);
            }
            if (i is Instruction.OpLogicalOr _OpLogicalOr)
            {
                return FSharpOption<uint>.Some(_OpLogicalOr._op1);
            }
            if (i is Instruction.OpLogicalAnd _OpLogicalAnd)
            {
                return FSharpOption<uint>.Some(_OpLogicalAnd._op1);
            }
            if (i is Instruction.OpLogicalNot _OpLogicalNot)
            {
                return FSharpOption<uint>.Some(_OpLogicalNot._op1);
            }
            if (i is Instruction.OpSelect _OpSelect)
            {
                return FSharpOption<uint>.Some(_OpSelect._op1);
            }
            // Every integer and float comparison from OpIEqual through OpFUnordGreaterThanEqual
            // reads _op1. The ordered and unordered forms differ only in how NaN operands compare
            // when the shader runs, which has no bearing here.
            if (i is Instruction.OpIEqual _OpIEqual)
            {
                return FSharpOption<uint>.Some(_OpIEqual._op1);
            }
            if (i is Instruction.OpINotEqual _OpINotEqual)
            {
                return FSharpOption<uint>.Some(_OpINotEqual._op1);
            }
            if (i is Instruction.OpUGreaterThan _OpUGreaterThan)
            {
                return FSharpOption<uint>.Some(_OpUGreaterThan._op1);
            }
            if (i is Instruction.OpSGreaterThan _OpSGreaterThan)
            {
                return FSharpOption<uint>.Some(_OpSGreaterThan._op1);
            }
            if (i is Instruction.OpUGreaterThanEqual _OpUGreaterThanEqual)
            {
                return FSharpOption<uint>.Some(_OpUGreaterThanEqual._op1);
            }
            if (i is Instruction.OpSGreaterThanEqual _OpSGreaterThanEqual)
            {
                return FSharpOption<uint>.Some(_OpSGreaterThanEqual._op1);
            }
            if (i is Instruction.OpULessThan _OpULessThan)
            {
                return FSharpOption<uint>.Some(_OpULessThan._op1);
            }
            if (i is Instruction.OpSLessThan _OpSLessThan)
            {
                return FSharpOption<uint>.Some(_OpSLessThan._op1);
            }
            if (i is Instruction.OpULessThanEqual _OpULessThanEqual)
            {
                return FSharpOption<uint>.Some(_OpULessThanEqual._op1);
            }
            if (i is Instruction.OpSLessThanEqual _OpSLessThanEqual)
            {
                return FSharpOption<uint>.Some(_OpSLessThanEqual._op1);
            }
            if (i is Instruction.OpFOrdEqual _OpFOrdEqual)
            {
                return FSharpOption<uint>.Some(_OpFOrdEqual._op1);
            }
            if (i is Instruction.OpFUnordEqual _OpFUnordEqual)
            {
                return FSharpOption<uint>.Some(_OpFUnordEqual._op1);
            }
            if (i is Instruction.OpFOrdNotEqual _OpFOrdNotEqual)
            {
                return FSharpOption<uint>.Some(_OpFOrdNotEqual._op1);
            }
            if (i is Instruction.OpFUnordNotEqual _OpFUnordNotEqual)
            {
                return FSharpOption<uint>.Some(_OpFUnordNotEqual._op1);
            }
            if (i is Instruction.OpFOrdLessThan _OpFOrdLessThan)
            {
                return FSharpOption<uint>.Some(_OpFOrdLessThan._op1);
            }
            if (i is Instruction.OpFUnordLessThan _OpFUnordLessThan)
            {
                return FSharpOption<uint>.Some(_OpFUnordLessThan._op1);
            }
            if (i is Instruction.OpFOrdGreaterThan _OpFOrdGreaterThan)
            {
                return FSharpOption<uint>.Some(_OpFOrdGreaterThan._op1);
            }
            if (i is Instruction.OpFUnordGreaterThan _OpFUnordGreaterThan)
            {
                return FSharpOption<uint>.Some(_OpFUnordGreaterThan._op1);
            }
            if (i is Instruction.OpFOrdLessThanEqual _OpFOrdLessThanEqual)
            {
                return FSharpOption<uint>.Some(_OpFOrdLessThanEqual._op1);
            }
            if (i is Instruction.OpFUnordLessThanEqual _OpFUnordLessThanEqual)
            {
                return FSharpOption<uint>.Some(_OpFUnordLessThanEqual._op1);
            }
            if (i is Instruction.OpFOrdGreaterThanEqual _OpFOrdGreaterThanEqual)
            {
                return FSharpOption<uint>.Some(_OpFOrdGreaterThanEqual._op1);
            }
            if (i is Instruction.OpFUnordGreaterThanEqual _OpFUnordGreaterThanEqual)
            {
                return FSharpOption<uint>.Some(_OpFUnordGreaterThanEqual._op1);
            }
            // Shift and bitwise instructions, through the bit-field, bit-reverse and bit-count
            // operations, keep the result-type-then-id layout. Shift amounts, offsets and counts
            // are later operand ids and are ignored.
            if (i is Instruction.OpShiftRightLogical _OpShiftRightLogical)
            {
                return FSharpOption<uint>.Some(_OpShiftRightLogical._op1);
            }
            if (i is Instruction.OpShiftRightArithmetic _OpShiftRightArithmetic)
            {
                return FSharpOption<uint>.Some(_OpShiftRightArithmetic._op1);
            }
            if (i is Instruction.OpShiftLeftLogical _OpShiftLeftLogical)
            {
                return FSharpOption<uint>.Some(_OpShiftLeftLogical._op1);
            }
            if (i is Instruction.OpBitwiseOr _OpBitwiseOr)
            {
                return FSharpOption<uint>.Some(_OpBitwiseOr._op1);
            }
            if (i is Instruction.OpBitwiseXor _OpBitwiseXor)
            {
                return FSharpOption<uint>.Some(_OpBitwiseXor._op1);
            }
            if (i is Instruction.OpBitwiseAnd _OpBitwiseAnd)
            {
                return FSharpOption<uint>.Some(_OpBitwiseAnd._op1);
            }
            if (i is Instruction.OpNot _OpNot)
            {
                return FSharpOption<uint>.Some(_OpNot._op1);
            }
            if (i is Instruction.OpBitFieldInsert _OpBitFieldInsert)
            {
                return FSharpOption<uint>.Some(_OpBitFieldInsert._op1);
            }
            if (i is Instruction.OpBitFieldSExtract _OpBitFieldSExtract)
            {
                return FSharpOption<uint>.Some(_OpBitFieldSExtract._op1);
            }
            if (i is Instruction.OpBitFieldUExtract _OpBitFieldUExtract)
            {
                return FSharpOption<uint>.Some(_OpBitFieldUExtract._op1);
            }
            if (i is Instruction.OpBitReverse _OpBitReverse)
            {
                return FSharpOption<uint>.Some(_OpBitReverse._op1);
            }
            if (i is Instruction.OpBitCount _OpBitCount)
            {
                return FSharpOption<uint>.Some(_OpBitCount._op1);
            }
            // The derivative instructions, the DPdx, DPdy and Fwidth families in plain, fine and
            // coarse forms, produce typed values and so read _op1.
            if (i is Instruction.OpDPdx _OpDPdx)
            {
                return FSharpOption<uint>.Some(_OpDPdx._op1);
            }
            if (i is Instruction.OpDPdy _OpDPdy)
            {
                return FSharpOption<uint>.Some(_OpDPdy._op1);
            }
            if (i is Instruction.OpFwidth _OpFwidth)
            {
                return FSharpOption<uint>.Some(_OpFwidth._op1);
            }
            if (i is Instruction.OpDPdxFine _OpDPdxFine)
            {
                return FSharpOption<uint>.Some(_OpDPdxFine._op1);
            }
            if (i is Instruction.OpDPdyFine _OpDPdyFine)
            {
                return FSharpOption<uint>.Some(_OpDPdyFine._op1);
            }
            if (i is Instruction.OpFwidthFine _OpFwidthFine)
            {
                return FSharpOption<uint>.Some(_OpFwidthFine._op1);
            }
            if (i is Instruction.OpDPdxCoarse _OpDPdxCoarse)
            {
                return FSharpOption<uint>.Some(_OpDPdxCoarse._op1);
            }
            if (i is Instruction.OpDPdyCoarse _OpDPdyCoarse)
            {
                return FSharpOption<uint>.Some(_OpDPdyCoarse._op1);
            }
            if (i is Instruction.OpFwidthCoarse _OpFwidthCoarse)
            {
                return FSharpOption<uint>.Some(_OpFwidthCoarse._op1);
            }
            // Atomic instructions that return a value read _op1, with the pointer, scope and
            // memory-semantics ids following. An atomic add with type 4, id 70 and pointer 65
            // yields Some(70), the id of the fetched value, not the pointer 65.
            if (i is Instruction.OpAtomicLoad _OpAtomicLoad)
            {
                return FSharpOption<uint>.Some(_OpAtomicLoad._op1);
            }
            if (i is Instruction.OpAtomicExchange _OpAtomicExchange)
            {
                return FSharpOption<uint>.Some(_OpAtomicExchange._op1);
            }
            // Compare-exchange carries two memory-semantics ids plus a value and a comparator
            // after its id. None of these move the id out of _op1.
            if (i is Instruction.OpAtomicCompareExchange _OpAtomicCompareExchange)
            {
                return FSharpOption<uint>.Some(_OpAtomicCompareExchange._op1);
            }
            if (i is Instruction.OpAtomicCompareExchangeWeak _OpAtomicCompareExchangeWeak)
            {
                return FSharpOption<uint>.Some(_OpAtomicCompareExchangeWeak._op1);
            }
            if (i is Instruction.OpAtomicIIncrement _OpAtomicIIncrement)
            {
                return FSharpOption<uint>.Some(_OpAtomicIIncrement._op1);
            }
            if (i is Instruction.OpAtomicIDecrement _OpAtomicIDecrement)
            {
                return FSharpOption<uint>.Some(_OpAtomicIDecrement._op1);
            }
            if (i is Instruction.OpAtomicIAdd _OpAtomicIAdd)
            {
                return FSharpOption<uint>.Some(_OpAtomicIAdd._op1);
            }
            if (i is Instruction.OpAtomicISub _OpAtomicISub)
            {
                return FSharpOption<uint>.Some(_OpAtomicISub._op1);
            }
            if (i is Instruction.OpAtomicSMin _OpAtomicSMin)
            {
                return FSharpOption<uint>.Some(_OpAtomicSMin._op1);
            }
            if (i is Instruction.OpAtomicUMin _OpAtomicUMin)
            {
                return FSharpOption<uint>.Some(_OpAtomicUMin._op1);
            }
            if (i is Instruction.OpAtomicSMax _OpAtomicSMax)
            {
                return FSharpOption<uint>.Some(_OpAtomicSMax._op1);
            }
            if (i is Instruction.OpAtomicUMax _OpAtomicUMax)
            {
                return FSharpOption<uint>.Some(_OpAtomicUMax._op1);
            }
            if (i is Instruction.OpAtomicAnd _OpAtomicAnd)
            {
                return FSharpOption<uint>.Some(_OpAtomicAnd._op1);
            }
            if (i is Instruction.OpAtomicOr _OpAtomicOr)
            {
                return FSharpOption<uint>.Some(_OpAtomicOr._op1);
            }
            if (i is Instruction.OpAtomicXor _OpAtomicXor)
            {
                return FSharpOption<uint>.Some(_OpAtomicXor._op1);
            }
            // OpPhi reads _op1, with its value and parent-block pairs after the id. The number of
            // pairs does not affect the result.
            if (i is Instruction.OpPhi _OpPhi)
            {
                return FSharpOption<uint>.Some(_OpPhi._op1);
            }
            // OpLabel defines a block and has no result type, so it reads _op0. A function with
            // five blocks yields five Some results, one per label.
            if (i is Instruction.OpLabel _OpLabel)
            {
                return FSharpOption<uint>.Some(_OpLabel._op0);
            }
            // Group operations from OpGroupAsyncCopy through OpGroupSMax produce typed results, so
            // they read _op1. The execution scope and other operands come afterwards.
            if (i is Instruction.OpGroupAsyncCopy _OpGroupAsyncCopy)
            {
                return FSharpOption<uint>.Some(_OpGroupAsyncCopy._op1);
            }
            if (i is Instruction.OpGroupAll _OpGroupAll)
            {
                return FSharpOption<uint>.Some(_OpGroupAll._op1);
            }
            if (i is Instruction.OpGroupAny _OpGroupAny)
            {
                return FSharpOption<uint>.Some(_OpGroupAny._op1);
            }
            if (i is Instruction.OpGroupBroadcast _OpGroupBroadcast)
            {
                return FSharpOption<uint>.Some(_OpGroupBroadcast._op1);
            }
            if (i is Instruction.OpGroupIAdd _OpGroupIAdd)
            {
                return FSharpOption<uint>.Some(_OpGroupIAdd._op1);
            }
            if (i is Instruction.OpGroupFAdd _OpGroupFAdd)
            {
                return FSharpOption<uint>.Some(_OpGroupFAdd._op1);
            }
            if (i is Instruction.OpGroupFMin _OpGroupFMin)
            {
                return FSharpOption<uint>.Some(_OpGroupFMin._op1);
            }
            if (i is Instruction.OpGroupUMin _OpGroupUMin)
            {
                return FSharpOption<uint>.Some(_OpGroupUMin._op1);
            }
            if (i is Instruction.OpGroupSMin _OpGroupSMin)
            {
                return FSharpOption<uint>.Some(_OpGroupSMin._op1);
            }
            if (i is Instruction.OpGroupFMax _OpGroupFMax)
            {
                return FSharpOption<uint>.Some(_OpGroupFMax._op1);
            }
            if (i is Instruction.OpGroupUMax _OpGroupUMax)
            {
                return FSharpOption<uint>.Some(_OpGroupUMax._op1);
            }
            if (i is Instruction.OpGroupSMax _OpGroupSMax)
            {
                return FSharpOption<uint>.Some(_OpGroupSMax._op1);
            }
            // Pipe reads and writes, reservations and the packet-count queries all return status
            // or count values with a result type, so they read _op1. OpWritePipe lands here too
            // and yields an id.
            if (i is Instruction.OpReadPipe _OpReadPipe)
            {
                return FSharpOption<uint>.Some(_OpReadPipe._op1);
            }
            if (i is Instruction.OpWritePipe _OpWritePipe)
            {
                return FSharpOption<uint>.Some(_OpWritePipe._op1);
            }
            if (i is Instruction.OpReservedReadPipe _OpReservedReadPipe)
            {
                return FSharpOption<uint>.Some(_OpReservedReadPipe._op1);
            }
            if (i is Instruction.OpReservedWritePipe _OpReservedWritePipe)
            {
                return FSharpOption<uint>.Some(_OpReservedWritePipe._op1);
            }
            if (i is Instruction.OpReserveReadPipePackets _OpReserveReadPipePackets)
            {
                return FSharpOption<uint>.Some(_OpReserveReadPipePackets._op1);
            }
            if (i is Instruction.OpReserveWritePipePackets _OpReserveWritePipePackets)
            {
                return FSharpOption<uint>.Some(_OpReserveWritePipePackets._op1);
            }
            if (i is Instruction.OpIsValidReserveId _OpIsValidReserveId)
            {
                return FSharpOption<uint>.Some(_OpIsValidReserveId._op1);
            }
            if (i is Instruction.OpGetNumPipePackets _OpGetNumPipePackets)
            {
                return FSharpOption<uint>.Some(_OpGetNumPipePackets._op1);
            }
            if (i is Instruction.OpGetMaxPipePackets _OpGetMaxPipePackets)
            {
                return FSharpOption<uint>.Some(_OpGetMaxPipePackets._op1);
            }
            if (i is Instruction.OpGroupReserveReadPipePackets _OpGroupReserveReadPipePackets)
            {
                return FSharpOption<uint>.Some(_OpGroupReserveReadPipePackets._op1);
            }
            if (i is Instruction.OpGroupReserveWritePipePackets _OpGroupReserveWritePipePackets)
            {
                return FSharpOption<uint>.Some(_OpGroupReserveWritePipePackets._op1);
            }
            // Enqueue instructions and kernel queries produce values such as status codes or sizes
            // after a result type, so they read _op1. The same holds for the event, default-queue
            // and ND-range instructions just below.
            if (i is Instruction.OpEnqueueMarker _OpEnqueueMarker)
            {
                return FSharpOption<uint>.Some(_OpEnqueueMarker._op1);
            }
            if (i is Instruction.OpEnqueueKernel _OpEnqueueKernel)
            {
                return FSharpOption<uint>.Some(_OpEnqueueKernel._op1);
            }
            if (i is Instruction.OpGetKernelNDrangeSubGroupCount _OpGetKernelNDrangeSubGroupCount)
            {
                return FSharpOption<uint>.Some(_OpGetKernelNDrangeSubGroupCount._op1);
            }
            if (i is Instruction.OpGetKernelNDrangeMaxSubGroupSize _OpGetKernelNDrangeMaxSubGroupSize)
            {
                return FSharpOption<uint>.Some(_OpGetKernelNDrangeMaxSubGroupSize._op1);
            }
            if (i is Instruction.OpGetKernelWorkGroupSize _OpGetKernelWorkGroupSize)
            {
                return FSharpOption<uint>.Some(_OpGetKernelWorkGroupSize._op1);
            }
            if (i is Instruction.OpGetKernelPreferredWorkGroupSizeMultiple _OpGetKernelPreferredWorkGroupSizeMultiple)
            {
                return FSharpOption<uint>.Some(_OpGetKernelPreferredWorkGroupSizeMultiple._op1);
            }
            if (i is Instruction.OpCreateUserEvent _OpCreateUserEvent)
            {
                return FSharpOption<uint>.Some(_OpCreateUserEvent._op1);
            }
            if (i is Instruction.OpIsValidEvent _OpIsValidEvent)
            {
                return FSharpOption<uint>.Some(_OpIsValidEvent._op1);
            }
            if (i is Instruction.OpGetDefaultQueue _OpGetDefaultQueue)
            {
                return FSharpOption<uint>.Some(_OpGetDefaultQueue._op1);
            }
            if (i is Instruction.OpBuildNDRange _OpBuildNDRange)
            {
                return FSharpOption<uint>.Some(_OpBuildNDRange._op1);
            }
            // The sparse image instructions mirror the ordinary sampling, fetch and gather
            // variants. Their result is a struct-typed value, but the id is still in _op1.
            if (i is Instruction.OpImageSparseSampleImplicitLod _OpImageSparseSampleImplicitLod)
            {
                return FSharpOption<uint>.Some(_OpImageSparseSampleImplicitLod._op1);
            }
            if (i is Instruction.OpImageSparseSampleExplicitLod _OpImageSparseSampleExplicitLod)
            {
                return FSharpOption<uint>.Some(_OpImageSparseSampleExplicitLod._op1);
            }
            if (i is Instruction.OpImageSparseSampleDrefImplicitLod _OpImageSparseSampleDrefImplicitLod)
            {
                return FSharpOption<uint>.Some(_OpImageSparseSampleDrefImplicitLod._op1);
            }
            if (i is Instruction.OpImageSparseSampleDrefExplicitLod _OpImageSparseSampleDrefExplicitLod)
            {
                return FSharpOption<uint>.Some(_OpImageSparseSampleDrefExplicitLod._op1);
            }
            if (i is Instruction.OpImageSparseSampleProjImplicitLod _OpImageSparseSampleProjImplicitLod)
            {
                return FSharpOption<uint>.Some(_OpImageSparseSampleProjImplicitLod._op1);
            }
            if (i is Instruction.OpImageSparseSampleProjExplicitLod _OpImageSparseSampleProjExplicitLod)
            {
                return FSharpOption<uint>.Some(_OpImageSparseSampleProjExplicitLod._op1);
            }
            if (i is Instruction.OpImageSparseSampleProjDrefImplicitLod _OpImageSparseSampleProjDrefImplicitLod)
            {
                return FSharpOption<uint>.Some(_OpImageSparseSampleProjDrefImplicitLod._op1);
            }
            if (i is Instruction.OpImageSparseSampleProjDrefExplicitLod _OpImageSparseSampleProjDrefExplicitLod)
            {
                return FSharpOption<uint>.Some(_OpImageSparseSampleProjDrefExplicitLod._op1);
            }
            if (i is Instruction.OpImageSparseFetch _OpImageSparseFetch)
            {
                return FSharpOption<uint>.Some(_OpImageSparseFetch._op1);
            }
            if (i is Instruction.OpImageSparseGather _OpImageSparseGather)
            {
                return FSharpOption<uint>.Some(_OpImageSparseGather._op1);
            }
            if (i is Instruction.OpImageSparseDrefGather _OpImageSparseDrefGather)
            {
                return FSharpOption<uint>.Some(_OpImageSparseDrefGather._op1);
            }
            // OpImageSparseTexelsResident, OpAtomicFlagTestAndSet, OpImageSparseRead and OpSizeOf
            // each produce one typed value, hence _op1.
            if (i is Instruction.OpImageSparseTexelsResident _OpImageSparseTexelsResident)
            {
                return FSharpOption<uint>.Some(_OpImageSparseTexelsResident._op1);
            }
            if (i is Instruction.OpAtomicFlagTestAndSet _OpAtomicFlagTestAndSet)
            {
                return FSharpOption<uint>.Some(_OpAtomicFlagTestAndSet._op1);
            }
            if (i is Instruction.OpImageSparseRead _OpImageSparseRead)
            {
                return FSharpOption<uint>.Some(_OpImageSparseRead._op1);
            }
            if (i is Instruction.OpSizeOf _OpSizeOf)
            {
                return FSharpOption<uint>.Some(_OpSizeOf._op1);
            }
            // OpTypePipeStorage is a type declaration, so it reads _op0 like the types near the
            // top. OpConstantPipeStorage, right after it, reads _op1 because a constant has a
            // result type.
            if (i is Instruction.OpTypePipeStorage _OpTypePipeStorage)
            {
                return FSharpOption<uint>.Some(_OpTypePipeStorage._op0);
            }
            if (i is Instruction.OpConstantPipeStorage _OpConstantPipeStorage)
            {
                return FSharpOption<uint>.Some(_OpConstantPipeStorage._op1);
            }
            if (i is Instruction.OpCreatePipeFromPipeStorage _OpCreatePipeFromPipeStorage)
            {
                return FSharpOption<uint>.Some(_OpCreatePipeFromPipeStorage._op1);
            }
            // The kernel subgroup queries return counts or sizes with a result type, so they read
            // _op1.
            if (i is Instruction.OpGetKernelLocalSizeForSubgroupCount _OpGetKernelLocalSizeForSubgroupCount)
            {
                return FSharpOption<uint>.Some(_OpGetKernelLocalSizeForSubgroupCount._op1);
            }
            if (i is Instruction.OpGetKernelMaxNumSubgroups _OpGetKernelMaxNumSubgroups)
            {
                return FSharpOption<uint>.Some(_OpGetKernelMaxNumSubgroups._op1);
            }
            // OpTypeNamedBarrier is a type and reads _op0. OpNamedBarrierInitialize, which creates
            // a barrier value, reads _op1, so the two report the type's id and the barrier's id
            // respectively.
            if (i is Instruction.OpTypeNamedBarrier _OpTypeNamedBarrier)
            {
                return FSharpOption<uint>.Some(_OpTypeNamedBarrier._op0);
            }
            if (i is Instruction.OpNamedBarrierInitialize _OpNamedBarrierInitialize)
            {
                return FSharpOption<uint>.Some(_OpNamedBarrierInitialize._op1);
            }
            // The subgroup ballot, vote, first-invocation and read-invocation instructions with
            // the KHR suffix all have typed results and read _op1.
            if (i is Instruction.OpSubgroupBallotKHR _OpSubgroupBallotKHR)
            {
                return FSharpOption<uint>.Some(_OpSubgroupBallotKHR._op1);
            }
            if (i is Instruction.OpSubgroupFirstInvocationKHR _OpSubgroupFirstInvocationKHR)
            {
                return FSharpOption<uint>.Some(_OpSubgroupFirstInvocationKHR._op1);
            }
            if (i is Instruction.OpSubgroupAllKHR _OpSubgroupAllKHR)
            {
                return FSharpOption<uint>.Some(_OpSubgroupAllKHR._op1);
            }
            if (i is Instruction.OpSubgroupAnyKHR _OpSubgroupAnyKHR)
            {
                return FSharpOption<uint>.Some(_OpSubgroupAnyKHR._op1);
            }
            if (i is Instruction.OpSubgroupAllEqualKHR _OpSubgroupAllEqualKHR)
            {
                return FSharpOption<uint>.Some(_OpSubgroupAllEqualKHR._op1);
            }
            if (i is Instruction.OpSubgroupReadInvocationKHR _OpSubgroupReadInvocationKHR)
            {
                return FSharpOption<uint>.Some(_OpSubgroupReadInvocationKHR._op1);
            }
            // The AMD non-uniform group arithmetic variants use the same layout as the OpGroup
            // forms above and read _op1. OpGroupSMaxNonUniformAMD is the 265th and last test in
            // the chain.
            if (i is Instruction.OpGroupIAddNonUniformAMD _OpGroupIAddNonUniformAMD)
            {
                return FSharpOption<uint>.Some(_OpGroupIAddNonUniformAMD._op1);
            }
            if (i is Instruction.OpGroupFAddNonUniformAMD _OpGroupFAddNonUniformAMD)
            {
                return FSharpOption<uint>.Some(_OpGroupFAddNonUniformAMD._op1);
            }
            if (i is Instruction.OpGroupFMinNonUniformAMD _OpGroupFMinNonUniformAMD)
            {
                return FSharpOption<uint>.Some(_OpGroupFMinNonUniformAMD._op1);
            }
            if (i is Instruction.OpGroupUMinNonUniformAMD _OpGroupUMinNonUniformAMD)
            {
                return FSharpOption<uint>.Some(_OpGroupUMinNonUniformAMD._op1);
            }
            if (i is Instruction.OpGroupSMinNonUniformAMD _OpGroupSMinNonUniformAMD)
            {
                return FSharpOption<uint>.Some(_OpGroupSMinNonUniformAMD._op1);
            }
            if (i is Instruction.OpGroupFMaxNonUniformAMD _OpGroupFMaxNonUniformAMD)
            {
                return FSharpOption<uint>.Some(_OpGroupFMaxNonUniformAMD._op1);
            }
            if (i is Instruction.OpGroupUMaxNonUniformAMD _OpGroupUMaxNonUniformAMD)
            {
                return FSharpOption<uint>.Some(_OpGroupUMaxNonUniformAMD._op1);
            }
            if (i is Instruction.OpGroupSMaxNonUniformAMD _OpGroupSMaxNonUniformAMD)
            {
                return FSharpOption<uint>.Some(_OpGroupSMaxNonUniformAMD._op1);
            }
            // Reached by a null argument, since every `is` test fails on null, and by any
            // Instruction case not tested above. Returning null is how FSharpOption<uint>.None is
            // represented, so callers get None rather than an exception. An instruction case that
            // defines an id but has no branch here is reported as None.
            return null;
        }
    }
}

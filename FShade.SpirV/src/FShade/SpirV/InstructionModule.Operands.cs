/*
 * Turns one SPIR-V instruction value into a flat object array holding that instruction's operand
 * values, so callers can walk operands without matching on every instruction case themselves. The
 * method switches on the instruction's tag, casts to the matching case class, and copies that
 * case's fields into a small pool of reused locals. It then returns them in a fixed per-case
 * order, which often differs from the order the fields were read. Identifiers and literals are
 * boxed, while strings, arrays and F# option values are placed in the array as they are. Several
 * tags, and any tag without its own case, produce an empty array.
 */
namespace FShade.SpirV {
    using Microsoft.FSharp.Core;
    using Tags = FShade.SpirV.Instruction.Tags;
    
    
    /// <summary>Module combining SPIR-V instruction functionality.</summary>
    public static partial class InstructionModule {

        /// <summary>
        /// Returns a new object array for every tag that has fields to report, and the shared empty
        /// array otherwise. A null argument throws NullReferenceException when Tag is read, before
        /// any case runs. Boxed numbers and enums in the result are independent copies, but any
        /// array element (id lists, literal words, pair lists) is the instruction's own array
        /// reference, so writing into it changes the instruction. The element count and order are
        /// fixed per tag, and callers index into the result by position.
        /// </summary>
        public static object[] operands(Instruction i) {
            // Every local declared in any case section lives in the scope of the whole switch
            // block, so later sections reuse names such as target, version, column, componentType
            // and elementType by plain assignment instead of redeclaring them. A local's name
            // therefore says nothing about the field it holds in a given case. What it does fix is
            // the boxed type: anything stored in target boxes as uint and anything in version
            // boxes as int, whatever the field's own type.
            switch (i.Tag) {
                // Array.Empty returns one cached zero-length array per element type, so every
                // empty-result case hands back the very same object. Callers cannot tell two empty
                // results apart by reference, and since the array has length zero nobody can write
                // into it.
                case Tags.OpNop:
                    return global::System.Array.Empty<object>();
                // No field of this case is read, so the result is the same empty array that the
                // default branch returns.
                case Tags.OpUndef:
                    return global::System.Array.Empty<object>();
                // The cast cannot fail as long as the tag and the concrete case class agree, which
                // F# union values guarantee. If they ever disagreed, the cast would throw
                // InvalidCastException rather than return a wrong array.
                case Tags.OpSourceContinued:
                    Instruction.OpSourceContinued opSourceContinued = ((Instruction.OpSourceContinued)(i));
                    // continuedSource is declared here as a string and reused by every later case
                    // that reports a string, such as extension names, debug names and
                    // processed-module notes, even though its name only fits this case.
                    string continuedSource = opSourceContinued._continuedSource;
                    return new object[] {
                        continuedSource};
                // Produces four elements. The two optional fields stay in the array even when
                // absent, so the length is four whether or not a file id or source text is
                // present.
                case Tags.OpSource:
                    Instruction.OpSource opSource = ((Instruction.OpSource)(i));
                    // version is declared here as int and later carries unrelated integer literals
                    // such as member indexes, line numbers, widths and sizes. Each of those then
                    // boxes as int.
                    int version = opSource._version;
                    // An absent F# option is represented at runtime as null, so a missing source
                    // text appears as a null element and not as a shorter array.
                    FSharpOption<string> source = opSource._source;
                    SourceLanguage sourceLanguage = opSource._op0;
                    FSharpOption<uint> file = opSource._file;
                    // The language enum comes first even though the version field is read first.
                    // For example, a version of 450 with no file and no source text gives
                    // [language, 450, null, null], where 450 is a boxed int.
                    return new object[] {
                        sourceLanguage,
                        version,
                        file,
                        source};
                // This reuses the continuedSource string local from the first string case.
                // Redeclaring it here would not compile, because the switch block is a single
                // scope.
                case Tags.OpSourceExtension:
                    Instruction.OpSourceExtension opSourceExtension = ((Instruction.OpSourceExtension)(i));
                    continuedSource = opSourceExtension._extension;
                    return new object[] {
                        continuedSource};
                // target is declared here as uint and becomes the catch-all slot for the first
                // id-like field of most later cases. Here the result is [target id, name string].
                case Tags.OpName:
                    Instruction.OpName opName = ((Instruction.OpName)(i));
                    uint target = opName._target;
                    continuedSource = opName._name;
                    return new object[] {
                        target,
                        continuedSource};
                // Produces three elements: the struct type id, the member index, and the member
                // name, in that order, although the name is read first.
                case Tags.OpMemberName:
                    Instruction.OpMemberName opMemberName = ((Instruction.OpMemberName)(i));
                    continuedSource = opMemberName._name;
                    target = opMemberName.__type;
                    // The member index goes through the int local version, so it boxes as int. For
                    // example, type id 7, member 2 and name "pos" give [7u, 2, "pos"], and a
                    // caller must unbox the middle element as int, not uint.
                    version = opMemberName.__member;
                    return new object[] {
                        target,
                        version,
                        continuedSource};
                // _op0 is placed before the string even though the string is read first, giving
                // [_op0, string].
                case Tags.OpString:
                    Instruction.OpString opString = ((Instruction.OpString)(i));
                    continuedSource = opString._string;
                    target = opString._op0;
                    return new object[] {
                        target,
                        continuedSource};
                // version receives _line and target receives _file, so the local names are swapped
                // against their content here.
                case Tags.OpLine:
                    Instruction.OpLine opLine = ((Instruction.OpLine)(i));
                    version = opLine._line;
                    target = opLine._file;
                    int column = opLine._column;
                    return new object[] {
                        target,
                        version,
                        column};
                // This case has a single string element, held in the shared string local.
                case Tags.OpExtension:
                    Instruction.OpExtension opExtension = ((Instruction.OpExtension)(i));
                    continuedSource = opExtension._name;
                    return new object[] {
                        continuedSource};
                // Produces [_op0, name], with the id as a boxed uint followed by the string.
                case Tags.OpExtInstImport:
                    Instruction.OpExtInstImport opExtInstImport = ((Instruction.OpExtInstImport)(i));
                    target = opExtInstImport._op0;
                    continuedSource = opExtInstImport._name;
                    return new object[] {
                        target,
                        continuedSource};
                // Produces [_set, _instruction, operand ids]. The instruction number travels in
                // the int local version, so it boxes as int while the set id boxes as uint.
                case Tags.OpExtInst:
                    Instruction.OpExtInst opExtInst = ((Instruction.OpExtInst)(i));
                    target = opExtInst._set;
                    // operandOperand is declared here as uint[] and is reused for every later list
                    // of ids, such as interfaces, struct members, constituents, indexes, arguments
                    // and image parameters. The array is stored as one element and is not spread
                    // out.
                    uint[] operandOperand = opExtInst._operandOperand;
                    version = opExtInst._instruction;
                    return new object[] {
                        target,
                        version,
                        operandOperand};
                // The memory model field is read first, but the result puts the addressing model
                // first: [addressing model, memory model].
                case Tags.OpMemoryModel:
                    Instruction.OpMemoryModel opMemoryModel = ((Instruction.OpMemoryModel)(i));
                    MemoryModel memoryModel = opMemoryModel._op1;
                    AddressingModel addressingModel = opMemoryModel._op0;
                    return new object[] {
                        addressingModel,
                        memoryModel};
                // Produces four elements of four different types: the execution model enum, the
                // entry point id as uint, the name string, and the interface ids as uint[].
                case Tags.OpEntryPoint:
                    Instruction.OpEntryPoint opEntryPoint = ((Instruction.OpEntryPoint)(i));
                    ExecutionModel executionModel = opEntryPoint._op0;
                    continuedSource = opEntryPoint._name;
                    target = opEntryPoint._entryPoint;
                    operandOperand = opEntryPoint.__interface;
                    return new object[] {
                        executionModel,
                        target,
                        continuedSource,
                        operandOperand};
                case Tags.OpExecutionMode:
                    Instruction.OpExecutionMode opExecutionMode = ((Instruction.OpExecutionMode)(i));
                    // _parameters is declared here as int[] and is reused for other literal lists:
                    // decoration parameters, member decoration values, shuffle components and
                    // composite indexes.
                    int[] _parameters = opExecutionMode._parameters;
                    ExecutionMode mode = opExecutionMode._mode;
                    target = opExecutionMode._entryPoint;
                    // The result is [entry point id, mode enum, literal parameters]. An execution
                    // mode with no literals still yields three elements, the last being whatever
                    // array the field holds.
                    return new object[] {
                        target,
                        mode,
                        _parameters};
                // A single boxed enum value.
                case Tags.OpCapability:
                    Instruction.OpCapability opCapability = ((Instruction.OpCapability)(i));
                    Capability capability = opCapability._capability;
                    return new object[] {
                        capability};
                // Single-id type declarations place only _op0, boxed as uint through target. The
                // same one-element shape repeats for the bool, sampler, event, device event,
                // reserve id, queue, pipe storage and named barrier types.
                case Tags.OpTypeVoid:
                    Instruction.OpTypeVoid opTypeVoid = ((Instruction.OpTypeVoid)(i));
                    target = opTypeVoid._op0;
                    return new object[] {
                        target};
                case Tags.OpTypeBool:
                    Instruction.OpTypeBool opTypeBool = ((Instruction.OpTypeBool)(i));
                    target = opTypeBool._op0;
                    return new object[] {
                        target};
                // Width and signedness both pass through int locals, so the result is [_op0 as
                // uint, width as int, signedness as int]. For example, a 32-bit signed integer
                // type with _op0 of 4 gives [4u, 32, 1].
                case Tags.OpTypeInt:
                    Instruction.OpTypeInt opTypeInt = ((Instruction.OpTypeInt)(i));
                    version = opTypeInt._width;
                    column = opTypeInt._signedness;
                    target = opTypeInt._op0;
                    return new object[] {
                        target,
                        version,
                        column};
                // This is the same as the integer type without the signedness element: [_op0,
                // width].
                case Tags.OpTypeFloat:
                    Instruction.OpTypeFloat opTypeFloat = ((Instruction.OpTypeFloat)(i));
                    version = opTypeFloat._width;
                    target = opTypeFloat._op0;
                    return new object[] {
                        target,
                        version};
                case Tags.OpTypeVector:
                    Instruction.OpTypeVector opTypeVector = ((Instruction.OpTypeVector)(i));
                    target = opTypeVector._op0;
                    // componentType is declared here as uint and serves as the second id slot in
                    // most later cases, whatever that id means there.
                    uint componentType = opTypeVector._componentType;
                    version = opTypeVector._componentCount;
                    // The result is [_op0, component type id, component count], with the count
                    // boxed as int. A 4-component vector gives a count of 4 in the last position.
                    return new object[] {
                        target,
                        componentType,
                        version};
                // This reuses the vector case's locals, with the column type in componentType and
                // the column count in version, so matrix and vector results share the same
                // three-element layout.
                case Tags.OpTypeMatrix:
                    Instruction.OpTypeMatrix opTypeMatrix = ((Instruction.OpTypeMatrix)(i));
                    target = opTypeMatrix._op0;
                    componentType = opTypeMatrix._columnType;
                    version = opTypeMatrix._columnCount;
                    return new object[] {
                        target,
                        componentType,
                        version};
                // This case reorders the most. _op0 passes through componentType and comes first,
                // and the sampled type passes through target and comes second. The int literals
                // depth, arrayed, _mS and sampled keep their own slots, and the last element is an
                // access qualifier option.
                case Tags.OpTypeImage:
                    Instruction.OpTypeImage opTypeImage = ((Instruction.OpTypeImage)(i));
                    target = opTypeImage._sampledType;
                    version = opTypeImage._sampled;
                    // The access qualifier is an option, so when it is absent the ninth element is
                    // null, while the other eight are always boxed values.
                    FSharpOption<AccessQualifier> accessQualifier = opTypeImage._op8;
                    ImageFormat imageFormat = opTypeImage._op7;
                    Dim dim = opTypeImage._op2;
                    componentType = opTypeImage._op0;
                    column = opTypeImage._mS;
                    int depth = opTypeImage._depth;
                    int arrayed = opTypeImage._arrayed;
                    // The final order is _op0, sampled type, dim, depth, arrayed, _mS, sampled,
                    // format, access qualifier. _mS rides in column and sampled rides in version,
                    // so reordering the initializer changes the meaning of those positions without
                    // any compile error.
                    return new object[] {
                        componentType,
                        target,
                        dim,
                        depth,
                        arrayed,
                        column,
                        version,
                        imageFormat,
                        accessQualifier};
                case Tags.OpTypeSampler:
                    Instruction.OpTypeSampler opTypeSampler = ((Instruction.OpTypeSampler)(i));
                    target = opTypeSampler._op0;
                    return new object[] {
                        target};
                // Produces [_op0, image type id], with both boxed as uint.
                case Tags.OpTypeSampledImage:
                    Instruction.OpTypeSampledImage opTypeSampledImage = ((Instruction.OpTypeSampledImage)(i));
                    target = opTypeSampledImage._op0;
                    componentType = opTypeSampledImage._imageType;
                    return new object[] {
                        target,
                        componentType};
                case Tags.OpTypeArray:
                    Instruction.OpTypeArray opTypeArray = ((Instruction.OpTypeArray)(i));
                    target = opTypeArray._op0;
                    componentType = opTypeArray._length;
                    // elementType is declared here as uint and becomes the third id slot in later
                    // cases, where it often holds fields that are not element types at all.
                    uint elementType = opTypeArray._elementType;
                    // The length id is read into componentType before the element type, yet it is
                    // placed last: [_op0, element type, length].
                    return new object[] {
                        target,
                        elementType,
                        componentType};
                // A runtime array has no length, so the result is [_op0, element type] with the
                // element type carried in componentType.
                case Tags.OpTypeRuntimeArray:
                    Instruction.OpTypeRuntimeArray opTypeRuntimeArray = ((Instruction.OpTypeRuntimeArray)(i));
                    target = opTypeRuntimeArray._op0;
                    componentType = opTypeRuntimeArray._elementType;
                    return new object[] {
                        target,
                        componentType};
                // The member type ids stay packed in one uint[] element. A struct with three
                // members therefore gives a two-element result whose second element has length
                // three.
                case Tags.OpTypeStruct:
                    Instruction.OpTypeStruct opTypeStruct = ((Instruction.OpTypeStruct)(i));
                    target = opTypeStruct._op0;
                    operandOperand = opTypeStruct._membertypemembertype;
                    return new object[] {
                        target,
                        operandOperand};
                // The opaque type's name string comes second, after _op0.
                case Tags.OpTypeOpaque:
                    Instruction.OpTypeOpaque opTypeOpaque = ((Instruction.OpTypeOpaque)(i));
                    continuedSource = opTypeOpaque._thenameoftheopaquetype;
                    target = opTypeOpaque._op0;
                    return new object[] {
                        target,
                        continuedSource};
                // storageClass is declared here and reused by forward pointers, explicit generic
                // casts and variables. The result is [_op0, storage class enum, pointee type id].
                case Tags.OpTypePointer:
                    Instruction.OpTypePointer opTypePointer = ((Instruction.OpTypePointer)(i));
                    StorageClass storageClass = opTypePointer._op1;
                    target = opTypePointer._op0;
                    componentType = opTypePointer.__type;
                    return new object[] {
                        target,
                        storageClass,
                        componentType};
                // _op0 is read last into componentType but placed first, giving [_op0, return
                // type, parameter type ids].
                case Tags.OpTypeFunction:
                    Instruction.OpTypeFunction opTypeFunction = ((Instruction.OpTypeFunction)(i));
                    target = opTypeFunction._returnType;
                    operandOperand = opTypeFunction._parameterTypeParameterType;
                    componentType = opTypeFunction._op0;
                    return new object[] {
                        componentType,
                        target,
                        operandOperand};
                // The event, device event, reserve id and queue types follow the single-_op0
                // pattern.
                case Tags.OpTypeEvent:
                    Instruction.OpTypeEvent opTypeEvent = ((Instruction.OpTypeEvent)(i));
                    target = opTypeEvent._op0;
                    return new object[] {
                        target};
                case Tags.OpTypeDeviceEvent:
                    Instruction.OpTypeDeviceEvent opTypeDeviceEvent = ((Instruction.OpTypeDeviceEvent)(i));
                    target = opTypeDeviceEvent._op0;
                    return new object[] {
                        target};
                case Tags.OpTypeReserveId:
                    Instruction.OpTypeReserveId opTypeReserveId = ((Instruction.OpTypeReserveId)(i));
                    target = opTypeReserveId._op0;
                    return new object[] {
                        target};
                case Tags.OpTypeQueue:
                    Instruction.OpTypeQueue opTypeQueue = ((Instruction.OpTypeQueue)(i));
                    target = opTypeQueue._op0;
                    return new object[] {
                        target};
                // This qualifier is a plain enum, not an option, so the second element is never
                // null here, unlike the image type's access qualifier.
                case Tags.OpTypePipe:
                    Instruction.OpTypePipe opTypePipe = ((Instruction.OpTypePipe)(i));
                    AccessQualifier qualifier = opTypePipe._qualifier;
                    target = opTypePipe._op0;
                    return new object[] {
                        target,
                        qualifier};
                // The storage class, reused from the pointer case's local, follows the pointer
                // type id: [pointer type, storage class].
                case Tags.OpTypeForwardPointer:
                    Instruction.OpTypeForwardPointer opTypeForwardPointer = ((Instruction.OpTypeForwardPointer)(i));
                    target = opTypeForwardPointer._pointerType;
                    storageClass = opTypeForwardPointer._op1;
                    return new object[] {
                        target,
                        storageClass};
                // Boolean constants carry no reported fields and return the shared empty array.
                case Tags.OpConstantTrue:
                    return global::System.Array.Empty<object>();
                case Tags.OpConstantFalse:
                    return global::System.Array.Empty<object>();
                case Tags.OpConstant:
                    Instruction.OpConstant opConstant = ((Instruction.OpConstant)(i));
                    // _value is declared as int[] and holds the literal words of the constant. The
                    // whole array becomes the single element, so a caller reads the words from
                    // result[0].
                    int[] _value = opConstant._value;
                    return new object[] {
                        _value};
                // The constituent ids are placed as one uint[] element.
                case Tags.OpConstantComposite:
                    Instruction.OpConstantComposite opConstantComposite = ((Instruction.OpConstantComposite)(i));
                    operandOperand = opConstantComposite._constituents;
                    return new object[] {
                        operandOperand};
                // The integer parameter sits between the two enums: [addressing mode, param as
                // int, filter mode], although the filter mode is read before the addressing mode.
                case Tags.OpConstantSampler:
                    Instruction.OpConstantSampler opConstantSampler = ((Instruction.OpConstantSampler)(i));
                    version = opConstantSampler._param;
                    SamplerFilterMode filterMode = opConstantSampler._op4;
                    SamplerAddressingMode addressingMode = opConstantSampler._op2;
                    return new object[] {
                        addressingMode,
                        version,
                        filterMode};
                // Null constants and the boolean specialization constants report nothing and
                // return the shared empty array.
                case Tags.OpConstantNull:
                    return global::System.Array.Empty<object>();
                case Tags.OpSpecConstantTrue:
                    return global::System.Array.Empty<object>();
                case Tags.OpSpecConstantFalse:
                    return global::System.Array.Empty<object>();
                // This reuses the _value local from the plain constant case, so the result again
                // has one int[] element.
                case Tags.OpSpecConstant:
                    Instruction.OpSpecConstant opSpecConstant = ((Instruction.OpSpecConstant)(i));
                    _value = opSpecConstant._value;
                    return new object[] {
                        _value};
                // Same shape as the constant composite case: one uint[] element of constituents.
                case Tags.OpSpecConstantComposite:
                    Instruction.OpSpecConstantComposite opSpecConstantComposite = ((Instruction.OpSpecConstantComposite)(i));
                    operandOperand = opSpecConstantComposite._constituents;
                    return new object[] {
                        operandOperand};
                // Only the opcode is reported, boxed as int through version, so the result has
                // exactly one element.
                case Tags.OpSpecConstantOp:
                    Instruction.OpSpecConstantOp opSpecConstantOp = ((Instruction.OpSpecConstantOp)(i));
                    version = opSpecConstantOp._opcode;
                    return new object[] {
                        version};
                // The function control enum comes before the function type id, although the id is
                // read second.
                case Tags.OpFunction:
                    Instruction.OpFunction opFunction = ((Instruction.OpFunction)(i));
                    FunctionControl functionControl = opFunction._op2;
                    target = opFunction._functionType;
                    return new object[] {
                        functionControl,
                        target};
                // Function parameters and function ends both return the shared empty array.
                case Tags.OpFunctionParameter:
                    return global::System.Array.Empty<object>();
                case Tags.OpFunctionEnd:
                    return global::System.Array.Empty<object>();
                // The arguments are read first but placed second: [function id, argument ids].
                case Tags.OpFunctionCall:
                    Instruction.OpFunctionCall opFunctionCall = ((Instruction.OpFunctionCall)(i));
                    operandOperand = opFunctionCall._argumentArgument;
                    target = opFunctionCall.__function;
                    return new object[] {
                        target,
                        operandOperand};
                // Produces [storage class, initializer]. A variable without an initializer still
                // gives two elements, the second being null because it is an absent option.
                case Tags.OpVariable:
                    Instruction.OpVariable opVariable = ((Instruction.OpVariable)(i));
                    storageClass = opVariable._op2;
                    FSharpOption<uint> initializer = opVariable._initializer;
                    return new object[] {
                        storageClass,
                        initializer};
                // Produces [image, coordinate, sample]. The sample id is read first into target
                // but placed last, and the coordinate goes through elementType.
                case Tags.OpImageTexelPointer:
                    Instruction.OpImageTexelPointer opImageTexelPointer = ((Instruction.OpImageTexelPointer)(i));
                    target = opImageTexelPointer._sample;
                    componentType = opImageTexelPointer._image;
                    elementType = opImageTexelPointer._coordinate;
                    return new object[] {
                        componentType,
                        elementType,
                        target};
                case Tags.OpLoad:
                    Instruction.OpLoad opLoad = ((Instruction.OpLoad)(i));
                    target = opLoad._pointer;
                    // memoryAccess is declared here as an option and reused by the store and copy
                    // cases. Absent access flags show up as a null last element.
                    FSharpOption<MemoryAccess> memoryAccess = opLoad._op3;
                    // Produces [pointer, memory access or null].
                    return new object[] {
                        target,
                        memoryAccess};
                // Produces [pointer, object, memory access], with the object id carried in
                // componentType.
                case Tags.OpStore:
                    Instruction.OpStore opStore = ((Instruction.OpStore)(i));
                    target = opStore._pointer;
                    memoryAccess = opStore._op2;
                    componentType = opStore.__object;
                    return new object[] {
                        target,
                        componentType,
                        memoryAccess};
                // Produces [target, source, memory access], the same shape as the store case.
                case Tags.OpCopyMemory:
                    Instruction.OpCopyMemory opCopyMemory = ((Instruction.OpCopyMemory)(i));
                    target = opCopyMemory._target;
                    componentType = opCopyMemory._source;
                    memoryAccess = opCopyMemory._op2;
                    return new object[] {
                        target,
                        componentType,
                        memoryAccess};
                // The size id sits between source and memory access: [target, source, size, memory
                // access].
                case Tags.OpCopyMemorySized:
                    Instruction.OpCopyMemorySized opCopyMemorySized = ((Instruction.OpCopyMemorySized)(i));
                    target = opCopyMemorySized._target;
                    componentType = opCopyMemorySized._source;
                    elementType = opCopyMemorySized._size;
                    memoryAccess = opCopyMemorySized._op3;
                    return new object[] {
                        target,
                        componentType,
                        elementType,
                        memoryAccess};
                // Produces [base, index ids], with the indexes read first but placed last. The
                // in-bounds variant below has the same shape.
                case Tags.OpAccessChain:
                    Instruction.OpAccessChain opAccessChain = ((Instruction.OpAccessChain)(i));
                    operandOperand = opAccessChain._indexes;
                    target = opAccessChain.__base;
                    return new object[] {
                        target,
                        operandOperand};
                case Tags.OpInBoundsAccessChain:
                    Instruction.OpInBoundsAccessChain opInBoundsAccessChain = ((Instruction.OpInBoundsAccessChain)(i));
                    operandOperand = opInBoundsAccessChain._indexes;
                    target = opInBoundsAccessChain.__base;
                    return new object[] {
                        target,
                        operandOperand};
                // The base is read last into componentType but placed first: [base, element, index
                // ids]. The in-bounds pointer variant repeats this layout.
                case Tags.OpPtrAccessChain:
                    Instruction.OpPtrAccessChain opPtrAccessChain = ((Instruction.OpPtrAccessChain)(i));
                    operandOperand = opPtrAccessChain._indexes;
                    target = opPtrAccessChain._element;
                    componentType = opPtrAccessChain.__base;
                    return new object[] {
                        componentType,
                        target,
                        operandOperand};
                // The array member index passes through version, so the result is [structure id as
                // uint, member index as int].
                case Tags.OpArrayLength:
                    Instruction.OpArrayLength opArrayLength = ((Instruction.OpArrayLength)(i));
                    target = opArrayLength._structure;
                    version = opArrayLength._arraymember;
                    return new object[] {
                        target,
                        version};
                // Reports only the pointer id.
                case Tags.OpGenericPtrMemSemantics:
                    Instruction.OpGenericPtrMemSemantics opGenericPtrMemSemantics = ((Instruction.OpGenericPtrMemSemantics)(i));
                    target = opGenericPtrMemSemantics._pointer;
                    return new object[] {
                        target};
                case Tags.OpInBoundsPtrAccessChain:
                    Instruction.OpInBoundsPtrAccessChain opInBoundsPtrAccessChain = ((Instruction.OpInBoundsPtrAccessChain)(i));
                    operandOperand = opInBoundsPtrAccessChain._indexes;
                    target = opInBoundsPtrAccessChain._element;
                    componentType = opInBoundsPtrAccessChain.__base;
                    return new object[] {
                        componentType,
                        target,
                        operandOperand};
                // decoration is declared here as the enum type and reused by member decorations
                // and id decorations. The result is [target, decoration, literal parameters as
                // int[]].
                case Tags.OpDecorate:
                    Instruction.OpDecorate opDecorate = ((Instruction.OpDecorate)(i));
                    target = opDecorate._target;
                    _parameters = opDecorate._parameters;
                    Decoration decoration = opDecorate._op1;
                    return new object[] {
                        target,
                        decoration,
                        _parameters};
                // The values land in the shared int[] local _parameters and the member index in
                // version. The result is [structure type, member as int, decoration, values].
                case Tags.OpMemberDecorate:
                    Instruction.OpMemberDecorate opMemberDecorate = ((Instruction.OpMemberDecorate)(i));
                    _parameters = opMemberDecorate._values;
                    target = opMemberDecorate._structureType;
                    decoration = opMemberDecorate._decoration;
                    version = opMemberDecorate.__member;
                    return new object[] {
                        target,
                        version,
                        decoration,
                        _parameters};
                // Reports only _op0, boxed as uint.
                case Tags.OpDecorationGroup:
                    Instruction.OpDecorationGroup opDecorationGroup = ((Instruction.OpDecorationGroup)(i));
                    target = opDecorationGroup._op0;
                    return new object[] {
                        target};
                // Produces [decoration group, target ids].
                case Tags.OpGroupDecorate:
                    Instruction.OpGroupDecorate opGroupDecorate = ((Instruction.OpGroupDecorate)(i));
                    operandOperand = opGroupDecorate._targets;
                    target = opGroupDecorate._decorationGroup;
                    return new object[] {
                        target,
                        operandOperand};
                case Tags.OpGroupMemberDecorate:
                    Instruction.OpGroupMemberDecorate opGroupMemberDecorate = ((Instruction.OpGroupMemberDecorate)(i));
                    // targets is a separate local from target. It holds an array of id and literal
                    // pairs, which is stored as one element after the group id.
                    PairIdRefLiteralInteger[] targets = opGroupMemberDecorate._targets;
                    target = opGroupMemberDecorate._decorationGroup;
                    return new object[] {
                        target,
                        targets};
                // Produces [vector, index], with the index carried in componentType.
                case Tags.OpVectorExtractDynamic:
                    Instruction.OpVectorExtractDynamic opVectorExtractDynamic = ((Instruction.OpVectorExtractDynamic)(i));
                    target = opVectorExtractDynamic._vector;
                    componentType = opVectorExtractDynamic._index;
                    return new object[] {
                        target,
                        componentType};
                // The component is read into elementType and the index into componentType, but the
                // result is [vector, component, index], so the locals are not in array order.
                case Tags.OpVectorInsertDynamic:
                    Instruction.OpVectorInsertDynamic opVectorInsertDynamic = ((Instruction.OpVectorInsertDynamic)(i));
                    target = opVectorInsertDynamic._vector;
                    componentType = opVectorInsertDynamic._index;
                    elementType = opVectorInsertDynamic.__component;
                    return new object[] {
                        target,
                        elementType,
                        componentType};
                // vector2 is read into target and vector1 into componentType, but vector1 comes
                // first: [vector1, vector2, components as int[]].
                case Tags.OpVectorShuffle:
                    Instruction.OpVectorShuffle opVectorShuffle = ((Instruction.OpVectorShuffle)(i));
                    target = opVectorShuffle._vector2;
                    componentType = opVectorShuffle._vector1;
                    _parameters = opVectorShuffle._components;
                    return new object[] {
                        componentType,
                        target,
                        _parameters};
                // Reports the constituent ids as one uint[] element.
                case Tags.OpCompositeConstruct:
                    Instruction.OpCompositeConstruct opCompositeConstruct = ((Instruction.OpCompositeConstruct)(i));
                    operandOperand = opCompositeConstruct._constituents;
                    return new object[] {
                        operandOperand};
                // Produces [composite, indexes]. The indexes are literals in an int[], not ids.
                case Tags.OpCompositeExtract:
                    Instruction.OpCompositeExtract opCompositeExtract = ((Instruction.OpCompositeExtract)(i));
                    _parameters = opCompositeExtract._indexes;
                    target = opCompositeExtract._composite;
                    return new object[] {
                        target,
                        _parameters};
                // Produces [object, composite, indexes]. The inserted object comes before the
                // composite it is inserted into.
                case Tags.OpCompositeInsert:
                    Instruction.OpCompositeInsert opCompositeInsert = ((Instruction.OpCompositeInsert)(i));
                    _parameters = opCompositeInsert._indexes;
                    target = opCompositeInsert._composite;
                    componentType = opCompositeInsert.__object;
                    return new object[] {
                        componentType,
                        target,
                        _parameters};
                // Copying, transposing and most of the following unary cases report a single id in
                // target.
                case Tags.OpCopyObject:
                    Instruction.OpCopyObject opCopyObject = ((Instruction.OpCopyObject)(i));
                    target = opCopyObject._operand;
                    return new object[] {
                        target};
                case Tags.OpTranspose:
                    Instruction.OpTranspose opTranspose = ((Instruction.OpTranspose)(i));
                    target = opTranspose._matrix;
                    return new object[] {
                        target};
                // Produces [image, sampler], although the sampler is read first.
                case Tags.OpSampledImage:
                    Instruction.OpSampledImage opSampledImage = ((Instruction.OpSampledImage)(i));
                    target = opSampledImage._sampler;
                    componentType = opSampledImage._image;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpImageSampleImplicitLod:
                    Instruction.OpImageSampleImplicitLod opImageSampleImplicitLod = ((Instruction.OpImageSampleImplicitLod)(i));
                    target = opImageSampleImplicitLod._sampledImage;
                    operandOperand = opImageSampleImplicitLod._parameters;
                    // optionalImageOperands is declared here and reused by the implicit-LOD,
                    // fetch, gather, read and write cases. When the option is absent, the third
                    // element is null.
                    FSharpOption<ImageOperands> optionalImageOperands = opImageSampleImplicitLod._op4;
                    componentType = opImageSampleImplicitLod._coordinate;
                    // Produces four elements: [sampled image, coordinate, image operands option,
                    // parameter ids]. The length stays four even when no image operands are
                    // present.
                    return new object[] {
                        target,
                        componentType,
                        optionalImageOperands,
                        operandOperand};
                case Tags.OpImageSampleExplicitLod:
                    Instruction.OpImageSampleExplicitLod opImageSampleExplicitLod = ((Instruction.OpImageSampleExplicitLod)(i));
                    target = opImageSampleExplicitLod._sampledImage;
                    operandOperand = opImageSampleExplicitLod._parameters;
                    // imageOperands is a plain enum, not an option, so the explicit-LOD cases
                    // always put a boxed value in the third slot, never null.
                    ImageOperands imageOperands = opImageSampleExplicitLod._op4;
                    componentType = opImageSampleExplicitLod._coordinate;
                    return new object[] {
                        target,
                        componentType,
                        imageOperands,
                        operandOperand};
                // The coordinate goes through elementType and the depth reference through
                // componentType, yet the array lists the coordinate before the depth reference.
                // The result has five elements: [sampled image, coordinate, dref, option,
                // parameters].
                case Tags.OpImageSampleDrefImplicitLod:
                    Instruction.OpImageSampleDrefImplicitLod opImageSampleDrefImplicitLod = ((Instruction.OpImageSampleDrefImplicitLod)(i));
                    target = opImageSampleDrefImplicitLod._sampledImage;
                    operandOperand = opImageSampleDrefImplicitLod._parameters;
                    optionalImageOperands = opImageSampleDrefImplicitLod._op5;
                    componentType = opImageSampleDrefImplicitLod._dref;
                    elementType = opImageSampleDrefImplicitLod._coordinate;
                    return new object[] {
                        target,
                        elementType,
                        componentType,
                        optionalImageOperands,
                        operandOperand};
                // This is the same five-element layout as the implicit depth-compare case, with
                // the non-optional image operands enum in the fourth slot.
                case Tags.OpImageSampleDrefExplicitLod:
                    Instruction.OpImageSampleDrefExplicitLod opImageSampleDrefExplicitLod = ((Instruction.OpImageSampleDrefExplicitLod)(i));
                    target = opImageSampleDrefExplicitLod._sampledImage;
                    operandOperand = opImageSampleDrefExplicitLod._parameters;
                    imageOperands = opImageSampleDrefExplicitLod._op5;
                    componentType = opImageSampleDrefExplicitLod._dref;
                    elementType = opImageSampleDrefExplicitLod._coordinate;
                    return new object[] {
                        target,
                        elementType,
                        componentType,
                        imageOperands,
                        operandOperand};
                // The projective implicit case has the same shape as the plain implicit sample:
                // [sampled image, coordinate, option, parameters].
                case Tags.OpImageSampleProjImplicitLod:
                    Instruction.OpImageSampleProjImplicitLod opImageSampleProjImplicitLod = ((Instruction.OpImageSampleProjImplicitLod)(i));
                    target = opImageSampleProjImplicitLod._sampledImage;
                    operandOperand = opImageSampleProjImplicitLod._parameters;
                    optionalImageOperands = opImageSampleProjImplicitLod._op4;
                    componentType = opImageSampleProjImplicitLod._coordinate;
                    return new object[] {
                        target,
                        componentType,
                        optionalImageOperands,
                        operandOperand};
                // The projective explicit case mirrors the plain explicit sample, with the third
                // element always a boxed enum.
                case Tags.OpImageSampleProjExplicitLod:
                    Instruction.OpImageSampleProjExplicitLod opImageSampleProjExplicitLod = ((Instruction.OpImageSampleProjExplicitLod)(i));
                    target = opImageSampleProjExplicitLod._sampledImage;
                    operandOperand = opImageSampleProjExplicitLod._parameters;
                    imageOperands = opImageSampleProjExplicitLod._op4;
                    componentType = opImageSampleProjExplicitLod._coordinate;
                    return new object[] {
                        target,
                        componentType,
                        imageOperands,
                        operandOperand};
                // The projective depth-compare cases reuse the five-element depth-compare layout,
                // with the option in the fourth slot here and the enum in the next case.
                case Tags.OpImageSampleProjDrefImplicitLod:
                    Instruction.OpImageSampleProjDrefImplicitLod opImageSampleProjDrefImplicitLod = ((Instruction.OpImageSampleProjDrefImplicitLod)(i));
                    target = opImageSampleProjDrefImplicitLod._sampledImage;
                    operandOperand = opImageSampleProjDrefImplicitLod._parameters;
                    optionalImageOperands = opImageSampleProjDrefImplicitLod._op5;
                    componentType = opImageSampleProjDrefImplicitLod._dref;
                    elementType = opImageSampleProjDrefImplicitLod._coordinate;
                    return new object[] {
                        target,
                        elementType,
                        componentType,
                        optionalImageOperands,
                        operandOperand};
                case Tags.OpImageSampleProjDrefExplicitLod:
                    Instruction.OpImageSampleProjDrefExplicitLod opImageSampleProjDrefExplicitLod = ((Instruction.OpImageSampleProjDrefExplicitLod)(i));
                    target = opImageSampleProjDrefExplicitLod._sampledImage;
                    operandOperand = opImageSampleProjDrefExplicitLod._parameters;
                    imageOperands = opImageSampleProjDrefExplicitLod._op5;
                    componentType = opImageSampleProjDrefExplicitLod._dref;
                    elementType = opImageSampleProjDrefExplicitLod._coordinate;
                    return new object[] {
                        target,
                        elementType,
                        componentType,
                        imageOperands,
                        operandOperand};
                // The image id is read third, after the parameters and option, yet it is placed
                // first: [image, coordinate, option, parameters].
                case Tags.OpImageFetch:
                    Instruction.OpImageFetch opImageFetch = ((Instruction.OpImageFetch)(i));
                    operandOperand = opImageFetch._parameters;
                    optionalImageOperands = opImageFetch._op4;
                    target = opImageFetch._image;
                    componentType = opImageFetch._coordinate;
                    return new object[] {
                        target,
                        componentType,
                        optionalImageOperands,
                        operandOperand};
                // The component is read into elementType and placed after the coordinate: [sampled
                // image, coordinate, component, option, parameters].
                case Tags.OpImageGather:
                    Instruction.OpImageGather opImageGather = ((Instruction.OpImageGather)(i));
                    target = opImageGather._sampledImage;
                    operandOperand = opImageGather._parameters;
                    optionalImageOperands = opImageGather._op5;
                    componentType = opImageGather._coordinate;
                    elementType = opImageGather.__component;
                    return new object[] {
                        target,
                        componentType,
                        elementType,
                        optionalImageOperands,
                        operandOperand};
                // Same as the depth-compare sample layout: [sampled image, coordinate, dref,
                // option, parameters].
                case Tags.OpImageDrefGather:
                    Instruction.OpImageDrefGather opImageDrefGather = ((Instruction.OpImageDrefGather)(i));
                    target = opImageDrefGather._sampledImage;
                    operandOperand = opImageDrefGather._parameters;
                    optionalImageOperands = opImageDrefGather._op5;
                    componentType = opImageDrefGather._dref;
                    elementType = opImageDrefGather._coordinate;
                    return new object[] {
                        target,
                        elementType,
                        componentType,
                        optionalImageOperands,
                        operandOperand};
                // Same four-element shape as the fetch case: [image, coordinate, option,
                // parameters].
                case Tags.OpImageRead:
                    Instruction.OpImageRead opImageRead = ((Instruction.OpImageRead)(i));
                    operandOperand = opImageRead._parameters;
                    optionalImageOperands = opImageRead._op4;
                    target = opImageRead._image;
                    componentType = opImageRead._coordinate;
                    return new object[] {
                        target,
                        componentType,
                        optionalImageOperands,
                        operandOperand};
                // The texel is read first into target but placed third: [image, coordinate, texel,
                // option, parameters]. The option is the fourth element here, not the third as in
                // reads.
                case Tags.OpImageWrite:
                    Instruction.OpImageWrite opImageWrite = ((Instruction.OpImageWrite)(i));
                    target = opImageWrite._texel;
                    operandOperand = opImageWrite._parameters;
                    optionalImageOperands = opImageWrite._op3;
                    componentType = opImageWrite._image;
                    elementType = opImageWrite._coordinate;
                    return new object[] {
                        componentType,
                        elementType,
                        target,
                        optionalImageOperands,
                        operandOperand};
                // The image extraction and the image queries other than size-LOD and LOD each
                // report a single image id.
                case Tags.OpImage:
                    Instruction.OpImage opImage = ((Instruction.OpImage)(i));
                    target = opImage._sampledImage;
                    return new object[] {
                        target};
                case Tags.OpImageQueryFormat:
                    Instruction.OpImageQueryFormat opImageQueryFormat = ((Instruction.OpImageQueryFormat)(i));
                    target = opImageQueryFormat._image;
                    return new object[] {
                        target};
                case Tags.OpImageQueryOrder:
                    Instruction.OpImageQueryOrder opImageQueryOrder = ((Instruction.OpImageQueryOrder)(i));
                    target = opImageQueryOrder._image;
                    return new object[] {
                        target};
                // The level of detail is read into target before the image, but the result is
                // [image, level of detail].
                case Tags.OpImageQuerySizeLod:
                    Instruction.OpImageQuerySizeLod opImageQuerySizeLod = ((Instruction.OpImageQuerySizeLod)(i));
                    target = opImageQuerySizeLod._levelofDetail;
                    componentType = opImageQuerySizeLod._image;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpImageQuerySize:
                    Instruction.OpImageQuerySize opImageQuerySize = ((Instruction.OpImageQuerySize)(i));
                    target = opImageQuerySize._image;
                    return new object[] {
                        target};
                // Produces [sampled image, coordinate].
                case Tags.OpImageQueryLod:
                    Instruction.OpImageQueryLod opImageQueryLod = ((Instruction.OpImageQueryLod)(i));
                    target = opImageQueryLod._sampledImage;
                    componentType = opImageQueryLod._coordinate;
                    return new object[] {
                        target,
                        componentType};
                case Tags.OpImageQueryLevels:
                    Instruction.OpImageQueryLevels opImageQueryLevels = ((Instruction.OpImageQueryLevels)(i));
                    target = opImageQueryLevels._image;
                    return new object[] {
                        target};
                case Tags.OpImageQuerySamples:
                    Instruction.OpImageQuerySamples opImageQuerySamples = ((Instruction.OpImageQuerySamples)(i));
                    target = opImageQuerySamples._image;
                    return new object[] {
                        target};
                // Each conversion reports one id through target. The field name differs from case
                // to case (float, signed, unsigned, integer or pointer value), but the id always
                // sits alone at position zero as a boxed uint.
                case Tags.OpConvertFToU:
                    Instruction.OpConvertFToU opConvertFToU = ((Instruction.OpConvertFToU)(i));
                    target = opConvertFToU._floatValue;
                    return new object[] {
                        target};
                case Tags.OpConvertFToS:
                    Instruction.OpConvertFToS opConvertFToS = ((Instruction.OpConvertFToS)(i));
                    target = opConvertFToS._floatValue;
                    return new object[] {
                        target};
                case Tags.OpConvertSToF:
                    Instruction.OpConvertSToF opConvertSToF = ((Instruction.OpConvertSToF)(i));
                    target = opConvertSToF._signedValue;
                    return new object[] {
                        target};
                case Tags.OpConvertUToF:
                    Instruction.OpConvertUToF opConvertUToF = ((Instruction.OpConvertUToF)(i));
                    target = opConvertUToF._unsignedValue;
                    return new object[] {
                        target};
                case Tags.OpUConvert:
                    Instruction.OpUConvert opUConvert = ((Instruction.OpUConvert)(i));
                    target = opUConvert._unsignedValue;
                    return new object[] {
                        target};
                case Tags.OpSConvert:
                    Instruction.OpSConvert opSConvert = ((Instruction.OpSConvert)(i));
                    target = opSConvert._signedValue;
                    return new object[] {
                        target};
                case Tags.OpFConvert:
                    Instruction.OpFConvert opFConvert = ((Instruction.OpFConvert)(i));
                    target = opFConvert._floatValue;
                    return new object[] {
                        target};
                case Tags.OpQuantizeToF16:
                    Instruction.OpQuantizeToF16 opQuantizeToF16 = ((Instruction.OpQuantizeToF16)(i));
                    target = opQuantizeToF16._value;
                    return new object[] {
                        target};
                case Tags.OpConvertPtrToU:
                    Instruction.OpConvertPtrToU opConvertPtrToU = ((Instruction.OpConvertPtrToU)(i));
                    target = opConvertPtrToU._pointer;
                    return new object[] {
                        target};
                case Tags.OpSatConvertSToU:
                    Instruction.OpSatConvertSToU opSatConvertSToU = ((Instruction.OpSatConvertSToU)(i));
                    target = opSatConvertSToU._signedValue;
                    return new object[] {
                        target};
                case Tags.OpSatConvertUToS:
                    Instruction.OpSatConvertUToS opSatConvertUToS = ((Instruction.OpSatConvertUToS)(i));
                    target = opSatConvertUToS._unsignedValue;
                    return new object[] {
                        target};
                case Tags.OpConvertUToPtr:
                    Instruction.OpConvertUToPtr opConvertUToPtr = ((Instruction.OpConvertUToPtr)(i));
                    target = opConvertUToPtr._integerValue;
                    return new object[] {
                        target};
                case Tags.OpPtrCastToGeneric:
                    Instruction.OpPtrCastToGeneric opPtrCastToGeneric = ((Instruction.OpPtrCastToGeneric)(i));
                    target = opPtrCastToGeneric._pointer;
                    return new object[] {
                        target};
                case Tags.OpGenericCastToPtr:
                    Instruction.OpGenericCastToPtr opGenericCastToPtr = ((Instruction.OpGenericCastToPtr)(i));
                    target = opGenericCastToPtr._pointer;
                    return new object[] {
                        target};
                // The explicit generic cast adds the storage class after the pointer: [pointer,
                // storage class].
                case Tags.OpGenericCastToPtrExplicit:
                    Instruction.OpGenericCastToPtrExplicit opGenericCastToPtrExplicit = ((Instruction.OpGenericCastToPtrExplicit)(i));
                    storageClass = opGenericCastToPtrExplicit._storage;
                    target = opGenericCastToPtrExplicit._pointer;
                    return new object[] {
                        target,
                        storageClass};
                // The bitcast and both negations each report a single operand id.
                case Tags.OpBitcast:
                    Instruction.OpBitcast opBitcast = ((Instruction.OpBitcast)(i));
                    target = opBitcast._operand;
                    return new object[] {
                        target};
                case Tags.OpSNegate:
                    Instruction.OpSNegate opSNegate = ((Instruction.OpSNegate)(i));
                    target = opSNegate._operand;
                    return new object[] {
                        target};
                case Tags.OpFNegate:
                    Instruction.OpFNegate opFNegate = ((Instruction.OpFNegate)(i));
                    target = opFNegate._operand;
                    return new object[] {
                        target};
                // Binary operations read _operand2 into target first and _operand1 into
                // componentType second, then list componentType first, so the result is [operand1,
                // operand2]. Ids 10 and 11 give [10u, 11u]. Both locals are uint, so swapping them
                // in the initializer would silently reverse the operand order.
                case Tags.OpIAdd:
                    Instruction.OpIAdd opIAdd = ((Instruction.OpIAdd)(i));
                    target = opIAdd._operand2;
                    componentType = opIAdd._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpFAdd:
                    Instruction.OpFAdd opFAdd = ((Instruction.OpFAdd)(i));
                    target = opFAdd._operand2;
                    componentType = opFAdd._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpISub:
                    Instruction.OpISub opISub = ((Instruction.OpISub)(i));
                    target = opISub._operand2;
                    componentType = opISub._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpFSub:
                    Instruction.OpFSub opFSub = ((Instruction.OpFSub)(i));
                    target = opFSub._operand2;
                    componentType = opFSub._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpIMul:
                    Instruction.OpIMul opIMul = ((Instruction.OpIMul)(i));
                    target = opIMul._operand2;
                    componentType = opIMul._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpFMul:
                    Instruction.OpFMul opFMul = ((Instruction.OpFMul)(i));
                    target = opFMul._operand2;
                    componentType = opFMul._operand1;
                    return new object[] {
                        componentType,
                        target};
                // The division, remainder and modulo cases keep the [operand1, operand2] order
                // produced by the same swapped reads.
                case Tags.OpUDiv:
                    Instruction.OpUDiv opUDiv = ((Instruction.OpUDiv)(i));
                    target = opUDiv._operand2;
                    componentType = opUDiv._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpSDiv:
                    Instruction.OpSDiv opSDiv = ((Instruction.OpSDiv)(i));
                    target = opSDiv._operand2;
                    componentType = opSDiv._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpFDiv:
                    Instruction.OpFDiv opFDiv = ((Instruction.OpFDiv)(i));
                    target = opFDiv._operand2;
                    componentType = opFDiv._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpUMod:
                    Instruction.OpUMod opUMod = ((Instruction.OpUMod)(i));
                    target = opUMod._operand2;
                    componentType = opUMod._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpSRem:
                    Instruction.OpSRem opSRem = ((Instruction.OpSRem)(i));
                    target = opSRem._operand2;
                    componentType = opSRem._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpSMod:
                    Instruction.OpSMod opSMod = ((Instruction.OpSMod)(i));
                    target = opSMod._operand2;
                    componentType = opSMod._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpFRem:
                    Instruction.OpFRem opFRem = ((Instruction.OpFRem)(i));
                    target = opFRem._operand2;
                    componentType = opFRem._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpFMod:
                    Instruction.OpFMod opFMod = ((Instruction.OpFMod)(i));
                    target = opFMod._operand2;
                    componentType = opFMod._operand1;
                    return new object[] {
                        componentType,
                        target};
                // Here target holds the vector and goes first, giving [vector, scalar]. Unlike the
                // arithmetic cases, target is the first element.
                case Tags.OpVectorTimesScalar:
                    Instruction.OpVectorTimesScalar opVectorTimesScalar = ((Instruction.OpVectorTimesScalar)(i));
                    target = opVectorTimesScalar._vector;
                    componentType = opVectorTimesScalar._scalar;
                    return new object[] {
                        target,
                        componentType};
                // Here target holds the scalar and goes second, giving [matrix, scalar]. Compare
                // this with the vector-times-scalar case just above: the same local name sits in
                // opposite positions.
                case Tags.OpMatrixTimesScalar:
                    Instruction.OpMatrixTimesScalar opMatrixTimesScalar = ((Instruction.OpMatrixTimesScalar)(i));
                    target = opMatrixTimesScalar._scalar;
                    componentType = opMatrixTimesScalar._matrix;
                    return new object[] {
                        componentType,
                        target};
                // Produces [vector, matrix], with the vector carried in target and placed first.
                case Tags.OpVectorTimesMatrix:
                    Instruction.OpVectorTimesMatrix opVectorTimesMatrix = ((Instruction.OpVectorTimesMatrix)(i));
                    target = opVectorTimesMatrix._vector;
                    componentType = opVectorTimesMatrix._matrix;
                    return new object[] {
                        target,
                        componentType};
                // Produces [matrix, vector], with the vector carried in target and placed second.
                case Tags.OpMatrixTimesVector:
                    Instruction.OpMatrixTimesVector opMatrixTimesVector = ((Instruction.OpMatrixTimesVector)(i));
                    target = opMatrixTimesVector._vector;
                    componentType = opMatrixTimesVector._matrix;
                    return new object[] {
                        componentType,
                        target};
                // Produces [left matrix, right matrix], even though the right matrix is read
                // first.
                case Tags.OpMatrixTimesMatrix:
                    Instruction.OpMatrixTimesMatrix opMatrixTimesMatrix = ((Instruction.OpMatrixTimesMatrix)(i));
                    target = opMatrixTimesMatrix._rightMatrix;
                    componentType = opMatrixTimesMatrix._leftMatrix;
                    return new object[] {
                        componentType,
                        target};
                // The outer product and the dot product both give [vector1, vector2].
                case Tags.OpOuterProduct:
                    Instruction.OpOuterProduct opOuterProduct = ((Instruction.OpOuterProduct)(i));
                    target = opOuterProduct._vector2;
                    componentType = opOuterProduct._vector1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpDot:
                    Instruction.OpDot opDot = ((Instruction.OpDot)(i));
                    target = opDot._vector2;
                    componentType = opDot._vector1;
                    return new object[] {
                        componentType,
                        target};
                // The carry, borrow and extended multiply cases follow the [operand1, operand2]
                // pattern.
                case Tags.OpIAddCarry:
                    Instruction.OpIAddCarry opIAddCarry = ((Instruction.OpIAddCarry)(i));
                    target = opIAddCarry._operand2;
                    componentType = opIAddCarry._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpISubBorrow:
                    Instruction.OpISubBorrow opISubBorrow = ((Instruction.OpISubBorrow)(i));
                    target = opISubBorrow._operand2;
                    componentType = opISubBorrow._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpUMulExtended:
                    Instruction.OpUMulExtended opUMulExtended = ((Instruction.OpUMulExtended)(i));
                    target = opUMulExtended._operand2;
                    componentType = opUMulExtended._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpSMulExtended:
                    Instruction.OpSMulExtended opSMulExtended = ((Instruction.OpSMulExtended)(i));
                    target = opSMulExtended._operand2;
                    componentType = opSMulExtended._operand1;
                    return new object[] {
                        componentType,
                        target};
                // The any and all reductions each report the single vector id.
                case Tags.OpAny:
                    Instruction.OpAny opAny = ((Instruction.OpAny)(i));
                    target = opAny._vector;
                    return new object[] {
                        target};
                case Tags.OpAll:
                    Instruction.OpAll opAll = ((Instruction.OpAll)(i));
                    target = opAll._vector;
                    return new object[] {
                        target};
                // The floating-point classification tests each report their single _x id.
                case Tags.OpIsNan:
                    Instruction.OpIsNan opIsNan = ((Instruction.OpIsNan)(i));
                    target = opIsNan._x;
                    return new object[] {
                        target};
                case Tags.OpIsInf:
                    Instruction.OpIsInf opIsInf = ((Instruction.OpIsInf)(i));
                    target = opIsInf._x;
                    return new object[] {
                        target};
                case Tags.OpIsFinite:
                    Instruction.OpIsFinite opIsFinite = ((Instruction.OpIsFinite)(i));
                    target = opIsFinite._x;
                    return new object[] {
                        target};
                case Tags.OpIsNormal:
                    Instruction.OpIsNormal opIsNormal = ((Instruction.OpIsNormal)(i));
                    target = opIsNormal._x;
                    return new object[] {
                        target};
                case Tags.OpSignBitSet:
                    Instruction.OpSignBitSet opSignBitSet = ((Instruction.OpSignBitSet)(i));
                    target = opSignBitSet._x;
                    return new object[] {
                        target};
                // The two-argument tests list _x before _y, although _y is read first.
                case Tags.OpLessOrGreater:
                    Instruction.OpLessOrGreater opLessOrGreater = ((Instruction.OpLessOrGreater)(i));
                    target = opLessOrGreater._y;
                    componentType = opLessOrGreater._x;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpOrdered:
                    Instruction.OpOrdered opOrdered = ((Instruction.OpOrdered)(i));
                    target = opOrdered._y;
                    componentType = opOrdered._x;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpUnordered:
                    Instruction.OpUnordered opUnordered = ((Instruction.OpUnordered)(i));
                    target = opUnordered._y;
                    componentType = opUnordered._x;
                    return new object[] {
                        componentType,
                        target};
                // The logical binary cases use the [operand1, operand2] layout.
                case Tags.OpLogicalEqual:
                    Instruction.OpLogicalEqual opLogicalEqual = ((Instruction.OpLogicalEqual)(i));
                    target = opLogicalEqual._operand2;
                    componentType = opLogicalEqual._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpLogicalNotEqual:
                    Instruction.OpLogicalNotEqual opLogicalNotEqual = ((Instruction.OpLogicalNotEqual)(i));
                    target = opLogicalNotEqual._operand2;
                    componentType = opLogicalNotEqual._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpLogicalOr:
                    Instruction.OpLogicalOr opLogicalOr = ((Instruction.OpLogicalOr)(i));
                    target = opLogicalOr._operand2;
                    componentType = opLogicalOr._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpLogicalAnd:
                    Instruction.OpLogicalAnd opLogicalAnd = ((Instruction.OpLogicalAnd)(i));
                    target = opLogicalAnd._operand2;
                    componentType = opLogicalAnd._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpLogicalNot:
                    Instruction.OpLogicalNot opLogicalNot = ((Instruction.OpLogicalNot)(i));
                    target = opLogicalNot._operand;
                    return new object[] {
                        target};
                // _object1 goes through elementType and _object2 through componentType. The result
                // is [condition, object1, object2].
                case Tags.OpSelect:
                    Instruction.OpSelect opSelect = ((Instruction.OpSelect)(i));
                    target = opSelect._condition;
                    componentType = opSelect.__object2;
                    elementType = opSelect.__object1;
                    return new object[] {
                        target,
                        elementType,
                        componentType};
                // The integer comparisons, signed and unsigned, all give [operand1, operand2].
                case Tags.OpIEqual:
                    Instruction.OpIEqual opIEqual = ((Instruction.OpIEqual)(i));
                    target = opIEqual._operand2;
                    componentType = opIEqual._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpINotEqual:
                    Instruction.OpINotEqual opINotEqual = ((Instruction.OpINotEqual)(i));
                    target = opINotEqual._operand2;
                    componentType = opINotEqual._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpUGreaterThan:
                    Instruction.OpUGreaterThan opUGreaterThan = ((Instruction.OpUGreaterThan)(i));
                    target = opUGreaterThan._operand2;
                    componentType = opUGreaterThan._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpSGreaterThan:
                    Instruction.OpSGreaterThan opSGreaterThan = ((Instruction.OpSGreaterThan)(i));
                    target = opSGreaterThan._operand2;
                    componentType = opSGreaterThan._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpUGreaterThanEqual:
                    Instruction.OpUGreaterThanEqual opUGreaterThanEqual = ((Instruction.OpUGreaterThanEqual)(i));
                    target = opUGreaterThanEqual._operand2;
                    componentType = opUGreaterThanEqual._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpSGreaterThanEqual:
                    Instruction.OpSGreaterThanEqual opSGreaterThanEqual = ((Instruction.OpSGreaterThanEqual)(i));
                    target = opSGreaterThanEqual._operand2;
                    componentType = opSGreaterThanEqual._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpULessThan:
                    Instruction.OpULessThan opULessThan = ((Instruction.OpULessThan)(i));
                    target = opULessThan._operand2;
                    componentType = opULessThan._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpSLessThan:
                    Instruction.OpSLessThan opSLessThan = ((Instruction.OpSLessThan)(i));
                    target = opSLessThan._operand2;
                    componentType = opSLessThan._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpULessThanEqual:
                    Instruction.OpULessThanEqual opULessThanEqual = ((Instruction.OpULessThanEqual)(i));
                    target = opULessThanEqual._operand2;
                    componentType = opULessThanEqual._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpSLessThanEqual:
                    Instruction.OpSLessThanEqual opSLessThanEqual = ((Instruction.OpSLessThanEqual)(i));
                    target = opSLessThanEqual._operand2;
                    componentType = opSLessThanEqual._operand1;
                    return new object[] {
                        componentType,
                        target};
                // The ordered and unordered float comparisons share the same two-element
                // [operand1, operand2] shape, so the result alone does not distinguish them.
                case Tags.OpFOrdEqual:
                    Instruction.OpFOrdEqual opFOrdEqual = ((Instruction.OpFOrdEqual)(i));
                    target = opFOrdEqual._operand2;
                    componentType = opFOrdEqual._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpFUnordEqual:
                    Instruction.OpFUnordEqual opFUnordEqual = ((Instruction.OpFUnordEqual)(i));
                    target = opFUnordEqual._operand2;
                    componentType = opFUnordEqual._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpFOrdNotEqual:
                    Instruction.OpFOrdNotEqual opFOrdNotEqual = ((Instruction.OpFOrdNotEqual)(i));
                    target = opFOrdNotEqual._operand2;
                    componentType = opFOrdNotEqual._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpFUnordNotEqual:
                    Instruction.OpFUnordNotEqual opFUnordNotEqual = ((Instruction.OpFUnordNotEqual)(i));
                    target = opFUnordNotEqual._operand2;
                    componentType = opFUnordNotEqual._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpFOrdLessThan:
                    Instruction.OpFOrdLessThan opFOrdLessThan = ((Instruction.OpFOrdLessThan)(i));
                    target = opFOrdLessThan._operand2;
                    componentType = opFOrdLessThan._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpFUnordLessThan:
                    Instruction.OpFUnordLessThan opFUnordLessThan = ((Instruction.OpFUnordLessThan)(i));
                    target = opFUnordLessThan._operand2;
                    componentType = opFUnordLessThan._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpFOrdGreaterThan:
                    Instruction.OpFOrdGreaterThan opFOrdGreaterThan = ((Instruction.OpFOrdGreaterThan)(i));
                    target = opFOrdGreaterThan._operand2;
                    componentType = opFOrdGreaterThan._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpFUnordGreaterThan:
                    Instruction.OpFUnordGreaterThan opFUnordGreaterThan = ((Instruction.OpFUnordGreaterThan)(i));
                    target = opFUnordGreaterThan._operand2;
                    componentType = opFUnordGreaterThan._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpFOrdLessThanEqual:
                    Instruction.OpFOrdLessThanEqual opFOrdLessThanEqual = ((Instruction.OpFOrdLessThanEqual)(i));
                    target = opFOrdLessThanEqual._operand2;
                    componentType = opFOrdLessThanEqual._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpFUnordLessThanEqual:
                    Instruction.OpFUnordLessThanEqual opFUnordLessThanEqual = ((Instruction.OpFUnordLessThanEqual)(i));
                    target = opFUnordLessThanEqual._operand2;
                    componentType = opFUnordLessThanEqual._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpFOrdGreaterThanEqual:
                    Instruction.OpFOrdGreaterThanEqual opFOrdGreaterThanEqual = ((Instruction.OpFOrdGreaterThanEqual)(i));
                    target = opFOrdGreaterThanEqual._operand2;
                    componentType = opFOrdGreaterThanEqual._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpFUnordGreaterThanEqual:
                    Instruction.OpFUnordGreaterThanEqual opFUnordGreaterThanEqual = ((Instruction.OpFUnordGreaterThanEqual)(i));
                    target = opFUnordGreaterThanEqual._operand2;
                    componentType = opFUnordGreaterThanEqual._operand1;
                    return new object[] {
                        componentType,
                        target};
                // The shifts read the shift amount first, yet the result is [base, shift].
                case Tags.OpShiftRightLogical:
                    Instruction.OpShiftRightLogical opShiftRightLogical = ((Instruction.OpShiftRightLogical)(i));
                    target = opShiftRightLogical._shift;
                    componentType = opShiftRightLogical.__base;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpShiftRightArithmetic:
                    Instruction.OpShiftRightArithmetic opShiftRightArithmetic = ((Instruction.OpShiftRightArithmetic)(i));
                    target = opShiftRightArithmetic._shift;
                    componentType = opShiftRightArithmetic.__base;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpShiftLeftLogical:
                    Instruction.OpShiftLeftLogical opShiftLeftLogical = ((Instruction.OpShiftLeftLogical)(i));
                    target = opShiftLeftLogical._shift;
                    componentType = opShiftLeftLogical.__base;
                    return new object[] {
                        componentType,
                        target};
                // The bitwise binary cases use [operand1, operand2].
                case Tags.OpBitwiseOr:
                    Instruction.OpBitwiseOr opBitwiseOr = ((Instruction.OpBitwiseOr)(i));
                    target = opBitwiseOr._operand2;
                    componentType = opBitwiseOr._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpBitwiseXor:
                    Instruction.OpBitwiseXor opBitwiseXor = ((Instruction.OpBitwiseXor)(i));
                    target = opBitwiseXor._operand2;
                    componentType = opBitwiseXor._operand1;
                    return new object[] {
                        componentType,
                        target};
                case Tags.OpBitwiseAnd:
                    Instruction.OpBitwiseAnd opBitwiseAnd = ((Instruction.OpBitwiseAnd)(i));
                    target = opBitwiseAnd._operand2;
                    componentType = opBitwiseAnd._operand1;
                    return new object[] {
                        componentType,
                        target};
                // The bitwise not reports a single operand.
                case Tags.OpNot:
                    Instruction.OpNot opNot = ((Instruction.OpNot)(i));
                    target = opNot._operand;
                    return new object[] {
                        target};
                case Tags.OpBitFieldInsert:
                    Instruction.OpBitFieldInsert opBitFieldInsert = ((Instruction.OpBitFieldInsert)(i));
                    target = opBitFieldInsert._offset;
                    componentType = opBitFieldInsert._insert;
                    elementType = opBitFieldInsert._count;
                    // baseValue is declared just for this case and is not reused later. The result
                    // is [base, insert, offset, count], with the offset read first but placed
                    // third.
                    uint baseValue = opBitFieldInsert.__base;
                    return new object[] {
                        baseValue,
                        componentType,
                        target,
                        elementType};
                // The signed and unsigned extracts give [base, offset, count], with the base
                // carried in elementType.
                case Tags.OpBitFieldSExtract:
                    Instruction.OpBitFieldSExtract opBitFieldSExtract = ((Instruction.OpBitFieldSExtract)(i));
                    target = opBitFieldSExtract._offset;
                    componentType = opBitFieldSExtract._count;
                    elementType = opBitFieldSExtract.__base;
                    return new object[] {
                        elementType,
                        target,
                        componentType};
                case Tags.OpBitFieldUExtract:
                    Instruction.OpBitFieldUExtract opBitFieldUExtract = ((Instruction.OpBitFieldUExtract)(i));
                    target = opBitFieldUExtract._offset;
                    componentType = opBitFieldUExtract._count;
                    elementType = opBitFieldUExtract.__base;
                    return new object[] {
                        elementType,
                        target,
                        componentType};
                // The bit reverse and bit count report only their __base id.
                case Tags.OpBitReverse:
                    Instruction.OpBitReverse opBitReverse = ((Instruction.OpBitReverse)(i));
                    target = opBitReverse.__base;
                    return new object[] {
                        target};
                case Tags.OpBitCount:
                    Instruction.OpBitCount opBitCount = ((Instruction.OpBitCount)(i));
                    target = opBitCount.__base;
                    return new object[] {
                        target};
                // Each derivative operation, whether default, fine or coarse, reports only its _p
                // id.
                case Tags.OpDPdx:
                    Instruction.OpDPdx opDPdx = ((Instruction.OpDPdx)(i));
                    target = opDPdx._p;
                    return new object[] {
                        target};
                case Tags.OpDPdy:
                    Instruction.OpDPdy opDPdy = ((Instruction.OpDPdy)(i));
                    target = opDPdy._p;
                    return new object[] {
                        target};
                case Tags.OpFwidth:
                    Instruction.OpFwidth opFwidth = ((Instruction.OpFwidth)(i));
                    target = opFwidth._p;
                    return new object[] {
                        target};
                case Tags.OpDPdxFine:
                    Instruction.OpDPdxFine opDPdxFine = ((Instruction.OpDPdxFine)(i));
                    target = opDPdxFine._p;
                    return new object[] {
                        target};
                case Tags.OpDPdyFine:
                    Instruction.OpDPdyFine opDPdyFine = ((Instruction.OpDPdyFine)(i));
                    target = opDPdyFine._p;
                    return new object[] {
                        target};
                case Tags.OpFwidthFine:
                    Instruction.OpFwidthFine opFwidthFine = ((Instruction.OpFwidthFine)(i));
                    target = opFwidthFine._p;
                    return new object[] {
                        target};
                case Tags.OpDPdxCoarse:
                    Instruction.OpDPdxCoarse opDPdxCoarse = ((Instruction.OpDPdxCoarse)(i));
                    target = opDPdxCoarse._p;
                    return new object[] {
                        target};
                case Tags.OpDPdyCoarse:
                    Instruction.OpDPdyCoarse opDPdyCoarse = ((Instruction.OpDPdyCoarse)(i));
                    target = opDPdyCoarse._p;
                    return new object[] {
                        target};
                case Tags.OpFwidthCoarse:
                    Instruction.OpFwidthCoarse opFwidthCoarse = ((Instruction.OpFwidthCoarse)(i));
                    target = opFwidthCoarse._p;
                    return new object[] {
                        target};
                // Emitting a vertex and ending a primitive return the shared empty array.
                case Tags.OpEmitVertex:
                    return global::System.Array.Empty<object>();
                case Tags.OpEndPrimitive:
                    return global::System.Array.Empty<object>();
                // The stream variants report the stream id alone.
                case Tags.OpEmitStreamVertex:
                    Instruction.OpEmitStreamVertex opEmitStreamVertex = ((Instruction.OpEmitStreamVertex)(i));
                    target = opEmitStreamVertex._stream;
                    return new object[] {
                        target};
                case Tags.OpEndStreamPrimitive:
                    Instruction.OpEndStreamPrimitive opEndStreamPrimitive = ((Instruction.OpEndStreamPrimitive)(i));
                    target = opEndStreamPrimitive._stream;
                    return new object[] {
                        target};
                case Tags.OpControlBarrier:
                    Instruction.OpControlBarrier opControlBarrier = ((Instruction.OpControlBarrier)(i));
                    // semantics and the two Scope locals are declared here and reused by all
                    // barrier and atomic cases. Scopes box as the Scope enum, not as uint ids, so
                    // a caller must unbox them with that enum type.
                    MemorySemantics semantics = opControlBarrier._semantics;
                    Scope memory = opControlBarrier._memory;
                    Scope execution = opControlBarrier._execution;
                    // Produces [execution scope, memory scope, semantics].
                    return new object[] {
                        execution,
                        memory,
                        semantics};
                // Produces [memory scope, semantics].
                case Tags.OpMemoryBarrier:
                    Instruction.OpMemoryBarrier opMemoryBarrier = ((Instruction.OpMemoryBarrier)(i));
                    semantics = opMemoryBarrier._semantics;
                    memory = opMemoryBarrier._memory;
                    return new object[] {
                        memory,
                        semantics};
                // The atomic _scope field goes into the local named memory. The result is
                // [pointer, scope, semantics].
                case Tags.OpAtomicLoad:
                    Instruction.OpAtomicLoad opAtomicLoad = ((Instruction.OpAtomicLoad)(i));
                    semantics = opAtomicLoad._semantics;
                    memory = opAtomicLoad._scope;
                    target = opAtomicLoad._pointer;
                    return new object[] {
                        target,
                        memory,
                        semantics};
                case Tags.OpAtomicStore:
                    Instruction.OpAtomicStore opAtomicStore = ((Instruction.OpAtomicStore)(i));
                    target = opAtomicStore._value;
                    semantics = opAtomicStore._semantics;
                    memory = opAtomicStore._scope;
                    componentType = opAtomicStore._pointer;
                    // Value-taking atomics read the value into target and the pointer into
                    // componentType, then list [pointer, scope, semantics, value]. The exchange,
                    // add, sub, min, max, and, or and xor cases below repeat this four-element
                    // layout.
                    return new object[] {
                        componentType,
                        memory,
                        semantics,
                        target};
                case Tags.OpAtomicExchange:
                    Instruction.OpAtomicExchange opAtomicExchange = ((Instruction.OpAtomicExchange)(i));
                    target = opAtomicExchange._value;
                    semantics = opAtomicExchange._semantics;
                    memory = opAtomicExchange._scope;
                    componentType = opAtomicExchange._pointer;
                    return new object[] {
                        componentType,
                        memory,
                        semantics,
                        target};
                case Tags.OpAtomicCompareExchange:
                    Instruction.OpAtomicCompareExchange opAtomicCompareExchange = ((Instruction.OpAtomicCompareExchange)(i));
                    target = opAtomicCompareExchange._value;
                    semantics = opAtomicCompareExchange._unequal;
                    memory = opAtomicCompareExchange._scope;
                    componentType = opAtomicCompareExchange._pointer;
                    // equal is declared here, while the semantics local holds _unequal. Both are
                    // MemorySemantics, so swapping their positions would compile and be silently
                    // wrong.
                    MemorySemantics equal = opAtomicCompareExchange._equal;
                    elementType = opAtomicCompareExchange._comparator;
                    // Produces six elements: [pointer, scope, equal semantics, unequal semantics,
                    // value, comparator].
                    return new object[] {
                        componentType,
                        memory,
                        equal,
                        semantics,
                        target,
                        elementType};
                // The weak compare-exchange reuses the same locals and the same six-element order.
                case Tags.OpAtomicCompareExchangeWeak:
                    Instruction.OpAtomicCompareExchangeWeak opAtomicCompareExchangeWeak = ((Instruction.OpAtomicCompareExchangeWeak)(i));
                    target = opAtomicCompareExchangeWeak._value;
                    semantics = opAtomicCompareExchangeWeak._unequal;
                    memory = opAtomicCompareExchangeWeak._scope;
                    componentType = opAtomicCompareExchangeWeak._pointer;
                    equal = opAtomicCompareExchangeWeak._equal;
                    elementType = opAtomicCompareExchangeWeak._comparator;
                    return new object[] {
                        componentType,
                        memory,
                        equal,
                        semantics,
                        target,
                        elementType};
                // Increment and decrement take no value operand, so they give [pointer, scope,
                // semantics].
                case Tags.OpAtomicIIncrement:
                    Instruction.OpAtomicIIncrement opAtomicIIncrement = ((Instruction.OpAtomicIIncrement)(i));
                    semantics = opAtomicIIncrement._semantics;
                    memory = opAtomicIIncrement._scope;
                    target = opAtomicIIncrement._pointer;
                    return new object[] {
                        target,
                        memory,
                        semantics};
                case Tags.OpAtomicIDecrement:
                    Instruction.OpAtomicIDecrement opAtomicIDecrement = ((Instruction.OpAtomicIDecrement)(i));
                    semantics = opAtomicIDecrement._semantics;
                    memory = opAtomicIDecrement._scope;
                    target = opAtomicIDecrement._pointer;
                    return new object[] {
                        target,
                        memory,
                        semantics};
                case Tags.OpAtomicIAdd:
                    Instruction.OpAtomicIAdd opAtomicIAdd = ((Instruction.OpAtomicIAdd)(i));
                    target = opAtomicIAdd._value;
                    semantics = opAtomicIAdd._semantics;
                    memory = opAtomicIAdd._scope;
                    componentType = opAtomicIAdd._pointer;
                    return new object[] {
                        componentType,
                        memory,
                        semantics,
                        target};
                case Tags.OpAtomicISub:
                    Instruction.OpAtomicISub opAtomicISub = ((Instruction.OpAtomicISub)(i));
                    target = opAtomicISub._value;
                    semantics = opAtomicISub._semantics;
                    memory = opAtomicISub._scope;
                    componentType = opAtomicISub._pointer;
                    return new object[] {
                        componentType,
                        memory,
                        semantics,
                        target};
                case Tags.OpAtomicSMin:
                    Instruction.OpAtomicSMin opAtomicSMin = ((Instruction.OpAtomicSMin)(i));
                    target = opAtomicSMin._value;
                    semantics = opAtomicSMin._semantics;
                    memory = opAtomicSMin._scope;
                    componentType = opAtomicSMin._pointer;
                    return new object[] {
                        componentType,
                        memory,
                        semantics,
                        target};
                case Tags.OpAtomicUMin:
                    Instruction.OpAtomicUMin opAtomicUMin = ((Instruction.OpAtomicUMin)(i));
                    target = opAtomicUMin._value;
                    semantics = opAtomicUMin._semantics;
                    memory = opAtomicUMin._scope;
                    componentType = opAtomicUMin._pointer;
                    return new object[] {
                        componentType,
                        memory,
                        semantics,
                        target};
                case Tags.OpAtomicSMax:
                    Instruction.OpAtomicSMax opAtomicSMax = ((Instruction.OpAtomicSMax)(i));
                    target = opAtomicSMax._value;
                    semantics = opAtomicSMax._semantics;
                    memory = opAtomicSMax._scope;
                    componentType = opAtomicSMax._pointer;
                    return new object[] {
                        componentType,
                        memory,
                        semantics,
                        target};
                case Tags.OpAtomicUMax:
                    Instruction.OpAtomicUMax opAtomicUMax = ((Instruction.OpAtomicUMax)(i));
                    target = opAtomicUMax._value;
                    semantics = opAtomicUMax._semantics;
                    memory = opAtomicUMax._scope;
                    componentType = opAtomicUMax._pointer;
                    return new object[] {
                        componentType,
                        memory,
                        semantics,
                        target};
                case Tags.OpAtomicAnd:
                    Instruction.OpAtomicAnd opAtomicAnd = ((Instruction.OpAtomicAnd)(i));
                    target = opAtomicAnd._value;
                    semantics = opAtomicAnd._semantics;
                    memory = opAtomicAnd._scope;
                    componentType = opAtomicAnd._pointer;
                    return new object[] {
                        componentType,
                        memory,
                        semantics,
                        target};
                case Tags.OpAtomicOr:
                    Instruction.OpAtomicOr opAtomicOr = ((Instruction.OpAtomicOr)(i));
                    target = opAtomicOr._value;
                    semantics = opAtomicOr._semantics;
                    memory = opAtomicOr._scope;
                    componentType = opAtomicOr._pointer;
                    return new object[] {
                        componentType,
                        memory,
                        semantics,
                        target};
                case Tags.OpAtomicXor:
                    Instruction.OpAtomicXor opAtomicXor = ((Instruction.OpAtomicXor)(i));
                    target = opAtomicXor._value;
                    semantics = opAtomicXor._semantics;
                    memory = opAtomicXor._scope;
                    componentType = opAtomicXor._pointer;
                    return new object[] {
                        componentType,
                        memory,
                        semantics,
                        target};
                case Tags.OpPhi:
                    Instruction.OpPhi opPhi = ((Instruction.OpPhi)(i));
                    // The phi's variable and parent pairs are stored as one array element, in the
                    // order held by the instruction.
                    PairIdRefIdRef[] variableParent = opPhi._variableParent;
                    return new object[] {
                        variableParent};
                case Tags.OpLoopMerge:
                    Instruction.OpLoopMerge opLoopMerge = ((Instruction.OpLoopMerge)(i));
                    // Produces [merge block, continue target, loop control], although the loop
                    // control enum is read first.
                    LoopControl loopControl = opLoopMerge._op2;
                    target = opLoopMerge._mergeBlock;
                    componentType = opLoopMerge._continueTarget;
                    return new object[] {
                        target,
                        componentType,
                        loopControl};
                // Produces [merge block, selection control].
                case Tags.OpSelectionMerge:
                    Instruction.OpSelectionMerge opSelectionMerge = ((Instruction.OpSelectionMerge)(i));
                    SelectionControl selectionControl = opSelectionMerge._op1;
                    target = opSelectionMerge._mergeBlock;
                    return new object[] {
                        target,
                        selectionControl};
                // A label reports its _op0 as a single uint.
                case Tags.OpLabel:
                    Instruction.OpLabel opLabel = ((Instruction.OpLabel)(i));
                    target = opLabel._op0;
                    return new object[] {
                        target};
                // An unconditional branch reports its target label alone.
                case Tags.OpBranch:
                    Instruction.OpBranch opBranch = ((Instruction.OpBranch)(i));
                    target = opBranch._targetLabel;
                    return new object[] {
                        target};
                case Tags.OpBranchConditional:
                    Instruction.OpBranchConditional opBranchConditional = ((Instruction.OpBranchConditional)(i));
                    target = opBranchConditional._trueLabel;
                    componentType = opBranchConditional._falseLabel;
                    elementType = opBranchConditional._condition;
                    // The weights are int literals. The result is [condition, true label, false
                    // label, weights], even though the condition is read last.
                    int[] branchweights = opBranchConditional._branchweights;
                    return new object[] {
                        elementType,
                        target,
                        componentType,
                        branchweights};
                case Tags.OpSwitch:
                    Instruction.OpSwitch opSwitch = ((Instruction.OpSwitch)(i));
                    // The literal and label pairs go last: [selector, default label, pairs]. The
                    // default id travels in componentType.
                    PairLiteralIntegerIdRef[] switchTargets = opSwitch._target;
                    target = opSwitch._selector;
                    componentType = opSwitch.__default;
                    return new object[] {
                        target,
                        componentType,
                        switchTargets};
                // Kill, return without a value, and unreachable report nothing.
                case Tags.OpKill:
                    return global::System.Array.Empty<object>();
                case Tags.OpReturn:
                    return global::System.Array.Empty<object>();
                // Reports the returned value id.
                case Tags.OpReturnValue:
                    Instruction.OpReturnValue opReturnValue = ((Instruction.OpReturnValue)(i));
                    target = opReturnValue._value;
                    return new object[] {
                        target};
                case Tags.OpUnreachable:
                    return global::System.Array.Empty<object>();
                // The size is a literal boxed as int, placed after the pointer: [pointer, size].
                // The stop case below has the same shape.
                case Tags.OpLifetimeStart:
                    Instruction.OpLifetimeStart opLifetimeStart = ((Instruction.OpLifetimeStart)(i));
                    version = opLifetimeStart._size;
                    target = opLifetimeStart._pointer;
                    return new object[] {
                        target,
                        version};
                case Tags.OpLifetimeStop:
                    Instruction.OpLifetimeStop opLifetimeStop = ((Instruction.OpLifetimeStop)(i));
                    version = opLifetimeStop._size;
                    target = opLifetimeStop._pointer;
                    return new object[] {
                        target,
                        version};
                case Tags.OpGroupAsyncCopy:
                    Instruction.OpGroupAsyncCopy opGroupAsyncCopy = ((Instruction.OpGroupAsyncCopy)(i));
                    target = opGroupAsyncCopy._stride;
                    componentType = opGroupAsyncCopy._source;
                    elementType = opGroupAsyncCopy._numElements;
                    execution = opGroupAsyncCopy._execution;
                    // eventId and destination are declared here as uint and are reused as extra id
                    // slots by the pipe and kernel cases, whatever those fields mean there.
                    uint eventId = opGroupAsyncCopy._event;
                    uint destination = opGroupAsyncCopy._destination;
                    // Produces six elements: [execution scope, destination, source, element count,
                    // stride, event]. The stride is read first but placed fifth.
                    return new object[] {
                        execution,
                        destination,
                        componentType,
                        elementType,
                        target,
                        eventId};
                // Produces [execution scope, event count, events list].
                case Tags.OpGroupWaitEvents:
                    Instruction.OpGroupWaitEvents opGroupWaitEvents = ((Instruction.OpGroupWaitEvents)(i));
                    target = opGroupWaitEvents._numEvents;
                    execution = opGroupWaitEvents._execution;
                    componentType = opGroupWaitEvents._eventsList;
                    return new object[] {
                        execution,
                        target,
                        componentType};
                // The group all and group any cases give [execution scope, predicate].
                case Tags.OpGroupAll:
                    Instruction.OpGroupAll opGroupAll = ((Instruction.OpGroupAll)(i));
                    target = opGroupAll._predicate;
                    execution = opGroupAll._execution;
                    return new object[] {
                        execution,
                        target};
                case Tags.OpGroupAny:
                    Instruction.OpGroupAny opGroupAny = ((Instruction.OpGroupAny)(i));
                    target = opGroupAny._predicate;
                    execution = opGroupAny._execution;
                    return new object[] {
                        execution,
                        target};
                // Produces [execution scope, value, local id].
                case Tags.OpGroupBroadcast:
                    Instruction.OpGroupBroadcast opGroupBroadcast = ((Instruction.OpGroupBroadcast)(i));
                    target = opGroupBroadcast._value;
                    componentType = opGroupBroadcast._localId;
                    execution = opGroupBroadcast._execution;
                    return new object[] {
                        execution,
                        target,
                        componentType};
                case Tags.OpGroupIAdd:
                    Instruction.OpGroupIAdd opGroupIAdd = ((Instruction.OpGroupIAdd)(i));
                    target = opGroupIAdd._x;
                    // operation is declared here as the group operation enum. Each group
                    // reduction, min and max case below, and each non-uniform variant near the
                    // end, gives [execution scope, operation, x].
                    GroupOperation operation = opGroupIAdd._operation;
                    execution = opGroupIAdd._execution;
                    return new object[] {
                        execution,
                        operation,
                        target};
                case Tags.OpGroupFAdd:
                    Instruction.OpGroupFAdd opGroupFAdd = ((Instruction.OpGroupFAdd)(i));
                    target = opGroupFAdd._x;
                    operation = opGroupFAdd._operation;
                    execution = opGroupFAdd._execution;
                    return new object[] {
                        execution,
                        operation,
                        target};
                case Tags.OpGroupFMin:
                    Instruction.OpGroupFMin opGroupFMin = ((Instruction.OpGroupFMin)(i));
                    target = opGroupFMin._x;
                    operation = opGroupFMin._operation;
                    execution = opGroupFMin._execution;
                    return new object[] {
                        execution,
                        operation,
                        target};
                case Tags.OpGroupUMin:
                    Instruction.OpGroupUMin opGroupUMin = ((Instruction.OpGroupUMin)(i));
                    target = opGroupUMin._x;
                    operation = opGroupUMin._operation;
                    execution = opGroupUMin._execution;
                    return new object[] {
                        execution,
                        operation,
                        target};
                case Tags.OpGroupSMin:
                    Instruction.OpGroupSMin opGroupSMin = ((Instruction.OpGroupSMin)(i));
                    target = opGroupSMin._x;
                    operation = opGroupSMin._operation;
                    execution = opGroupSMin._execution;
                    return new object[] {
                        execution,
                        operation,
                        target};
                case Tags.OpGroupFMax:
                    Instruction.OpGroupFMax opGroupFMax = ((Instruction.OpGroupFMax)(i));
                    target = opGroupFMax._x;
                    operation = opGroupFMax._operation;
                    execution = opGroupFMax._execution;
                    return new object[] {
                        execution,
                        operation,
                        target};
                case Tags.OpGroupUMax:
                    Instruction.OpGroupUMax opGroupUMax = ((Instruction.OpGroupUMax)(i));
                    target = opGroupUMax._x;
                    operation = opGroupUMax._operation;
                    execution = opGroupUMax._execution;
                    return new object[] {
                        execution,
                        operation,
                        target};
                case Tags.OpGroupSMax:
                    Instruction.OpGroupSMax opGroupSMax = ((Instruction.OpGroupSMax)(i));
                    target = opGroupSMax._x;
                    operation = opGroupSMax._operation;
                    execution = opGroupSMax._execution;
                    return new object[] {
                        execution,
                        operation,
                        target};
                // eventId holds the packet alignment here. The result is [pipe, pointer, packet
                // size, packet alignment]. The write case below is identical.
                case Tags.OpReadPipe:
                    Instruction.OpReadPipe opReadPipe = ((Instruction.OpReadPipe)(i));
                    target = opReadPipe._pointer;
                    componentType = opReadPipe._pipe;
                    elementType = opReadPipe._packetSize;
                    eventId = opReadPipe._packetAlignment;
                    return new object[] {
                        componentType,
                        target,
                        elementType,
                        eventId};
                case Tags.OpWritePipe:
                    Instruction.OpWritePipe opWritePipe = ((Instruction.OpWritePipe)(i));
                    target = opWritePipe._pointer;
                    componentType = opWritePipe._pipe;
                    elementType = opWritePipe._packetSize;
                    eventId = opWritePipe._packetAlignment;
                    return new object[] {
                        componentType,
                        target,
                        elementType,
                        eventId};
                case Tags.OpReservedReadPipe:
                    Instruction.OpReservedReadPipe opReservedReadPipe = ((Instruction.OpReservedReadPipe)(i));
                    target = opReservedReadPipe._reserveId;
                    componentType = opReservedReadPipe._pointer;
                    elementType = opReservedReadPipe._pipe;
                    eventId = opReservedReadPipe._packetSize;
                    destination = opReservedReadPipe._packetAlignment;
                    // index is declared as uint. The result is [pipe, reserve id, index, pointer,
                    // packet size, packet alignment], which reorders every local except the last
                    // two.
                    uint index = opReservedReadPipe._index;
                    return new object[] {
                        elementType,
                        target,
                        index,
                        componentType,
                        eventId,
                        destination};
                // The reserved write reuses the reserved read's locals and six-element order
                // exactly.
                case Tags.OpReservedWritePipe:
                    Instruction.OpReservedWritePipe opReservedWritePipe = ((Instruction.OpReservedWritePipe)(i));
                    target = opReservedWritePipe._reserveId;
                    componentType = opReservedWritePipe._pointer;
                    elementType = opReservedWritePipe._pipe;
                    eventId = opReservedWritePipe._packetSize;
                    destination = opReservedWritePipe._packetAlignment;
                    index = opReservedWritePipe._index;
                    return new object[] {
                        elementType,
                        target,
                        index,
                        componentType,
                        eventId,
                        destination};
                case Tags.OpReserveReadPipePackets:
                    Instruction.OpReserveReadPipePackets opReserveReadPipePackets = ((Instruction.OpReserveReadPipePackets)(i));
                    target = opReserveReadPipePackets._pipe;
                    componentType = opReserveReadPipePackets._packetSize;
                    elementType = opReserveReadPipePackets._packetAlignment;
                    eventId = opReserveReadPipePackets._numPackets;
                    // The packet count is read last into eventId but placed second: [pipe, packet
                    // count, packet size, packet alignment].
                    return new object[] {
                        target,
                        eventId,
                        componentType,
                        elementType};
                case Tags.OpReserveWritePipePackets:
                    Instruction.OpReserveWritePipePackets opReserveWritePipePackets = ((Instruction.OpReserveWritePipePackets)(i));
                    target = opReserveWritePipePackets._pipe;
                    componentType = opReserveWritePipePackets._packetSize;
                    elementType = opReserveWritePipePackets._packetAlignment;
                    eventId = opReserveWritePipePackets._numPackets;
                    return new object[] {
                        target,
                        eventId,
                        componentType,
                        elementType};
                // Produces [pipe, reserve id, packet size, packet alignment]. The write commit
                // below has the same shape.
                case Tags.OpCommitReadPipe:
                    Instruction.OpCommitReadPipe opCommitReadPipe = ((Instruction.OpCommitReadPipe)(i));
                    target = opCommitReadPipe._reserveId;
                    componentType = opCommitReadPipe._pipe;
                    elementType = opCommitReadPipe._packetSize;
                    eventId = opCommitReadPipe._packetAlignment;
                    return new object[] {
                        componentType,
                        target,
                        elementType,
                        eventId};
                case Tags.OpCommitWritePipe:
                    Instruction.OpCommitWritePipe opCommitWritePipe = ((Instruction.OpCommitWritePipe)(i));
                    target = opCommitWritePipe._reserveId;
                    componentType = opCommitWritePipe._pipe;
                    elementType = opCommitWritePipe._packetSize;
                    eventId = opCommitWritePipe._packetAlignment;
                    return new object[] {
                        componentType,
                        target,
                        elementType,
                        eventId};
                // Reports the reserve id alone.
                case Tags.OpIsValidReserveId:
                    Instruction.OpIsValidReserveId opIsValidReserveId = ((Instruction.OpIsValidReserveId)(i));
                    target = opIsValidReserveId._reserveId;
                    return new object[] {
                        target};
                // Produces [pipe, packet size, packet alignment]. The maximum-packets query below
                // has the same shape.
                case Tags.OpGetNumPipePackets:
                    Instruction.OpGetNumPipePackets opGetNumPipePackets = ((Instruction.OpGetNumPipePackets)(i));
                    target = opGetNumPipePackets._pipe;
                    componentType = opGetNumPipePackets._packetSize;
                    elementType = opGetNumPipePackets._packetAlignment;
                    return new object[] {
                        target,
                        componentType,
                        elementType};
                case Tags.OpGetMaxPipePackets:
                    Instruction.OpGetMaxPipePackets opGetMaxPipePackets = ((Instruction.OpGetMaxPipePackets)(i));
                    target = opGetMaxPipePackets._pipe;
                    componentType = opGetMaxPipePackets._packetSize;
                    elementType = opGetMaxPipePackets._packetAlignment;
                    return new object[] {
                        target,
                        componentType,
                        elementType};
                // The group reservations put the execution scope first, then follow the
                // single-reservation order: [execution, pipe, packet count, packet size, packet
                // alignment].
                case Tags.OpGroupReserveReadPipePackets:
                    Instruction.OpGroupReserveReadPipePackets opGroupReserveReadPipePackets = ((Instruction.OpGroupReserveReadPipePackets)(i));
                    target = opGroupReserveReadPipePackets._pipe;
                    componentType = opGroupReserveReadPipePackets._packetSize;
                    elementType = opGroupReserveReadPipePackets._packetAlignment;
                    eventId = opGroupReserveReadPipePackets._numPackets;
                    execution = opGroupReserveReadPipePackets._execution;
                    return new object[] {
                        execution,
                        target,
                        eventId,
                        componentType,
                        elementType};
                case Tags.OpGroupReserveWritePipePackets:
                    Instruction.OpGroupReserveWritePipePackets opGroupReserveWritePipePackets = ((Instruction.OpGroupReserveWritePipePackets)(i));
                    target = opGroupReserveWritePipePackets._pipe;
                    componentType = opGroupReserveWritePipePackets._packetSize;
                    elementType = opGroupReserveWritePipePackets._packetAlignment;
                    eventId = opGroupReserveWritePipePackets._numPackets;
                    execution = opGroupReserveWritePipePackets._execution;
                    return new object[] {
                        execution,
                        target,
                        eventId,
                        componentType,
                        elementType};
                // The group commits put the execution scope first: [execution, pipe, reserve id,
                // packet size, packet alignment].
                case Tags.OpGroupCommitReadPipe:
                    Instruction.OpGroupCommitReadPipe opGroupCommitReadPipe = ((Instruction.OpGroupCommitReadPipe)(i));
                    target = opGroupCommitReadPipe._reserveId;
                    componentType = opGroupCommitReadPipe._pipe;
                    elementType = opGroupCommitReadPipe._packetSize;
                    eventId = opGroupCommitReadPipe._packetAlignment;
                    execution = opGroupCommitReadPipe._execution;
                    return new object[] {
                        execution,
                        componentType,
                        target,
                        elementType,
                        eventId};
                case Tags.OpGroupCommitWritePipe:
                    Instruction.OpGroupCommitWritePipe opGroupCommitWritePipe = ((Instruction.OpGroupCommitWritePipe)(i));
                    target = opGroupCommitWritePipe._reserveId;
                    componentType = opGroupCommitWritePipe._pipe;
                    elementType = opGroupCommitWritePipe._packetSize;
                    eventId = opGroupCommitWritePipe._packetAlignment;
                    execution = opGroupCommitWritePipe._execution;
                    return new object[] {
                        execution,
                        componentType,
                        target,
                        elementType,
                        eventId};
                // Produces [queue, event count, wait events, return event]. The queue is read
                // through elementType and placed first.
                case Tags.OpEnqueueMarker:
                    Instruction.OpEnqueueMarker opEnqueueMarker = ((Instruction.OpEnqueueMarker)(i));
                    target = opEnqueueMarker._waitEvents;
                    componentType = opEnqueueMarker._retEvent;
                    elementType = opEnqueueMarker._queue;
                    eventId = opEnqueueMarker._numEvents;
                    return new object[] {
                        elementType,
                        eventId,
                        target,
                        componentType};
                case Tags.OpEnqueueKernel:
                    Instruction.OpEnqueueKernel opEnqueueKernel = ((Instruction.OpEnqueueKernel)(i));
                    target = opEnqueueKernel._waitEvents;
                    componentType = opEnqueueKernel._retEvent;
                    elementType = opEnqueueKernel._queue;
                    eventId = opEnqueueKernel._paramSize;
                    destination = opEnqueueKernel._paramAlign;
                    index = opEnqueueKernel._param;
                    // _numEvents, _nDRange, _invoke and _flags get their own uint locals here
                    // because the shared slots are already taken. The local size ids go into the
                    // shared uint[] local.
                    uint _numEvents = opEnqueueKernel._numEvents;
                    uint _nDRange = opEnqueueKernel._nDRange;
                    operandOperand = opEnqueueKernel._localSize;
                    uint _invoke = opEnqueueKernel._invoke;
                    uint _flags = opEnqueueKernel._flags;
                    // Produces eleven elements: queue, flags, ND range, event count, wait events,
                    // return event, invoke, param, param size, param align, then the local size
                    // ids as one array.
                    return new object[] {
                        elementType,
                        _flags,
                        _nDRange,
                        _numEvents,
                        target,
                        componentType,
                        _invoke,
                        index,
                        eventId,
                        destination,
                        operandOperand};
                // Produces [ND range, invoke, param, param size, param align]. The maximum
                // sub-group size query below has the same shape.
                case Tags.OpGetKernelNDrangeSubGroupCount:
                    Instruction.OpGetKernelNDrangeSubGroupCount opGetKernelNDrangeSubGroupCount = ((Instruction.OpGetKernelNDrangeSubGroupCount)(i));
                    target = opGetKernelNDrangeSubGroupCount._paramSize;
                    componentType = opGetKernelNDrangeSubGroupCount._paramAlign;
                    elementType = opGetKernelNDrangeSubGroupCount._param;
                    eventId = opGetKernelNDrangeSubGroupCount._nDRange;
                    destination = opGetKernelNDrangeSubGroupCount._invoke;
                    return new object[] {
                        eventId,
                        destination,
                        elementType,
                        target,
                        componentType};
                case Tags.OpGetKernelNDrangeMaxSubGroupSize:
                    Instruction.OpGetKernelNDrangeMaxSubGroupSize opGetKernelNDrangeMaxSubGroupSize = ((Instruction.OpGetKernelNDrangeMaxSubGroupSize)(i));
                    target = opGetKernelNDrangeMaxSubGroupSize._paramSize;
                    componentType = opGetKernelNDrangeMaxSubGroupSize._paramAlign;
                    elementType = opGetKernelNDrangeMaxSubGroupSize._param;
                    eventId = opGetKernelNDrangeMaxSubGroupSize._nDRange;
                    destination = opGetKernelNDrangeMaxSubGroupSize._invoke;
                    return new object[] {
                        eventId,
                        destination,
                        elementType,
                        target,
                        componentType};
                // Produces [invoke, param, param size, param align], the same as the ND-range
                // queries without the ND range. The preferred-multiple query below matches it.
                case Tags.OpGetKernelWorkGroupSize:
                    Instruction.OpGetKernelWorkGroupSize opGetKernelWorkGroupSize = ((Instruction.OpGetKernelWorkGroupSize)(i));
                    target = opGetKernelWorkGroupSize._paramSize;
                    componentType = opGetKernelWorkGroupSize._paramAlign;
                    elementType = opGetKernelWorkGroupSize._param;
                    eventId = opGetKernelWorkGroupSize._invoke;
                    return new object[] {
                        eventId,
                        elementType,
                        target,
                        componentType};
                case Tags.OpGetKernelPreferredWorkGroupSizeMultiple:
                    Instruction.OpGetKernelPreferredWorkGroupSizeMultiple opGetKernelPreferredWorkGroupSizeMultiple = ((Instruction.OpGetKernelPreferredWorkGroupSizeMultiple)(i));
                    target = opGetKernelPreferredWorkGroupSizeMultiple._paramSize;
                    componentType = opGetKernelPreferredWorkGroupSizeMultiple._paramAlign;
                    elementType = opGetKernelPreferredWorkGroupSizeMultiple._param;
                    eventId = opGetKernelPreferredWorkGroupSizeMultiple._invoke;
                    return new object[] {
                        eventId,
                        elementType,
                        target,
                        componentType};
                // Retaining and releasing an event each report the event id alone.
                case Tags.OpRetainEvent:
                    Instruction.OpRetainEvent opRetainEvent = ((Instruction.OpRetainEvent)(i));
                    target = opRetainEvent._event;
                    return new object[] {
                        target};
                case Tags.OpReleaseEvent:
                    Instruction.OpReleaseEvent opReleaseEvent = ((Instruction.OpReleaseEvent)(i));
                    target = opReleaseEvent._event;
                    return new object[] {
                        target};
                // Reports nothing.
                case Tags.OpCreateUserEvent:
                    return global::System.Array.Empty<object>();
                // Reports the event id alone.
                case Tags.OpIsValidEvent:
                    Instruction.OpIsValidEvent opIsValidEvent = ((Instruction.OpIsValidEvent)(i));
                    target = opIsValidEvent._event;
                    return new object[] {
                        target};
                // The status is read first but placed second: [event, status].
                case Tags.OpSetUserEventStatus:
                    Instruction.OpSetUserEventStatus opSetUserEventStatus = ((Instruction.OpSetUserEventStatus)(i));
                    target = opSetUserEventStatus._status;
                    componentType = opSetUserEventStatus._event;
                    return new object[] {
                        componentType,
                        target};
                // Produces [event, profiling info, value], the reverse of the read order.
                case Tags.OpCaptureEventProfilingInfo:
                    Instruction.OpCaptureEventProfilingInfo opCaptureEventProfilingInfo = ((Instruction.OpCaptureEventProfilingInfo)(i));
                    target = opCaptureEventProfilingInfo._value;
                    componentType = opCaptureEventProfilingInfo._profilingInfo;
                    elementType = opCaptureEventProfilingInfo._event;
                    return new object[] {
                        elementType,
                        componentType,
                        target};
                // Reports nothing.
                case Tags.OpGetDefaultQueue:
                    return global::System.Array.Empty<object>();
                // The global work size comes first: [global size, local size, global offset].
                case Tags.OpBuildNDRange:
                    Instruction.OpBuildNDRange opBuildNDRange = ((Instruction.OpBuildNDRange)(i));
                    target = opBuildNDRange._localWorkSize;
                    componentType = opBuildNDRange._globalWorkSize;
                    elementType = opBuildNDRange._globalWorkOffset;
                    return new object[] {
                        componentType,
                        target,
                        elementType};
                // Each sparse sampling, fetch, gather and read case reproduces the element layout
                // of its non-sparse counterpart, including whether the image operands slot is an
                // option that can be null.
                case Tags.OpImageSparseSampleImplicitLod:
                    Instruction.OpImageSparseSampleImplicitLod opImageSparseSampleImplicitLod = ((Instruction.OpImageSparseSampleImplicitLod)(i));
                    target = opImageSparseSampleImplicitLod._sampledImage;
                    operandOperand = opImageSparseSampleImplicitLod._parameters;
                    optionalImageOperands = opImageSparseSampleImplicitLod._op4;
                    componentType = opImageSparseSampleImplicitLod._coordinate;
                    return new object[] {
                        target,
                        componentType,
                        optionalImageOperands,
                        operandOperand};
                case Tags.OpImageSparseSampleExplicitLod:
                    Instruction.OpImageSparseSampleExplicitLod opImageSparseSampleExplicitLod = ((Instruction.OpImageSparseSampleExplicitLod)(i));
                    target = opImageSparseSampleExplicitLod._sampledImage;
                    operandOperand = opImageSparseSampleExplicitLod._parameters;
                    imageOperands = opImageSparseSampleExplicitLod._op4;
                    componentType = opImageSparseSampleExplicitLod._coordinate;
                    return new object[] {
                        target,
                        componentType,
                        imageOperands,
                        operandOperand};
                case Tags.OpImageSparseSampleDrefImplicitLod:
                    Instruction.OpImageSparseSampleDrefImplicitLod opImageSparseSampleDrefImplicitLod = ((Instruction.OpImageSparseSampleDrefImplicitLod)(i));
                    target = opImageSparseSampleDrefImplicitLod._sampledImage;
                    operandOperand = opImageSparseSampleDrefImplicitLod._parameters;
                    optionalImageOperands = opImageSparseSampleDrefImplicitLod._op5;
                    componentType = opImageSparseSampleDrefImplicitLod._dref;
                    elementType = opImageSparseSampleDrefImplicitLod._coordinate;
                    return new object[] {
                        target,
                        elementType,
                        componentType,
                        optionalImageOperands,
                        operandOperand};
                case Tags.OpImageSparseSampleDrefExplicitLod:
                    Instruction.OpImageSparseSampleDrefExplicitLod opImageSparseSampleDrefExplicitLod = ((Instruction.OpImageSparseSampleDrefExplicitLod)(i));
                    target = opImageSparseSampleDrefExplicitLod._sampledImage;
                    operandOperand = opImageSparseSampleDrefExplicitLod._parameters;
                    imageOperands = opImageSparseSampleDrefExplicitLod._op5;
                    componentType = opImageSparseSampleDrefExplicitLod._dref;
                    elementType = opImageSparseSampleDrefExplicitLod._coordinate;
                    return new object[] {
                        target,
                        elementType,
                        componentType,
                        imageOperands,
                        operandOperand};
                case Tags.OpImageSparseSampleProjImplicitLod:
                    Instruction.OpImageSparseSampleProjImplicitLod opImageSparseSampleProjImplicitLod = ((Instruction.OpImageSparseSampleProjImplicitLod)(i));
                    target = opImageSparseSampleProjImplicitLod._sampledImage;
                    operandOperand = opImageSparseSampleProjImplicitLod._parameters;
                    optionalImageOperands = opImageSparseSampleProjImplicitLod._op4;
                    componentType = opImageSparseSampleProjImplicitLod._coordinate;
                    return new object[] {
                        target,
                        componentType,
                        optionalImageOperands,
                        operandOperand};
                case Tags.OpImageSparseSampleProjExplicitLod:
                    Instruction.OpImageSparseSampleProjExplicitLod opImageSparseSampleProjExplicitLod = ((Instruction.OpImageSparseSampleProjExplicitLod)(i));
                    target = opImageSparseSampleProjExplicitLod._sampledImage;
                    operandOperand = opImageSparseSampleProjExplicitLod._parameters;
                    imageOperands = opImageSparseSampleProjExplicitLod._op4;
                    componentType = opImageSparseSampleProjExplicitLod._coordinate;
                    return new object[] {
                        target,
                        componentType,
                        imageOperands,
                        operandOperand};
                case Tags.OpImageSparseSampleProjDrefImplicitLod:
                    Instruction.OpImageSparseSampleProjDrefImplicitLod opImageSparseSampleProjDrefImplicitLod = ((Instruction.OpImageSparseSampleProjDrefImplicitLod)(i));
                    target = opImageSparseSampleProjDrefImplicitLod._sampledImage;
                    operandOperand = opImageSparseSampleProjDrefImplicitLod._parameters;
                    optionalImageOperands = opImageSparseSampleProjDrefImplicitLod._op5;
                    componentType = opImageSparseSampleProjDrefImplicitLod._dref;
                    elementType = opImageSparseSampleProjDrefImplicitLod._coordinate;
                    return new object[] {
                        target,
                        elementType,
                        componentType,
                        optionalImageOperands,
                        operandOperand};
                case Tags.OpImageSparseSampleProjDrefExplicitLod:
                    Instruction.OpImageSparseSampleProjDrefExplicitLod opImageSparseSampleProjDrefExplicitLod = ((Instruction.OpImageSparseSampleProjDrefExplicitLod)(i));
                    target = opImageSparseSampleProjDrefExplicitLod._sampledImage;
                    operandOperand = opImageSparseSampleProjDrefExplicitLod._parameters;
                    imageOperands = opImageSparseSampleProjDrefExplicitLod._op5;
                    componentType = opImageSparseSampleProjDrefExplicitLod._dref;
                    elementType = opImageSparseSampleProjDrefExplicitLod._coordinate;
                    return new object[] {
                        target,
                        elementType,
                        componentType,
                        imageOperands,
                        operandOperand};
                case Tags.OpImageSparseFetch:
                    Instruction.OpImageSparseFetch opImageSparseFetch = ((Instruction.OpImageSparseFetch)(i));
                    operandOperand = opImageSparseFetch._parameters;
                    optionalImageOperands = opImageSparseFetch._op4;
                    target = opImageSparseFetch._image;
                    componentType = opImageSparseFetch._coordinate;
                    return new object[] {
                        target,
                        componentType,
                        optionalImageOperands,
                        operandOperand};
                case Tags.OpImageSparseGather:
                    Instruction.OpImageSparseGather opImageSparseGather = ((Instruction.OpImageSparseGather)(i));
                    target = opImageSparseGather._sampledImage;
                    operandOperand = opImageSparseGather._parameters;
                    optionalImageOperands = opImageSparseGather._op5;
                    componentType = opImageSparseGather._coordinate;
                    elementType = opImageSparseGather.__component;
                    return new object[] {
                        target,
                        componentType,
                        elementType,
                        optionalImageOperands,
                        operandOperand};
                case Tags.OpImageSparseDrefGather:
                    Instruction.OpImageSparseDrefGather opImageSparseDrefGather = ((Instruction.OpImageSparseDrefGather)(i));
                    target = opImageSparseDrefGather._sampledImage;
                    operandOperand = opImageSparseDrefGather._parameters;
                    optionalImageOperands = opImageSparseDrefGather._op5;
                    componentType = opImageSparseDrefGather._dref;
                    elementType = opImageSparseDrefGather._coordinate;
                    return new object[] {
                        target,
                        elementType,
                        componentType,
                        optionalImageOperands,
                        operandOperand};
                // Reports the resident code id alone.
                case Tags.OpImageSparseTexelsResident:
                    Instruction.OpImageSparseTexelsResident opImageSparseTexelsResident = ((Instruction.OpImageSparseTexelsResident)(i));
                    target = opImageSparseTexelsResident._residentCode;
                    return new object[] {
                        target};
                // Reports nothing.
                case Tags.OpNoLine:
                    return global::System.Array.Empty<object>();
                // The flag test-and-set and flag clear give [pointer, scope, semantics], like
                // atomic loads.
                case Tags.OpAtomicFlagTestAndSet:
                    Instruction.OpAtomicFlagTestAndSet opAtomicFlagTestAndSet = ((Instruction.OpAtomicFlagTestAndSet)(i));
                    semantics = opAtomicFlagTestAndSet._semantics;
                    memory = opAtomicFlagTestAndSet._scope;
                    target = opAtomicFlagTestAndSet._pointer;
                    return new object[] {
                        target,
                        memory,
                        semantics};
                case Tags.OpAtomicFlagClear:
                    Instruction.OpAtomicFlagClear opAtomicFlagClear = ((Instruction.OpAtomicFlagClear)(i));
                    semantics = opAtomicFlagClear._semantics;
                    memory = opAtomicFlagClear._scope;
                    target = opAtomicFlagClear._pointer;
                    return new object[] {
                        target,
                        memory,
                        semantics};
                // The sparse read uses the same layout as the image read: [image, coordinate,
                // option, parameters].
                case Tags.OpImageSparseRead:
                    Instruction.OpImageSparseRead opImageSparseRead = ((Instruction.OpImageSparseRead)(i));
                    operandOperand = opImageSparseRead._parameters;
                    optionalImageOperands = opImageSparseRead._op4;
                    target = opImageSparseRead._image;
                    componentType = opImageSparseRead._coordinate;
                    return new object[] {
                        target,
                        componentType,
                        optionalImageOperands,
                        operandOperand};
                // Reports the pointer id alone.
                case Tags.OpSizeOf:
                    Instruction.OpSizeOf opSizeOf = ((Instruction.OpSizeOf)(i));
                    target = opSizeOf._pointer;
                    return new object[] {
                        target};
                case Tags.OpTypePipeStorage:
                    Instruction.OpTypePipeStorage opTypePipeStorage = ((Instruction.OpTypePipeStorage)(i));
                    target = opTypePipeStorage._op0;
                    return new object[] {
                        target};
                case Tags.OpConstantPipeStorage:
                    Instruction.OpConstantPipeStorage opConstantPipeStorage = ((Instruction.OpConstantPipeStorage)(i));
                    version = opConstantPipeStorage._packetSize;
                    column = opConstantPipeStorage._packetAlignment;
                    // capacity is declared here. All three values are ints, with packet size and
                    // alignment travelling through version and column, giving [packet size, packet
                    // alignment, capacity].
                    int capacity = opConstantPipeStorage._capacity;
                    return new object[] {
                        version,
                        column,
                        capacity};
                // Reports the pipe storage id alone.
                case Tags.OpCreatePipeFromPipeStorage:
                    Instruction.OpCreatePipeFromPipeStorage opCreatePipeFromPipeStorage = ((Instruction.OpCreatePipeFromPipeStorage)(i));
                    target = opCreatePipeFromPipeStorage._pipeStorage;
                    return new object[] {
                        target};
                // The sub-group count leads: [sub-group count, invoke, param, param size, param
                // align].
                case Tags.OpGetKernelLocalSizeForSubgroupCount:
                    Instruction.OpGetKernelLocalSizeForSubgroupCount opGetKernelLocalSizeForSubgroupCount = ((Instruction.OpGetKernelLocalSizeForSubgroupCount)(i));
                    target = opGetKernelLocalSizeForSubgroupCount._subgroupCount;
                    componentType = opGetKernelLocalSizeForSubgroupCount._paramSize;
                    elementType = opGetKernelLocalSizeForSubgroupCount._paramAlign;
                    eventId = opGetKernelLocalSizeForSubgroupCount._param;
                    destination = opGetKernelLocalSizeForSubgroupCount._invoke;
                    return new object[] {
                        target,
                        destination,
                        eventId,
                        componentType,
                        elementType};
                // This has the same layout as the work-group size query: [invoke, param, param
                // size, param align].
                case Tags.OpGetKernelMaxNumSubgroups:
                    Instruction.OpGetKernelMaxNumSubgroups opGetKernelMaxNumSubgroups = ((Instruction.OpGetKernelMaxNumSubgroups)(i));
                    target = opGetKernelMaxNumSubgroups._paramSize;
                    componentType = opGetKernelMaxNumSubgroups._paramAlign;
                    elementType = opGetKernelMaxNumSubgroups._param;
                    eventId = opGetKernelMaxNumSubgroups._invoke;
                    return new object[] {
                        eventId,
                        elementType,
                        target,
                        componentType};
                // Reports _op0 alone.
                case Tags.OpTypeNamedBarrier:
                    Instruction.OpTypeNamedBarrier opTypeNamedBarrier = ((Instruction.OpTypeNamedBarrier)(i));
                    target = opTypeNamedBarrier._op0;
                    return new object[] {
                        target};
                // Reports the sub-group count id alone.
                case Tags.OpNamedBarrierInitialize:
                    Instruction.OpNamedBarrierInitialize opNamedBarrierInitialize = ((Instruction.OpNamedBarrierInitialize)(i));
                    target = opNamedBarrierInitialize._subgroupCount;
                    return new object[] {
                        target};
                // Produces [named barrier, memory scope, semantics].
                case Tags.OpMemoryNamedBarrier:
                    Instruction.OpMemoryNamedBarrier opMemoryNamedBarrier = ((Instruction.OpMemoryNamedBarrier)(i));
                    semantics = opMemoryNamedBarrier._semantics;
                    target = opMemoryNamedBarrier._namedBarrier;
                    memory = opMemoryNamedBarrier._memory;
                    return new object[] {
                        target,
                        memory,
                        semantics};
                // The __process string goes through the shared string local as the only element.
                case Tags.OpModuleProcessed:
                    Instruction.OpModuleProcessed opModuleProcessed = ((Instruction.OpModuleProcessed)(i));
                    continuedSource = opModuleProcessed.__process;
                    return new object[] {
                        continuedSource};
                // This gives two elements, [entry point, mode], unlike the three-element
                // OpExecutionMode result.
                case Tags.OpExecutionModeId:
                    Instruction.OpExecutionModeId opExecutionModeId = ((Instruction.OpExecutionModeId)(i));
                    mode = opExecutionModeId._mode;
                    target = opExecutionModeId._entryPoint;
                    return new object[] {
                        target,
                        mode};
                // This gives two elements, [target, decoration].
                case Tags.OpDecorateId:
                    Instruction.OpDecorateId opDecorateId = ((Instruction.OpDecorateId)(i));
                    target = opDecorateId._target;
                    decoration = opDecorateId._op1;
                    return new object[] {
                        target,
                        decoration};
                // The ballot, first-invocation, all, any and all-equal cases each report one id.
                case Tags.OpSubgroupBallotKHR:
                    Instruction.OpSubgroupBallotKHR opSubgroupBallotKHR = ((Instruction.OpSubgroupBallotKHR)(i));
                    target = opSubgroupBallotKHR._predicate;
                    return new object[] {
                        target};
                case Tags.OpSubgroupFirstInvocationKHR:
                    Instruction.OpSubgroupFirstInvocationKHR opSubgroupFirstInvocationKHR = ((Instruction.OpSubgroupFirstInvocationKHR)(i));
                    target = opSubgroupFirstInvocationKHR._value;
                    return new object[] {
                        target};
                case Tags.OpSubgroupAllKHR:
                    Instruction.OpSubgroupAllKHR opSubgroupAllKHR = ((Instruction.OpSubgroupAllKHR)(i));
                    target = opSubgroupAllKHR._predicate;
                    return new object[] {
                        target};
                case Tags.OpSubgroupAnyKHR:
                    Instruction.OpSubgroupAnyKHR opSubgroupAnyKHR = ((Instruction.OpSubgroupAnyKHR)(i));
                    target = opSubgroupAnyKHR._predicate;
                    return new object[] {
                        target};
                case Tags.OpSubgroupAllEqualKHR:
                    Instruction.OpSubgroupAllEqualKHR opSubgroupAllEqualKHR = ((Instruction.OpSubgroupAllEqualKHR)(i));
                    target = opSubgroupAllEqualKHR._predicate;
                    return new object[] {
                        target};
                // Produces [value, index].
                case Tags.OpSubgroupReadInvocationKHR:
                    Instruction.OpSubgroupReadInvocationKHR opSubgroupReadInvocationKHR = ((Instruction.OpSubgroupReadInvocationKHR)(i));
                    target = opSubgroupReadInvocationKHR._value;
                    componentType = opSubgroupReadInvocationKHR._index;
                    return new object[] {
                        target,
                        componentType};
                // The non-uniform group operations use the same [execution, operation, x] layout
                // as the core group reductions.
                case Tags.OpGroupIAddNonUniformAMD:
                    Instruction.OpGroupIAddNonUniformAMD opGroupIAddNonUniformAMD = ((Instruction.OpGroupIAddNonUniformAMD)(i));
                    target = opGroupIAddNonUniformAMD._x;
                    operation = opGroupIAddNonUniformAMD._operation;
                    execution = opGroupIAddNonUniformAMD._execution;
                    return new object[] {
                        execution,
                        operation,
                        target};
                case Tags.OpGroupFAddNonUniformAMD:
                    Instruction.OpGroupFAddNonUniformAMD opGroupFAddNonUniformAMD = ((Instruction.OpGroupFAddNonUniformAMD)(i));
                    target = opGroupFAddNonUniformAMD._x;
                    operation = opGroupFAddNonUniformAMD._operation;
                    execution = opGroupFAddNonUniformAMD._execution;
                    return new object[] {
                        execution,
                        operation,
                        target};
                case Tags.OpGroupFMinNonUniformAMD:
                    Instruction.OpGroupFMinNonUniformAMD opGroupFMinNonUniformAMD = ((Instruction.OpGroupFMinNonUniformAMD)(i));
                    target = opGroupFMinNonUniformAMD._x;
                    operation = opGroupFMinNonUniformAMD._operation;
                    execution = opGroupFMinNonUniformAMD._execution;
                    return new object[] {
                        execution,
                        operation,
                        target};
                case Tags.OpGroupUMinNonUniformAMD:
                    Instruction.OpGroupUMinNonUniformAMD opGroupUMinNonUniformAMD = ((Instruction.OpGroupUMinNonUniformAMD)(i));
                    target = opGroupUMinNonUniformAMD._x;
                    operation = opGroupUMinNonUniformAMD._operation;
                    execution = opGroupUMinNonUniformAMD._execution;
                    return new object[] {
                        execution,
                        operation,
                        target};
                case Tags.OpGroupSMinNonUniformAMD:
                    Instruction.OpGroupSMinNonUniformAMD opGroupSMinNonUniformAMD = ((Instruction.OpGroupSMinNonUniformAMD)(i));
                    target = opGroupSMinNonUniformAMD._x;
                    operation = opGroupSMinNonUniformAMD._operation;
                    execution = opGroupSMinNonUniformAMD._execution;
                    return new object[] {
                        execution,
                        operation,
                        target};
                case Tags.OpGroupFMaxNonUniformAMD:
                    Instruction.OpGroupFMaxNonUniformAMD opGroupFMaxNonUniformAMD = ((Instruction.OpGroupFMaxNonUniformAMD)(i));
                    target = opGroupFMaxNonUniformAMD._x;
                    operation = opGroupFMaxNonUniformAMD._operation;
                    execution = opGroupFMaxNonUniformAMD._execution;
                    return new object[] {
                        execution,
                        operation,
                        target};
                case Tags.OpGroupUMaxNonUniformAMD:
                    Instruction.OpGroupUMaxNonUniformAMD opGroupUMaxNonUniformAMD = ((Instruction.OpGroupUMaxNonUniformAMD)(i));
                    target = opGroupUMaxNonUniformAMD._x;
                    operation = opGroupUMaxNonUniformAMD._operation;
                    execution = opGroupUMaxNonUniformAMD._execution;
                    return new object[] {
                        execution,
                        operation,
                        target};
                case Tags.OpGroupSMaxNonUniformAMD:
                    Instruction.OpGroupSMaxNonUniformAMD opGroupSMaxNonUniformAMD = ((Instruction.OpGroupSMaxNonUniformAMD)(i));
                    target = opGroupSMaxNonUniformAMD._x;
                    operation = opGroupSMaxNonUniformAMD._operation;
                    execution = opGroupSMaxNonUniformAMD._execution;
                    return new object[] {
                        execution,
                        operation,
                        target};
                // Any tag without a case above falls here and returns the shared empty array. An
                // unlisted instruction therefore cannot be told apart from one that reports no
                // operands. Adding a case means picking a fixed element order that callers can
                // depend on.
                default:
                    return global::System.Array.Empty<object>();
            }
        }
    }
}

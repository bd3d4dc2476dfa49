/*
 * Splits one long curried function, which returns a string, into single-argument stages, one class
 * per stage. Each stage holds the function still to be applied. When a stage gets one argument, it
 * passes that argument to the held function and wraps the shorter result in the class that fits
 * the type of the next argument. PartiallyAppliedFunction takes a uint and hands the rest to
 * FloatPartial. FloatPartial takes a float and hands the rest to FloatStep. The stages share no
 * state, so arguments must arrive in the exact order spelled out by the nested generic types.
 */
using Jallador.Base;
using Microsoft.FSharp.Core;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Security.Cryptography;

namespace Closures {
    internal static partial class CurryHelpers {
        internal sealed partial class FloatPartial : FSharpFunc<float,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<V2f,FSharpFunc<V2f,FSharpFunc<float,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<ulong,FSharpFunc<ulong,FSharpFunc<ulong,string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> {
            /// <summary>
            /// Receives the first of 32 remaining arguments, so 31 are left afterwards. The value
            /// is not checked here: any float, including NaN or infinity, is passed on to the held
            /// function unchanged.
            /// </summary>
            public override FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<V2f,FSharpFunc<V2f,FSharpFunc<float,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<ulong,FSharpFunc<ulong,FSharpFunc<ulong,string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> Invoke(float value) {
                // Step is the field holding the curried function that was wrapped when this stage
                // was built.
                // The rest of the chain also starts with a float, so it is wrapped in FloatStep
                // and not in another FloatPartial.
                return new FloatStep(Step.Invoke(value));
            }
        }
        /// <summary>
        /// Stage that holds a 33-argument chain which starts with a uint. Because it is marked
        /// Serializable, serializing an instance also takes in the held function through its field.
        /// </summary>
        [Serializable]
        internal sealed class PartiallyAppliedFunction : FSharpFunc<uint,FSharpFunc<float,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<V2f,FSharpFunc<V2f,FSharpFunc<float,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<ulong,FSharpFunc<ulong,FSharpFunc<ulong,string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> {
            /// <summary>
            /// The function still waiting for all 33 arguments. It is hidden from debugger variable
            /// windows. It is public and not readonly, so it can be reassigned after construction.
            /// Invoke reads it at call time, so a later assignment changes what every following
            /// call applies. If the field is null, Invoke throws a NullReferenceException on its
            /// first call.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<uint,FSharpFunc<float,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<V2f,FSharpFunc<V2f,FSharpFunc<float,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<ulong,FSharpFunc<ulong,FSharpFunc<ulong,string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> step;

            /// <summary>
            /// Only code in the same assembly can build this stage. The debugger treats the
            /// constructor as non-user code. The argument is not checked for null, so a null is
            /// accepted here and only fails when Invoke is first called.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            internal PartiallyAppliedFunction(FSharpFunc<uint,FSharpFunc<float,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<V2f,FSharpFunc<V2f,FSharpFunc<float,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<ulong,FSharpFunc<ulong,FSharpFunc<ulong,string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> step) {
                // Keeps a reference to the caller's function object, not a clone, so the caller
                // and this stage share the same instance.
                this.step = step;
            }

            /// <summary>
            /// Each call builds a new FloatPartial and leaves this stage unchanged. One
            /// PartiallyAppliedFunction can therefore be invoked several times with different uint
            /// values, and each call starts its own chain from the same prefix. For example,
            /// Invoke(1u) and Invoke(2u) give two independent stages, each now expecting a float.
            /// The result is never null at this level, because a new object is always returned. Any
            /// failure inside step.Invoke propagates to the caller without being caught.
            /// </summary>
            public override FSharpFunc<float,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<V2f,FSharpFunc<V2f,FSharpFunc<float,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<ulong,FSharpFunc<ulong,FSharpFunc<ulong,string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> Invoke(uint value) {
                // The order of arguments is fixed by the nested type. Feeding a value one position
                // early or late will not compile, because each stage takes exactly one parameter
                // type.
                // The remaining function starts with a float, so it is wrapped in FloatPartial.
                // Example: 33 parameters go in, one uint is used, and 32 remain.
                return new FloatPartial(step.Invoke(value));
            }
        }
        [Serializable]
        internal sealed partial class IntArgumentClosure : FSharpFunc<int,FSharpFunc<uint,FSharpFunc<float,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<V2f,FSharpFunc<V2f,FSharpFunc<float,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<ulong,FSharpFunc<ulong,FSharpFunc<ulong,string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> {
            /// <summary>
            /// The held function takes 34 arguments and starts with an int. Once the int is
            /// removed, the remaining type is exactly the type that PartiallyAppliedFunction's
            /// constructor accepts. The same rules apply as for that class's field: it is hidden
            /// from the debugger, it is public and can be reassigned, and it is not checked for
            /// null.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,FSharpFunc<uint,FSharpFunc<float,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<V2f,FSharpFunc<V2f,FSharpFunc<float,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<ulong,FSharpFunc<ulong,FSharpFunc<ulong,string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> step;

            /// <summary>
            /// This constructor is internal and marked as non-user code, like the other stage's
            /// constructor. It accepts null without complaint.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            internal IntArgumentClosure(FSharpFunc<int,FSharpFunc<uint,FSharpFunc<float,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<Jallador.Rendering.Vulkan.VkSampleCountFlags,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<V2f,FSharpFunc<V2f,FSharpFunc<float,FSharpFunc<float,FSharpFunc<uint,FSharpFunc<uint,FSharpFunc<ulong,FSharpFunc<ulong,FSharpFunc<ulong,string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> step) {
                // Only stores the reference. No argument is applied at construction, so nothing in
                // the chain runs until a stage is invoked.
                this.step = step;
            }
        }
    }
}

/*
 * Applies arguments one at a time to two curried F# functions that end in a string. Each partial
 * result is wrapped in a sealed FSharpFunc subclass whose type lists exactly the arguments still
 * owed. One chain starts from a VkStructureType and continues through nint and uint values. The
 * other starts from two uint values and continues through polygon mode, cull mode flags, front
 * face, a uint and four floats. Each Invoke passes its argument to the wrapped Inner function at
 * once and hands the returned function to the next wrapper, so the inner function runs at every
 * step. The final string is whatever the innermost function returns, and no wrapper formats or
 * inspects values.
 */
using System;
using Microsoft.FSharp.Core;

namespace Closures
{
  internal static partial class CurryHelpers
  {
    /// <summary>
    /// Fourth step of the structure-type chain: takes a uint and leaves nint, uint, nint. From the
    /// start, applying VkStructureType, nint and uint gives PartialNintClosure, then
    /// PartialUintUintClosure, then this wrapper.
    /// </summary>
    [Serializable]
    internal sealed class PartialUintNintClosure : FSharpFunc<uint, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<nint, string>>>> {
      /// <summary>
      /// Public and writable, and Invoke reads it on each call, so replacing it changes later
      /// results. A null here only shows up as an exception once Invoke runs.
      /// </summary>
      public FSharpFunc<uint, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<nint, string>>>> Inner;
      internal PartialUintNintClosure (FSharpFunc<uint, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<nint, string>>>> inner)  => this.Inner = inner;
      public override FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<nint, string>>> Invoke (uint arg40) {
        // Nothing is cached. Calling Invoke twice on one wrapper applies Inner twice and returns
        // two separate wrappers.
        // The next wrapper's type must match the remaining argument list exactly. Here nint, uint
        // and nint remain.
        return new PartialNintUintNintClosure(this.Inner.Invoke(arg40));
      }
    }
    /// <summary>
    /// Third step: five arguments remain (uint, uint, nint, uint, nint), and one Invoke leaves
    /// four.
    /// </summary>
    [Serializable]
    internal sealed class PartialUintUintClosure : FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<nint, string>>>>> {
      public FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<nint, string>>>>> Inner;
      internal PartialUintUintClosure (FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<nint, string>>>>> inner)  => this.Inner = inner;
      public override FSharpFunc<uint, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<nint, string>>>> Invoke (uint arg30) {
        // The uint applied here is the first of the two consecutive uint arguments. The second is
        // taken by PartialUintNintClosure.
        return new PartialUintNintClosure(this.Inner.Invoke(arg30));
      }
    }
    /// <summary>
    /// Second step of the structure-type chain, reached after the VkStructureType is applied, with
    /// six arguments remaining.
    /// </summary>
    [Serializable]
    internal sealed class PartialNintClosure : FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<nint, string>>>>>> {
      public FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<nint, string>>>>>> Inner;
      internal PartialNintClosure (FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<nint, string>>>>>> inner)  => this.Inner = inner;
      public override FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<nint, string>>>>> Invoke (nint arg20) {
        return new PartialUintUintClosure(this.Inner.Invoke(arg20));
      }
    }
    /// <summary>
    /// Entry to the structure-type chain, covering all seven arguments. Applying them one by one
    /// yields PartialNintClosure, PartialUintUintClosure, PartialUintNintClosure and then
    /// PartialNintUintNintClosure, with three arguments still owed at that point.
    /// </summary>
    [Serializable]
    internal sealed class PartialVkStructureTypeClosure : FSharpFunc<Jallador.Rendering.Vulkan.VkStructureType, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<nint, string>>>>>>> {
      public FSharpFunc<Jallador.Rendering.Vulkan.VkStructureType, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<nint, string>>>>>>> Inner;
      internal PartialVkStructureTypeClosure (FSharpFunc<Jallador.Rendering.Vulkan.VkStructureType, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<nint, string>>>>>>> inner)  => this.Inner = inner;
      public override FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<nint, FSharpFunc<uint, FSharpFunc<nint, string>>>>>> Invoke (Jallador.Rendering.Vulkan.VkStructureType arg10) {
        // The VkStructureType value is forwarded as given, and no check is made on which member it
        // holds.
        return new PartialNintClosure(this.Inner.Invoke(arg10));
      }
    }
    /// <summary>
    /// Last link of the float chain: takes the final float and returns Inner's string unchanged.
    /// Like every wrapper here it is Serializable, and because Inner is an instance field,
    /// serializing the wrapper also requires Inner's runtime type to be serializable.
    /// </summary>
    [Serializable]
    internal sealed class FloatToStringClosure : FSharpFunc<float, string> {
      public FSharpFunc<float, string> Inner;
      internal FloatToStringClosure (FSharpFunc<float, string> inner)  => this.Inner = inner;
      public override string Invoke (float arg130) => this.Inner.Invoke(arg130);
    }
    /// <summary>
    /// Two floats remain, and Invoke consumes one, leaving FloatToStringClosure for the last.
    /// </summary>
    [Serializable]
    internal sealed class PartialFloatClosure : FSharpFunc<float, FSharpFunc<float, string>> {
      public FSharpFunc<float, FSharpFunc<float, string>> Inner;
      internal PartialFloatClosure (FSharpFunc<float, FSharpFunc<float, string>> inner)  => this.Inner = inner;
      public override FSharpFunc<float, string> Invoke (float arg120) {
        return new FloatToStringClosure(this.Inner.Invoke(arg120));
      }
    }
    /// <summary>
    /// Three floats remain, and one Invoke leaves PartialFloatClosure with two.
    /// </summary>
    [Serializable]
    internal sealed class PartialFloatFloatClosure : FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>> {
      public FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>> Inner;
      internal PartialFloatFloatClosure (FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>> inner)  => this.Inner = inner;
      public override FSharpFunc<float, FSharpFunc<float, string>> Invoke (float arg110) {
        return new PartialFloatClosure(this.Inner.Invoke(arg110));
      }
    }
    /// <summary>
    /// Takes four floats in turn before yielding the string. This is the tail of the polygon chain
    /// once the front face and the uint after it have been applied.
    /// </summary>
    [Serializable]
    internal sealed class PartialFloatFloatFloatClosure : FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>> {
      public FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>> Inner;
      internal PartialFloatFloatFloatClosure (FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>> inner)  => this.Inner = inner;
      public override FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>> Invoke (float arg100) {
        return new PartialFloatFloatClosure(this.Inner.Invoke(arg100));
      }
    }
    /// <summary>
    /// Takes a uint followed by four floats. Invoke applies the uint and leaves
    /// PartialFloatFloatFloatClosure with the four floats.
    /// </summary>
    [Serializable]
    internal sealed class PartialUintFloatFloatFloatClosure : FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>> {
      public FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>> Inner;
      internal PartialUintFloatFloatFloatClosure (FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>> inner)  => this.Inner = inner;
      /// <summary>
      /// The float arguments pass through as given, so NaN or infinite values reach the innermost
      /// function untouched.
      /// </summary>
      public override FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>> Invoke (uint arg90) {
        return new PartialFloatFloatFloatClosure(this.Inner.Invoke(arg90));
      }
    }
    /// <summary>
    /// Six arguments remain: front face, uint and four floats.
    /// </summary>
    [Serializable]
    internal sealed class PartialFrontFaceClosure : FSharpFunc<Jallador.Rendering.Vulkan.VkFrontFace, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>> {
      public FSharpFunc<Jallador.Rendering.Vulkan.VkFrontFace, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>> Inner;
      internal PartialFrontFaceClosure (FSharpFunc<Jallador.Rendering.Vulkan.VkFrontFace, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>> inner)  => this.Inner = inner;
      public override FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>> Invoke (Jallador.Rendering.Vulkan.VkFrontFace arg80) {
        return new PartialUintFloatFloatFloatClosure(this.Inner.Invoke(arg80));
      }
    }
    /// <summary>
    /// Seven remain, starting with cull mode flags. The flags value is passed on as given, with no
    /// check on which bits are set, so combined or zero flags reach Inner as they are.
    /// </summary>
    [Serializable]
    internal sealed class PartialCullModeFrontFaceClosure : FSharpFunc<Jallador.Rendering.Vulkan.VkCullModeFlags, FSharpFunc<Jallador.Rendering.Vulkan.VkFrontFace, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>>> {
      public FSharpFunc<Jallador.Rendering.Vulkan.VkCullModeFlags, FSharpFunc<Jallador.Rendering.Vulkan.VkFrontFace, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>>> Inner;
      internal PartialCullModeFrontFaceClosure (FSharpFunc<Jallador.Rendering.Vulkan.VkCullModeFlags, FSharpFunc<Jallador.Rendering.Vulkan.VkFrontFace, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>>> inner)  => this.Inner = inner;
      public override FSharpFunc<Jallador.Rendering.Vulkan.VkFrontFace, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>> Invoke (Jallador.Rendering.Vulkan.VkCullModeFlags arg70) {
        return new PartialFrontFaceClosure(this.Inner.Invoke(arg70));
      }
    }
    /// <summary>
    /// Eight remain, starting with polygon mode.
    /// </summary>
    [Serializable]
    internal sealed class PartialPolygonModeClosure : FSharpFunc<Jallador.Rendering.Vulkan.VkPolygonMode, FSharpFunc<Jallador.Rendering.Vulkan.VkCullModeFlags, FSharpFunc<Jallador.Rendering.Vulkan.VkFrontFace, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>>>> {
      public FSharpFunc<Jallador.Rendering.Vulkan.VkPolygonMode, FSharpFunc<Jallador.Rendering.Vulkan.VkCullModeFlags, FSharpFunc<Jallador.Rendering.Vulkan.VkFrontFace, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>>>> Inner;
      internal PartialPolygonModeClosure (FSharpFunc<Jallador.Rendering.Vulkan.VkPolygonMode, FSharpFunc<Jallador.Rendering.Vulkan.VkCullModeFlags, FSharpFunc<Jallador.Rendering.Vulkan.VkFrontFace, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>>>> inner)  => this.Inner = inner;
      public override FSharpFunc<Jallador.Rendering.Vulkan.VkCullModeFlags, FSharpFunc<Jallador.Rendering.Vulkan.VkFrontFace, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>>> Invoke (Jallador.Rendering.Vulkan.VkPolygonMode arg60) {
        return new PartialCullModeFrontFaceClosure(this.Inner.Invoke(arg60));
      }
    }
    /// <summary>
    /// Nine remain: uint, polygon mode, cull mode flags, front face, uint and four floats. Applying
    /// them in turn passes through PartialPolygonModeClosure, PartialCullModeFrontFaceClosure,
    /// PartialFrontFaceClosure, PartialUintFloatFloatFloatClosure, PartialFloatFloatFloatClosure,
    /// PartialFloatFloatClosure, PartialFloatClosure and FloatToStringClosure, and the ninth
    /// argument produces the string.
    /// </summary>
    [Serializable]
    internal sealed class PartialUintPolygonModeClosure : FSharpFunc<uint, FSharpFunc<Jallador.Rendering.Vulkan.VkPolygonMode, FSharpFunc<Jallador.Rendering.Vulkan.VkCullModeFlags, FSharpFunc<Jallador.Rendering.Vulkan.VkFrontFace, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>>>>> {
      public FSharpFunc<uint, FSharpFunc<Jallador.Rendering.Vulkan.VkPolygonMode, FSharpFunc<Jallador.Rendering.Vulkan.VkCullModeFlags, FSharpFunc<Jallador.Rendering.Vulkan.VkFrontFace, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>>>>> Inner;
      internal PartialUintPolygonModeClosure (FSharpFunc<uint, FSharpFunc<Jallador.Rendering.Vulkan.VkPolygonMode, FSharpFunc<Jallador.Rendering.Vulkan.VkCullModeFlags, FSharpFunc<Jallador.Rendering.Vulkan.VkFrontFace, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>>>>> inner)  => this.Inner = inner;
      /// <summary>
      /// Each link's Invoke return type must equal the next wrapper's base type, so inserting or
      /// reordering an argument means changing every wrapper from that point down to
      /// FloatToStringClosure.
      /// </summary>
      public override FSharpFunc<Jallador.Rendering.Vulkan.VkPolygonMode, FSharpFunc<Jallador.Rendering.Vulkan.VkCullModeFlags, FSharpFunc<Jallador.Rendering.Vulkan.VkFrontFace, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>>>> Invoke (uint arg50) {
        return new PartialPolygonModeClosure(this.Inner.Invoke(arg50));
      }
    }
    [Serializable]
    internal sealed partial class PartialUintUintPolygonClosure : FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<Jallador.Rendering.Vulkan.VkPolygonMode, FSharpFunc<Jallador.Rendering.Vulkan.VkCullModeFlags, FSharpFunc<Jallador.Rendering.Vulkan.VkFrontFace, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>>>>>> {
      /// <summary>
      /// Holds the whole ten-argument function, two uint values first. Its type has one more
      /// leading uint than the function that PartialUintPolygonModeClosure wraps.
      /// </summary>
      public FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<Jallador.Rendering.Vulkan.VkPolygonMode, FSharpFunc<Jallador.Rendering.Vulkan.VkCullModeFlags, FSharpFunc<Jallador.Rendering.Vulkan.VkFrontFace, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>>>>>> Inner;
    }
  }
}

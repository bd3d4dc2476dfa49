/*
 * Builds a chain of one-argument wrappers over an F# curried function that takes a long run of
 * int, uint, float, VkSampleCountFlags, V2f and ulong values and finally yields a string. Each
 * wrapper holds the function it was built from, applies the one argument it receives, and wraps
 * the remainder in the wrapper whose type matches the next parameter. A value flows from
 * CurriedIntStage's int-first function type, to UintArgumentClosure for the uint, to
 * IntArgumentClosure for the int, and on to PartiallyAppliedFunction. No state is shared between
 * wrappers; each instance owns only the function reference it was given.
 */
namespace Closures
{
  using System;
  using System.Diagnostics;
  using Microsoft.FSharp.Core;
  using Jallador.Base;
  using Jallador.Rendering.Vulkan;

  internal static partial class CurryHelpers
  {
    internal sealed partial class IntArgumentClosure : FSharpFunc<int, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<V2f, FSharpFunc<V2f, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<ulong, FSharpFunc<ulong, FSharpFunc<ulong, string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>
    {
      /// <summary>
      /// Applies the int to the captured step. The remainder's first parameter is uint, so it is
      /// handed to a PartiallyAppliedFunction and the caller continues the chain by passing a uint
      /// next. The declared return type must match the step's result exactly, or the wrapping
      /// constructor call will not compile.
      /// </summary>
      public override FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<V2f, FSharpFunc<V2f, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<ulong, FSharpFunc<ulong, FSharpFunc<ulong, string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> Invoke(int argument)
      {
        // The step is called exactly once per argument. Whatever it returns is passed on
        // unchanged.
        // No text is built at this step. The summary string only exists once all 33 values that
        // follow this int have been applied. Until then each call just returns a further partial
        // stage.
        return new CurryHelpers.PartiallyAppliedFunction(this.step.Invoke(argument));
      }
    }

    /// <summary>
    /// The stage for a function whose first two parameters are uint and then int. Marking the class
    /// Serializable lets runtime serializers accept it, but they still need the captured function
    /// in the field to be serializable as well.
    /// </summary>
    [Serializable]
    internal sealed class UintArgumentClosure : FSharpFunc<uint, FSharpFunc<int, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<V2f, FSharpFunc<V2f, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<ulong, FSharpFunc<ulong, FSharpFunc<ulong, string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>
    {
      /// <summary>
      /// This field is the only state in this class. It is set once by the constructor.
      /// DebuggerBrowsable Never hides it from debugger variable windows, so inspecting a stage
      /// shows no captured function.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<uint, FSharpFunc<int, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<V2f, FSharpFunc<V2f, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<ulong, FSharpFunc<ulong, FSharpFunc<ulong, string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> innerFunction;

      /// <summary>
      /// The constructor is internal, so only this assembly can create stages. It does no null
      /// check. A null function is therefore accepted here and only fails, with a
      /// NullReferenceException, when Invoke is first called.
      /// </summary>
      [DebuggerNonUserCode]
      internal UintArgumentClosure(FSharpFunc<uint, FSharpFunc<int, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<V2f, FSharpFunc<V2f, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<ulong, FSharpFunc<ulong, FSharpFunc<ulong, string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> innerFunction)
      {
        // The reference is stored as given. The stage and its caller share the same function
        // object rather than a copy.
        this.innerFunction = innerFunction;
      }

      /// <summary>
      /// Example: for a stage s, s.Invoke(5u) returns an IntArgumentClosure. Calling Invoke(-2) on
      /// that returns a PartiallyAppliedFunction that waits for a uint. Both values are applied in
      /// the order they arrive and are never inspected or checked here.
      /// </summary>
      public override FSharpFunc<int, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<V2f, FSharpFunc<V2f, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<ulong, FSharpFunc<ulong, FSharpFunc<ulong, string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> Invoke(uint argument)
      {
        // The inner function runs on every Invoke and the field is never reassigned. That lets one
        // stage be applied to several different values, each call giving its own independent
        // remainder.
        // The remainder's next parameter is int, so it is wrapped in the int-taking stage. If the
        // order of limit values in the signature changes, the wrapper chosen here has to change
        // with it, or the types will not line up.
        return new CurryHelpers.IntArgumentClosure(this.innerFunction.Invoke(argument));
      }
    }

    [Serializable]
    internal sealed partial class CurriedIntStage : FSharpFunc<int, FSharpFunc<uint, FSharpFunc<int, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<V2f, FSharpFunc<V2f, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<ulong, FSharpFunc<ulong, FSharpFunc<ulong, string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>
    {
      /// <summary>
      /// This function type is one int parameter ahead of the one UintArgumentClosure takes.
      /// Applying an int to it yields exactly the uint-then-int function that UintArgumentClosure
      /// wraps, which is how this stage joins the chain. As a public field it can also be read or
      /// replaced from outside the class.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<uint, FSharpFunc<int, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<V2f, FSharpFunc<V2f, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<ulong, FSharpFunc<ulong, FSharpFunc<ulong, string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> InnerFunction;

      /// <summary>
      /// Like the other stage constructors, it accepts the function without checking it. A null
      /// value is not rejected here.
      /// </summary>
      [DebuggerNonUserCode]
      internal CurriedIntStage(FSharpFunc<int, FSharpFunc<uint, FSharpFunc<int, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<VkSampleCountFlags, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<V2f, FSharpFunc<V2f, FSharpFunc<float, FSharpFunc<float, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<ulong, FSharpFunc<ulong, FSharpFunc<ulong, string>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> innerFunction)
      {
        // The assignment stores the caller's reference rather than a copy, so this stage shares
        // the same function object with whoever built it.
        this.InnerFunction = innerFunction;
      }
    }
  }
}

/*
 * Defines the state-monad building blocks that emit IL for small forwarding and return stubs. Each
 * factory class takes unit and yields a step, and the bind-state classes pair a factory with an
 * instruction step and run them through State.bind. LerpArg0Factory starts a chain that emits
 * ldarg 0, ldarg 1, ldarg 2, a call to the stored MethodInfo and ret, so the generated method
 * passes its first three arguments to that method and returns its result. ReturnBindFactory and
 * UnitReturnFactory close chains with ret and a unit result. The IL2026 trimming warning stays
 * disabled until the restore at the end.
 */
#nullable enable
#pragma warning disable IL2026 // Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code

using Jallador.Base.IL;
using Jallador.Base.IL.Frontend;
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using IL = Jallador.Base.IL.Frontend.IL;
using State = Jallador.Base.IL.StateMonad.State;
using Step = Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>;
using StepFactory = Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>>;

namespace Jallador.Volumes
{
    public static partial class VolumeStoreUtils
    {
        internal sealed partial class ChainBindState : Step
        {
            internal ChainBindState(StepFactory first, Step rest)
            {
                First = first;
                Rest = rest;
            }

            /// <summary>
            /// Runs Rest, then the step that First returns, threading the state through both; every
            /// bind-state class in this file has this same body.
            /// </summary>
            public override Tuple<CodeGenState, Unit> Invoke(CodeGenState s)
            {
                return State.bind<Unit, CodeGenState, Unit>(First, Rest, s);
            }
        }

        [Serializable]
        internal sealed class ReturnChainFactory : StepFactory
        {
            /// <summary>
            /// The class holds no state, so one shared instance serves every chain.
            /// </summary>
            internal static readonly ReturnChainFactory Instance = new ReturnChainFactory();

            internal ReturnChainFactory()
            {
            }

            /// <summary>
            /// Ends the Lerp chain with ret after the call, then continues into
            /// IdentityStepFactory.
            /// </summary>
            public override Step Invoke(Unit _)
            {
                StepFactory first = IdentityStepFactory.Instance;
                Step rest = IL.ret;
                return new ChainBindState(first, rest);
            }
        }

        [Serializable]
        internal sealed class CallBindState : Step
        {
            public StepFactory First;
            public Step Rest;

            internal CallBindState(StepFactory first, Step rest)
            {
                First = first;
                Rest = rest;
            }

            public override Tuple<CodeGenState, Unit> Invoke(CodeGenState s)
            {
                return State.bind<Unit, CodeGenState, Unit>(First, Rest, s);
            }
        }

        [Serializable]
        internal sealed class LerpCallFactory2 : StepFactory
        {
            /// <summary>
            /// The call consumes the three values pushed before it, so this method's signature
            /// (counting this for an instance method) must take three values whose types match
            /// arguments 0 to 2 in order.
            /// </summary>
            public MethodInfo mLerp;

            internal LerpCallFactory2(MethodInfo mLerp)
            {
                this.mLerp = mLerp;
            }

            /// <summary>
            /// Emits call mLerp after the three loads, then hands off to ReturnChainFactory for the
            /// ret.
            /// </summary>
            public override Step Invoke(Unit _)
            {
                StepFactory first = ReturnChainFactory.Instance;
                Step rest = IL.call(mLerp);
                return new CallBindState(first, rest);
            }
        }

        [Serializable]
        internal sealed class LerpArg2BindState : Step
        {
            public StepFactory First;
            public Step Rest;

            internal LerpArg2BindState(StepFactory first, Step rest)
            {
                First = first;
                Rest = rest;
            }

            public override Tuple<CodeGenState, Unit> Invoke(CodeGenState s)
            {
                return State.bind<Unit, CodeGenState, Unit>(First, Rest, s);
            }
        }

        [Serializable]
        internal sealed class LerpArg2Factory : StepFactory
        {
            /// <summary>
            /// Passed along unchanged, so the call step at the end of the chain receives the same
            /// method.
            /// </summary>
            public MethodInfo mLerp;

            internal LerpArg2Factory(MethodInfo mLerp)
            {
                this.mLerp = mLerp;
            }

            /// <summary>
            /// Emits ldarg 2, the last operand, then moves on to the call step.
            /// </summary>
            public override Step Invoke(Unit _)
            {
                StepFactory first = new LerpCallFactory2(mLerp);
                Step rest = IL.ldarg(2);
                return new LerpArg2BindState(first, rest);
            }
        }

        [Serializable]
        internal sealed class LerpArg1BindState : Step
        {
            public StepFactory First;
            public Step Rest;

            internal LerpArg1BindState(StepFactory first, Step rest)
            {
                First = first;
                Rest = rest;
            }

            public override Tuple<CodeGenState, Unit> Invoke(CodeGenState s)
            {
                return State.bind<Unit, CodeGenState, Unit>(First, Rest, s);
            }
        }

        [Serializable]
        internal sealed class LerpArg1Factory : StepFactory
        {
            public MethodInfo mLerp;

            internal LerpArg1Factory(MethodInfo mLerp)
            {
                this.mLerp = mLerp;
            }

            /// <summary>
            /// Emits ldarg 1, the middle operand.
            /// </summary>
            public override Step Invoke(Unit _)
            {
                StepFactory first = new LerpArg2Factory(mLerp);
                Step rest = IL.ldarg(1);
                return new LerpArg1BindState(first, rest);
            }
        }

        [Serializable]
        internal sealed class LerpArg0BindState : Step
        {
            public StepFactory First;
            public Step Rest;

            internal LerpArg0BindState(StepFactory first, Step rest)
            {
                First = first;
                Rest = rest;
            }

            public override Tuple<CodeGenState, Unit> Invoke(CodeGenState s)
            {
                return State.bind<Unit, CodeGenState, Unit>(First, Rest, s);
            }
        }

        [Serializable]
        internal sealed class LerpArg0Factory : StepFactory
        {
            public MethodInfo mLerp;

            internal LerpArg0Factory(MethodInfo mLerp)
            {
                this.mLerp = mLerp;
            }

            /// <summary>
            /// Chain entry: emits ldarg 0 first, so the arguments reach mLerp in their original
            /// order.
            /// </summary>
            public override Step Invoke(Unit _)
            {
                StepFactory first = new LerpArg1Factory(mLerp);
                Step rest = IL.ldarg(0);
                return new LerpArg0BindState(first, rest);
            }
        }

        [Serializable]
        internal sealed class UnitInvokeState : Step
        {
            public StepFactory First;

            internal UnitInvokeState(StepFactory first)
            {
                First = first;
            }

            /// <summary>
            /// Applies First to unit and the resulting step to s in one call through InvokeFast,
            /// emitting nothing of its own.
            /// </summary>
            public override Tuple<CodeGenState, Unit> Invoke(CodeGenState s)
            {
                return FSharpFunc<Unit, CodeGenState>.InvokeFast<Tuple<CodeGenState, Unit>>(First, null, s);
            }
        }

        [Serializable]
        internal sealed class UnitReturnState : Step
        {
            internal static readonly UnitReturnState Instance = new UnitReturnState();

            internal UnitReturnState()
            {
            }

            /// <summary>
            /// Emits nothing: returns the incoming state unchanged with a null unit, the runtime
            /// form of F# unit.
            /// </summary>
            public override Tuple<CodeGenState, Unit> Invoke(CodeGenState s)
            {
                return new Tuple<CodeGenState, Unit>(s, null);
            }
        }

        [Serializable]
        internal sealed class UnitReturnFactory : StepFactory
        {
            internal static readonly UnitReturnFactory Instance = new UnitReturnFactory();

            internal UnitReturnFactory()
            {
            }

            /// <summary>
            /// Always returns the shared UnitReturnState, so a chain can end without allocating.
            /// </summary>
            public override Step Invoke(Unit _)
            {
                return UnitReturnState.Instance;
            }
        }

        [Serializable]
        internal sealed class ReturnBindState : Step
        {
            public StepFactory First;
            public Step Rest;

            internal ReturnBindState(StepFactory first, Step rest)
            {
                First = first;
                Rest = rest;
            }

            public override Tuple<CodeGenState, Unit> Invoke(CodeGenState s)
            {
                return State.bind<Unit, CodeGenState, Unit>(First, Rest, s);
            }
        }

        [Serializable]
        internal sealed class ReturnBindFactory : StepFactory
        {
            internal static readonly ReturnBindFactory Instance = new ReturnBindFactory();

            internal ReturnBindFactory()
            {
            }

            /// <summary>
            /// Emits ret and closes the chain with UnitReturnFactory.
            /// </summary>
            public override Step Invoke(Unit _)
            {
                StepFactory first = UnitReturnFactory.Instance;
                Step rest = IL.ret;
                return new ReturnBindState(first, rest);
            }
        }

        [Serializable]
        internal sealed class BindStateClosure : Step
        {
            public StepFactory First;
            public Step Rest;

            internal BindStateClosure(StepFactory first, Step rest)
            {
                First = first;
                Rest = rest;
            }

            public override Tuple<CodeGenState, Unit> Invoke(CodeGenState s)
            {
                // Same bind as the other state classes; LoadArg2ReturnThunk uses it to place ldarg
                // 2 before the ReturnBindFactory tail.
                return State.bind<Unit, CodeGenState, Unit>(First, Rest, s);
            }
        }

        [Serializable]
        internal sealed partial class LoadArg2ReturnThunk : StepFactory
        {
            /// <summary>
            /// Takes no arguments; LoadArg2ReturnThunk.Instance is created once with it.
            /// </summary>
            internal LoadArg2ReturnThunk()
            {
            }
        }
    }
}
#pragma warning restore IL2026

/*
 * Supplies Lerp<a>'s static interpolation functions, a threshold selector that picks one of two
 * values by t, and state-passing code-generation closures over CodeGenState. Each step closure
 * maps a CodeGenState to a tuple of new state and unit, and each factory maps unit to such a step,
 * so they compose through StateMonad.State.bind. The factories nest from Arg0LoadFactory through
 * Arg1LoadFactory, LerpCallSequence, LerpCallFactory and RetSequenceFactory, carrying one mLerp
 * MethodInfo down the chain. The chain covers loading arguments 0 to 2, calling mLerp and
 * returning. The Lerp<a> getters share a static initState counter and refuse to return a field
 * before its stage is reached.
 */
using System;
using Jallador.Base;
using StateStep = Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>;
using StepFactory = Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>>;
using StepResult = System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>;

namespace Jallador.Volumes;

public static partial class VolumeStoreUtils
{
    public partial class Lerp<a>
    {
        /// <summary>
        /// Readable only once initState is at least 4. The other getters need 1 and 2, so any state
        /// that passes this check also passes theirs.
        /// </summary>
        public static Microsoft.FSharp.Core.FSharpFunc<double, Microsoft.FSharp.Core.FSharpFunc<a, Microsoft.FSharp.Core.FSharpFunc<a, a>>> Max
        {
            get
            {
                if (initState < 4)
                {
                    // FailStaticInit throws, so a read made before the counter advances fails
                    // instead of returning the unset field.
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                }
                return max;
            }
        }

        /// <summary>
        /// Needs initState of only 1, so it becomes readable before LerpFilterNan (2) and Max (4).
        /// </summary>
        public static Microsoft.FSharp.Core.FSharpFunc<double, Microsoft.FSharp.Core.FSharpFunc<a, Microsoft.FSharp.Core.FSharpFunc<a, a>>> LerpFunction
        {
            get
            {
                if (initState < 1)
                {
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                }
                return lerp;
            }
        }

        public static Microsoft.FSharp.Core.FSharpFunc<double, Microsoft.FSharp.Core.FSharpFunc<a, Microsoft.FSharp.Core.FSharpFunc<a, a>>> LerpFilterNan
        {
            get
            {
                if (initState < 2)
                {
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                }
                return lerpFilterNan;
            }
        }
    }

    /// <summary>
    /// Inherits the optimized three-argument closure base so a call with t, c and b together can go
    /// straight to Invoke without building intermediate curried closures.
    /// </summary>
    [Serializable]
    internal sealed class StepSelector<a> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<double, a, a, a>
    {
        internal StepSelector()
        {
        }

        /// <summary>
        /// For t = 0.3 this returns c; for t = 0.5 or 0.7 it returns b. A NaN t fails the t &lt;
        /// 0.5 test, so NaN also yields b.
        /// </summary>
        public override a Invoke(double t, a c, a b)
        {
            if (t < 0.5)
            {
                return c;
            }
            return b;
        }

        /// <summary>
        /// The closure holds no state, so one shared instance per type argument is enough.
        /// </summary>
        internal static readonly StepSelector<a> Instance = new StepSelector<a>();
    }

    [Serializable]
    internal sealed class StateReturn : StateStep
    {
        internal StateReturn()
        {
        }

        public override StepResult Invoke(Jallador.Base.IL.Frontend.CodeGenState s)
        {
            // Returns the state unchanged with unit, which F# represents as null, so running this
            // step adds nothing.
            return new StepResult(s, null);
        }

        internal static readonly StateReturn Instance = new StateReturn();
    }

    [Serializable]
    internal sealed class ConstantStateReturn : StepFactory
    {
        internal ConstantStateReturn()
        {
        }

        public override StateStep Invoke(Microsoft.FSharp.Core.Unit unit)
        {
            // Ignores its unit argument and hands back the shared StateReturn. This makes it the
            // innermost link of the chain.
            return StateReturn.Instance;
        }

        internal static readonly ConstantStateReturn Instance = new ConstantStateReturn();
    }

    /// <summary>
    /// Pairs a continuation factory with a step and hands both to State.bind on each run.
    /// StateBindPairTwo, CallArg2SequencePair, Arg1SequencePair and Arg0SequencePair have identical
    /// bodies and differ only in which factory builds them.
    /// </summary>
    [Serializable]
    internal sealed class StateBindPair : StateStep
    {
        public StepFactory First;
        public StateStep Then;

        internal StateBindPair(StepFactory first, StateStep then)
        {
            First = first;
            Then = then;
        }

        public override StepResult Invoke(Jallador.Base.IL.Frontend.CodeGenState s)
        {
            // The type arguments fix the carried value as unit on both sides, so only the
            // CodeGenState changes across the pair.
            return Jallador.Base.IL.StateMonad.State.bind<Microsoft.FSharp.Core.Unit, Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>(First, Then, s);
        }
    }

    [Serializable]
    internal sealed class RetSequenceFactory : StepFactory
    {
        internal RetSequenceFactory()
        {
        }

        public override StateStep Invoke(Microsoft.FSharp.Core.Unit unit)
        {
            // Pairs the ret step with ConstantStateReturn, which adds nothing after it.
            StepFactory first = ConstantStateReturn.Instance;
            StateStep then = Jallador.Base.IL.Frontend.IL.ret;
            return new StateBindPair(first, then);
        }

        internal static readonly RetSequenceFactory Instance = new RetSequenceFactory();
    }

    [Serializable]
    internal sealed class StateBindPairTwo : StateStep
    {
        public StepFactory First;
        public StateStep Then;

        internal StateBindPairTwo(StepFactory first, StateStep then)
        {
            First = first;
            Then = then;
        }

        public override StepResult Invoke(Jallador.Base.IL.Frontend.CodeGenState s)
        {
            return Jallador.Base.IL.StateMonad.State.bind<Microsoft.FSharp.Core.Unit, Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>(First, Then, s);
        }
    }

    [Serializable]
    internal sealed class LerpCallFactory : StepFactory
    {
        /// <summary>
        /// MethodInfo that IL.call receives; LerpCallSequence copies it in when building this
        /// factory.
        /// </summary>
        public System.Reflection.MethodInfo mLerp;

        internal LerpCallFactory(System.Reflection.MethodInfo mLerp)
        {
            this.mLerp = mLerp;
        }

        public override StateStep Invoke(Microsoft.FSharp.Core.Unit unit)
        {
            StepFactory first = RetSequenceFactory.Instance;
            // IL.call runs each time the factory is invoked, so every invocation builds a new call
            // step, paired with RetSequenceFactory for the ret.
            StateStep then = Jallador.Base.IL.Frontend.IL.call(mLerp);
            return new StateBindPairTwo(first, then);
        }
    }

    [Serializable]
    internal sealed class CallArg2SequencePair : StateStep
    {
        public StepFactory First;
        public StateStep Then;

        internal CallArg2SequencePair(StepFactory first, StateStep then)
        {
            First = first;
            Then = then;
        }

        public override StepResult Invoke(Jallador.Base.IL.Frontend.CodeGenState s)
        {
            return Jallador.Base.IL.StateMonad.State.bind<Microsoft.FSharp.Core.Unit, Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>(First, Then, s);
        }
    }

    [Serializable]
    internal sealed class LerpCallSequence : StepFactory
    {
        public System.Reflection.MethodInfo mLerp;

        internal LerpCallSequence(System.Reflection.MethodInfo mLerp)
        {
            this.mLerp = mLerp;
        }

        public override StateStep Invoke(Microsoft.FSharp.Core.Unit unit)
        {
            // Adds ldarg(2) around LerpCallFactory. Together with the outer factories, the nesting
            // reads ldarg 0, 1, 2, then call and ret.
            StepFactory first = new LerpCallFactory(mLerp);
            StateStep then = Jallador.Base.IL.Frontend.IL.ldarg(2);
            return new CallArg2SequencePair(first, then);
        }
    }

    [Serializable]
    internal sealed class Arg1SequencePair : StateStep
    {
        public StepFactory First;
        public StateStep Then;

        internal Arg1SequencePair(StepFactory first, StateStep then)
        {
            First = first;
            Then = then;
        }

        public override StepResult Invoke(Jallador.Base.IL.Frontend.CodeGenState s)
        {
            return Jallador.Base.IL.StateMonad.State.bind<Microsoft.FSharp.Core.Unit, Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>(First, Then, s);
        }
    }

    [Serializable]
    internal sealed class Arg1LoadFactory : StepFactory
    {
        public System.Reflection.MethodInfo mLerp;

        internal Arg1LoadFactory(System.Reflection.MethodInfo mLerp)
        {
            this.mLerp = mLerp;
        }

        public override StateStep Invoke(Microsoft.FSharp.Core.Unit unit)
        {
            // Adds ldarg(1) and passes mLerp on to LerpCallSequence.
            StepFactory first = new LerpCallSequence(mLerp);
            StateStep then = Jallador.Base.IL.Frontend.IL.ldarg(1);
            return new Arg1SequencePair(first, then);
        }
    }

    [Serializable]
    internal sealed class Arg0SequencePair : StateStep
    {
        public StepFactory First;
        public StateStep Then;

        internal Arg0SequencePair(StepFactory first, StateStep then)
        {
            First = first;
            Then = then;
        }

        public override StepResult Invoke(Jallador.Base.IL.Frontend.CodeGenState s)
        {
            return Jallador.Base.IL.StateMonad.State.bind<Microsoft.FSharp.Core.Unit, Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>(First, Then, s);
        }
    }

    [Serializable]
    internal sealed class Arg0LoadFactory : StepFactory
    {
        public System.Reflection.MethodInfo mLerp;

        internal Arg0LoadFactory(System.Reflection.MethodInfo mLerp)
        {
            this.mLerp = mLerp;
        }

        public override StateStep Invoke(Microsoft.FSharp.Core.Unit unit)
        {
            // Outermost factory: invoking it yields nesting ldarg(0), ldarg(1), ldarg(2),
            // call(mLerp), ret. Every invocation allocates a new object for each level.
            StepFactory first = new Arg1LoadFactory(mLerp);
            StateStep then = Jallador.Base.IL.Frontend.IL.ldarg(0);
            return new Arg0SequencePair(first, then);
        }
    }

    [Serializable]
    internal sealed class DeferredStep : StateStep
    {
        public StepFactory Step;

        internal DeferredStep(StepFactory step)
        {
            Step = step;
        }

        public override StepResult Invoke(Jallador.Base.IL.Frontend.CodeGenState s)
        {
            // InvokeFast applies Step to unit (null) and the result to s in one call. The wrapped
            // factory therefore builds its step only when this step runs, not when DeferredStep is
            // created.
            return Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Jallador.Base.IL.Frontend.CodeGenState>.InvokeFast<StepResult>(Step, null, s);
        }
    }

    [Serializable]
    internal sealed class HalfSelector<a> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<double, a, a, a>
    {
        internal HalfSelector()
        {
        }

        /// <summary>
        /// Same rule as StepSelector: t below 0.5 gives c, and anything else, including 0.5 and
        /// NaN, gives b.
        /// </summary>
        public override a Invoke(double t, a c, a b)
        {
            if (t < 0.5)
            {
                return c;
            }
            return b;
        }

        internal static readonly HalfSelector<a> Instance = new HalfSelector<a>();
    }

    [Serializable]
    internal sealed class StateIdentity : StateStep
    {
        internal StateIdentity()
        {
        }

        public override StepResult Invoke(Jallador.Base.IL.Frontend.CodeGenState s)
        {
            // Leaves the state unchanged and returns unit, the same behaviour as StateReturn.
            return new StepResult(s, null);
        }

        internal static readonly StateIdentity Instance = new StateIdentity();
    }

    [Serializable]
    internal sealed class IdentityStepFactory : StepFactory
    {
        internal IdentityStepFactory()
        {
        }

        public override StateStep Invoke(Microsoft.FSharp.Core.Unit unit)
        {
            // Returns the shared StateIdentity whatever the argument.
            return StateIdentity.Instance;
        }

        internal static readonly IdentityStepFactory Instance = new IdentityStepFactory();
    }

    [Serializable]
    internal sealed partial class ChainBindState : StateStep
    {
        /// <summary>
        /// Continuation factory and step, in the same shape as the bind pairs above.
        /// </summary>
        public StepFactory First;
        public StateStep Rest;
    }
}

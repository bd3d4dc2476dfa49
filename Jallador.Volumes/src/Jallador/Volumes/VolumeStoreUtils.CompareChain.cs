/*
 * Builds an IL emission chain from state-monad steps over CodeGenState. Each *Thunk takes unit and
 * returns a step that binds one emitted instruction (Rest) to the next thunk (Prefix) through
 * State.bind; each *Sequence is that bound step. Starting from LoadArg1AfterPairThunk with two
 * labels, and with State.bind running Rest before the step its factory returns, the chain emits
 * ldarg 1, ldarg 2, a branch to SecondLabel when greater, mark FirstLabel, ldarg 1, ret, mark
 * SecondLabel, ldarg 2, ret. The generated code therefore returns argument 2 when argument 1 is
 * greater, and argument 1 otherwise.
 */
using System;
using CodeStepResult = System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>;
using CodeStep = Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>;
using CodeStepFactory = Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>>;
using Unit = Microsoft.FSharp.Core.Unit;
using CodeGenState = Jallador.Base.IL.Frontend.CodeGenState;
using Label = Jallador.Base.IL.Label;

namespace Jallador.Volumes;

/// <summary>
/// Static helpers for the volume store.
/// </summary>
public static partial class VolumeStoreUtils
{
    internal sealed partial class LoadArg2ReturnThunk : CodeStepFactory
    {
        /// <summary>
        /// End of the chain: emits ldarg 2 and then hands over to ReturnBindFactory, which emits
        /// ret and finishes with a unit result.
        /// </summary>
        public override CodeStep Invoke(Unit unit)
        {
            CodeStepFactory prefix = ReturnBindFactory.Instance;
            CodeStep rest = Jallador.Base.IL.Frontend.IL.ldarg(2);
            return new BindStateClosure(prefix, rest);
        }

        /// <summary>
        /// The class holds no state, so this single instance serves every chain.
        /// </summary>
        internal static readonly LoadArg2ReturnThunk Instance = new LoadArg2ReturnThunk();
    }

    [Serializable]
    internal sealed class MarkLabelSequence : CodeStep
    {
        /// <summary>
        /// Rest is this link's single instruction step; Prefix is the factory called with unit once
        /// Rest has run, and it supplies the rest of the chain.
        /// </summary>
        public CodeStepFactory Prefix;
        public CodeStep Rest;

        internal MarkLabelSequence(CodeStepFactory prefix, CodeStep rest)
        {
            this.Prefix = prefix;
            this.Rest = rest;
        }

        /// <summary>
        /// Every *Sequence class has this same body: State.bind threads the state through Rest and
        /// then through the step Prefix produces, ending with the final state and a unit result.
        /// </summary>
        public override CodeStepResult Invoke(CodeGenState state)
        {
            return Jallador.Base.IL.StateMonad.State.bind<Unit, CodeGenState, Unit>(Prefix, Rest, state);
        }
    }

    [Serializable]
    internal sealed class MarkLabelThunk : CodeStepFactory
    {
        /// <summary>
        /// Carries SecondLabel down from MarkLabelPairThunk; marking it here puts the branch target
        /// just before the ldarg 2 and ret pair.
        /// </summary>
        public Label TargetLabel;

        internal MarkLabelThunk(Label targetLabel)
        {
            this.TargetLabel = targetLabel;
        }

        /// <summary>
        /// Marks TargetLabel, then continues with LoadArg2ReturnThunk, which loads argument 2 and
        /// returns.
        /// </summary>
        public override CodeStep Invoke(Unit unit)
        {
            CodeStepFactory prefix = LoadArg2ReturnThunk.Instance;
            CodeStep rest = Jallador.Base.IL.Frontend.IL.mark(TargetLabel);
            return new MarkLabelSequence(prefix, rest);
        }
    }

    [Serializable]
    internal sealed class ReturnSequence : CodeStep
    {
        public CodeStepFactory Prefix;
        public CodeStep Rest;

        internal ReturnSequence(CodeStepFactory prefix, CodeStep rest)
        {
            this.Prefix = prefix;
            this.Rest = rest;
        }

        public override CodeStepResult Invoke(CodeGenState state)
        {
            return Jallador.Base.IL.StateMonad.State.bind<Unit, CodeGenState, Unit>(Prefix, Rest, state);
        }
    }

    [Serializable]
    internal sealed class ReturnAfterLabelThunk : CodeStepFactory
    {
        /// <summary>
        /// This link emits nothing with the label; it only passes it on to MarkLabelThunk.
        /// </summary>
        public Label TargetLabel;

        internal ReturnAfterLabelThunk(Label targetLabel)
        {
            this.TargetLabel = targetLabel;
        }

        /// <summary>
        /// Emits ret to end the fall-through path that returns argument 1, then continues with
        /// MarkLabelThunk.
        /// </summary>
        public override CodeStep Invoke(Unit unit)
        {
            CodeStepFactory prefix = new MarkLabelThunk(TargetLabel);
            CodeStep rest = Jallador.Base.IL.Frontend.IL.ret;
            return new ReturnSequence(prefix, rest);
        }
    }

    [Serializable]
    internal sealed class LoadArg1Sequence : CodeStep
    {
        public CodeStepFactory Prefix;
        public CodeStep Rest;

        internal LoadArg1Sequence(CodeStepFactory prefix, CodeStep rest)
        {
            this.Prefix = prefix;
            this.Rest = rest;
        }

        public override CodeStepResult Invoke(CodeGenState state)
        {
            return Jallador.Base.IL.StateMonad.State.bind<Unit, CodeGenState, Unit>(Prefix, Rest, state);
        }
    }

    [Serializable]
    internal sealed class LoadArg1AfterLabelThunk : CodeStepFactory
    {
        public Label TargetLabel;

        internal LoadArg1AfterLabelThunk(Label targetLabel)
        {
            this.TargetLabel = targetLabel;
        }

        /// <summary>
        /// Emits ldarg 1 on the fall-through path, then continues with ReturnAfterLabelThunk.
        /// </summary>
        public override CodeStep Invoke(Unit unit)
        {
            CodeStepFactory prefix = new ReturnAfterLabelThunk(TargetLabel);
            CodeStep rest = Jallador.Base.IL.Frontend.IL.ldarg(1);
            return new LoadArg1Sequence(prefix, rest);
        }
    }

    [Serializable]
    internal sealed class MarkFirstLabelSequence : CodeStep
    {
        public CodeStepFactory Prefix;
        public CodeStep Rest;

        internal MarkFirstLabelSequence(CodeStepFactory prefix, CodeStep rest)
        {
            this.Prefix = prefix;
            this.Rest = rest;
        }

        public override CodeStepResult Invoke(CodeGenState state)
        {
            return Jallador.Base.IL.StateMonad.State.bind<Unit, CodeGenState, Unit>(Prefix, Rest, state);
        }
    }

    [Serializable]
    internal sealed class MarkLabelPairThunk : CodeStepFactory
    {
        /// <summary>
        /// FirstLabel is marked by this link; SecondLabel is only passed further down.
        /// </summary>
        public Label FirstLabel;
        public Label SecondLabel;

        internal MarkLabelPairThunk(Label firstLabel, Label secondLabel)
        {
            this.FirstLabel = firstLabel;
            this.SecondLabel = secondLabel;
        }

        /// <summary>
        /// Marks FirstLabel immediately after the conditional branch, at the start of the
        /// fall-through path.
        /// </summary>
        public override CodeStep Invoke(Unit unit)
        {
            CodeStepFactory prefix = new LoadArg1AfterLabelThunk(SecondLabel);
            CodeStep rest = Jallador.Base.IL.Frontend.IL.mark(FirstLabel);
            return new MarkFirstLabelSequence(prefix, rest);
        }
    }

    [Serializable]
    internal sealed class JumpGreaterSequence : CodeStep
    {
        public CodeStepFactory Prefix;
        public CodeStep Rest;

        internal JumpGreaterSequence(CodeStepFactory prefix, CodeStep rest)
        {
            this.Prefix = prefix;
            this.Rest = rest;
        }

        public override CodeStepResult Invoke(CodeGenState state)
        {
            return Jallador.Base.IL.StateMonad.State.bind<Unit, CodeGenState, Unit>(Prefix, Rest, state);
        }
    }

    [Serializable]
    internal sealed class JumpGreaterThunk : CodeStepFactory
    {
        public Label FirstLabel;
        public Label SecondLabel;

        internal JumpGreaterThunk(Label firstLabel, Label secondLabel)
        {
            this.FirstLabel = firstLabel;
            this.SecondLabel = secondLabel;
        }

        /// <summary>
        /// Emits the branch taken when greater, comparing the two values loaded just before it and
        /// targeting SecondLabel. IL.jmp is curried, so the condition is applied first and the
        /// label second.
        /// </summary>
        public override CodeStep Invoke(Unit unit)
        {
            CodeStepFactory prefix = new MarkLabelPairThunk(FirstLabel, SecondLabel);
            CodeStep rest = Jallador.Base.IL.Frontend.IL.jmp(Jallador.Base.IL.JumpCondition.Greater).Invoke(SecondLabel);
            return new JumpGreaterSequence(prefix, rest);
        }
    }

    [Serializable]
    internal sealed class LoadArg2AfterJumpSequence : CodeStep
    {
        public CodeStepFactory Prefix;
        public CodeStep Rest;

        internal LoadArg2AfterJumpSequence(CodeStepFactory prefix, CodeStep rest)
        {
            this.Prefix = prefix;
            this.Rest = rest;
        }

        public override CodeStepResult Invoke(CodeGenState state)
        {
            return Jallador.Base.IL.StateMonad.State.bind<Unit, CodeGenState, Unit>(Prefix, Rest, state);
        }
    }

    [Serializable]
    internal sealed class LoadArg2AfterJumpThunk : CodeStepFactory
    {
        public Label FirstLabel;
        public Label SecondLabel;

        internal LoadArg2AfterJumpThunk(Label firstLabel, Label secondLabel)
        {
            this.FirstLabel = firstLabel;
            this.SecondLabel = secondLabel;
        }

        /// <summary>
        /// Emits ldarg 2 so that both comparison operands are on the stack before the branch.
        /// </summary>
        public override CodeStep Invoke(Unit unit)
        {
            CodeStepFactory prefix = new JumpGreaterThunk(FirstLabel, SecondLabel);
            CodeStep rest = Jallador.Base.IL.Frontend.IL.ldarg(2);
            return new LoadArg2AfterJumpSequence(prefix, rest);
        }
    }

    [Serializable]
    internal sealed class LoadArg1Step : CodeStep
    {
        public CodeStepFactory Prefix;
        public CodeStep Rest;

        internal LoadArg1Step(CodeStepFactory prefix, CodeStep rest)
        {
            this.Prefix = prefix;
            this.Rest = rest;
        }

        public override CodeStepResult Invoke(CodeGenState state)
        {
            return Jallador.Base.IL.StateMonad.State.bind<Unit, CodeGenState, Unit>(Prefix, Rest, state);
        }
    }

    [Serializable]
    internal sealed class LoadArg1AfterPairThunk : CodeStepFactory
    {
        public Label FirstLabel;
        public Label SecondLabel;

        internal LoadArg1AfterPairThunk(Label firstLabel, Label secondLabel)
        {
            this.FirstLabel = firstLabel;
            this.SecondLabel = secondLabel;
        }

        /// <summary>
        /// Entry point: emits ldarg 1 first and passes both labels down the chain.
        /// </summary>
        public override CodeStep Invoke(Unit unit)
        {
            CodeStepFactory prefix = new LoadArg2AfterJumpThunk(FirstLabel, SecondLabel);
            CodeStep rest = Jallador.Base.IL.Frontend.IL.ldarg(1);
            return new LoadArg1Step(prefix, rest);
        }
    }
}

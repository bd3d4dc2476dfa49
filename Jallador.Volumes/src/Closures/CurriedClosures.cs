/*
 * Builds IL-emitting state computations and uses them to produce a function that calls
 * createSparseStore closed over a runtime element type. Each step maps a CodeGenState to the next
 * state paired with unit. The bind classes pair a step with a unit-taking continuation through
 * State.bind, and each continuation class builds the next bind when applied. SparseStoreBuilder
 * nests them so the body reads: load argument 0, load argument 1, call the closed method, return;
 * it then hands that computation to cil.Run. NewObjectState builds a similar newobj-then-return
 * chain for a constructor.
 */
namespace Closures {
    using System;
    using System.Reflection;

    internal static partial class CurriedClosures {
        /// <summary>
        /// FirstStep is the continuation, taking the unit result of SecondStep and giving the next
        /// step. Invoke threads the incoming state through both with State.bind and returns the
        /// final state with unit.
        /// </summary>
        [Serializable]
        internal sealed class StateBind : Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> {
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> FirstStep;
            public Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> SecondStep;
            internal StateBind(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> firstStep, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> secondStep) : base() {
                this.FirstStep = firstStep;
                this.SecondStep = secondStep;
            }
            public override Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit> Invoke(Jallador.Base.IL.Frontend.CodeGenState s) {
                return Jallador.Base.IL.StateMonad.State.bind<Microsoft.FSharp.Core.Unit, Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>(this.FirstStep, this.SecondStep, s);
            }
        }

        /// <summary>
        /// Continuation that ignores its unit argument and yields a step that emits ret, then
        /// finishes with IdentityState.
        /// </summary>
        [Serializable]
        internal sealed class BindToReturn : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> {
            internal static readonly BindToReturn Instance;

            /// <summary>
            /// The static constructor creates the shared instance before first use; sharing it is
            /// fine because the class holds no fields.
            /// </summary>
            static BindToReturn() {
                BindToReturn.Instance = new BindToReturn();
            }

            public override Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> Invoke(Microsoft.FSharp.Core.Unit _) {
                // IL.ret is the step bound first and IdentityStateFactory the continuation, so ret
                // is the last instruction of the chain and the state is left as ret produced it.
                return new CurriedClosures.StateBind(CurriedClosures.IdentityStateFactory.Instance, Jallador.Base.IL.Frontend.IL.ret);
            }
        }

        /// <summary>
        /// Same bind body as StateBind; here it joins the call step to the BindToReturn tail.
        /// </summary>
        [Serializable]
        internal sealed class SequencedBind : Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> {
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> FirstStep;
            public Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> SecondStep;
            internal SequencedBind(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> firstStep, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> secondStep) : base() {
                this.FirstStep = firstStep;
                this.SecondStep = secondStep;
            }
            public override Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit> Invoke(Jallador.Base.IL.Frontend.CodeGenState s) {
                return Jallador.Base.IL.StateMonad.State.bind<Microsoft.FSharp.Core.Unit, Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>(this.FirstStep, this.SecondStep, s);
            }
        }

        [Serializable]
        internal sealed class CallMethodState : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> {
            public System.Reflection.MethodInfo mCreate;
            internal CallMethodState(System.Reflection.MethodInfo mCreate) : base() {
                this.mCreate = mCreate;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> Invoke(Microsoft.FSharp.Core.Unit _) {
                // IL.call(mCreate) is the step and BindToReturn the continuation, so the call
                // instruction comes right before ret.
                return new CurriedClosures.SequencedBind(CurriedClosures.BindToReturn.Instance, Jallador.Base.IL.Frontend.IL.call(this.mCreate));
            }
        }

        /// <summary>
        /// Same bind body; it joins ldarg 1 to the CallMethodState continuation.
        /// </summary>
        [Serializable]
        internal sealed class ArgumentBindState : Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> {
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> FirstStep;
            public Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> SecondStep;
            internal ArgumentBindState(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> firstStep, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> secondStep) : base() {
                this.FirstStep = firstStep;
                this.SecondStep = secondStep;
            }
            public override Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit> Invoke(Jallador.Base.IL.Frontend.CodeGenState s) {
                return Jallador.Base.IL.StateMonad.State.bind<Microsoft.FSharp.Core.Unit, Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>(this.FirstStep, this.SecondStep, s);
            }
        }

        [Serializable]
        internal sealed class CallThenLoadArg : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> {
            public System.Reflection.MethodInfo mCreate;
            internal CallThenLoadArg(System.Reflection.MethodInfo mCreate) : base() {
                this.mCreate = mCreate;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> Invoke(Microsoft.FSharp.Core.Unit _) {
                // Gives ldarg 1 followed by the CallMethodState chain, so this part of the body
                // reads ldarg 1, call mCreate, ret.
                return new CurriedClosures.ArgumentBindState(new CurriedClosures.CallMethodState(this.mCreate), Jallador.Base.IL.Frontend.IL.ldarg(1));
            }
        }

        /// <summary>
        /// Same bind body; it joins ldarg 0 to the CallThenLoadArg continuation.
        /// </summary>
        [Serializable]
        internal sealed class ArgZeroBindState : Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> {
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> FirstStep;
            public Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> SecondStep;
            internal ArgZeroBindState(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> firstStep, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> secondStep) : base() {
                this.FirstStep = firstStep;
                this.SecondStep = secondStep;
            }
            public override Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit> Invoke(Jallador.Base.IL.Frontend.CodeGenState s) {
                return Jallador.Base.IL.StateMonad.State.bind<Microsoft.FSharp.Core.Unit, Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>(this.FirstStep, this.SecondStep, s);
            }
        }

        [Serializable]
        internal sealed class LoadFirstArgState : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> {
            public System.Reflection.MethodInfo mCreate;
            internal LoadFirstArgState(System.Reflection.MethodInfo mCreate) : base() {
                this.mCreate = mCreate;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> Invoke(Microsoft.FSharp.Core.Unit _) {
                // The outermost continuation puts ldarg 0 before the CallThenLoadArg chain,
                // completing the body ldarg 0, ldarg 1, call mCreate, ret.
                return new CurriedClosures.ArgZeroBindState(new CurriedClosures.CallThenLoadArg(this.mCreate), Jallador.Base.IL.Frontend.IL.ldarg(0));
            }
        }

        /// <summary>
        /// Turns a unit-taking step factory into a plain step that cil.Run can execute.
        /// </summary>
        [Serializable]
        internal sealed class UnitInvokeState : Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> {
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> Step;
            internal UnitInvokeState(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> step) : base() {
                this.Step = step;
            }
            public override Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit> Invoke(Jallador.Base.IL.Frontend.CodeGenState s) {
                // InvokeFast applies Step to unit (null) and then to s in one call. The bind chain
                // is built only when the computation runs, and built again on every run.
                return Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Jallador.Base.IL.Frontend.CodeGenState>.InvokeFast<Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>(this.Step, null, s);
            }
        }

        [Serializable]
        internal static class SparseStoreBuilder {
            internal static Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Jallador.Volumes.VolumeImportConfig, Microsoft.FSharp.Core.Unit>> Invoke(Type t) {
                // Marker is a nested type, so its DeclaringType is the enclosing type searched for
                // createSparseStore.
                Type declaringType = typeof(Jallador.Volumes.VolumeImporter.Marker).DeclaringType;
                // Searches static members of any visibility by name alone. GetMethod throws
                // AmbiguousMatchException when several methods share that name, so the null check
                // below covers only a missing method.
                System.Reflection.MethodInfo method = declaringType.GetMethod("createSparseStore", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (method is null) {
                    throw new Exception("[VolumeStore] internal error");
                }
                // MakeGenericMethod throws if createSparseStore is not a generic method definition
                // with exactly one type parameter, or if t breaks its constraints.
                System.Reflection.MethodInfo mCreate = method.MakeGenericMethod(new Type[] { t });
                // Unrolled: LoadFirstArgState gives ArgZeroBindState(ldarg 0, then
                // CallThenLoadArg). That gives ArgumentBindState(ldarg 1, then CallMethodState),
                // then SequencedBind(call, then BindToReturn), then StateBind(ret, then identity).
                // A new function is produced on every call, one per t passed in.
                return Jallador.Base.IL.Frontend.cil.Run<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Jallador.Volumes.VolumeImportConfig, Microsoft.FSharp.Core.Unit>>>(new CurriedClosures.UnitInvokeState(new CurriedClosures.LoadFirstArgState(mCreate)));
            }
        }

        /// <summary>
        /// No-op step that returns the state untouched with unit (null); it closes every ret chain
        /// here.
        /// </summary>
        [Serializable]
        internal sealed class IdentityState : Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> {
            internal static readonly IdentityState Instance;

            static IdentityState() {
                IdentityState.Instance = new IdentityState();
            }

            public override Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit> Invoke(Jallador.Base.IL.Frontend.CodeGenState s) {
                return new Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>(s, null);
            }
        }

        /// <summary>
        /// Stateless continuation that ignores its unit argument and always returns the shared
        /// IdentityState.
        /// </summary>
        [Serializable]
        internal sealed class IdentityStateFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> {
            internal static readonly IdentityStateFactory Instance;

            static IdentityStateFactory() {
                IdentityStateFactory.Instance = new IdentityStateFactory();
            }

            public override Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> Invoke(Microsoft.FSharp.Core.Unit _) {
                return CurriedClosures.IdentityState.Instance;
            }
        }

        /// <summary>
        /// Same bind body as StateBind; ReturnChainBuilder pairs it with ret and the identity
        /// continuation.
        /// </summary>
        [Serializable]
        internal sealed class ChainedBindState : Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> {
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> FirstStep;
            public Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> SecondStep;
            internal ChainedBindState(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> firstStep, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> secondStep) : base() {
                this.FirstStep = firstStep;
                this.SecondStep = secondStep;
            }
            public override Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit> Invoke(Jallador.Base.IL.Frontend.CodeGenState s) {
                return Jallador.Base.IL.StateMonad.State.bind<Microsoft.FSharp.Core.Unit, Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>(this.FirstStep, this.SecondStep, s);
            }
        }

        /// <summary>
        /// Singleton continuation producing ret then identity; it is the tail that NewObjectState
        /// attaches after newobj.
        /// </summary>
        [Serializable]
        internal sealed class ReturnChainBuilder : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> {
            internal static readonly ReturnChainBuilder Instance;

            static ReturnChainBuilder() {
                ReturnChainBuilder.Instance = new ReturnChainBuilder();
            }

            public override Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> Invoke(Microsoft.FSharp.Core.Unit _) {
                return new CurriedClosures.ChainedBindState(CurriedClosures.IdentityStateFactory.Instance, Jallador.Base.IL.Frontend.IL.ret);
            }
        }

        /// <summary>
        /// Same bind body; it runs the newobj step and then the ReturnChainBuilder continuation.
        /// </summary>
        [Serializable]
        internal sealed class NewObjectBind : Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> {
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> FirstStep;
            public Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> SecondStep;
            internal NewObjectBind(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> firstStep, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> secondStep) : base() {
                this.FirstStep = firstStep;
                this.SecondStep = secondStep;
            }
            public override Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit> Invoke(Jallador.Base.IL.Frontend.CodeGenState s) {
                return Jallador.Base.IL.StateMonad.State.bind<Microsoft.FSharp.Core.Unit, Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>(this.FirstStep, this.SecondStep, s);
            }
        }

        /// <summary>
        /// Continuation that emits newobj for ctor and then ret. In IL, newobj takes the
        /// constructor's arguments from the stack and pushes the new object, which ret then
        /// returns.
        /// </summary>
        [Serializable]
        internal sealed class NewObjectState : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> {
            public System.Reflection.ConstructorInfo ctor;
            internal NewObjectState(System.Reflection.ConstructorInfo ctor) : base() {
                this.ctor = ctor;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> Invoke(Microsoft.FSharp.Core.Unit _) {
                // IL.newobj(ctor) is the step and ReturnChainBuilder the continuation, giving the
                // two instructions newobj ctor, ret.
                return new CurriedClosures.NewObjectBind(CurriedClosures.ReturnChainBuilder.Instance, Jallador.Base.IL.Frontend.IL.newobj(this.ctor));
            }
        }
    }
}

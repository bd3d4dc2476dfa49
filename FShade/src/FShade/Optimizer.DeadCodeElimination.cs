/*
 * Declares a serializable closure that holds one quotation expression and, as a function taking
 * unit, yields a state computation over EliminationState that produces an expression.
 */
using System;
using System.Diagnostics;
using Jallador.Base.Monads.State;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

#pragma warning disable 1591

namespace FShade
{
    public static partial class Optimizer
    {
        public static partial class DeadCodeElimination
        {
            [Serializable]
            internal sealed partial class DelayedElimination : FSharpFunc<Unit, State<DeadCodeElimination.EliminationState, FSharpExpr>>
            {
                public FSharpExpr e;

                [DebuggerNonUserCode]
                internal DelayedElimination(FSharpExpr e)
                {
                    // The constructor only stores the expression and does no other work.
                    this.e = e;
                }
            }
        }
    }
}

using System;
using Microsoft.FSharp.Core;

namespace FSys
{
    /// <summary>The exit callbacks of ProcessInfoBuilder: the default one and the chain that onexit builds.</summary>
    internal static class ExitCallbacks
    {
        /// <summary>The default exit callback: does nothing. <c>Instance</c> is its one instance.</summary>
        [Serializable]
        internal sealed class DoNothing : FSharpFunc<int, Unit>
        {
            internal static readonly DoNothing Instance = new DoNothing();
            public override Unit Invoke(int exitCode) { return null; }
        }

        /// <summary>Runs the earlier callback, then the new one, so callbacks run in the order they were added.</summary>
        [Serializable]
        internal sealed class Chained : FSharpFunc<int, Unit>
        {
            internal readonly FSharpFunc<int, Unit> callback;
            internal readonly FSharpFunc<int, Unit> previous;
            internal Chained(FSharpFunc<int, Unit> callback, FSharpFunc<int, Unit> previous) { this.callback = callback; this.previous = previous; }
            public override Unit Invoke(int exitCode) { previous.Invoke(exitCode); return callback.Invoke(exitCode); }
        }
    }
}

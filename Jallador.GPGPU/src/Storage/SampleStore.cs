/*
 * Shares one process-wide float sample array and an int count, both hidden from debugger views.
 */
using Jallador.Base;
using System.Diagnostics;
namespace Storage
{
    static partial class SampleStore
    {
        /// <summary>
        /// Only the array reference is readonly; its elements stay writable.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly float[] Samples;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int SampleCount;
    }
}

/*
 * Holds shared static state, created once per process: a pattern matching quote or backslash
 * characters, and an integer counter.
 */
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace TextEscaping
{
    internal static class QuoteEscaper
    {
        /// <summary>
        /// After C# string unescaping the pattern is \"|\\, so each match is one double quote or
        /// one backslash.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly static Regex EscapePattern = new Regex("\\\"|\\\\");
        [DebuggerBrowsable( DebuggerBrowsableState.Never)]
        internal static int Counter;
    }
}

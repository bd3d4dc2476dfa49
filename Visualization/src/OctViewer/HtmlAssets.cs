/*
 * Reads html/index.html, relative to the working directory, and creates the shared cancellation
 * source once, on first use of the class; a missing file makes that first use throw.
 */
using System.Threading;

namespace OctViewer
{
    internal static class HtmlAssets
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly string IndexHtml;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly CancellationTokenSource CancelSource;

        static HtmlAssets()
        {
            HtmlAssets.IndexHtml = System.IO.File.ReadAllText("html/index.html");
            HtmlAssets.CancelSource = new CancellationTokenSource();
        }
    }
}

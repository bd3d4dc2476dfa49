/*
 * Exposes a module-level 2D sampler to kernel code by forwarding to a value held in shared
 * storage.
 */
using Jallador.Base;
using FShade;
using Microsoft.FSharp.Core;

namespace Jallador.GPGPU
{
    [CompilationMapping(SourceConstructFlags.Module)]
    internal static partial class Kernels
    {
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Sampler2d inputImage2d
        {
            get
            {
                // Forwards on every read, so callers see whatever storage holds at that moment.
                return Storage.KernelsValues.InputImage2d;
            }
        }
    }
}

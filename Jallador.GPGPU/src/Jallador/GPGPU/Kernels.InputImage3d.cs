namespace Jallador.GPGPU
{
    using Jallador.Base;
    using FShade;
    using FShade.Imperative;

    // static class for declarations of shaders / kernels
    internal static partial class Kernels
    {
        internal static Sampler3d inputImage3d
        {
            get
            {
                return Storage.KernelData.inputImage3d;
            }
        }
    }
}

/*
 * Declares six FShade samplers, each bound by the name string it carries: three 3D volume textures
 * and three 2D textures, among them the transfer texture named "TFTex".
 */
namespace OctViewer
{
    /// <summary>The samplers of the textures octVolumeSg binds, by their uniform names.</summary>
    internal static class VolumeSamplers
    {
        internal static readonly FShade.Sampler3d VolumeTexture = new FShade.Sampler3d("VolumeTexture");
        internal static readonly FShade.Sampler3d FluidTexture = new FShade.Sampler3d("FluidTexture");
        internal static readonly FShade.Sampler3d LayerTexture = new FShade.Sampler3d("LayerTexture");
        internal static readonly FShade.Sampler2d TfTexture = new FShade.Sampler2d("TFTex");
        internal static readonly FShade.Sampler2d CubeFrontSampler = new FShade.Sampler2d("CubeFront");
        internal static readonly FShade.Sampler2d CubeBackSampler = new FShade.Sampler2d("CubeBack");
    }
}

/*
 * Builds two read-only FShade sampler descriptions once, in the static constructor. Both read the
 * texture uniform named DiffuseColorTexture with border addressing, and they differ in texture
 * kind and filtering.
 */
namespace App.Rendering {
    internal static class DiffuseSamplers {
        internal static readonly FShade.Sampler2d DiffuseSampler;
        internal static readonly FShade.Sampler2dArray DiffuseArraySampler;
        internal static int SamplerSlot;
        static DiffuseSamplers() {
            // Builder calls apply inside out: Texture binds the uniform, AddressU and AddressV set
            // border wrap so coordinates outside 0 to 1 return the border colour, Filter picks
            // nearest-texel point sampling, and Run finalises the sampler.
            DiffuseSampler = FShade.SamplerBuilders.sampler2d.Run(FShade.SamplerBuilders.sampler2d.Filter<FShade.ShaderTextureHandle>(FShade.SamplerBuilders.sampler2d.AddressV<FShade.ShaderTextureHandle>(FShade.SamplerBuilders.sampler2d.AddressU<FShade.ShaderTextureHandle>(FShade.SamplerBuilders.sampler2d.Texture(FShade.TextureMustBeSpecified.TextureMustBeSpecified, FShade.UniformExtensions.op_Dynamic<FShade.ShaderTextureHandle>(FShade.UniformExtensions.uniform, "DiffuseColorTexture")), FShade.WrapMode.Border), FShade.WrapMode.Border), FShade.Filter.MinMagPoint));
            // Same chain for array textures, but with linear filtering so neighbouring texels
            // blend.
            DiffuseArraySampler = FShade.SamplerBuilders.sampler2dArray.Run(FShade.SamplerBuilders.sampler2dArray.Filter<FShade.ShaderTextureHandle>(FShade.SamplerBuilders.sampler2dArray.AddressV<FShade.ShaderTextureHandle>(FShade.SamplerBuilders.sampler2dArray.AddressU<FShade.ShaderTextureHandle>(FShade.SamplerBuilders.sampler2dArray.Texture(FShade.TextureMustBeSpecified.TextureMustBeSpecified, FShade.UniformExtensions.op_Dynamic<FShade.ShaderTextureHandle>(FShade.UniformExtensions.uniform, "DiffuseColorTexture")), FShade.WrapMode.Border), FShade.WrapMode.Border), FShade.Filter.MinMagLinear));
        }
    }
}

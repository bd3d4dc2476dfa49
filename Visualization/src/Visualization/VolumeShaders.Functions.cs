using System.Runtime.CompilerServices;
using Microsoft.FSharp.Quotations;
using Jallador.Base.Rendering.Effects;

namespace Visualization
{
    /// <summary>
    /// The ray-casting stages that volShaders composes. Each is a named stage: the quotation names
    /// the stage and carries the vertex, since the renderer is a stand-in that runs no GPU code.
    /// </summary>
    public static partial class VolumeShaders
    {
        internal static FSharpExpr<Vertex> Stage(Vertex v, [CallerMemberName] string name = null)
            => FSharpExpr.Cast<Vertex>(FSharpExpr.ValueWithName(v, typeof(Vertex), name));

        public static FSharpExpr<Vertex> basic(Vertex v) => Stage(v);

        public static FSharpExpr<Vertex> firstGrad(Vertex v) => Stage(v);

        public static FSharpExpr<Vertex> mip(Vertex v) => Stage(v);

        public static FSharpExpr<Vertex> calcGradients(Vertex v) => Stage(v);

        public static FSharpExpr<Vertex> enhanceEdges(Vertex v) => Stage(v);

        public static FSharpExpr<Vertex> enhanceFeatures(Vertex v) => Stage(v);

        public static FSharpExpr<Vertex> depthShading(Vertex v) => Stage(v);

        public static FSharpExpr<Vertex> phongShading(Vertex v) => Stage(v);

        public static FSharpExpr<Vertex> enhancedPipelineFull(Vertex v) => Stage(v);

        public static FSharpExpr<Vertex> fluid(Vertex v) => Stage(v);

        public static FSharpExpr<Vertex> drawSlicePlane(Vertex v) => Stage(v);
    }

    public static class Shadows
    {
        public static FSharpExpr<Vertex> simple_shadow(Vertex v) => VolumeShaders.Stage(v);
    }
}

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

using System.Runtime.CompilerServices;
using Microsoft.FSharp.Quotations;
using Jallador.Base.Rendering.Effects;

namespace Visualization
{
    /// <summary>
    /// The ray-casting stages that volShaders composes. Each is a named stage: the quotation names
    /// the stage and carries the vertex; no GPU code is written for them.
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
}

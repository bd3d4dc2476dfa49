using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using Jallador.Base;
using Jallador.Base.Incremental;
using Jallador.SceneGraph;
using Vertex = Jallador.Base.Rendering.Effects.Vertex;
using OctViewer;

namespace Visualization
{
    /// <summary>
    /// The arbitrary slice plane: its cells and the scene that draws one volume slice. The
    /// members forward to OctResources, which builds them in order.
    /// </summary>
    public static class OCTSlicePlane
    {
        public static ModRef<V3d> arbPlaneNormal => OctResources.ArbPlaneNormalRef;

        public static ModRef<V3d> arbPlaneTrans => OctResources.ArbPlaneTransRef;

        public static ModRef<double> arbPlaneSize => OctResources.ArbPlaneSizeRef;

        public static ModRef<double> arbPlaneOpacity => OctResources.ArbPlaneOpacityRef;

        internal static ISg ShadedQuad => OctResources.EffectSg;

        internal static Tuple<ITexture, string> InitialVolumeEntry => OctResources.DefaultVolumeEntry;

        internal static ITexture InitialVolumeTexture => OctResources.SlicePlaneTexture;

        internal static IMod<ITexture> VolumeTextureMod => OctResources.SlicePlaneTextureMod;

        internal static ISg TexturedQuad => OctResources.VolumeTextureSg;

        internal static IMod<Trafo3d> PlaneRotationTrafo => OctResources.PlaneTrafoMod;

        internal static ISg RotatedQuad => OctResources.PlaneRotationSg;

        internal static IMod<V3d> PlaneTranslation => OctResources.PlaneTranslationMod;

        internal static ISg TranslatedQuad => OctResources.PlaneTranslationSg;

        internal static IMod<double> PlaneSize => OctResources.PlaneSizeMod;

        internal static ISg ScaledQuad => OctResources.PlaneSizeSg;

        internal static Trafo3d ViewIdentity => OctResources.ViewIdentityTrafo;

        internal static IMod<Trafo3d> ViewTrafo => OctResources.ViewTrafoMod;

        internal static Trafo3d ProjectionIdentity => OctResources.ProjectionIdentityTrafo;

        internal static ISg ViewedQuad => OctResources.ViewTrafoSg;

        public static ISg arbPlaneTexSg => OctResources.ProjectionSg;

        /// <summary>Passes the quad's vertices on (a named stage; no GPU code is written).</summary>
        [Serializable]
        internal sealed class VertexPassShader : FSharpFunc<Vertex, FSharpExpr<Vertex>>
        {
            public override FSharpExpr<Vertex> Invoke(Vertex v)
                => FSharpExpr.Cast<Vertex>(FSharpExpr.ValueWithName(v, typeof(Vertex), "vertexPass"));
        }

        /// <summary>Colours the quad from "VolumeTexture" at the plane's positions (a named stage).</summary>
        [Serializable]
        internal sealed class VertexColorShader : FSharpFunc<Vertex, FSharpExpr<V4d>>
        {
            public override FSharpExpr<V4d> Invoke(Vertex v)
                => FSharpExpr.Cast<V4d>(FSharpExpr.ValueWithName(new V4d(), typeof(V4d), "vertexColor"));
        }

        /// <summary>The rotation that turns the quad's normal (+z) into the plane normal.</summary>
        [Serializable]
        internal sealed class PlaneNormalToTrafo : FSharpFunc<V3d, Trafo3d>
        {
            public override Trafo3d Invoke(V3d n) => Trafo3d.RotateInto(V3d.OOI, n);
        }
    }
}

/*
 * Provides simple_shadow, a stage that CallerMemberName names "simple_shadow" inside Stage.
 */
using Microsoft.FSharp.Quotations;
using Jallador.Base.Rendering.Effects;

namespace Visualization
{
    public static class Shadows
    {
        public static FSharpExpr<Vertex> simple_shadow(Vertex v) => VolumeShaders.Stage(v);
    }
}

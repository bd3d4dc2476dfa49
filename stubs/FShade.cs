// Stand-in for the outside FShade shader library as the OCT viewer (011) calls it: an effect
// keeps the quotation its shader function gives; a sampler is made with the name of the texture
// it reads. Nothing is compiled to GPU code.
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace FShade
{
    public sealed class Effect
    {
        public FSharpExpr Shader { get; }
        public Effect(FSharpExpr shader) { Shader = shader; }
    }

    public static class EffectModule
    {
        public static Effect ofFunction<TIn, TOut>(FSharpFunc<TIn, FSharpExpr<TOut>> shader) => new Effect(shader.Invoke(default(TIn)));
    }

    public sealed class Sampler2d
    {
        public Sampler2d(string texture) { }
    }

    public sealed class Sampler3d
    {
        public Sampler3d(string texture) { }
    }
}

/*
 * Exposes shader-side inputs for a viewer: two texture samplers, a layer query that maps to the
 * GLSL gl_Layer built-in, and typed getters for the display mode, scene and fade-border uniforms.
 * It also defines named symbols for pick data and a custom id.
 */
using System.IO;
using TestViewer;
using Jallador.Application;
using Jallador.Base;
using Jallador.Rendering;
using Jallador.SceneGraph;
using FShade;
using FShade.Imperative;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Reflection;
using Jallador.SceneGraph.IO;
using Jallador.UI;

public static partial class TestViewerMain
{
    public static partial class Shader
    {
        public static Sampler2d sam { get; }

        public static Sampler2dArray stereo { get; }

        /// <summary>
        /// Gets the current render target's layer/slice, for layered framebuffers.
        /// Only valid inside a shader. Outside a shader, this function throws a FShadeOnlyInShaderCodeException.
        /// </summary>
        [GLSLIntrinsic("gl_Layer")]
        public static int layer() => throw new FShadeOnlyInShaderCodeException("[FShade] gl_Layer can only be called in shaders");

        /// <summary>
        /// Reads the uniform named "DisplayMode" through op_Dynamic; GetScene and GetFadeBorder
        /// follow the same pattern, so renaming a uniform means changing its string here too.
        /// </summary>
        public static TestViewer.DisplayMode GetDisplayMode(UniformScope scope) =>
            UniformExtensions.op_Dynamic<TestViewer.DisplayMode>(UniformExtensions.uniform, "DisplayMode");

        public static TestViewer.Scene GetScene(UniformScope scope) =>
            UniformExtensions.op_Dynamic<TestViewer.Scene>(UniformExtensions.uniform, "Scene");

        public static TestViewer.FadeBorder GetFadeBorder(UniformScope scope) =>
            UniformExtensions.op_Dynamic<TestViewer.FadeBorder>(UniformExtensions.uniform, "FadeBorder");
    }
    public static class DefaultSemantic
    {
        /// <summary>
        /// Expression-bodied, so Symbol.Create runs on every read.
        /// </summary>
        public static Symbol PickData => Symbol.Create("PickData");
        public static Symbol CustomId => Symbol.Create("CustomId");
    }
}

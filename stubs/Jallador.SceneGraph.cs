// Stand-in for the outside Jallador scene graph as the OCT viewer (011) calls it: the node
// kinds (uniforms, trafos, effects, cull mode, dynamic node, primitives, groups) as plain nodes,
// and CompileRender, whose task walks the graph once per run, reading each dynamic node's and
// uniform's cell as a frame would, and draws nothing.
using System.Collections.Generic;
using Jallador.Base;
using Jallador.Base.Incremental;
using Jallador.Base.Rendering;

namespace Jallador.SceneGraph
{
    public interface ISg
    {
        IEnumerable<ISg> Children { get; }
    }

    public static class Sg
    {
        public abstract class Applicator : ISg
        {
            public ISg Child { get; }
            protected Applicator(ISg child) { Child = child; }
            public virtual IEnumerable<ISg> Children => new[] { Child };
        }

        public sealed class UniformApplicator : Applicator
        {
            public object Value { get; }
            public UniformApplicator(string name, object value, ISg child) : base(child) { Value = value; }
        }

        public sealed class ViewTrafoApplicator : Applicator
        {
            /// <summary>
            /// The view trafo is not stored, and neither are the projection trafo, cull mode and
            /// effects given to the next applicators, so this stub's graph sets no render state,
            /// whereas Jallador's applicators apply these values to the subtree they wrap.
            /// </summary>
            public ViewTrafoApplicator(IMod<Trafo3d> trafo, ISg child) : base(child) { }
        }

        public sealed class ProjectionTrafoApplicator : Applicator
        {
            public ProjectionTrafoApplicator(IMod<Trafo3d> trafo, ISg child) : base(child) { }
        }

        public sealed class CullModeApplicator : Applicator
        {
            public CullModeApplicator(IMod<CullMode> mode, ISg child) : base(child) { }
        }

        public sealed class EffectApplicator : Applicator
        {
            public EffectApplicator(IEnumerable<FShade.Effect> effects, ISg child) : base(child) { }
        }

        public sealed class DynamicNode : ISg
        {
            public IMod<ISg> Child { get; }
            public DynamicNode(IMod<ISg> child) { Child = child; }
            public IEnumerable<ISg> Children => new[] { Child.GetValue() };
        }

        public sealed class Group : ISg
        {
            public IEnumerable<ISg> Children { get; }
            public Group(params ISg[] children) { Children = children; }
        }

        public sealed class Geometry : ISg
        {
            public IEnumerable<ISg> Children => new ISg[0];
        }
    }

    public static class SgFSharp
    {
        public static class Sg
        {
            public static ISg uniform<T>(string name, IMod<T> value, ISg child) => new SceneGraph.Sg.UniformApplicator(name, value, child);
            public static ISg cullMode(IMod<CullMode> mode, ISg child) => new SceneGraph.Sg.CullModeApplicator(mode, child);
            public static ISg empty => new SceneGraph.Sg.Group();
            public static ISg andAlso(ISg a, ISg b) => new SceneGraph.Sg.Group(a, b);
        }
    }

    public static class FShadeSceneGraph
    {
        public static class Sg
        {
            public static ISg effect<TSeq>(TSeq effects, ISg child) where TSeq : IEnumerable<FShade.Effect>
                => new SceneGraph.Sg.EffectApplicator(effects, child);
        }
    }

    public static class SgPrimitives
    {
        public static class Sg
        {
            public static ISg fullScreenQuad => new SceneGraph.Sg.Geometry();
            /// <summary>
            /// The colour and the box are both ignored, so every box here is the same childless
            /// node, unlike Jallador's box, which is built from them.
            /// </summary>
            public static ISg box(IMod<C4b> color, IMod<Box3d> box) => new SceneGraph.Sg.Geometry();
        }
    }

    public static class RuntimeSgExtensions
    {
        sealed class SgRenderTask : IRenderTask
        {
            readonly ISg sg;
            public SgRenderTask(ISg sg) { this.sg = sg; }
            public void Run(object token, OutputDescription output) => Walk(sg);
            static void Walk(ISg node)
            {
                if (node is Sg.UniformApplicator u) u.Value.GetType().GetMethod("GetValue")?.Invoke(u.Value, null);
                foreach (var c in node.Children) Walk(c);
            }
        }

        public static IRenderTask CompileRender(this IRuntime runtime, IFramebufferSignature signature, BackendConfiguration config, ISg sg) => new SgRenderTask(sg);
    }
}

/*
 * Attribute-grammar rules for volume scene nodes: one gives a node's world-space bounding box, the
 * other its render objects. RenderObjects first renders the node's solid scene into an offscreen
 * colour and depth framebuffer sized to the viewport. Then, whenever the node's store info holds a
 * value, it builds a VolumeInstance that reads those two textures together with the camera and the
 * visible bricks. The framebuffer, textures and render tasks are made once per rule evaluation and
 * shared by every instance the bind produces.
 */
using Jallador.Base;
using Jallador.SceneGraph;
using Jallador.SceneGraph.Semantics;
using Jallador.Rendering;
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using FSharp.Data.Adaptive;

namespace Jallador.Volumes
{
    [Rule]
    public class VolumeSem
    {
        public IAdaptiveValue<Box3d> GlobalBoundingBox(Sg.VolumeNode node, Ag.Scope scope)
        {
            // Recomputes whenever either the node's box or the model transformation changes.
            return node.BoundingBox.Map2(TrafoExtensions.ModelTrafo(scope), (bb, m) => bb.Transformed(m));
        }
        
        public IAdaptiveHashSet<IRenderObject> RenderObjects(Sg.VolumeNode node, Ag.Scope scope)
        {
            var baseRuntime = Ag.Operators.Get<IRuntime>(scope, "Runtime");
            // Only the Vulkan runtime is accepted, because its device is needed below; any other
            // runtime throws, with the runtime in the message.
            var runtime = baseRuntime as Jallador.Rendering.Vulkan.Runtime
                ?? throw new Exception(string.Format("unsupported runtime: {0}", baseRuntime));
           
            var device = runtime.Device;

            var modelTrafo = TrafoExtensions.ModelTrafo(scope);
            var viewTrafo = TrafoExtensions.ViewTrafo(scope);
            var projTrafo = TrafoExtensions.ProjTrafo(scope);

            var uniforms = Ag.Operators.Get<FSharpList<IUniformProvider>>(scope, "Uniforms");
            // Takes the viewport size from the first uniform provider that offers it as an
            // adaptive V2i. If no provider does, the rule throws.
            var viewportSizeOption = ListModule.TryPick(
                FuncConvert.FromFunc<IUniformProvider, FSharpOption<IAdaptiveValue<V2i>>>(u =>
                {
                    var uniform = u.TryGetUniform(scope, DefaultSemantic.ViewportSize);
                    if (uniform != null && uniform.Value is IAdaptiveValue<V2i> size)
                        return FSharpOption<IAdaptiveValue<V2i>>.Some(size);
                    return FSharpOption<IAdaptiveValue<V2i>>.None;
                }),
                uniforms);
            if (viewportSizeOption == null)
                throw new Exception("[VolumeNode] could not get ViewportSize");
            // Each axis is clamped to at least 1 so the textures never get a zero size; for
            // example, a 0 x 600 viewport gives 1 x 600.
            var viewportSize = viewportSizeOption.Value.Map(size => new V2i(Math.Max(1, size.X), Math.Max(1, size.Y)));

            int samples = 1;
            int layers = 1;
            FSharpSet<string> perLayerUniforms = null;

            var signaturePrototype = node.signaturePrototype;
            // Without a signature prototype, the offscreen pass uses one sample, one layer and no
            // per-layer uniforms.
            if (signaturePrototype != null)
            {
                var s = signaturePrototype.Value;
                samples = s.Samples;
                layers = s.LayerCount;
                perLayerUniforms = s.PerLayerUniforms;
            }
            else
            {
                samples = 1;
                layers = 1;
                perLayerUniforms = SetModule.Empty<string>();
            }

            var signature =
                IFramebufferRuntimeExtensions.CreateFramebufferSignature(
                    runtime,
                    new[]
                    {
                        Tuple.Create(DefaultSemantic.Colors, TextureFormat.Rgba8),
                        Tuple.Create(DefaultSemantic.DepthStencil, TextureFormat.Depth24Stencil8)
                    },
                    samples, layers, perLayerUniforms
                );

            // The clear fills colour with the node's background colour, and the sequential task
            // runs it before the solid objects are rendered.
            var clear = 
                runtime.CompileClear(signature, node.backgroundColor.Map(c => ClearValues.ofColor(c.ToV4f())));
            var objs = RenderObjectSemantics.RenderObjects(node.solid, scope);
            var render = 
                runtime.CompileRender(signature, objs);

            var seq = new SequentialRenderTask(new IRenderTask[] { clear, render });

            // More than one layer needs array textures, so each layer gets its own slice;
            // otherwise plain 2D textures are used.
            var colorTexture =
                layers > 1 ? runtime.CreateTexture2DArray(viewportSize, TextureFormat.Rgba8, 1, 1, layers)
                : runtime.CreateTexture2D(viewportSize, TextureFormat.Rgba8, 1, 1);
                
            var depthTexture = 
                layers > 1 ? runtime.CreateTexture2DArray(viewportSize, TextureFormat.Depth24Stencil8, 1, 1, layers)
                : runtime.CreateTexture2D(viewportSize, TextureFormat.Depth24Stencil8, 1, 1);
            
            var outputs =
                MapModule.OfArray(new[]
                {
                    Tuple.Create<Symbol, IAdaptiveValue<IFramebufferOutput>>(DefaultSemantic.Colors,
                        AdaptiveResourceModule.map(FuncConvert.FromFunc<IBackendTexture, IFramebufferOutput>(t => (IFramebufferOutput)t), colorTexture)),
                    Tuple.Create<Symbol, IAdaptiveValue<IFramebufferOutput>>(DefaultSemantic.DepthStencil,
                        AdaptiveResourceModule.map(FuncConvert.FromFunc<IBackendTexture, IFramebufferOutput>(t => (IFramebufferOutput)t), depthTexture))
                });
            var framebuffer = 
                IFramebufferRuntimeAdaptiveExtensions.CreateFramebuffer(runtime, signature, outputs);
            var framebufferTask = 
                RenderTask.renderTo(framebuffer, seq);
            // Both values are mapped from the framebuffer task, so evaluating the colour or depth
            // texture through them depends on that task.
            IAdaptiveValue<IBackendTexture> textureValue = 
                AdaptiveResourceModule.map(FuncConvert.FromFunc<IFramebuffer, IBackendTexture>(f => AValModule.force(colorTexture)), framebufferTask);
            IAdaptiveValue<IBackendTexture> depthValue = 
                AdaptiveResourceModule.map(FuncConvert.FromFunc<IFramebuffer, IBackendTexture>(f => AValModule.force(depthTexture)), framebufferTask);
            var textureTask = (IAdaptiveResource<IBackendTexture>)textureValue;
            var depthTask = (IAdaptiveResource<IBackendTexture>)depthValue;

            // Logs once for each evaluation of this rule, not once for each VolumeInstance built
            // below.
            Log.Warn("new instance");

            // A store info of None gives an empty set. Each new Some value builds a fresh
            // VolumeInstance with the store's size, and its render objects replace those of the
            // previous instance.
            return ASetModule.bind(
                FuncConvert.FromFunc<FSharpOption<VolumeStoreInfo>, IAdaptiveHashSet<IRenderObject>>(storeInfo =>
                {
                    if (storeInfo == null)
                        return ASetModule.empty<IRenderObject>();

                    var visibleBricks = scope.VisibleBricks();
                    var cam = TrafoExtensions.CameraLocation(scope);

                    var inst = new Rendering.VolumeRendering.VolumeInstance(device, depthTask, textureTask, modelTrafo, viewTrafo, projTrafo, layers, storeInfo.Value.Size, cam, node.Config, visibleBricks);
                    return inst.RenderObjects;
                }),
                node.storeInfo);
        }
    }
}

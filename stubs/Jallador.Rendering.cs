// Stand-in for the outside Jallador renderer as the OCT viewer (011) and the volume viewer (012)
// call it: runtime (012 hands it to the web UI), orbit camera view,
// textures, framebuffers, render and clear tasks, semantics, camera view and the default
// surface shaders. A plain stand-in, no GPU: textures are float RGBA arrays in memory, a clear
// task fills its framebuffer's colour texture, a render task walks its scene graph (reading the
// dynamic nodes, as a frame would) and draws nothing, and a shader stage is only named.
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using Jallador.Base;
using Jallador.Base.Incremental;

namespace Jallador.Base
{
    public interface ITexture { }

    public class PixImageMipMap
    {
        public PixImage[] ImageArray { get; }
        public PixImageMipMap(PixImage[] images) { ImageArray = images; }
    }

    public class TextureParams { }

    public static class TextureParamsModule
    {
        public static TextureParams mipmapped => new TextureParams();
    }

    public class PixTexture2d : ITexture
    {
        public PixImageMipMap PixImageMipMap { get; }
        /// <summary>
        /// The texture parameters are dropped in this stub, so a mipmapped request builds no mip
        /// levels, unlike a real texture, which is made to the parameters it is given.
        /// </summary>
        public PixTexture2d(PixImageMipMap images, TextureParams p) { PixImageMipMap = images; }
    }

    public class PixTexture3d : ITexture
    {
        public PixVolume<byte> PixVolume { get; }
        public PixTexture3d(PixVolume<byte> volume, bool wantMipMaps) { PixVolume = volume; }
    }

    public interface IBackendTexture : ITexture
    {
        /// <summary>Level 0, RGBA per pixel, row by row.</summary>
        float[] Data { get; }
    }

    public interface IFramebufferSignature { }

    public interface IFramebuffer
    {
        IBackendTexture Color { get; }
    }

    public class OutputDescription
    {
        public IFramebuffer Framebuffer { get; }
        public OutputDescription(IFramebuffer framebuffer) { Framebuffer = framebuffer; }
    }

    public static class OutputDescriptionModule
    {
        public static OutputDescription ofFramebuffer(IFramebuffer fbo) => new OutputDescription(fbo);
    }

    public class BackendConfiguration { }

    public static class BackendConfigurationModule
    {
        public static BackendConfiguration Default => new BackendConfiguration();
    }

    public interface IRenderTask
    {
        void Run(object token, OutputDescription output);
    }

    public interface IOutputMod<T> : IMod<T> { }

    public sealed class Symbol : IComparable
    {
        public string Name { get; }
        Symbol(string name) { Name = name; }
        static readonly Dictionary<string, Symbol> all = new Dictionary<string, Symbol>();
        public static Symbol Create(string name)
        {
            lock (all)
            {
                if (!all.TryGetValue(name, out var s)) all[name] = s = new Symbol(name);
                return s;
            }
        }
        public override string ToString() => Name;
        public int CompareTo(object other) => string.CompareOrdinal(Name, ((Symbol)other).Name);
    }

    public interface IRuntime
    {
        IFramebufferSignature CreateFramebufferSignature();
        IBackendTexture CreateTexture(V2i size);
        IFramebuffer CreateFramebuffer(IFramebufferSignature signature, IBackendTexture color);
        IRenderTask CompileClear(IFramebufferSignature signature, IMod<C4f> color, IMod<double> depth);
        void Download(IBackendTexture texture, int level, int slice, PixImage<float> target);
    }

    public sealed class Runtime : IRuntime
    {
        sealed class Texture : IBackendTexture
        {
            public float[] Data { get; }
            public Texture(V2i size) { Data = new float[size.X * size.Y * 4]; }
        }

        sealed class Signature : IFramebufferSignature { }

        sealed class Framebuffer : IFramebuffer
        {
            public IBackendTexture Color { get; }
            public Framebuffer(IBackendTexture color) { Color = color; }
        }

        sealed class ClearTask : IRenderTask
        {
            readonly IMod<C4f> color;
            public ClearTask(IMod<C4f> color) { this.color = color; }
            public void Run(object token, OutputDescription output)
            {
                var c = color.GetValue();
                var data = output.Framebuffer.Color.Data;
                for (int i = 0; i < data.Length; i += 4) { data[i] = c.R; data[i + 1] = c.G; data[i + 2] = c.B; data[i + 3] = c.A; }
            }
        }

        public IFramebufferSignature CreateFramebufferSignature() => new Signature();
        public IBackendTexture CreateTexture(V2i size) => new Texture(size);
        public IFramebuffer CreateFramebuffer(IFramebufferSignature signature, IBackendTexture color) => new Framebuffer(color);
        /// <summary>
        /// The signature and the depth cell are ignored in this stub, so the task fills only the
        /// colour texture and clears no depth, unlike a real clear task, which also clears depth to
        /// the given value.
        /// </summary>
        public IRenderTask CompileClear(IFramebufferSignature signature, IMod<C4f> color, IMod<double> depth) => new ClearTask(color);

        /// <summary>
        /// Level and slice are ignored in this stub: it always copies the texture's single float
        /// array, cut to the shorter of the two lengths, where a real download reads the given mip
        /// level and slice.
        /// </summary>
        public void Download(IBackendTexture texture, int level, int slice, PixImage<float> target)
            => Array.Copy(texture.Data, target.Volume.Data, Math.Min(texture.Data.Length, target.Volume.Data.Length));
    }

    public static class RenderTaskModule
    {
        sealed class OutputMod : IOutputMod<ITexture>
        {
            readonly IRuntime runtime; readonly IMod<V2i> size; readonly IRenderTask task;
            public OutputMod(IRuntime runtime, IMod<V2i> size, IRenderTask task) { this.runtime = runtime; this.size = size; this.task = task; }
            public ITexture GetValue()
            {
                var color = runtime.CreateTexture(size.GetValue());
                task.Run(null, new OutputDescription(runtime.CreateFramebuffer(runtime.CreateFramebufferSignature(), color)));
                return color;
            }
        }

        /// <summary>Each semantic's image: the task run into a new texture of the given size on each read.</summary>
        public static FSharpMap<Symbol, IOutputMod<ITexture>> renderSemantics(IRuntime runtime, IEnumerable<Symbol> semantics, IMod<V2i> size, IRenderTask task)
        {
            var map = MapModule.Empty<Symbol, IOutputMod<ITexture>>();
            foreach (var s in semantics) map = map.Add(s, new OutputMod(runtime, size, task));
            return map;
        }
    }
}

namespace Jallador.Base.Rendering
{
    public enum CullMode { None, Front, Back }

    public static class DefaultSemantic
    {
        public static readonly Symbol Colors = Symbol.Create("Colors");
    }

    public sealed class CameraView
    {
        public V3d Location { get; }
        public V3d Forward { get; }
        public V3d Up { get; }
        public V3d Right { get; }
        public CameraView(V3d location, V3d forward, V3d up, V3d right) { Location = location; Forward = forward; Up = up; Right = right; }
    }

    public static class DefaultSurfaces
    {
        /// <summary>The model-view-projection stage, named only.</summary>
        public static FSharpFunc<Effects.Vertex, FSharpExpr<Effects.Vertex>> trafo =>
            FSharpFunc<Effects.Vertex, FSharpExpr<Effects.Vertex>>.FromConverter(v => FSharpExpr.Cast<Effects.Vertex>(FSharpExpr.ValueWithName(v, typeof(Effects.Vertex), "trafo")));
    }
}

namespace Jallador.Base.Rendering.Effects
{
    /// <summary>The vertex a surface shader reads and writes.</summary>
    public sealed class Vertex { }
}

namespace Jallador.Rendering
{
    /// <summary>Camera position and orientation.</summary>
    [System.Serializable]
    public sealed record CameraView(V3d Sky, V3d Location, V3d Forward)
    {
        public static CameraView LookAt(V3d location, V3d center, V3d sky) =>
            new CameraView(sky, location, V3d.Normalize(center - location));
    }
}

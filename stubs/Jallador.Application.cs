// Stand-in for the outside Jallador application and window library as the OCT viewer (011)
// calls it. A plain stand-in, no window on screen: the window reads key names from standard
// input, one per line (F, I, D6 or 6, ...), raises each as a key press and runs its render task
// once after it; Run returns when standard input ends.
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Jallador.Base;
using Jallador.Base.Incremental;
using Jallador.Base.Rendering;

namespace Jallador.Application
{
    public enum Keys
    {
        None, D0, D1, D2, D3, D4, D5, D6, D7, D8, D9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Escape
    }

    [Flags]
    public enum MouseButtons { None = 0, Left = 1, Right = 2, Middle = 4 }

    public sealed class EventStream<T> : IObservable<T>
    {
        readonly List<IObserver<T>> observers = new List<IObserver<T>>();
        public IObservable<T> Values => this;
        /// <summary>
        /// Subscribe returns null in this stub, so a caller has nothing to dispose and the observer
        /// is never removed from the list, while an IObservable normally returns a disposable that
        /// unsubscribes the observer.
        /// </summary>
        public IDisposable Subscribe(IObserver<T> observer) { observers.Add(observer); return null; }
        public void Emit(T value) { foreach (var o in observers.ToArray()) o.OnNext(value); }
    }

    public sealed class Keyboard
    {
        readonly Dictionary<Keys, EventStream<Unit>> down = new Dictionary<Keys, EventStream<Unit>>();
        public EventStream<Keys> DownWithRepeats { get; } = new EventStream<Keys>();

        public EventStream<Unit> KeyDown(Keys k)
        {
            if (!down.TryGetValue(k, out var s)) down[k] = s = new EventStream<Unit>();
            return s;
        }

        public void Press(Keys k)
        {
            KeyDown(k).Emit(null);
            DownWithRepeats.Emit(k);
        }
    }

    public interface IRenderControl
    {
        Keyboard Keyboard { get; }
    }

    public interface IRenderWindow : IRenderControl
    {
        IFramebufferSignature FramebufferSignature { get; }
        IRenderTask RenderTask { get; set; }
        void Run();
    }

    public sealed class SimpleRenderWindow : IRenderWindow
    {
        readonly IFramebuffer framebuffer;
        public Keyboard Keyboard { get; } = new Keyboard();
        public IFramebufferSignature FramebufferSignature { get; }
        public IRenderTask RenderTask { get; set; }

        public SimpleRenderWindow(IRuntime runtime, V2i size)
        {
            FramebufferSignature = runtime.CreateFramebufferSignature();
            framebuffer = runtime.CreateFramebuffer(FramebufferSignature, runtime.CreateTexture(size));
        }

        public void Run()
        {
            RenderTask?.Run(null, OutputDescriptionModule.ofFramebuffer(framebuffer));
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                string name = line.Trim();
                if (name.Length == 0) continue;
                if (char.IsDigit(name[0])) name = "D" + name;
                if (!Enum.TryParse(name, true, out Keys k) || !Enum.IsDefined(k))
                {
                    Console.WriteLine("unknown key " + line.Trim());
                    continue;
                }
                Keyboard.Press(k);
                RenderTask?.Run(null, OutputDescriptionModule.ofFramebuffer(framebuffer));
            }
        }
    }

    public static class CamFrustum
    {
        public static class Viewing
        {
            /// <summary>A fixed camera in front of the unit box, looking down -z.</summary>
            public static IMod<CameraView> view(IRenderWindow win)
                => new ConstantMod<CameraView>(new CameraView(new V3d(0.5, 0.5, 3.0), new V3d(0, 0, -1), new V3d(0, 1, 0), V3d.IOO));
        }
    }
}

namespace Jallador.Application.Slim
{
    public sealed class OpenGlApplication
    {
        public IRuntime Runtime { get; } = new Runtime();
        public IRenderWindow CreateSimpleRenderWindow() => new SimpleRenderWindow(Runtime, new V2i(1024, 768));
    }
}

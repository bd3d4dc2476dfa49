// Stand-in for the pieces of the Jallador.Rendering renderer (not served by any registry) that the
// volume viewer calls: the runtime handle handed to the web UI, and the camera view the orbit
// camera computes. No GPU work happens here: the viewer's settings page runs without a renderer.
using Jallador.Base;

namespace Jallador.Rendering
{
    /// <summary>The renderer's runtime, passed through to the UI's web part.</summary>
    public interface IRuntime { }

    /// <summary>A runtime that renders nothing.</summary>
    public sealed class HeadlessRuntime : IRuntime { }

    /// <summary>Camera position and orientation.</summary>
    [System.Serializable]
    public sealed record CameraView(V3d Sky, V3d Location, V3d Forward)
    {
        public static CameraView LookAt(V3d location, V3d center, V3d sky) =>
            new CameraView(sky, location, V3d.Normalize(center - location));
    }
}

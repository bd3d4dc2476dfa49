using System;
using System.Collections;
using Jallador.Base;

namespace VolumeViewer
{
    /// <summary>Marks the viewer's assembly for the web server's embedded-resource part.</summary>
    public sealed class AssemblyResources { }

    /// <summary>A payload-free union: its cases are the static properties of its own type.</summary>
    [Serializable]
    public abstract class Case
    {
        public int Tag { get; }
        readonly string name;
        protected Case(int tag, string name) { Tag = tag; this.name = name; }
        public override string ToString() => name;
        public bool Equals(object obj, IEqualityComparer comp) => Equals(obj);
        public int GetHashCode(IEqualityComparer comp) => Tag;
        public override bool Equals(object obj) => obj != null && obj.GetType() == GetType() && ((Case)obj).Tag == Tag;
        public override int GetHashCode() => Tag;
    }

    /// <summary>One image, or a stereo pair (see eye separation).</summary>
    [Serializable]
    public sealed class CameraMode : Case
    {
        CameraMode(int tag, string name) : base(tag, name) { }
        public static CameraMode Mono { get; } = new CameraMode(0, "Mono");
        public static CameraMode Stereo { get; } = new CameraMode(1, "Stereo");
    }

    /// <summary>Whether a plane at the clip distance in front of the camera cuts the volume.</summary>
    [Serializable]
    public sealed class Clipping : Case
    {
        Clipping(int tag, string name) : base(tag, name) { }
        public static Clipping None { get; } = new Clipping(0, "None");
        public static Clipping Plane { get; } = new Clipping(1, "Plane");
    }

    /// <summary>A picked point on the volume's surface.</summary>
    [Serializable]
    public sealed record Position(V3d position);

    /// <summary>A distance measurement whose first point is set.</summary>
    [Serializable]
    public sealed record Measurement(Position start);
}

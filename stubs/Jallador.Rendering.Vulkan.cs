// Stand-in for the outside Vulkan rendering backend: the device and shader-stage types that
// 008's ShaderKind and QueueFamilyPool name. Plain values, no device behind them.
using System;
using System.Collections;

namespace Jallador.Rendering.Vulkan
{
    [Flags]
    public enum QueueFlags { None = 0, Graphics = 1, Compute = 2, Transfer = 4, SparseBinding = 8 }

    public class QueueFamilyInfo
    {
        public QueueFamilyInfo(int index, int count, QueueFlags flags, int minImgTransferGranularity, int timestampBits)
        {
            this.index = index; this.count = count; this.flags = flags;
            this.minImgTransferGranularity = minImgTransferGranularity; this.timestampBits = timestampBits;
        }
        public int index { get; }
        public int count { get; }
        public QueueFlags flags { get; }
        public int minImgTransferGranularity { get; }
        public int timestampBits { get; }
    }
}

namespace Jallador.Base.Rendering
{
    [Flags]
    public enum TessellationFlags { None = 0, Triangles = 1, Quads = 2, Isolines = 4 }

    /// <summary>Shader-stage info records: one value each, compared and hashed by it.</summary>
    public abstract class StageInfo<T> where T : StageInfo<T>
    {
        public int Value { get; }
        protected StageInfo(int value) { Value = value; }
        public int CompareTo(object obj, IComparer comp) => Value.CompareTo(((T)obj).Value);
        public bool Equals(object obj, IEqualityComparer comp) => obj is T o && o.Value == Value;
        public override bool Equals(object obj) => Equals(obj, null);
        public int GetHashCode(IEqualityComparer comp) => Value;
        public override int GetHashCode() => Value;
        public override string ToString() => GetType().Name + " " + Value;
    }
    public class TessellationInfo : StageInfo<TessellationInfo> { public TessellationInfo(int patchVertices) : base(patchVertices) { } }
    public class GeometryInfo : StageInfo<GeometryInfo> { public GeometryInfo(int outputVertices) : base(outputVertices) { } }
    public class FragmentInfo : StageInfo<FragmentInfo> { public FragmentInfo(int colorOutputs) : base(colorOutputs) { } }
}

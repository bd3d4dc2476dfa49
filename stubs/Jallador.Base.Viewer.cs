// Stand-in for the pieces of the Jallador.Base math and utility library (not served by any
// registry) that the volume viewer (001 Coord, 003 orbit camera, 012) calls: vectors, colours,
// ranges, MapExt, MicroTime, Report. Called members only.
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Jallador.Base
{
    [Serializable]
    public readonly record struct V2i(int X, int Y)
    {
        public V2i(V2d v) : this((int)Math.Round(v.X), (int)Math.Round(v.Y)) { }
        public double Length => Math.Sqrt((double)X * X + (double)Y * Y);
        public static V2i operator -(V2i a, V2i b) => new V2i(a.X - b.X, a.Y - b.Y);
    }

    [Serializable]
    public readonly record struct V2d(double X, double Y)
    {
        public V2d(V2i v) : this(v.X, v.Y) { }
        public static V2d Zero => new V2d(0, 0);
        public double Length => Math.Sqrt(X * X + Y * Y);
        public bool IsTiny => Length < 1e-5;
        public static V2d operator -(V2d a, V2d b) => new V2d(a.X - b.X, a.Y - b.Y);
        public static V2d operator +(V2d a, V2d b) => new V2d(a.X + b.X, a.Y + b.Y);
        public static V2d operator *(double s, V2d a) => new V2d(s * a.X, s * a.Y);
        public static V2d operator *(V2d a, double s) => new V2d(s * a.X, s * a.Y);
    }

    [Serializable]
    public readonly record struct V3d(double X, double Y, double Z)
    {
        public static V3d Zero => new V3d(0, 0, 0);
        public static V3d OOI => new V3d(0, 0, 1);
        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
        public static V3d Normalize(V3d v) => v * (1.0 / v.Length);
        public static V3d Cross(V3d a, V3d b) => new V3d(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        public static V3d operator +(V3d a, V3d b) => new V3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static V3d operator -(V3d a, V3d b) => new V3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static V3d operator -(V3d a) => new V3d(-a.X, -a.Y, -a.Z);
        public static V3d operator *(V3d a, double s) => new V3d(a.X * s, a.Y * s, a.Z * s);
    }

    [Serializable]
    public readonly record struct C3f(float R, float G, float B);

    [Serializable]
    public readonly record struct Range1d(double Min, double Max)
    {
        public double Size => Max - Min;
    }

    [Serializable]
    public readonly record struct Range1i(int Min, int Max);

    public static class Fun
    {
        public static double Power(double x, double y) => Math.Pow(x, y);
    }

    public static class Report
    {
        public static void Line(string text) => Console.WriteLine(text);
        public static void Warn(string text) => Console.Error.WriteLine("WARNING: " + text);
    }

    /// <summary>A time span in nanoseconds.</summary>
    [Serializable]
    public readonly record struct MicroTime(long TotalNanoseconds)
    {
        public MicroTime(TimeSpan t) : this(t.Ticks * 100L) { }
        public static MicroTime operator +(MicroTime a, MicroTime b) => new MicroTime(a.TotalNanoseconds + b.TotalNanoseconds);
        public static MicroTime operator -(MicroTime a, MicroTime b) => new MicroTime(a.TotalNanoseconds - b.TotalNanoseconds);
        public static double operator /(MicroTime a, MicroTime b) => (double)a.TotalNanoseconds / b.TotalNanoseconds;
    }

    /// <summary>Immutable ordered map.</summary>
    [Serializable]
    public sealed class MapExt<K, V> : IEquatable<MapExt<K, V>>
    {
        internal readonly FSharpMap<K, V> map;
        internal MapExt(FSharpMap<K, V> map) { this.map = map; }
        public static MapExt<K, V> Empty => new MapExt<K, V>(MapModule.Empty<K, V>());
        public MapExt<K, V> Add(K key, V value) => new MapExt<K, V>(map.Add(key, value));
        public MapExt<K, V> Remove(K key) => new MapExt<K, V>(map.Remove(key));
        public int Count => map.Count;
        public bool Equals(MapExt<K, V> other) => other != null && map.Equals(other.map);
        public override bool Equals(object obj) => Equals(obj as MapExt<K, V>);
        public override int GetHashCode() => map.GetHashCode();
    }

    public static class MapExtModule
    {
        public static IEnumerable<Tuple<K, V>> ToSeq<K, V>(MapExt<K, V> m) => MapModule.ToSeq(m.map);
        public static bool IsEmpty<K, V>(MapExt<K, V> m) => m.map.IsEmpty;
        public static FSharpOption<V> TryFind<K, V>(K key, MapExt<K, V> m) => m.map.TryFind(key);
    }
}

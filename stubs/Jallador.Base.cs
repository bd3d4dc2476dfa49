// Stand-in for the outside Jallador.Base library as the OCT viewer (011) and the volume viewer
// (001 Coord, 003 orbit camera, 012) call it: vectors, ranges, MapExt, MicroTime, Report,
// matrices, colours, pixel images and volumes (files read and written through StbImageSharp /
// StbImageWriteSharp), and the old incremental cells (IMod, ModRef, ConstantMod, Mod.map,
// Marking.transact) as plain recompute-on-read values.
using System;
using System.IO;
using Microsoft.FSharp.Core;
using StbImageSharp;
using StbImageWriteSharp;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;

namespace Jallador.Base
{
    [Serializable]
    public readonly record struct V2i(int X, int Y)
    {
        public V2i(V2d v) : this((int)Math.Round(v.X), (int)Math.Round(v.Y)) { }
        public double Length => Math.Sqrt((double)X * X + (double)Y * Y);
        public static V2i operator -(V2i a, V2i b) => new V2i(a.X - b.X, a.Y - b.Y);
        public override string ToString() => $"[{X}, {Y}]";
    }

    public struct V3i
    {
        public int X, Y, Z;
        public V3i(int x, int y, int z) { X = x; Y = y; Z = z; }
        public override string ToString() => $"[{X}, {Y}, {Z}]";
    }

    [Serializable]
    public readonly record struct V3d(double X, double Y, double Z)
    {
        public static V3d Zero => new V3d(0, 0, 0);
        public static V3d OOO => new V3d(0, 0, 0);
        public static V3d IOO => new V3d(1, 0, 0);
        public static V3d OOI => new V3d(0, 0, 1);
        public static V3d III => new V3d(1, 1, 1);
        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
        public V3d Normalized => this * (1.0 / Length);
        public static V3d Normalize(V3d v) => v * (1.0 / v.Length);
        public static V3d Cross(V3d a, V3d b) => new V3d(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        public static V3d operator +(V3d a, V3d b) => new V3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static V3d operator -(V3d a, V3d b) => new V3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static V3d operator -(V3d a) => new V3d(-a.X, -a.Y, -a.Z);
        public static V3d operator *(V3d a, double s) => new V3d(a.X * s, a.Y * s, a.Z * s);
        public override string ToString() => FormattableString.Invariant($"[{X}, {Y}, {Z}]");
    }

    public struct V4d
    {
        public double X, Y, Z, W;
        public V4d(double x, double y, double z, double w) { X = x; Y = y; Z = z; W = w; }
        public V4d(V3d v, double w) : this(v.X, v.Y, v.Z, w) { }
        public V3d XYZ => new V3d(X, Y, Z);
    }

    /// <summary>Row-major 4x4 matrix.</summary>
    public struct M44d
    {
        public double[] E;
        public M44d(double[] rowMajor) { E = rowMajor; }
        public static V4d operator *(M44d m, V4d v)
        {
            double Row(int r) => m.E[4 * r] * v.X + m.E[4 * r + 1] * v.Y + m.E[4 * r + 2] * v.Z + m.E[4 * r + 3] * v.W;
            return new V4d(Row(0), Row(1), Row(2), Row(3));
        }
    }

    public sealed class Trafo3d
    {
        public M44d Forward { get; }
        public Trafo3d(M44d forward) { Forward = forward; }
        public static Trafo3d Identity => new Trafo3d(new M44d(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 }));
        public static Trafo3d Translation(V3d t) => new Trafo3d(new M44d(new double[] { 1, 0, 0, t.X, 0, 1, 0, t.Y, 0, 0, 1, t.Z, 0, 0, 0, 1 }));

        /// <summary>The rotation that turns the direction from into the direction into.</summary>
        public static Trafo3d RotateInto(V3d from, V3d into)
        {
            V3d a = from.Normalized, b = into.Normalized;
            V3d k = new V3d(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
            double c = a.X * b.X + a.Y * b.Y + a.Z * b.Z, s = k.Length;
            if (s < 1e-12)
            {
                if (c > 0) return Identity;
                // Opposite directions: half a turn about an axis normal to from.
                V3d p = Math.Abs(a.X) < 0.9 ? V3d.IOO : new V3d(0, 1, 0);
                k = new V3d(a.Y * p.Z - a.Z * p.Y, a.Z * p.X - a.X * p.Z, a.X * p.Y - a.Y * p.X);
                s = 0; c = -1;
            }
            k = k.Normalized;
            double t = 1 - c;
            return new Trafo3d(new M44d(new double[] {
                t * k.X * k.X + c, t * k.X * k.Y - s * k.Z, t * k.X * k.Z + s * k.Y, 0,
                t * k.X * k.Y + s * k.Z, t * k.Y * k.Y + c, t * k.Y * k.Z - s * k.X, 0,
                t * k.X * k.Z - s * k.Y, t * k.Y * k.Z + s * k.X, t * k.Z * k.Z + c, 0,
                0, 0, 0, 1 }));
        }
    }

    public struct Box3d
    {
        public V3d Min, Max;
        public Box3d(V3d min, V3d max) { Min = min; Max = max; }
    }

    /// <summary>Byte colour; the double constructor takes channels on a 0 to 1 scale.</summary>
    public struct C4b
    {
        public byte R, G, B, A;
        public C4b(double r, double g, double b, double a) { R = ToByte(r); G = ToByte(g); B = ToByte(b); A = ToByte(a); }
        static byte ToByte(double v) => (byte)Math.Round(Math.Clamp(v, 0.0, 1.0) * 255.0);
        public static C4b White => new C4b(1.0, 1.0, 1.0, 1.0);
        public override string ToString() => $"[{R}, {G}, {B}, {A}]";
    }

    public struct C4f
    {
        public float R, G, B, A;
        public C4f(double r, double g, double b, double a) { R = (float)r; G = (float)g; B = (float)b; A = (float)a; }
    }

    public static class Col
    {
        /// <summary>The value is the channel count.</summary>
        public enum Format { Gray = 1, GrayAlpha = 2, RGB = 3, RGBA = 4 }
    }

    [Flags]
    public enum PixLoadOptions { Default = 0 }

    /// <summary>A span of an array: Count elements from Origin.</summary>
    public class Volume<T>
    {
        public T[] Data { get; }
        public long Origin { get; }
        public long Count { get; }
        public Volume(T[] data, long origin, long count) { Data = data; Origin = origin; Count = count; }
        public void Set(Volume<T> source) => Array.Copy(source.Data, source.Origin, Data, Origin, Count);
    }

    public abstract class PixImage
    {
        public V2i Size { get; protected set; }
        public int ChannelCount { get; protected set; }

        /// <summary>Reads an image file (png, jpg, bmp, tga, ...) as bytes with its own channels.</summary>
        public static PixImage Create(string path, PixLoadOptions options)
        {
            var r = ImageResult.FromMemory(File.ReadAllBytes(path), StbImageSharp.ColorComponents.Default);
            return new PixImage<byte>((Col.Format)(int)r.Comp, new V2i(r.Width, r.Height), r.Data);
        }

        /// <summary>
        /// This is only a cast: asking for a different element type than the one stored throws
        /// InvalidCastException instead of converting the pixels. For example, an image from Create
        /// is always PixImage&lt;byte&gt;, so ToPixImage&lt;float&gt; on it throws.
        /// </summary>
        public PixImage<T> ToPixImage<T>() => (PixImage<T>)this;
    }

    /// <summary>Pixels row by row, channels interleaved.</summary>
    public class PixImage<T> : PixImage
    {
        public Volume<T> Volume { get; }
        public PixImage(Col.Format format, V2i size) : this(format, size, new T[size.X * size.Y * (int)format]) { }
        public PixImage(Col.Format format, V2i size, T[] data)
        {
            Size = size; ChannelCount = (int)format; Volume = new Volume<T>(data, 0, data.LongLength);
        }

        public Matrix<T> GetChannel(long channel) => new Matrix<T>(Volume.Data, channel, Size, ChannelCount, Size.X * ChannelCount);

        public Matrix<T, TView> GetMatrix<TView>() => new Matrix<T, TView>(Volume.Data, 0, Size, ChannelCount, Size.X * ChannelCount);

        /// <summary>Writes .png or .jpg by the name's ending; float channels are taken on a 0 to 1 scale.</summary>
        public void SaveAsImage(string path)
        {
            var bytes = new byte[Volume.Data.Length];
            bool scale = typeof(T) == typeof(float) || typeof(T) == typeof(double);
            for (int i = 0; i < bytes.Length; i++)
            {
                double v = Convert.ToDouble(Volume.Data[i]);
                bytes[i] = (byte)Math.Round(Math.Clamp(scale ? v * 255.0 : v, 0.0, 255.0));
            }
            var comp = (StbImageWriteSharp.ColorComponents)ChannelCount;
            using var stream = File.Create(path);
            var writer = new ImageWriter();
            if (path.EndsWith(".png", StringComparison.OrdinalIgnoreCase)) writer.WritePng(bytes, Size.X, Size.Y, comp, stream);
            else writer.WriteJpg(bytes, Size.X, Size.Y, comp, stream, 90);
        }
    }

    /// <summary>A 2D view of an array: element (x, y) is at Origin + x * DX + y * DY.</summary>
    public class Matrix<T>
    {
        public T[] Data { get; }
        public long Origin { get; }
        public V2i Size { get; }
        public long DX { get; }
        public long DY { get; }
        public Matrix(T[] data, long origin, V2i size, long dx, long dy) { Data = data; Origin = origin; Size = size; DX = dx; DY = dy; }

        public PixImage<T1> ToPixImage<T1>()
        {
            var image = new PixImage<T1>(Col.Format.Gray, Size);
            for (int y = 0; y < Size.Y; y++)
                for (int x = 0; x < Size.X; x++)
                    image.Volume.Data[y * Size.X + x] = (T1)(object)Data[Origin + x * DX + y * DY];
            return image;
        }
    }

    /// <summary>A matrix whose elements are read and written as TView (C4b over 4 byte channels).</summary>
    public class Matrix<T, TView> : Matrix<T>
    {
        public Matrix(T[] data, long origin, V2i size, long dx, long dy) : base(data, origin, size, dx, dy) { }

        /// <summary>Sets each element to f of its index into Data.</summary>
        public Matrix<T, TView> SetByIndex(Func<long, TView> f)
        {
            var bytes = (byte[])(object)Data;
            for (int y = 0; y < Size.Y; y++)
                for (int x = 0; x < Size.X; x++)
                {
                    long i = Origin + x * DX + y * DY;
                    var c = (C4b)(object)f(i);
                    bytes[i] = c.R; bytes[i + 1] = c.G; bytes[i + 2] = c.B; bytes[i + 3] = c.A;
                }
            return this;
        }
    }

    public class Tensor4<T>
    {
        public T[] Data { get; }
        public V3i Size { get; }
        public int Channels { get; }
        public Tensor4(T[] data, V3i size, int channels) { Data = data; Size = size; Channels = channels; }
    }

    public class Tensor4Info
    {
        public V3i Size { get; }
        public Tensor4Info(V3i size) { Size = size; }
    }

    /// <summary>Voxels x fastest, then y, then z, channels interleaved.</summary>
    public class PixVolume<T>
    {
        public Tensor4<T> Tensor4 { get; }
        public Tensor4Info Info { get; }
        public PixVolume(int sx, int sy, int sz, int channels)
        {
            Info = new Tensor4Info(new V3i(sx, sy, sz));
            Tensor4 = new Tensor4<T>(new T[(long)sx * sy * sz * channels], Info.Size, channels);
        }
    }

    public static class ImageTensors
    {
        /// <summary>The slice at depth z.</summary>
        public static Volume<T> SubImageAtZ<T>(Tensor4<T> t, int z)
        {
            long n = (long)t.Size.X * t.Size.Y * t.Channels;
            return new Volume<T>(t.Data, z * n, n);
        }
    }
}

namespace Jallador.Base.Incremental
{
    public interface IMod<T>
    {
        T GetValue();
    }

    public class ModRef<T> : IMod<T>
    {
        public T Value { get; set; }
        public ModRef(T value) { Value = value; }
        public T GetValue() => Value;
    }

    public class ConstantMod<T> : IMod<T>
    {
        readonly T value;
        public ConstantMod(T value) { this.value = value; }
        public T GetValue() => value;
    }

    /// <summary>A cell computed from others each time it is read.</summary>
    public class MapMod<T> : IMod<T>
    {
        readonly Func<T> compute;
        public MapMod(Func<T> compute) { this.compute = compute; }
        public T GetValue() => compute();
    }

    public static class ModModule
    {
        public static IMod<T> constant<T>(T value) => new ConstantMod<T>(value);
        public static IMod<B> map<A, B>(FSharpFunc<A, B> f, IMod<A> m) => new MapMod<B>(() => f.Invoke(m.GetValue()));
        public static IMod<C> map2<A, B, C>(FSharpFunc<A, FSharpFunc<B, C>> f, IMod<A> a, IMod<B> b) => new MapMod<C>(() => f.Invoke(a.GetValue()).Invoke(b.GetValue()));
    }

    public static class Marking
    {
        /// <summary>Runs f; cells are read afresh, so nothing is left to mark.</summary>
        public static T transact<T>(FSharpFunc<Unit, T> f) => f.Invoke(null);
    }
}

namespace Jallador.Base
{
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

/*
 * Holds a voxel volume of element type a as a native four-dimensional tensor indexed by x, y, z
 * and channel, and implements the abstract VolumeData operations over it. Downsample and Crop each
 * build a fresh VolumeData<a> of the same format and fill it from this tensor. The slice reads and
 * CopyTo copy voxels out into memory the caller provides. GetInterval derives a value range from
 * the histogram, and Release hands cleanup to the stored free closure.
 */
using Jallador.Base;
using FSharp.Data.Adaptive;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace Jallador.Volumes
{
    [Serializable]
    public partial class VolumeData<a> : VolumeData
    {
        internal V3d voxelSize;
        internal V3i size;
        internal Col.Format format;
        /// <summary>
        /// Built once per element type a, on first use; Downsample passes it to BlitTo to blend two
        /// voxel values at a weight.
        /// </summary>
        internal static Lazy<FSharpFunc<double, FSharpFunc<a, FSharpFunc<a, a>>>> lerp = LazyExtensions.Create<FSharpFunc<double, FSharpFunc<a, FSharpFunc<a, a>>>>(Closures.VolumeHelpers.LerpProvider<a>.Instance);
        internal IntPtr pointer;
        internal FSharpFunc<Unit, Unit> free;
        internal int channels;
        internal long sizeInBytes;
        internal PixFormat pixFormat;
        internal Rendering.TextureFormat textureFormat;
        internal NativeTensor4<a> tensor;
        /// <summary>
        /// These optional fields start as None, which F# represents as null.
        /// </summary>
        internal FSharpOption<long[]> histo = null;
        internal FSharpOption<Tuple<V3i, TextureAtlasSlot[]>> slots = null;
        internal FSharpOption<double> otsu = null;

        public override V3d VoxelSize { get { return voxelSize; } }

        internal static int StaticInitLevel = 5;

        /// <summary>
        /// Trims histogram bins from both ends until at most percent of all voxels remain, so
        /// percent is a fraction between 0 and 1. Each step drops whichever end bin holds fewer
        /// voxels, or both when they tie. Example: h = [5,1,1,3], 10 voxels, percent 0.5: drop bin
        /// 3 (7 left), then bin 2 (6), then bin 1 (5), then stop because 5 is not above 5, giving
        /// (0, 0).
        /// </summary>
        public override Range1d GetInterval(double percent)
        {
            var h = GetHistogram();
            var total = (long)Size.X * (long)Size.Y * (long)Size.Z;
            var counted = total;
            var n = h.Length - 1;
            var s = 0;
            while (s <= n && counted > (percent * total))
            {
                var c0 = h[s];
                var c1 = h[n];
                var d = c0 - c1;
                if (d < 0L) { s = s + 1; counted -= c0; }
                else if (d > 0L) { n = n - 1; counted -= c1; }
                else { s = s + 1; n = n - 1; counted -= c0 + c1; }
            }
            // Each bound is a bin index divided by the bin count, so the upper bound is the start
            // of bin n.
            return new Jallador.Base.Range1d((double)s / (double)h.Length, (double)n / (double)h.Length);
        }

        public NativeTensor4<a> Tensor { get { return tensor; } }
        public override Type ValueType => typeof(a);
        public override V3i Size => size;
        public override PixFormat Format => pixFormat;
        public override Rendering.TextureFormat TextureFormat => textureFormat;
        public override void Release()
        {
            free.Invoke(null);
        }
        public override IntPtr Pointer => pointer;
        public override long SizeInBytes => sizeInBytes;

        public override VolumeData Downsample(V3i dstSize)
        {
            // Only shrinking is allowed. Any axis of dstSize above the current size throws, while
            // an equal size still makes a resampled copy.
            if (Vec.AnyGreater(dstSize, size)) throw new Exception("[Volume] upsampling not implemented");
            else
            {
                var dst = new VolumeData<a>(dstSize, format);
                // The full source range, from zero to one on every axis, is blitted into the new
                // tensor.
                tensor.BlitTo(dst.tensor, V4d.Zero, V4d.One, lerp.Value);

                return dst;
            }
        }

        public override VolumeData Crop(V3i offset, V3i s)
        {
            // A negative offset, or a region end past size on any axis, throws, and the message
            // lists the size, offset and region size.
            if (Vec.AnySmaller(offset, 0) || Vec.AnyGreater(offset + s, size))
                throw new Exception(string.Format("[Volume] crop region out of bounds {{ size = {0}; range = {{ offset = {1}; size = {2} }} }}", size, offset, s));
            // The channel axis starts at zero and spans channels, so every channel is carried
            // over.
            var sub = tensor.SubTensor4(new V4i(offset, 0), new V4i(s, channels));

            var dst = new VolumeData<a>(s, format);

            VolumeStoreUtils.NativeTensor4.copyFast<a>(sub, dst.tensor);

            return dst;
        }

        public override void ReadSliceX(int x, PixImage dst)
        {
            // dst must hold the same element type a; any other PixImage makes this cast throw
            // InvalidCastException.
            var di = (PixImage<a>)dst;
            NativeVolume<a>.Using<Unit>(di.Volume, new Closures.VolumeHelpers.SliceXCopy<a>(this, x));
        }

        public override void ReadSliceY(int y, PixImage dst)
        {
            var di = (PixImage<a>)dst;
            NativeVolume<a>.Using<Unit>(di.Volume, new Closures.VolumeHelpers.SliceYCopy<a>(this, y));
        }


        public override void ReadSliceZ(int z, PixImage dst)
        {
            var di = (PixImage<a>)dst;
            NativeVolume<a>.Using<Unit>(di.Volume, new Closures.VolumeHelpers.SliceZCopy<a>(this, z));

        }

        public override void CopyTo(IntPtr dst, Tensor4Info info)
        {
            // The copy writes through the raw pointer, so info must describe memory at dst that is
            // large enough for this tensor.
            VolumeStoreUtils.NativeTensor4.copyFast<a>(this.tensor, new NativeTensor4<a>(dst, info));
        }

        internal static ProcList<msg, Unit> OpenProc<msg>(
            VolumeInfo info,
            FSharpFunc<VolumeData, Object> fin,
            FSharpOption<FSharpFunc<double, Object>> progress,
            FSharpFunc<Exception, Object> error
        )
        {
            return ProcListModule.delay<msg, Unit>(
                 new Closures.VolumeHelpers.AsyncDispatch<a, msg>(
                     info,
                     fin,
                     progress,
                     error
                 )
            );
        }

        public void SetByCoord(FSharpFunc<V4d, a> value)
        {
            tensor.SetByCoord(value);
        }

        [DebuggerNonUserCode]
        internal static int ceilDiv(int c, int b) {
            // Ceiling division for positive values: ceilDiv(10, 4) = 3 and ceilDiv(8, 4) = 2. A b
            // of 0 throws DivideByZeroException.
            return (c % b == 0) ? c / b : 1 + c / b;
        }

        [DebuggerNonUserCode]
        internal static V3i[] create3d(V3i count)
        {
            // Entries run with x fastest, then y, then z, so (i, j, k) sits at i + X * (j + Y *
            // k). Example: count (2, 2, 1) gives (0,0,0), (1,0,0), (0,1,0), (1,1,0). A zero count
            // on any axis gives an empty array.
            var arr = ArrayModule.ZeroCreate<V3i>(count.X * count.Y * count.Z);
            var n = 0;
            for (var k = 0; k <= count.Z - 1; k++)
            {
                for (var j = 0; j <= count.Y - 1; j++)
                {
                    for (var i = 0; i <= count.X - 1; i++)
                    {
                        arr[n] = new V3i(i, j, k);
                        n = n + 1;
                    }
                }
            }

            return arr;
        }

    }    
}

/*
 * Serves reads from a volume file stored as bricks over several levels: a brick request is queued
 * on reads as a V4i key (brick id in XYZ, level in W), a flag and a completion callback, and each
 * read method turns that callback into a Task through a TaskCompletionSource. ReadVolumeDataAsync
 * and ReadZSliceAsync split a region or a z-slice into one task per overlapping brick and wait for
 * all of them. The per-level arrays levelSizes and levelBrickCount, together with realBrickSize,
 * drive both the range checks and the brick arithmetic. Release must come last, since it disposes
 * the queue and the file.
 */
using Jallador.Base;
using Jallador.Rendering;
using Closures;
using Microsoft.FSharp.Core;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Jallador.Volumes
{
    [Serializable]
    public class SparseVolumeStore<T> : VolumeStore
    {
        internal FileStream store;
        internal VolumeStoreUtils.VolumeStoreHeader header;
        internal PixFormat pixFormat;
        internal int storeChannels;
        internal int inputChannels;
        internal V3i size;
        internal int border;
        internal V3i realBrickSize;
        internal int levels;
        internal V3i[] levelSizes;
        internal V3i[] levelBrickCount;

        /// <summary>
        /// Byte size of the header struct, the position just past it in the file; unsafe sizeof is
        /// needed because the header is a struct type.
        /// </summary>
        internal static unsafe long histoOffset = sizeof(VolumeStoreUtils.VolumeStoreHeader);
        internal long[] histogram;

        /// <summary>
        /// Keyed the same way readBrick builds its request key, brick id in XYZ and level in W; the
        /// values are the pairs getBrickOffsetAndSize returns.
        /// </summary>
        internal Dictionary<V4i, (long, long)> brickTable;

        // reading
        internal CancellationTokenSource cancelRead;
        /// <summary>
        /// Each request carries the brick key, a flag that readBrickInfo sets to false and
        /// readBrick and withBrick set to true, and a callback that receives either the brick with
        /// its tensor or an exception.
        /// </summary>
        internal BlockingCollection<Tuple<V4i, bool, FSharpFunc<FSharpResult<Tuple<Brick<T>, NativeTensor4<T>>, Exception>, Unit>>> reads;
        internal Thread[] readThread;
        internal static int ReadWorkerCount = 16;

        public override Task ReadVolumeDataAsync(CancellationToken ct, int level, V3i srcOffset, VolumeData dst, V3i dstOffset, V3i dstSize)
        {
            // An extent of zero or less on any axis skips every check and brick read and returns
            // an already completed task.
            if (Vec.AllGreater(dstSize, 0))
            {
                // The fail helpers throw once formatted, so a failed check ends the call before
                // the cast to VolumeData<T> below.
                if (typeof(T) != dst.ValueType)
                {
                    var fail = PrintfModule.PrintFormatToStringThenFail(new PrintfFormat<FSharpFunc<string, FSharpFunc<string, Unit>>, Unit, string, Unit, Tuple<string, string>>("[VolumeStore] cannot read Volume<%s> from VolumeStore<%s>"));
                    FSharpFunc<string, string>.InvokeFast(fail, dst.ValueType.Name, typeof(T).Name);
                }

                if (level < 0 || level >= levels)
                {
                    var fail = PrintfModule.PrintFormatToStringThenFail(new PrintfFormat<FSharpFunc<int, FSharpFunc<int, Unit>>, Unit, string, Unit, Tuple<int, int>>("[VolumeStore] cannot get level %d [0, %d)"));
                    FSharpFunc<int, int>.InvokeFast(fail, level, levels);
                }

                var levelSize = levelSizes[level];
                // The source range is half-open: srcOffset + dstSize may equal levelSize on an
                // axis but not exceed it.
                if (Vec.AnySmaller(srcOffset, 0) || Vec.AnyGreater(srcOffset + dstSize, levelSize))
                {
                    var fail = PrintfModule.PrintFormatToStringThenFail(new PrintfFormat<FSharpFunc<V3i, FSharpFunc<V3i, FSharpFunc<V3i, Unit>>>, Unit, string, Unit, Tuple<V3i, V3i, V3i>>("[VolumeStore] cannot read range (%A, %A) when volume has size %A"));
                    FSharpFunc<V3i, V3i>.InvokeFast(fail, srcOffset, dstSize, levelSize);
                }

                if (Vec.AnySmaller(dstOffset, 0) || Vec.AnyGreater(dstOffset + dstSize, dst.Size))
                {
                    var fail = PrintfModule.PrintFormatToStringThenFail(new PrintfFormat<FSharpFunc<V3i, FSharpFunc<V3i, FSharpFunc<V3i, Unit>>>, Unit, string, Unit, Tuple<V3i, V3i, V3i>>("[VolumeStore] cannot write range (%A, %A) when target has size %A"));
                    FSharpFunc<V3i, V3i>.InvokeFast(fail, dstOffset, dstSize, dst.Size);
                }

                var data = (VolumeData<T>)dst;
                var minBrick = srcOffset / realBrickSize;
                // Subtracting one before dividing finds the brick holding the last voxel, not the
                // one past it; with realBrickSize 32, srcOffset 10 and dstSize 60, minBrick is 0
                // and maxBrick is 69 / 32 = 2, so three bricks per axis.
                var maxBrick = (srcOffset + dstSize - V3i.III) / realBrickSize;
                var srcEnd = srcOffset + dstSize;
                // One region tuple per overlapping brick, counted inclusively as maxBrick -
                // minBrick + 1 on each axis; the mapper also gets both offsets and srcEnd to place
                // each region.
                var regions = VolumeStoreUtils.Array.init3d<Tuple<V3i, V3i, V3i, V3i>>(V3i.III + maxBrick - minBrick, new CurriedClosures.BrickCopyRegionMapper<T>(this, srcOffset, dstOffset, minBrick, srcEnd));
                var tensor = data.tensor;

                // The returned task finishes only when every brick region copy has finished.
                var tasks = System.Array.ConvertAll<Tuple<V3i, V3i, V3i, V3i>, Task>(regions, r =>
                    CurriedClosures.CopyBrickRegionAsync<T>(this, level, tensor, r.Item1, r.Item2, r.Item3, r.Item4));
                return Task.WhenAll(tasks);
            }
            return Task.FromResult<Unit>(null);
        }

        public override Type ValueType => typeof(T);

        public override VolumeData CreateVolumeData(V3i size) => new VolumeData<T>(size, pixFormat.Format);

        public override V3i GetBrickCount(int level)
        {
            if (level < 0 || level >= levels)
            {
                var fail = PrintfModule.PrintFormatToStringThenFail(new PrintfFormat<FSharpFunc<int, FSharpFunc<int, Unit>>, Unit, string, Unit, Tuple<int, int>>("[VolumeStore] cannot get level %d (max: %d)"));
                FSharpFunc<int, int>.InvokeFast(fail, level, levels);
            }
            return levelBrickCount[level];
        }

        public override Task<BrickInfo> ReadBrickInfo(int level, V3i id)
        {
            // Queues an info-only request and maps the resulting Brick<T> to a BrickInfo for this
            // level and id.
            return TaskModule.map<Brick<T>, BrickInfo>(new CurriedClosures.BrickInfoFactory<T>(this, level, id), readBrickInfo(level, id));
        }

        public override Task<BrickInfo> ReadBrickVolumeDataAsync(int level, V3i id, VolumeData dst)
        {
            if (typeof(T) != dst.ValueType)
            {
                var fail = PrintfModule.PrintFormatToStringThenFail(new PrintfFormat<FSharpFunc<string, FSharpFunc<string, Unit>>, Unit, string, Unit, Tuple<string, string>>("[VolumeStore] cannot read Volume<%s> from VolumeStore<%s>"));
                FSharpFunc<string, string>.InvokeFast(fail, dst.ValueType.Name, typeof(T).Name);
            }
            var data = (VolumeData<T>)dst;
            // Reads the whole brick into dst's tensor, which the type check above allows to be
            // cast to VolumeData<T>.
            return this.ReadBrickAsync<T>(level, id, data.tensor);
        }

        public override int Levels => levels;
        public override V3i Size => size;
        public override V3i BrickSize => realBrickSize;
        public override int Border => border;
        public override PixFormat Format => pixFormat;
        public override TextureFormat TextureFormat => header.Format;
        public override long[] Histogram => histogram;
        public override int InputChannels => inputChannels;
        public override int StoreChannels => storeChannels;

        public override Task ReadZSliceAsync(int level, int z, PixImage dst)
        {
            var image = (PixImage<T>)dst;
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<Col.Format, Unit>>(Log.WriteWarn, new PrintfFormat<FSharpFunc<Col.Format, Unit>, Unit, string, Unit, Col.Format>("%A")).Invoke(((PixImage)image).Format);

            // levelSizes is indexed directly, so a level outside the array fails here with an
            // index exception rather than a formatted message.
            var levelSize = levelSizes[level];
            if (((PixImage)image).Size != levelSize.XY)
            {
                var fail = PrintfModule.PrintFormatToStringThenFail(new PrintfFormat<FSharpFunc<V2i, FSharpFunc<V2i, Unit>>, Unit, string, Unit, Tuple<V2i, V2i>>("[VolumeStore] cannot read slice with size %A (volume has %A)"));
                FSharpFunc<V2i, V2i>.InvokeFast(fail, ((PixImage)image).Size, levelSize.XY);
            }

            if (z < 0 || z >= levelSize.Z)
            {
                var fail = PrintfModule.PrintFormatToStringThenFail(new PrintfFormat<FSharpFunc<int, FSharpFunc<int, Unit>>, Unit, string, Unit, Tuple<int, int>>("[VolumeStore] cannot read slice with z=%A (volume has %A)"));
                FSharpFunc<int, int>.InvokeFast(fail, z, levelSize.Z);
            }

            // Integer division picks the brick layer and the remainder the slice within it: with
            // realBrickSize.Z 32 and z 70, brickZ is 2 and zInBrick is 6.
            var brickZ = z / realBrickSize.Z;
            var zInBrick = z % realBrickSize.Z;
            var brickCount = levelBrickCount[level];
            // One task per brick column in XY of that layer, each given the image, the brick layer
            // and the slice within it.
            var tasks = VolumeStoreUtils.Array.init2d<Task<Unit>>(brickCount.XY, new CurriedClosures.ReadBrickTaskClosure<T>(this, level, image, brickZ, zInBrick));
            return Task.WhenAll<Unit>(tasks);
        }

        public override void Release()
        {
            // The threads are cancelled and all joined before reads and store are disposed, so the
            // queue and the file outlive every thread.
            cancelRead.Cancel();
            foreach (var thread in readThread)
            {
                thread.Join();
            }
            reads.Dispose();
            store.Dispose();
        }

        /// <summary>
        /// Formats a message with fmt and passes the string to a StoreFailureClosure bound to this
        /// store; TFormat is the curried function that takes the format arguments.
        /// </summary>
        internal TFormat failf<TFormat, TResult>(PrintfFormat<TFormat, Unit, string, TResult> fmt)
        {
            return PrintfModule.PrintFormatToStringThen<TResult, TFormat>(new CurriedClosures.StoreFailureClosure<T, TResult>(this), fmt);
        }

        internal V4i decodeBrick(ulong value)
        {
            // Unpacks a 64-bit key into three 19-bit fields (mask 524287 = 2^19 - 1), x from bits
            // 38-56, y from 19-37 and z from 0-18, with the top 7 bits as W; for example
            // (1<<57)|(2<<38)|(3<<19)|4 decodes to (2, 3, 4, 1).
            return new V4i((int)(value >> 38 & 524287ul), (int)(value >> 19 & 524287ul), (int)(value & 524287ul), (int)(value >> 57));
        }

        internal (long, long) getBrickOffsetAndSize(V4i id)
        {
            // A key not in the table throws KeyNotFoundException from the dictionary indexer.
            return brickTable[id];
        }

        internal Task<Brick<T>> readBrick(int level, V3i id)
        {
            // Only enqueues; the task completes when the callback is invoked with the brick or
            // with an exception.
            var tcs = new TaskCompletionSource<Brick<T>>();
            FSharpFunc<FSharpResult<Tuple<Brick<T>, NativeTensor4<T>>, Exception>, Unit> callback = new CurriedClosures.BrickCompletionClosure<T>(tcs);
            reads.Add(Tuple.Create(new V4i(id, level), true, callback));
            return tcs.Task;
        }

        internal Task<Brick<T>> readBrickInfo(int level, V3i id)
        {
            var tcs = new TaskCompletionSource<Brick<T>>();
            FSharpFunc<FSharpResult<Tuple<Brick<T>, NativeTensor4<T>>, Exception>, Unit> callback = new CurriedClosures.BrickResultCompletionClosure<T>(tcs);
            reads.Add(Tuple.Create(new V4i(id, level), false, callback));
            return tcs.Task;
        }

        /// <summary>
        /// Builds one closure from action and tcs and queues a full read with the flag true; the
        /// returned task completes through that closure.
        /// </summary>
        internal Task<TResult> withBrick<TResult>(FSharpFunc<NativeTensor4<T>, TResult> action, int level, V3i id)
        {
            var tcs = new TaskCompletionSource<TResult>();
            FSharpFunc<FSharpResult<Tuple<Brick<T>, NativeTensor4<T>>, Exception>, Unit> callback = new CurriedClosures.ActionCompletionClosure<T, TResult>(action, tcs);
            reads.Add(Tuple.Create(new V4i(id, level), true, callback));
            return tcs.Task;
        }
    }
}

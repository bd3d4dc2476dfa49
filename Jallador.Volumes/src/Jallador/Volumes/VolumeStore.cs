/*
 * Serves reads from a bricked, multi-level volume kept in one file, copying brick contents into
 * caller-supplied volumes and images. Each level's bricks sit one after another from
 * levelOffsets[level], and getBrickOffset turns a level and brick index into a byte offset.
 * readBrick and readBrickInfo never touch the file themselves: they push the offset, a flag and a
 * TaskCompletionSource onto the reads queue and return that source's task. ReadVolumeDataAsync and
 * ReadZSliceAsync split a requested region into per-brick sub-ranges and copy each brick's overlap
 * into the target. Release cancels cancelRead, waits for readThread, then disposes the queue and
 * the file.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

using Jallador.Base;
using Jallador.Rendering;
using VolumeStoreUtils;
using static VolumeStoreUtils.Array;

namespace Jallador.Volumes
{
    [System.Serializable()]
    public partial class VolumeStore<a> : VolumeStore
    {
        internal FileStream store;

        internal VolumeStoreHeader header;

        internal PixFormat pixFormat;
        internal int channels;
        internal V3i size;
        internal int border;
        /// <summary>
        /// Brick extent in voxels used for all index math in this class; BrickSize reports this
        /// same value.
        /// </summary>
        internal V3i realBrickSize;

        internal int levels;
        /// <summary>
        /// Byte stride between consecutive bricks within one level; getBrickOffset multiplies the
        /// linear brick index by it.
        /// </summary>
        internal long brickSizeInBytes;
        /// <summary>
        /// The three per-level tables are indexed 0..levels-1 and give each level's voxel size, its
        /// bricks per axis and the byte offset where its bricks start.
        /// </summary>
        internal V3i[] levelSizes;
        internal V3i[] levelBrickCount;
        internal long[] levelOffsets;
        /// <summary>
        /// Histogram returns this array itself, so callers share it with the store.
        /// </summary>
        internal long[] histogram;

        internal CancellationTokenSource cancelRead;
        /// <summary>
        /// Pending requests as (file offset, flag, completion source): readBrick queues true,
        /// readBrickInfo queues false, and the caller's task completes only when the source is set.
        /// </summary>
        internal BlockingCollection<Tuple<long, bool, TaskCompletionSource<Brick<a>>>> reads;
        internal Thread readThread;

        /// <summary>
        /// Copies the box of size dstSize that starts at srcOffset in the given level into dst at
        /// dstOffset. If any component of dstSize is zero or negative it returns a finished task
        /// without checking anything else; otherwise type, level and both ranges are checked before
        /// any work starts, so those errors throw synchronously instead of faulting the task.
        /// </summary>
        public override Task ReadVolumeDataAsync(CancellationToken ct, int level, V3i srcOffset, VolumeData dst, V3i dstOffset, V3i dstSize)
        {
            if(Vec.AllGreater(dstSize, 0))
            {

                // dst must hold exactly this store's element type, because it is cast to
                // VolumeData<a> further down.
                if(typeof(a) != dst.ValueType) { throw new Exception( $"[VolumeStore] cannot read Volume<{dst.ValueType.Name}> from VolumeStore<{typeof(a).Name}>" ); }
                if(level < 0 || level >= levels) { throw new Exception( $"[VolumeStore] cannot get level {level} [0, {levels})" ); }

                var levelSize = levelSizes[level];
                // The source box must lie inside the level per axis: srcOffset >= 0 and
                // srcOffset+dstSize <= levelSize, with the end exclusive.
                if(Vec.AnySmaller(srcOffset, 0) || Vec.AnyGreater(srcOffset+dstSize, levelSize))
                {
                    throw new Exception($"[VolumeStore] cannot read range ({srcOffset}, {dstSize}) when volume has size {levelSize}");
                }

                if(Vec.AnySmaller(dstOffset, 0) || Vec.AnyGreater(dstOffset+dstSize, dst.Size))
                {
                    throw new Exception($"[VolumeStore] cannot write range ({dstOffset}, {dstSize}) when target has size {dst.Size}");
                }

                var target = (VolumeData<a>) dst;

                // min and max are the first and last brick indices touched, both inclusive; max is
                // taken from the last voxel (end minus one). Example with bricks of 32,
                // srcOffset.X=30 and dstSize.X=10: min.X=0, max.X=39/32=1, so brickCount.X=2.
                var min = srcOffset / realBrickSize;
                var max = (srcOffset + dstSize - V3i.III) / realBrickSize;
                var dstEnd = srcOffset + dstSize;
                var brickCount = V3i.III + max - min;

                // for each brick ... //
                var reads = init3d(brickCount, FuncConvert.FromFunc<V3i, Tuple<V3i, V3i, V3i, V3i>>(delta =>
                {
                    // For each brick the lambda returns inclusive (used min in brick, used max in
                    // brick, target min, target max). Continuing the example, brick 0 covers 0..31
                    // and yields 30..31, written to dstOffset+0..+1. Brick 1 covers 32..63 and
                    // yields 0..7, written to dstOffset+2..+9.
                    var brickIdx = min + delta;

                    // calculate brick range in absolute coords
                    var brickW = realBrickSize;
                    var brickOffset = brickIdx * brickW;
                    var brickMin = brickOffset;
                    var brickMax = brickOffset + (brickW-V3i.III);
                    // The brick's last voxel is clamped per axis to the size field.
                    if(brickMax.X >= size.X) { brickMax.X = size.X-1; }
                    if(brickMax.Y >= size.Y) { brickMax.Y = size.Y-1; }
                    if(brickMax.Z >= size.Z) { brickMax.Z = size.Z-1; }

                    // calculate used range in absolute coords
                    var usedMin = Vec.Max(srcOffset, brickMin);
                    // The used range is the intersection of the requested box (inclusive end
                    // dstEnd-1) with the brick's clamped range.
                    var usedMax = Vec.Min(dstEnd - V3i.III, brickMax);

                    // calculate used range in brick coords
                    var brickMinOffset = usedMin - brickMin;
                    var brickMaxOffset = usedMax - brickMin;

                    // calculate used range in tar coords
                    var tarMin = dstOffset + (usedMin - srcOffset);
                    var tarMax = dstOffset + (usedMax - srcOffset);

                    return new Tuple<V3i, V3i, V3i, V3i>(brickMinOffset, brickMaxOffset, tarMin, tarMax);
                }));

                // run loading/copying in async block

                var work = ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>
                           (FuncConvert.FromFunc<Unit, FSharpAsync<Unit>>(_ =>
                            {
                                // for each brick, copy the used range into the target //
                                for(int z=0;z<brickCount.Z;z++)
                                {
                                    for(int y=0;y<brickCount.Y;y++)
                                    {
                                        for(int x=0;x<brickCount.X;x++)
                                        {
                                            // This reads is the local per-brick array, which hides
                                            // the queue field inside this method; the flat index
                                            // assumes init3d stored it with x varying fastest,
                                            // then y, then z.
                                            var read = reads[x + brickCount.X * (y + brickCount.Y * z)];

                                            var brickIdx = min+new V3i(x,y,z);
                                            var brickReal = read.Item1;
                                            var brickPart = read.Item2;
                                            var srcMin = read.Item3;
                                            var srcMax = read.Item4;
                                            // Both bounds are inclusive, hence the +1: a used
                                            // range of 30..31 gives an extent of 2.
                                            var inputSize = brickPart - brickReal + V3i.III;

                                            // The loop blocks on each brick's queued read before
                                            // copying, so bricks are fetched one at a time in z,
                                            // y, x order; ct is handed only to StartAsTask.
                                            var brick = readBrick(getBrickOffset(level, brickIdx)).Result;

                                            for(int c=0;c<channels;c++)
                                            {
                                                // Each channel is copied as a one-channel 4D
                                                // sub-tensor of extent inputSize, taken from the
                                                // brick at brickReal and written into the target at
                                                // srcMin, which holds the tuple's target minimum.
                                                var brickView = brick.tensor.SubTensor4(new V4l(brickReal.X, brickReal.Y, brickReal.Z, c), new V4l(inputSize.X, inputSize.Y, inputSize.Z, 1));
                                                var dstView = target.tensor.SubTensor4(new V4l(srcMin.X, srcMin.Y, srcMin.Z, c), new V4l(inputSize.X, inputSize.Y, inputSize.Z, 1));

                                                dstView.Set(brickView);
                                            }
                                        }
                                    }
                                }

                                return ExtraTopLevelOperators.DefaultAsyncBuilder.Return<Unit>(null);
                            }));

                // Delay only wraps the loop; nothing runs until StartAsTask starts it here.
                return FSharpAsync.StartAsTask<Unit>(work, null, FSharpOption<CancellationToken>.Some(ct));
            }
            else
            {
                return Task.FromResult<Unit>(null);
            }
        }

        public override Type ValueType =>
            typeof(a);

        public override VolumeData CreateVolumeData(V3i size) =>
            new VolumeData<a>(size, pixFormat.Format);

        public override V3i GetBrickCount(int level)
        {
            if(level < 0 || level >= levels) { throw new Exception( $"[VolumeStore] cannot get level {level} (max: {levels})" ); }
            return levelBrickCount[level];
        }

        /// <summary>
        /// Queues a read flagged false at the brick's byte offset and pairs the resulting
        /// Brick&lt;a&gt; with id to build the BrickInfo.
        /// </summary>
        public override Task<BrickInfo> ReadBrickInfo(int level, V3i id)
        {
            var offset = getBrickOffset(level, id);
            return TaskModule.map<Brick<a>, BrickInfo>(FuncConvert.FromFunc<Brick<a>, BrickInfo>(info => new BrickInfo(info, id)), readBrickInfo(offset));
        }

        /// <summary>
        /// Only the element type is checked here; the copy itself is left to ReadBrickAsync, which
        /// writes into the target's tensor.
        /// </summary>
        public override Task<BrickInfo> ReadBrickVolumeDataAsync(int level, V3i id, VolumeData dst)
        {
            if(typeof(a) != dst.ValueType) { throw new Exception( $"[VolumeStore] cannot read Volume<{dst.ValueType.Name}> from VolumeStore<{typeof(a).Name}>" ); }

            var dstc = (VolumeData<a>) dst;

            return ReadBrickAsync<a>(level, id, dstc.tensor);
        }

        public override int Levels => levels;

        public override V3i Size => size;

        public override V3i BrickSize => realBrickSize;

        public override int Border => border;

        public override PixFormat Format => pixFormat;

        public override TextureFormat TextureFormat => header.Format;

        public override long[] Histogram => histogram;

        /// <summary>
        /// InputChannels and StoreChannels both report the same channels value.
        /// </summary>
        public override int InputChannels => channels;

        public override int StoreChannels => channels;

        /// <summary>
        /// Fills dst with slice z of the given level. For each brick column in X and Y it reads
        /// only the brick layer that contains z, one readBrickSlice request per channel. The
        /// returned task finishes when every brick has been copied.
        /// </summary>
        public override Task ReadZSliceAsync(int level, int z, PixImage dst)
        {
            // The cast requires dst to be a PixImage of this store's element type, and its size
            // must equal the level's XY size exactly.
            var dst_ = (PixImage<a>) dst;

            var levelSize = levelSizes[level];
            if(dst_.Size != levelSize.XY) { throw new Exception( $"[VolumeStore] cannot read slice with size {dst_.Size} (volume has {levelSize.XY})" ); }
            if(z < 0 || z >= levelSize.Z) { throw new Exception($"[VolumeStore] cannot read slice with z={z} (volume has {levelSize.Z})"); }

            // Example with a brick depth of 32: z=70 falls in brick layer 2, at depth 6 inside it.
            var brickZ = z / realBrickSize.Z;
            var deltaZ = z % realBrickSize.Z;

            var lbc = levelBrickCount[level];

            // for each of the bottom bricks ... //
            var bottomReads =
                init2d<Task<Unit>>(lbc.XY, FuncConvert.FromFunc<V2i, Task<Unit>>(brickXY =>
                {
                    var brickIdx = new V3i(brickXY, brickZ);

                    var brickW = realBrickSize;

                    // calculate brick range in slice coords
                    var brickMinOffset = V2i.OO;

                    // calculate brick range in absolute coords
                    var brickOffset = (brickIdx * brickW).XY;
                    var brickMin = brickOffset;
                    var brickMax = brickOffset + brickW.XY - V2i.II;
                    // Clamping gives an edge brick's real extent: with a level width of 100 and
                    // bricks of 32, brick x=3 spans 96..127, clamped to 96..99, so delta.X=4.
                    if(brickMax.X >= levelSize.X) { brickMax.X = levelSize.X-1; }
                    if(brickMax.Y >= levelSize.Y) { brickMax.Y = levelSize.Y-1; }

                    // calculate target offset in slice coords
                    var tarMin = brickMin;


                    // for each channel ... //
                    var reads =
                        ArrayModule.Initialize(dst_.ChannelCount, FuncConvert.FromFunc<int, Task<Unit>>(c =>
                        {
                            var brickC = readBrickSlice(level, brickIdx, deltaZ, c);

                            return brickC.ContinueWith((Task<Brick<a>> t) =>
                            {
                                var brick = t.Result;

                                var target = dst_.GetChannel(c);

                                var delta = brickMax - brickMin + V2i.II;
                                for(int y=0;y<delta.Y;y++)
                                {
                                    for(int x=0;x<delta.X;x++)
                                    {
                                        // brick.data is indexed row-major with row stride brickW.X
                                        // (the full brick width, not delta.X), so edge bricks skip
                                        // the unused end of each row.
                                        target[tarMin.X + x, tarMin.Y + y] = brick.data[(brickMinOffset.Y+y) * brickW.X + brickMinOffset.X + x];
                                    }
                                }
                                return (Unit)null;
                            });
                        }));

                    // combine reads into one task
                    return Task.Factory.ContinueWhenAll<Unit, Unit>(reads, ts => { Task.WaitAll(ts); return (Unit)null; });
                }));

            // ContinueWhenAll with WaitAll merges a brick's channel tasks into one task that
            // faults if any channel faulted; WhenAll then joins all bricks.
            return Task.WhenAll<Unit>(bottomReads);
        }

        public override void Release()
        {
            // Order matters: the read thread is cancelled and joined before the queue and the file
            // are disposed, so neither is in use when it closes.
            cancelRead.Cancel();
            readThread.Join();
            reads.Dispose();
            store.Dispose();
        }

        #region Helpers

        /// <summary>
        /// Takes an F# printf-style format whose continuation throws an Exception prefixed with the
        /// store's Name, so supplying the last argument throws instead of producing a T.
        /// </summary>
        internal T failf<T, X>(PrintfFormat<T, Unit, string, X> fmt)
        {
            return PrintfModule.PrintFormatToStringThen<X, T>(FuncConvert.FromFunc<string, X>(msg => throw new Exception($"[VolumeStore] \"{Name}\" => {msg}")), fmt);
        }

        /// <summary>
        /// A level's bricks are laid out x fastest, then y, then z. Example: lbc=(4,4,4) and
        /// id=(1,2,3) give 1+2*4+3*16=57, so the brick starts at
        /// levelOffsets[level]+57*brickSizeInBytes. The long casts keep large levels from
        /// overflowing int.
        /// </summary>
        internal long getBrickOffset(int level, V3i id)
        {
            var lbc = levelBrickCount[level];
            var relativeIndex = (long) id.X + (long) id.Y * lbc.X + (long) id.Z * lbc.X * lbc.Y;
            return levelOffsets[level] + relativeIndex * brickSizeInBytes;
        }

        internal Task<Brick<a>> readBrick(long offset)
        {
            var src = new TaskCompletionSource<Brick<a>>();
            reads.Add(new Tuple<long, bool, TaskCompletionSource<Brick<a>>>(offset, true, src));
            return src.Task;
        }

        internal Task<Brick<a>> readBrickInfo(long offset)
        {
            var src = new TaskCompletionSource<Brick<a>>();
            reads.Add(new Tuple<long, bool, TaskCompletionSource<Brick<a>>>(offset, false, src));
            return src.Task;
        }

        #endregion
    }
}

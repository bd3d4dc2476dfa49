/*
 * Wraps curried F# functions over strings, ints and V3i so that each partial application goes
 * through its own serializable closure object. It also supplies the per-brick helpers a sparse
 * volume store uses when reading bricks. BrickCopyRegionMapper turns a brick offset into one piece
 * of a region copy: the brick, where to start inside it, where the piece lands and how big it is.
 * BrickTensorCopier and TensorCopyToDestination move tensor data with copyFast. BrickInfoFactory
 * and BrickToNativeTensorMapper build a BrickInfo from a brick's statistics; the second one first
 * copies the whole brick into a destination tensor.
 */
namespace Closures {
  using Jallador.Base;
  using Jallador.Volumes;
  using Microsoft.FSharp.Core;
  using System;
  using System.Diagnostics;
  internal static partial class CurriedClosures {
    internal sealed partial class StringActionClosure : FSharpFunc<string, Unit> {
      [DebuggerNonUserCode]
      internal StringActionClosure(FSharpFunc<string, Unit> innerFunc) {
        this.innerFunc = innerFunc;
      }
      /// <summary>
      /// Forwards the argument unchanged, so whatever innerFunc returns or throws reaches the
      /// caller as is.
      /// </summary>
      public override Unit Invoke(string arg) {
        return innerFunc.Invoke(arg);
      }
    }
    [Serializable]
    internal sealed class CurriedStringActionClosure : FSharpFunc<string, FSharpFunc<string, Unit>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, Unit>> innerFunc;
      [DebuggerNonUserCode]
      internal CurriedStringActionClosure(FSharpFunc<string, FSharpFunc<string, Unit>> innerFunc) {
        this.innerFunc = innerFunc;
      }
      /// <summary>
      /// Applies the first string to the curried function and wraps the partial application, so the
      /// second string also passes through a StringActionClosure. innerFunc runs once per first
      /// argument, not once per pair.
      /// </summary>
      public override FSharpFunc<string, Unit> Invoke(string arg) {
        FSharpFunc<string, Unit> inner = innerFunc.Invoke(arg);
        return new StringActionClosure(inner);
      }
    }
    [Serializable]
    internal sealed class IntActionClosure : FSharpFunc<int, Unit> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, Unit> innerFunc;
      [DebuggerNonUserCode]
      internal IntActionClosure(FSharpFunc<int, Unit> innerFunc) {
        this.innerFunc = innerFunc;
      }
      public override Unit Invoke(int arg) {
        // Pure pass-through; the wrapper adds no behaviour of its own.
        return innerFunc.Invoke(arg);
      }
    }
    [Serializable]
    internal sealed class CurriedIntActionClosure : FSharpFunc<int, FSharpFunc<int, Unit>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, Unit>> innerFunc;
      [DebuggerNonUserCode]
      internal CurriedIntActionClosure(FSharpFunc<int, FSharpFunc<int, Unit>> innerFunc) {
        this.innerFunc = innerFunc;
      }
      public override FSharpFunc<int, Unit> Invoke(int arg) {
        // Same currying shape as the string pair, for two ints: the first int is applied now and
        // the second later through an IntActionClosure.
        FSharpFunc<int, Unit> inner = innerFunc.Invoke(arg);
        return new IntActionClosure(inner);
      }
    }
    [Serializable]
    internal sealed class V3iActionClosure : FSharpFunc<V3i, Unit> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<V3i, Unit> innerFunc;
      [DebuggerNonUserCode]
      internal V3iActionClosure(FSharpFunc<V3i, Unit> innerFunc) {
        this.innerFunc = innerFunc;
      }
      public override Unit Invoke(V3i arg) {
        // Pass-through for the last V3i of a curried call.
        return innerFunc.Invoke(arg);
      }
    }
    [Serializable]
    internal sealed class CurriedV3iActionClosure : FSharpFunc<V3i, FSharpFunc<V3i, Unit>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<V3i, FSharpFunc<V3i, Unit>> innerFunc;
      [DebuggerNonUserCode]
      internal CurriedV3iActionClosure(FSharpFunc<V3i, FSharpFunc<V3i, Unit>> innerFunc) {
        this.innerFunc = innerFunc;
      }
      public override FSharpFunc<V3i, Unit> Invoke(V3i arg) {
        // Fixes the first V3i and returns a V3iActionClosure that waits for the second one.
        FSharpFunc<V3i, Unit> inner = innerFunc.Invoke(arg);
        return new V3iActionClosure(inner);
      }
    }
    [Serializable]
    internal sealed class CurriedV3iActionClosure3 : FSharpFunc<V3i, FSharpFunc<V3i, FSharpFunc<V3i, Unit>>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<V3i, FSharpFunc<V3i, FSharpFunc<V3i, Unit>>> innerFunc;
      [DebuggerNonUserCode]
      internal CurriedV3iActionClosure3(FSharpFunc<V3i, FSharpFunc<V3i, FSharpFunc<V3i, Unit>>> innerFunc) {
        this.innerFunc = innerFunc;
      }
      public override FSharpFunc<V3i, FSharpFunc<V3i, Unit>> Invoke(V3i arg) {
        // Three-argument version: after the first V3i, the remaining two-argument function is
        // wrapped in CurriedV3iActionClosure, which wraps the last step in turn. A full call a b c
        // therefore passes through three wrapper objects.
        FSharpFunc<V3i, FSharpFunc<V3i, Unit>> inner = innerFunc.Invoke(arg);
        return new CurriedV3iActionClosure(inner);
      }
    }
    [Serializable]
    internal sealed class V3iActionClosureAlt : FSharpFunc<V3i, Unit> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<V3i, Unit> innerFunc;
      [DebuggerNonUserCode]
      internal V3iActionClosureAlt(FSharpFunc<V3i, Unit> innerFunc) {
        this.innerFunc = innerFunc;
      }
      public override Unit Invoke(V3i arg) {
        return innerFunc.Invoke(arg);
      }
    }
    [Serializable]
    internal sealed class CurriedV3iActionClosureAlt : FSharpFunc<V3i, FSharpFunc<V3i, Unit>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<V3i, FSharpFunc<V3i, Unit>> innerFunc;
      [DebuggerNonUserCode]
      internal CurriedV3iActionClosureAlt(FSharpFunc<V3i, FSharpFunc<V3i, Unit>> innerFunc) {
        this.innerFunc = innerFunc;
      }
      public override FSharpFunc<V3i, Unit> Invoke(V3i arg) {
        // Same two-step currying as CurriedV3iActionClosure, but it ends in V3iActionClosureAlt.
        FSharpFunc<V3i, Unit> inner = innerFunc.Invoke(arg);
        return new V3iActionClosureAlt(inner);
      }
    }
    [Serializable]
    internal sealed class CurriedV3iActionClosure3Alt : FSharpFunc<V3i, FSharpFunc<V3i, FSharpFunc<V3i, Unit>>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<V3i, FSharpFunc<V3i, FSharpFunc<V3i, Unit>>> innerFunc;
      [DebuggerNonUserCode]
      internal CurriedV3iActionClosure3Alt(FSharpFunc<V3i, FSharpFunc<V3i, FSharpFunc<V3i, Unit>>> innerFunc) {
        this.innerFunc = innerFunc;
      }
      public override FSharpFunc<V3i, FSharpFunc<V3i, Unit>> Invoke(V3i arg) {
        // Same three-step currying as CurriedV3iActionClosure3, chaining into the Alt pair of
        // wrappers.
        FSharpFunc<V3i, FSharpFunc<V3i, Unit>> inner = innerFunc.Invoke(arg);
        return new CurriedV3iActionClosureAlt(inner);
      }
    }
    /// <summary>
    /// Maps a brick offset relative to brickOrigin to one piece of a copy. The source range runs
    /// from srcOffset up to srcEnd, exclusive, and the destination starts at dstOffset. Called once
    /// per brick the range touches, it splits the range along brick edges.
    /// </summary>
    [Serializable]
    internal sealed class BrickCopyRegionMapper<T> : FSharpFunc<V3i, Tuple<V3i, V3i, V3i, V3i>> {
      public SparseVolumeStore<T> store;
      public V3i srcOffset;
      public V3i dstOffset;
      public V3i brickOrigin;
      public V3i srcEnd;
      [DebuggerNonUserCode]
      internal BrickCopyRegionMapper(SparseVolumeStore<T> store, V3i srcOffset, V3i dstOffset, V3i brickOrigin, V3i srcEnd) {
        this.store = store;
        this.srcOffset = srcOffset;
        this.dstOffset = dstOffset;
        this.brickOrigin = brickOrigin;
        this.srcEnd = srcEnd;
      }
      /// <summary>
      /// Example: realBrickSize (32,32,32), srcOffset (40,10,0), srcEnd (100,20,5), brickOrigin
      /// (1,0,0). With delta 0: brickStart (32,0,0), inBrickMin (8,10,0), copySize
      /// min((60,10,5),(24,22,32)) = (24,10,5), dst = dstOffset. With delta (1,0,0): brickStart
      /// (64,0,0), inBrickMin (0,10,0), copySize (32,10,5), dst = dstOffset+(24,0,0).
      /// </summary>
      public override Tuple<V3i, V3i, V3i, V3i> Invoke(V3i delta) {
        V3i brick = brickOrigin + delta;
        // Position of the brick's first voxel in source coordinates; realBrickSize is the stride
        // from one brick to the next.
        V3i brickStart = brick * store.realBrickSize;
        V3i relative = srcOffset - brickStart;
        // Clamps at zero. A brick that starts after srcOffset is copied from its first voxel,
        // while the brick containing srcOffset starts at the offset inside it.
        V3i inBrickMin = new V3i(
          relative.X > 0 ? relative.X : 0,
          relative.Y > 0 ? relative.Y : 0,
          relative.Z > 0 ? relative.Z : 0);
        V3i copyStart = inBrickMin + brickStart;
        // How much of the source range is left from copyStart to the exclusive end srcEnd, per
        // axis.
        V3i remaining = srcEnd - copyStart;
        V3i brickRest = store.realBrickSize - inBrickMin;
        // Takes the smaller of what is left of the range and what is left of the brick. If
        // copyStart lies at or past srcEnd in an axis, that component comes out zero or negative.
        V3i copySize = new V3i(
          remaining.X < brickRest.X ? remaining.X : brickRest.X,
          remaining.Y < brickRest.Y ? remaining.Y : brickRest.Y,
          remaining.Z < brickRest.Z ? remaining.Z : brickRest.Z);
        // Shifts the destination by the distance of copyStart from srcOffset, so pieces from
        // neighbouring bricks land side by side.
        V3i dst = dstOffset + (copyStart - srcOffset);
        // The tuple holds the brick index, the in-brick start, the destination start and the size.
        // The in-brick start has store.border added, which moves it past the brick's stored border
        // margin.
        return new Tuple<V3i, V3i, V3i, V3i>(brick, store.border + inBrickMin, dst, copySize);
      }
    }
    /// <summary>
    /// Copies a block of extent size, across all storeChannels channels, from srcOff in each source
    /// tensor it is given to dstOff in pDst.
    /// </summary>
    [Serializable]
    internal sealed class BrickTensorCopier<T> : FSharpFunc<NativeTensor4<T>, Unit> {
      public SparseVolumeStore<T> store;

      public NativeTensor4<T> pDst;

      public V3i srcOff;

      public V3i dstOff;

      public V3i size;

      [DebuggerNonUserCode]
      internal BrickTensorCopier(SparseVolumeStore<T> store, NativeTensor4<T> pDst, V3i srcOff, V3i dstOff, V3i size) {
        this.store = store;
        this.pDst = pDst;
        this.srcOff = srcOff;
        this.dstOff = dstOff;
        this.size = size;
      }

      public override Unit Invoke(NativeTensor4<T> pSrc) {
        // Both sub-views start at channel 0 and share the extent V4i(size, storeChannels), so
        // copyFast gets equally shaped source and destination. Returning null yields unit.
        VolumeStoreUtils.NativeTensor4.copyFast<T>(pSrc.SubTensor4(new V4i(srcOff, 0), new V4i(size, this.store.storeChannels)), this.pDst.SubTensor4(new V4i(dstOff, 0), new V4i(size, this.store.storeChannels)));
        return null;
      }
    }
    [Serializable]
    internal sealed class IntActionClosureAlt : FSharpFunc<int, Unit> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, Unit> innerFunc;
      [DebuggerNonUserCode]
      internal IntActionClosureAlt(FSharpFunc<int, Unit> innerFunc) {
        this.innerFunc = innerFunc;
      }
      public override Unit Invoke(int arg) {
        // Pass-through for the second int of CurriedIntActionClosureAlt.
        return innerFunc.Invoke(arg);
      }
    }
    [Serializable]
    internal sealed class CurriedIntActionClosureAlt : FSharpFunc<int, FSharpFunc<int, Unit>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, Unit>> innerFunc;
      [DebuggerNonUserCode]
      internal CurriedIntActionClosureAlt(FSharpFunc<int, FSharpFunc<int, Unit>> innerFunc) {
        this.innerFunc = innerFunc;
      }
      /// <summary>
      /// Fixes the first int and returns an IntActionClosureAlt for the second.
      /// </summary>
      public override FSharpFunc<int, Unit> Invoke(int arg) {
        FSharpFunc<int, Unit> inner = innerFunc.Invoke(arg);
        return new IntActionClosureAlt(inner);
      }
    }
    /// <summary>
    /// Builds a BrickInfo for the captured level and id from the brick's own size, value range,
    /// average and box, without reading its voxels.
    /// </summary>
    [Serializable]
    internal sealed class BrickInfoFactory<T> : FSharpFunc<Brick<T>, BrickInfo> {
      public SparseVolumeStore<T> store;

      public int level;

      public V3i id;

      [DebuggerNonUserCode]
      internal BrickInfoFactory(SparseVolumeStore<T> store, int level, V3i id) {
        this.store = store;
        this.level = level;
        this.id = id;
      }

      public override BrickInfo Invoke(Brick<T> brick) {
        // The scalar border becomes a V3i with the same margin on every axis, and brick.avg
        // supplies two consecutive arguments.
        return new BrickInfo(this.level, this.id, new V3i(this.store.border, this.store.border, this.store.border), brick.size, brick.vmin, brick.vmax, brick.avg, brick.avg, brick.box);
      }
    }
    [Serializable]
    internal sealed class StringActionClosureAlt : FSharpFunc<string, Unit> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, Unit> innerFunc;
      [DebuggerNonUserCode]
      internal StringActionClosureAlt(FSharpFunc<string, Unit> innerFunc) {
        this.innerFunc = innerFunc;
      }
      public override Unit Invoke(string arg) {
        return innerFunc.Invoke(arg);
      }
    }
    [Serializable]
    internal sealed class CurriedStringActionClosureAlt : FSharpFunc<string, FSharpFunc<string, Unit>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, Unit>> innerFunc;
      [DebuggerNonUserCode]
      internal CurriedStringActionClosureAlt(FSharpFunc<string, FSharpFunc<string, Unit>> innerFunc) {
        this.innerFunc = innerFunc;
      }
      public override FSharpFunc<string, Unit> Invoke(string arg) {
        // String pair currying that ends in StringActionClosureAlt; innerFunc is applied once per
        // first string.
        FSharpFunc<string, Unit> inner = innerFunc.Invoke(arg);
        return new StringActionClosureAlt(inner);
      }
    }
    [Serializable]
    internal sealed class IntActionClosureB : FSharpFunc<int, Unit> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, Unit> innerFunc;
      [DebuggerNonUserCode]
      internal IntActionClosureB(FSharpFunc<int, Unit> innerFunc) {
        this.innerFunc = innerFunc;
      }
      public override Unit Invoke(int arg) {
        return innerFunc.Invoke(arg);
      }
    }
    [Serializable]
    internal sealed class CurriedIntActionClosureB : FSharpFunc<int, FSharpFunc<int, Unit>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, Unit>> innerFunc;
      [DebuggerNonUserCode]
      internal CurriedIntActionClosureB(FSharpFunc<int, FSharpFunc<int, Unit>> innerFunc) {
        this.innerFunc = innerFunc;
      }
      public override FSharpFunc<int, Unit> Invoke(int arg) {
        // Another int pair wrapper: the first int is fixed and the second goes through
        // IntActionClosureB.
        FSharpFunc<int, Unit> inner = innerFunc.Invoke(arg);
        return new IntActionClosureB(inner);
      }
    }
    [Serializable]
    internal sealed class V3iActionClosureB : FSharpFunc<V3i, Unit> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<V3i, Unit> innerFunc;
      [DebuggerNonUserCode]
      internal V3iActionClosureB(FSharpFunc<V3i, Unit> innerFunc) {
        this.innerFunc = innerFunc;
      }
      public override Unit Invoke(V3i arg) {
        return innerFunc.Invoke(arg);
      }
    }
    [Serializable]
    internal sealed class CurriedV3iActionClosureB : FSharpFunc<int, FSharpFunc<V3i, Unit>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<V3i, Unit>> innerFunc;
      [DebuggerNonUserCode]
      internal CurriedV3iActionClosureB(FSharpFunc<int, FSharpFunc<V3i, Unit>> innerFunc) {
        this.innerFunc = innerFunc;
      }
      /// <summary>
      /// Mixed-type step that fixes an int and returns a wrapper waiting for a V3i.
      /// </summary>
      public override FSharpFunc<V3i, Unit> Invoke(int arg) {
        FSharpFunc<V3i, Unit> inner = innerFunc.Invoke(arg);
        return new V3iActionClosureB(inner);
      }
    }
    [Serializable]
    internal sealed class CurriedV3iActionClosure3B : FSharpFunc<V3i, FSharpFunc<int, FSharpFunc<V3i, Unit>>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<V3i, FSharpFunc<int, FSharpFunc<V3i, Unit>>> innerFunc;
      [DebuggerNonUserCode]
      internal CurriedV3iActionClosure3B(FSharpFunc<V3i, FSharpFunc<int, FSharpFunc<V3i, Unit>>> innerFunc) {
        this.innerFunc = innerFunc;
      }
      /// <summary>
      /// Takes a V3i, then an int, then a V3i. After the first V3i, the rest is wrapped in
      /// CurriedV3iActionClosureB, whose own Invoke takes the int.
      /// </summary>
      public override FSharpFunc<int, FSharpFunc<V3i, Unit>> Invoke(V3i arg) {
        FSharpFunc<int, FSharpFunc<V3i, Unit>> inner = innerFunc.Invoke(arg);
        return new CurriedV3iActionClosureB(inner);
      }
    }
    /// <summary>
    /// Copies an entire source tensor into pDst. Unlike BrickTensorCopier it takes no sub-views, so
    /// the full extent of pSrc goes to pDst.
    /// </summary>
    [Serializable]
    internal sealed class TensorCopyToDestination<T> : FSharpFunc<NativeTensor4<T>, Unit> {
      public NativeTensor4<T> pDst;

      [DebuggerNonUserCode]
      internal TensorCopyToDestination(NativeTensor4<T> pDst) {
        this.pDst = pDst;
      }

      public override Unit Invoke(NativeTensor4<T> pSrc) {
        VolumeStoreUtils.NativeTensor4.copyFast<T>(pSrc, this.pDst);
        return null;
      }
    }
    /// <summary>
    /// Does what BrickInfoFactory does, plus a full copy of the brick's tensor into pDst.
    /// </summary>
    [Serializable]
    internal sealed class BrickToNativeTensorMapper<T> : FSharpFunc<Brick<T>, BrickInfo> {
      public SparseVolumeStore<T> store;

      public int level;

      public V3i id;

      public NativeTensor4<T> pDst;

      [DebuggerNonUserCode]
      internal BrickToNativeTensorMapper(SparseVolumeStore<T> store, int level, V3i id, NativeTensor4<T> pDst) {
        this.store = store;
        this.level = level;
        this.id = id;
        this.pDst = pDst;
      }

      public override BrickInfo Invoke(Brick<T> brick) {
        // The copy runs through NativeTensor4.Using on brick.t before the BrickInfo is created, so
        // pDst already holds the brick data by the time Invoke returns.
        NativeTensor4<T>.Using<Unit>(brick.t, new TensorCopyToDestination<T>(this.pDst));
        return new BrickInfo(this.level, this.id, new V3i(this.store.border, this.store.border, this.store.border), brick.size, brick.vmin, brick.vmax, brick.avg, brick.avg, brick.box);
      }
    }
  }

}

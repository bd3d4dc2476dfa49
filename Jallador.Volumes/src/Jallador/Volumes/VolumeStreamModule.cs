/*
 * Resamples one output slice of a volume stream along Z, and builds loader functions for volume
 * streams by emitting IL. CopyFilteredSlab works out which source slices a destination slice
 * covers and reads each one through SliceReader into a pinned four-dimensional slab. It then hands
 * the slab to TensorInterpolator, which writes a linearly interpolated window of it into the
 * destination. The nested state-monad step classes form a chain that LoaderBuilder runs: it loads
 * argument 0, calls a static Create method on Loader instantiated for a given element type, and
 * returns. PaddingMapper and CopyToVolume are small functions over values and pinned volumes.
 */
using System;
using Jallador.Base;

namespace Jallador.Volumes;

public static partial class VolumeStreamModule
{

    /// <summary>
    /// Fills dst with slice z of an output grid of the given size, taken from a source of srcSize
    /// where each output voxel covers factor.Z source slices. TensorInterpolator reads dst's Z axis
    /// as the channel axis, so dst holds one X by Y slice with its channels along Z.
    /// </summary>
    internal static void CopyFilteredSlab<a>(V3i size, VolumeStream<a> s, V3i srcSize, int channels, V3d factor, int z, NativeVolume<a> dst)
    {
        // Clamps z into [0, size.Z - 1], so z = -3 reads slice 0 and z = size.Z reads the last
        // slice.
        int z1 = Fun.Min(size.Z - 1, Fun.Max(z, 0));
        // Centre of the chosen slice in normalized [0, 1] depth; for size.Z = 4 and z = 1 this is
        // 1.5 / 4 = 0.375.
        double zRel = (z1 + 0.5) / size.Z;
        double srcZ = zRel * srcSize.Z;
        // The filter window spans factor.Z source slices centred on srcZ; with srcSize.Z = 16 and
        // factor.Z = 4, the example gives srcZ = 6 and a window from 4 to 8.
        double srcZMin = srcZ - 0.5 * factor.Z;
        double srcZMax = srcZ + 0.5 * factor.Z;
        // lastSlice is one past the floor, so the slice above the window's top is present for
        // interpolation; the example reads slices 4 through 9. Near the borders firstSlice can
        // fall below 0 and lastSlice can reach srcSize.Z or more, and these indices go to
        // ReadSlice as they are.
        int firstSlice = (int)Math.Floor(srcZMin);
        int lastSlice = (int)Math.Floor(srcZMax) + 1;
        // The slab holds 1 + lastSlice - firstSlice slices (6 in the example) with channels
        // interleaved: the channel stride is 1, X steps by channels elements, Y by one row and Z
        // by a whole slice.
        Tensor4Info info = new Tensor4Info(0L, new V4l(srcSize.X, srcSize.Y, 1 + lastSlice - firstSlice, channels), new V4l(channels, srcSize.X * channels, srcSize.X * srcSize.Y * channels, 1));
        Tensor4<a> pSrc = new Tensor4<a>(info);
        long slabZ = 0L;
        // slabZ counts slab layers from 0 while i walks source slice indices, so layer k holds
        // source slice firstSlice + k.
        for (int i = firstSlice; i <= lastSlice; ++i)
        {
            // Each layer is viewed as an X, Y, channel volume and is pinned only while it is read.
            Volume<a> slice = pSrc.SubXYWVolume(slabZ);
            NativeVolume<a>.Using(slice, new SliceReader<a>(s, i));
            slabZ++;
        }

        // Converts the window bounds to normalized coordinates within the slab: in the example (4
        // - 4) / 6 = 0 and (8 - 4) / 6 ≈ 0.667, with pSrc.SZ being the slab's slice count.
        double tcMin = (srcZMin - firstSlice) / pSrc.SZ;
        double tcMax = (srcZMax - firstSlice) / pSrc.SZ;
        // The slab stays pinned while TensorInterpolator samples it into dst.
        NativeTensor4<a>.Using(pSrc, new TensorInterpolator<a>(dst, tcMin, tcMax));
    }

    /// <summary>
    /// Cache from an element type to its VolumeStream factory; the property returns the dictionary
    /// held in Closures.CacheFunctions, so every caller reads and writes that same instance.
    /// </summary>
    internal static System.Collections.Concurrent.ConcurrentDictionary<System.Type, Microsoft.FSharp.Core.FSharpFunc<VolumeInfo, VolumeStream>> loadCache => Closures.CacheFunctions.VolumeStreamFactories;

    /// <summary>
    /// Passes a value through Histo&lt;a&gt;.Pad with the padding negated, then turns a result
    /// equal to maxValue into Histo&lt;a&gt;.MinValue.
    /// </summary>
    internal sealed class PaddingMapper<a> : Microsoft.FSharp.Core.FSharpFunc<a, a>
    {
        public int Padding;

        public a maxValue;

        [System.Diagnostics.DebuggerNonUserCode]
        internal PaddingMapper(int padding, a maxValue)
        {
            this.Padding = padding;
            this.maxValue = maxValue;
        }

        public override a Invoke(a v)
        {
            // Pad is applied as a curried two-argument function to v and -Padding.
            a arg = Microsoft.FSharp.Core.FSharpFunc<a, int>.InvokeFast(VolumeStoreUtils.Histo<a>.Pad, v, -Padding);
            // Uses generic F# equality, so the test works for any a and not only for types with
            // ==.
            if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(arg, maxValue))
            {
                return VolumeStoreUtils.Histo<a>.MinValue;
            }

            return arg;
        }
    }

    /// <summary>
    /// Copies a pinned source volume into the dst volume given at construction, and returns null as
    /// F# unit.
    /// </summary>
    internal sealed class CopyToVolume<a> : Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.NativeVolume<a>, Microsoft.FSharp.Core.Unit>
    {
        public Jallador.Base.NativeVolume<a> dst;

        [System.Diagnostics.DebuggerNonUserCode]
        internal CopyToVolume(Jallador.Base.NativeVolume<a> dst)
        {
            this.dst = dst;
        }

        public override Microsoft.FSharp.Core.Unit Invoke(Jallador.Base.NativeVolume<a> pSrc)
        {
            VolumeStoreUtils.NativeVolume.copyFast(pSrc, dst);
            return null;
        }
    }

    internal sealed class SliceReader<a> : Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.NativeVolume<a>, Microsoft.FSharp.Core.Unit>
    {
        public VolumeStream<a> Source;

        public int SliceIndex;

        [System.Diagnostics.DebuggerNonUserCode]
        internal SliceReader(VolumeStream<a> s, int z)
        {
            this.Source = s;
            this.SliceIndex = z;
        }

        /// <summary>
        /// Reads slice SliceIndex of Source into the pinned volume pSrc through the non-generic
        /// VolumeStream's ReadSlice; CopyFilteredSlab creates one reader per slab layer.
        /// </summary>
        public override Microsoft.FSharp.Core.Unit Invoke(Jallador.Base.NativeVolume<a> pSrc)
        {
            ((Jallador.Volumes.VolumeStream)Source).ReadSlice(SliceIndex, pSrc);
            return null;
        }
    }

    /// <summary>
    /// Writes a Z-interpolated resampling of a pinned slab into dst, covering only the slab depth
    /// between tcMin and tcMax.
    /// </summary>
    internal sealed class TensorInterpolator<a> : Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.NativeTensor4<a>, Microsoft.FSharp.Core.Unit>
    {
        public Jallador.Base.NativeVolume<a> dst;

        public double tcMin;

        public double tcMax;

        [System.Diagnostics.DebuggerNonUserCode]
        internal TensorInterpolator(Jallador.Base.NativeVolume<a> dst, double tcMin, double tcMax)
        {
            this.dst = dst;
            this.tcMin = tcMin;
            this.tcMax = tcMax;
        }

        public override Microsoft.FSharp.Core.Unit Invoke(Jallador.Base.NativeTensor4<a> pSrc)
        {
            // Reinterprets dst as a tensor whose third axis has length 1 and whose fourth axis is
            // dst's Z axis. dst's Z stride then steps through channels, which matches the slab's
            // X, Y, slice, channel layout.
            Jallador.Base.Tensor4Info info = new Jallador.Base.Tensor4Info(dst.Origin, new Jallador.Base.V4l(dst.SX, dst.SY, 1L, dst.SZ), new Jallador.Base.V4l(dst.DX, dst.DY, 1L, dst.DZ));
            Jallador.Base.NativeTensor4<a> pDst = new Jallador.Base.NativeTensor4<a>(dst.Pointer, info);
            // X, Y and channels span the full [0, 1] range, while depth covers only [tcMin,
            // tcMax]; the single output depth sample is interpolated with the Lerp function for a.
            VolumeStoreUtils.copy(pSrc, pDst, new Jallador.Base.V4d(0.0, 0.0, tcMin, 0.0), new Jallador.Base.V4d(1.0, 1.0, tcMax, 1.0), VolumeStoreUtils.Lerp<a>.LerpFunction);
            return null;
        }
    }

    /// <summary>
    /// State step that leaves the code-generation state unchanged and yields unit;
    /// ConstStateFactory supplies it as the last step of the emitted chain.
    /// </summary>
    internal sealed class UnitStateStep : Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>
    {
        [System.Diagnostics.DebuggerNonUserCode]
        internal UnitStateStep()
        {
        }

        public override System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit> Invoke(Jallador.Base.IL.Frontend.CodeGenState s)
        {
            // Pairs the unchanged state with unit, which is null.
            return Jallador.Base.IL.StateMonad.State.create<Microsoft.FSharp.Core.Unit, Jallador.Base.IL.Frontend.CodeGenState>(null, s);
        }

        internal static readonly UnitStateStep Instance;

        static UnitStateStep()
        {
            Instance = new UnitStateStep();
        }
    }

    /// <summary>
    /// Ignores its unit argument and always returns the shared UnitStateStep.
    /// </summary>
    internal sealed class ConstStateFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>>
    {
        [System.Diagnostics.DebuggerNonUserCode]
        internal ConstStateFactory()
        {
        }

        public override Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> Invoke(Microsoft.FSharp.Core.Unit _)
        {
            return Jallador.Volumes.VolumeStreamModule.UnitStateStep.Instance;
        }

        internal static readonly ConstStateFactory Instance;

        static ConstStateFactory()
        {
            Instance = new ConstStateFactory();
        }
    }

    /// <summary>
    /// Binds two steps: the unit result of Second is passed to First, which supplies the step that
    /// follows. ReturnStep uses it to emit ret followed by the unit step.
    /// </summary>
    internal sealed class BindCodeGenState : Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,
            Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>>
            First;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>
            Second;

        [System.Diagnostics.DebuggerNonUserCode]
        internal BindCodeGenState(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> f, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> m)
        {
            this.First = f;
            this.Second = m;
        }

        public override System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit> Invoke(Jallador.Base.IL.Frontend.CodeGenState s)
        {
            // The bind threads the state produced by Second into the step that First builds.
            return Jallador.Base.IL.StateMonad.State.bind<Microsoft.FSharp.Core.Unit, Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>(First, Second, s);
        }
    }

    /// <summary>
    /// Continuation that emits ret and then finishes with the unit step.
    /// </summary>
    internal sealed class ReturnStep : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>>
    {
        [System.Diagnostics.DebuggerNonUserCode]
        internal ReturnStep()
        {
        }

        public override Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> Invoke(Microsoft.FSharp.Core.Unit _)
        {
            // IL.ret is the step bound first, and ConstStateFactory then supplies the closing
            // step.
            return new BindCodeGenState(Jallador.Volumes.VolumeStreamModule.ConstStateFactory.Instance, Jallador.Base.IL.Frontend.IL.ret);
        }

        internal static readonly ReturnStep Instance;

        static ReturnStep()
        {
            Instance = new ReturnStep();
        }
    }

    /// <summary>
    /// Same binding as BindCodeGenState, used here to follow a call with ReturnStep.
    /// </summary>
    internal sealed class BindCodeGenChain : Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,
            Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>>
            First;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>
            Second;

        [System.Diagnostics.DebuggerNonUserCode]
        internal BindCodeGenChain(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> f, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> m)
        {
            this.First = f;
            this.Second = m;
        }

        public override System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit> Invoke(Jallador.Base.IL.Frontend.CodeGenState s)
        {
            return Jallador.Base.IL.StateMonad.State.bind<Microsoft.FSharp.Core.Unit, Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>(First, Second, s);
        }
    }

    /// <summary>
    /// Continuation that emits a call to Method and then the ret sequence from ReturnStep.
    /// </summary>
    internal sealed class CallMethodStep : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>>
    {
        public System.Reflection.MethodInfo Method;

        [System.Diagnostics.DebuggerNonUserCode]
        internal CallMethodStep(System.Reflection.MethodInfo m)
        {
            this.Method = m;
        }

        public override Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> Invoke(Microsoft.FSharp.Core.Unit _)
        {
            return new BindCodeGenChain(Jallador.Volumes.VolumeStreamModule.ReturnStep.Instance, Jallador.Base.IL.Frontend.IL.call(Method));
        }
    }

    /// <summary>
    /// Same binding shape, used here to follow ldarg(0) with CallMethodStep.
    /// </summary>
    internal sealed class LoadArgBindStep : Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,
            Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>>
            First;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>
            Second;

        [System.Diagnostics.DebuggerNonUserCode]
        internal LoadArgBindStep(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> f, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> m)
        {
            this.First = f;
            this.Second = m;
        }

        public override System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit> Invoke(Jallador.Base.IL.Frontend.CodeGenState s)
        {
            return Jallador.Base.IL.StateMonad.State.bind<Microsoft.FSharp.Core.Unit, Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>(First, Second, s);
        }
    }

    /// <summary>
    /// Starts the emitted body: it loads argument 0, calls Method through CallMethodStep, then
    /// returns.
    /// </summary>
    internal sealed class CallMethodPrep : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>>
    {
        public System.Reflection.MethodInfo Method;

        [System.Diagnostics.DebuggerNonUserCode]
        internal CallMethodPrep(System.Reflection.MethodInfo m)
        {
            this.Method = m;
        }

        public override Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>> Invoke(Microsoft.FSharp.Core.Unit _)
        {
            // The resulting emitted order is ldarg 0, call Method, ret.
            return new LoadArgBindStep(new CallMethodStep(Method), Jallador.Base.IL.Frontend.IL.ldarg(0));
        }
    }

    /// <summary>
    /// Defers building the chain until a state is supplied; State.delay gets the step by calling
    /// Body with unit and runs it on s.
    /// </summary>
    internal sealed class DelayedStep : Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,
            Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>>
            Body;

        [System.Diagnostics.DebuggerNonUserCode]
        internal DelayedStep(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<Jallador.Base.IL.Frontend.CodeGenState, System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>>> f)
        {
            this.Body = f;
        }

        public override System.Tuple<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit> Invoke(Jallador.Base.IL.Frontend.CodeGenState s)
        {
            return Jallador.Base.IL.StateMonad.State.delay<Jallador.Base.IL.Frontend.CodeGenState, Microsoft.FSharp.Core.Unit>(Body, s);
        }
    }

    /// <summary>
    /// Builds a factory from VolumeInfo to VolumeStream for element type t, whose body forwards its
    /// argument to Loader&lt;t&gt;.Create.
    /// </summary>
    internal static class LoaderBuilder
    {
        internal static Microsoft.FSharp.Core.FSharpFunc<VolumeInfo, VolumeStream> Invoke(System.Type t)
        {
            // Loader<ushort> serves only to reach the open generic definition, which is then
            // closed over t.
            System.Type type = typeof(VolumeStreamModule.Loader<ushort>).GetGenericTypeDefinition().MakeGenericType(t);
            // Create may be public or non-public but must be static, since the emitted code calls
            // it without an instance.
            System.Reflection.MethodInfo method = type.GetMethod("Create", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // cil.Run executes the step chain and returns the emitted code as the requested
            // function type.
            return Jallador.Base.IL.Frontend.cil.Run<Microsoft.FSharp.Core.FSharpFunc<VolumeInfo, VolumeStream>>(new DelayedStep(new CallMethodPrep(method)));
        }
    }

}

/*
 * Manages a set of GPU textures, a dummy image and a temporary buffer, and reads one z-slice of a
 * texture back into a PixImage. encode and decode pack a 4D slot into a uint as three 10-bit
 * coordinates and a 2-bit index. GetZSlice creates a temporary tensor image and copies the slice
 * into it, either through the device's copy engine or through a command builder, depending on the
 * upload mode. It then reads the pixels and disposes the temporary image. Dispose releases the
 * resources only once, guarded by the disposed flag.
 */
using Jallador.Base;
using Jallador.Rendering;
using Jallador.Rendering.Vulkan;
using FSharp.Data.Adaptive;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using VolumeInternals;
using Buffer = Jallador.Rendering.Vulkan.Buffer;

namespace Jallador.Volumes
{
    [Serializable]
    public class BrickStore : IDisposable
    {
        #region Construction


        internal TextureFormat format;
        internal Device device;
        internal int border;
        internal bool disposed = false;
        internal uint[] allIndices;
        internal V3i alignedBrickDimWithBorder;
        internal long brickSizeInBytes;

        internal int brickCountPerTexture;
        internal V3i textureDim;
        internal int textureCount;

        internal Image dummyImage;
        internal Image[] textures;

        internal Queue<uint> free;

        internal nint tempPointer;
        internal Buffer tempBuffer;
        internal FSharpFunc<Unit, Unit> freeTempBuffer;
        internal BlockingCollection<long> freeTempSlots;

        internal Tensor4Info brickTensorInfo;
        internal VkBufferImageCopy copyInfo;

        /// <summary>
        /// Rounds value up to the next multiple of align, and returns it unchanged when align is 1
        /// or less. For example, align 4 and value 10 give a remainder of 2, so the result is 12.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static int align(int align, int value)
        {
            if (align <= 1) return value;
            var r = value % align;
            if (r == 0)
                return value;
            else
                return value + align - r;
        }

        #endregion Construction

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal V4i decode(uint slot)
        {
            // Reverses encode: bits 0–9, 10–19 and 20–29 give X, Y and Z, and the top two bits
            // give W. Because slot is unsigned, the shift by 30 always yields 0 to 3.
            return new V4i(
                (int)slot & 0x3FF,
                (int)(slot >> 10) & 0x3FF,
                (int)(slot >> 20) & 0x3FF,
                (int)(slot >> 30)
            );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal uint encode(V4i slot)
        {
            // No masking is done, so X, Y and Z must lie in 0..1023 and W in 0..3, or they spill
            // into neighbouring fields. For example, (2,3,1,1) encodes to 1074793474.
            return (uint)((slot.X) | (slot.Y << 10) | (slot.Z << 20) | (slot.W << 30));
        }

        public V4i Decode(uint slot) => decode(slot);

        public PixImage GetZSlice(int index, int z)
        {
            var pixFormat = VolumeStoreUtils.TextureFormat.toPixFormat.Invoke(this.format);
            // A temporary staging image the size of one texture slice (X by Y), in the store's
            // pixel format.
            var ti = TensorImageModule.createUntyped(this.textureDim.XYI, pixFormat, false, this.device);

            // enqueue readback
            if (device.UploadMode.IsAsync)
            {
                var texture = textures[index];
                // Copies from mip 0, layer 0, starting at depth z, over the full size of the
                // staging image.
                device.CopyEngine.Enqueue(new[]
                {
                    TensorImageCommandExtensions.__nb45bcb1bec35bb68cc0c1953(
                        new ImageSubresource(texture, TextureAspect.Color, 0, 0), new V3i(0, 0, z), ti, ti.Size)
                });
            }
            else
            {
                var builder = CommandAPI.__n5321508ef883d204eb901ee2(device);
                // Non-async path: the copy is run as a command through the builder instead of the
                // copy engine.
                builder.Run<Unit>(new BrickStoreOperations.TensorImageCopyCommand(this, index, z, ti, builder));
            }
            var srcPixels = PixImage.Create(pixFormat, this.textureDim.X, this.textureDim.Y);
            ti.Read(srcPixels, false);
            ti.Dispose();
            return srcPixels;
        }

        #region Exposed Properties

        public long BrickSizeInBytes => brickSizeInBytes;
        public V3i AlignedBrickDimWithBorder => alignedBrickDimWithBorder;
        public int Border => border;
        public TextureFormat Format => format;
        public V3i TextureSize => textureDim;
        public Image DummyTexture => dummyImage;
        public Image[] Textures => textures;
        /// <summary>
        /// The total number of bricks across all textures.
        /// </summary>
        public int Capacity => textureCount * brickCountPerTexture;
        #endregion

        /// <summary>
        /// Passes the message as an argument rather than as the format string, so braces in it are
        /// not parsed.
        /// </summary>
        void printfn(string format) => Report.Warn("{0}", format);

        public void Dispose()
        {
            printfn("dispose BrickStore");
            if(!disposed)
            {
                // Set before releasing anything, so that a repeated call, even after a failure,
                // does not release again.
                disposed = true;
                try
                {
                    dummyImage.Dispose();
                    freeTempBuffer.Invoke(null);

                    for (int i = 0; i < textures.Length; i++)
                    {
                        var t = textures[i];
                        t.Dispose();
                        textures[i] = null;
                    }
                }
                catch (Exception e)
                {
                    printfn($"[store dispose crashed: {e}");
                }
            }
            else
                printfn("alread disposed");
        }

        #region IDispose
        /// <summary>
        /// Routes IDisposable calls to the public Dispose.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
        }
        #endregion

    }
}

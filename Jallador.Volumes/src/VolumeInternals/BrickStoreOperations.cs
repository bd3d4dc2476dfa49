/*
 * Manages a queue of free brick slots shared between threads and builds small F# function objects
 * that emit GPU copy and layout commands. A slot value carries its texture index in its top two
 * bits. TryDequeueFreeSlot swaps a placeholder image for a real texture the first time a slot from
 * that texture is handed out. WaitForFreeSlot and ReleaseSlot coordinate through Monitor on
 * store.free, so the caller must hold that lock for both. Each command class stores its inputs
 * and, when invoked, binds one command to the builder followed by a continuation that does
 * nothing.
 */
using System.Threading;

using Microsoft.FSharp.Core;
using Jallador.Base;
using Jallador.Rendering;
using Jallador.Rendering.Vulkan;
using Jallador.Volumes;

using Buffer = Jallador.Rendering.Vulkan.Buffer;

namespace VolumeInternals
{
    internal static class BrickStoreOperations
    {
        /// <summary>
        /// Returns None without blocking when the queue is empty. The uint shift by 30 can only
        /// yield 0 to 3; for example, slot 0x40000007 gives texture index 1.
        /// </summary>
        internal static FSharpOption<uint> TryDequeueFreeSlot(BrickStore store)
        {
            if (store.free.Count > 0)
            {
                uint index = store.free.Dequeue();

                int textureIndex = (int)(index >> 30);

                // Handles are compared rather than image objects. A texture that still shares the
                // dummy's handle is replaced with a new image of textureDim before its slot is
                // returned, so later slots for that texture skip this step.
                if (store.textures[textureIndex].Handle.Equals(store.dummyImage.Handle))
                {
                    store.textures[textureIndex] = store.createImage(store.textureDim);
                }

                return FSharpOption<uint>.Some(index);
            }

            return FSharpOption<uint>.None;
        }

        /// <summary>
        /// Blocks until a slot is free and then dequeues it. The caller must already hold the lock
        /// on store.free, or Monitor.Wait throws SynchronizationLockException.
        /// </summary>
        internal static uint WaitForFreeSlot(BrickStore store)
        {
            // Wait releases the lock while sleeping and takes it back before returning. The loop
            // checks Count again because PulseAll wakes every waiter, and another waiter may
            // dequeue first.
            while (store.free.Count <= 0)
            {
                Monitor.Wait(store.free);
            }

            return store.free.Dequeue();
        }

        internal static void ReleaseSlot(BrickStore store, uint slot)
        {
            // Enqueuing before the pulse means woken waiters find Count above zero. PulseAll also
            // needs the lock on store.free to be held.
            store.free.Enqueue(slot);
            Monitor.PulseAll(store.free);
        }

        internal sealed class ReportBeginLogger : FSharpFunc<string, Unit>
        {
            internal static readonly ReportBeginLogger Default = new ReportBeginLogger();

            internal ReportBeginLogger()
            {
            }

            /// <summary>
            /// The text is passed as a format argument, so braces inside it are not read as format
            /// items. Returning null is how F# represents unit.
            /// </summary>
            public override Unit Invoke(string str)
            {
                Report.Begin("{0}", str);
                return null;
            }
        }

        internal sealed class NoOpContinuation : FSharpFunc<Unit, Unit>
        {
            internal static readonly NoOpContinuation Default = new NoOpContinuation();

            internal NoOpContinuation()
            {
            }

            /// <summary>
            /// Ends a bound command chain that has nothing more to do.
            /// </summary>
            public override Unit Invoke(Unit unit)
            {
                return null;
            }
        }

        internal sealed class TensorImageCopyCommand : FSharpFunc<Unit, Unit>
        {
            public BrickStore store;
            public int index;
            public int layer;
            public TensorImage dst;
            public CommandAPI.TokenCommandBuilder builder;

            internal TensorImageCopyCommand(BrickStore store, int index, int layer, TensorImage dst, CommandAPI.TokenCommandBuilder builder)
            {
                this.store = store;
                this.index = index;
                this.layer = layer;
                this.dst = dst;
                this.builder = builder;
            }

            /// <summary>
            /// Reads store.textures when invoked, not when constructed, so a texture swapped in
            /// after the closure was built is the one copied. The copy starts at offset (0, 0,
            /// layer) in the texture's color aspect and covers dst's full size.
            /// </summary>
            public override Unit Invoke(Unit unit)
            {
                Image texture = store.textures[index];
                return builder.Bind(
                    Command.Copy(new ImageSubresource(texture, TextureAspect.Color, 0, 0), new V3i(0, 0, layer), dst, dst.Size),
                    NoOpContinuation.Default);
            }
        }

        internal sealed class NoOpBufferContinuation : FSharpFunc<Unit, Unit>
        {
            internal static readonly NoOpBufferContinuation Default = new NoOpBufferContinuation();

            internal NoOpBufferContinuation()
            {
            }

            public override Unit Invoke(Unit unit)
            {
                return null;
            }
        }

        internal sealed class BufferToImageCopyCommand : FSharpFunc<Unit, Unit>
        {
            public BrickStore store;
            public long offset;
            public V3i dstOffset;
            public Image dst;
            public CommandAPI.TokenCommandBuilder builder;

            internal BufferToImageCopyCommand(BrickStore store, long offset, V3i dstOffset, Image dst, CommandAPI.TokenCommandBuilder builder)
            {
                this.store = store;
                this.offset = offset;
                this.dstOffset = dstOffset;
                this.dst = dst;
                this.builder = builder;
            }

            /// <summary>
            /// Copies a region of alignedBrickDimWithBorder from store.tempBuffer, starting at
            /// offset, into dst at dstOffset. The buffer is also read from the store only when
            /// invoked.
            /// </summary>
            public override Unit Invoke(Unit unit)
            {
                Buffer source = store.tempBuffer;
                ImageSubresourceLayers target = new ImageSubresource(dst, TextureAspect.Color, 0, 0);
                return builder.Bind(
                    Command.Copy(source, offset, V2i.Zero, target, dstOffset, store.alignedBrickDimWithBorder),
                    NoOpBufferContinuation.Default);
            }
        }

        internal sealed class NoOpLayoutContinuation : FSharpFunc<Unit, Unit>
        {
            internal static readonly NoOpLayoutContinuation Default = new NoOpLayoutContinuation();

            internal NoOpLayoutContinuation()
            {
            }

            public override Unit Invoke(Unit unit)
            {
                return null;
            }
        }

        internal sealed class ImageLayoutTransitionCommand : FSharpFunc<Unit, Unit>
        {
            public Image img;
            public CommandAPI.TokenCommandBuilder builder;

            internal ImageLayoutTransitionCommand(Image img, CommandAPI.TokenCommandBuilder builder)
            {
                this.img = img;
                this.builder = builder;
            }

            /// <summary>
            /// Moves img to the General layout, which permits any kind of access to the image.
            /// </summary>
            public override Unit Invoke(Unit unit)
            {
                return builder.Bind(
                    Command.TransformLayout(img, VkImageLayout.General),
                    NoOpLayoutContinuation.Default);
            }
        }
    }
}

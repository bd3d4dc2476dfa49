/*
 * Provides a deferred release of a Vulkan buffer and a queue whose readers wait asynchronously.
 * BufferReleaser does nothing until it is invoked as a unit function. AsyncQueue pairs a
 * lock-guarded Queue with a semaphore that counts the items ready to take.
 */
using System.Collections.Generic;
using System.Threading;

using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Jallador.Rendering.Vulkan;

using Buffer = Jallador.Rendering.Vulkan.Buffer;

namespace Jallador.Volumes
{
    internal static class BrickStoreHelpers
    {
        internal sealed class BufferReleaser : FSharpFunc<Unit, Unit>
        {
            public Device device;
            public DeviceMemory memory;
            public Buffer buffer;

            internal BufferReleaser(Device device, DeviceMemory memory, Buffer buffer)
            {
                this.device = device;
                this.memory = memory;
                this.buffer = buffer;
            }

            /// <summary>
            /// Destroys the buffer before freeing its memory from the device's host heap.
            /// </summary>
            public override Unit Invoke(Unit unit)
            {
                buffer.Destroy();
                device.HostMemory.Free(memory);
                return null;
            }
        }

        internal class AsyncQueue<T>
        {
            internal Queue<T> store = new Queue<T>();
            /// <summary>
            /// Starts at zero, so readers wait until it is released; releases must not outnumber
            /// queued items, or Dequeue throws on an empty store.
            /// </summary>
            internal SemaphoreSlim semaphore = new SemaphoreSlim(0);

            /// <summary>
            /// Delay defers the wait until the async runs, so each run takes one count and then one
            /// item.
            /// </summary>
            internal FSharpAsync<T> DequeueAsync()
            {
                FSharpAsyncBuilder builder = ExtraTopLevelOperators.DefaultAsyncBuilder;
                return builder.Delay(FuncConvert.FromFunc(() =>
                    builder.Bind(
                        FSharpAsync.AwaitTask(semaphore.WaitAsync()),
                        FuncConvert.FromFunc((Unit unit) =>
                        {
                            T value;
                            lock (store)
                            {
                                value = store.Dequeue();
                            }

                            return builder.Return(value);
                        }))));
            }
        }
    }
}

/*
 * Declares the pieces behind volume streaming: a doubly linked cache node and a cache record,
 * access flags, a mapped file range record, and a visitor that recovers a stream's element type.
 * It also declares volume streams that answer each slice read by handing their stored fields to a
 * VolumeStreamModule copy routine, plus Kernel32 imports for mapping and releasing memory. The
 * classes here hold only fields and forwarding calls; the filling, linking and copying happen in
 * other members of the module.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
using System.Security;
using Jallador.Base;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Reflection;

namespace Jallador.Volumes
{
    [Serializable]
    [AllowNullLiteral]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    internal class CacheEntry<a, b>
    {
        /// <summary>
        /// Prev and Next link nodes into a chain in both directions, so a node can be unlinked in
        /// place once it is found through the dictionary.
        /// </summary>
        internal CacheEntry<a, b> Prev;

        internal CacheEntry<a, b> Next;

        /// <summary>
        /// Wrapped in an option, so a node can exist while holding no value.
        /// </summary>
        internal FSharpOption<b> Value;

        /// <summary>
        /// Kept on the node so that code holding only the node can still find its dictionary entry.
        /// </summary>
        internal a Key;
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    internal class Cache<a, b>
    {
        /// <summary>
        /// Upper bound on the number of entries, kept beside the chain ends and the lookup table.
        /// </summary>
        internal int capacity;

        internal CacheEntry<a, b> first;

        internal CacheEntry<a, b> last;

        /// <summary>
        /// Maps each key to its node, giving direct access instead of a walk along the chain from
        /// first to last.
        /// </summary>
        internal Dict<a, CacheEntry<a, b>> dict;
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public enum HalfRangeKind
    {
        Left,
        Right
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Flags]
    public enum MappedFileAccess
    {
        /// <summary>
        /// Values are distinct bits, so access rights combine with bitwise OR; Read | Write gives
        /// 6.
        /// </summary>
        None = 0,
        Execute = 1,
        Write = 2,
        Read = 4
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class MappedFileRange : IDisposable
    {
        internal MemoryMappedViewAccessor view;

        internal long size;

        /// <summary>
        /// Stored as a raw 64-bit value beside the view and the base pointer.
        /// </summary>
        internal long ViewDescriptor;

        internal IntPtr pointer;
    }

    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public interface VolumeStreamVisitor<r>
    {
        /// <summary>
        /// Generic in the element type, so one visitor implementation can handle a stream of any
        /// element type and return the same result type r.
        /// </summary>
        r Visit<a>(VolumeStream<a> stream);
    }

    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class VolumeStreamModule
    {
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed partial class StreamVolume<a> : Jallador.Volumes.VolumeStream<a>
        {
            public override void Read(int z, NativeVolume<a> dst)
            {
                // Slice z is copied from the wrapped stream into dst, using the volume size,
                // channel count and per-slice size stored on this instance.
                VolumeStreamModule.CopyStreamSlice(this.size, this.channels, this.sliceSize, this.s, z, dst);
            }

            public override VolumeInfo Info
            {
                get { return this.info; }
            }

            /// <summary>
            /// Disposes the wrapped stream, so Read must not be called after Release.
            /// </summary>
            public override void Release()
            {
                ((Stream)this.s).Dispose();
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed partial class FileSequenceVolume<a> : Jallador.Volumes.VolumeStream<a>
        {
            public override void Read(int z, NativeVolume<a> dst)
            {
                // Reads slice z from the stored file list in the stored format rather than from a
                // single stream.
                VolumeStreamModule.CopyMappedSlice(this.size, this.format, this.files, z, dst);
            }

            public override VolumeInfo Info
            {
                get { return this.info; }
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed partial class ScaledStreamVolume<a> : Jallador.Volumes.VolumeStream<a>
        {
            public override void Read(int z, NativeVolume<a> dst)
            {
                // Passes both the source size and the scale factor so the copy routine can map
                // target slice z onto the larger source and filter it into dst.
                VolumeStreamModule.CopyFilteredSlab(this.size, this.s, this.srcSize, this.channels, this.factor, z, dst);
            }

            public override VolumeInfo Info
            {
                get { return this.info; }
            }

            public override void Release()
            {
                // Disposes the inner source volume stream together with this one.
                s.Dispose(true);
            }
        }
    }

    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Win32
    {
        [DllImport("Kernel32.dll", EntryPoint = "DiscardVirtualMemory")]
        [SuppressUnmanagedCodeSecurity]
        public static extern bool DiscardVirtualMemory(IntPtr lpBaseAddres, UIntPtr dwNumberOfBytesToFlush);

        [DllImport("Kernel32.dll", EntryPoint = "FlushFileBuffers")]
        [SuppressUnmanagedCodeSecurity]
        public static extern bool FlushFileBuffers(IntPtr handle);

        [DllImport("Kernel32.dll", EntryPoint = "FlushViewOfFile")]
        [SuppressUnmanagedCodeSecurity]
        public static extern bool FlushViewOfFile(IntPtr lpBaseAddres, UIntPtr dwNumberOfBytesToFlush);

        [DllImport("Kernel32.dll", EntryPoint = "MapViewOfFile")]
        [SuppressUnmanagedCodeSecurity]
        public static extern IntPtr MapViewOfFile(IntPtr hFileMappingObject, int dwDesiredAccess, uint dwFileOffsetHigh, uint dwFileOffsetLow, IntPtr dwNumberOfBytesToMap);

        [DllImport("Kernel32.dll", EntryPoint = "OfferVirtualMemory")]
        [SuppressUnmanagedCodeSecurity]
        public static extern bool OfferVirtualMemory(IntPtr ptr, UIntPtr size, int priority);

        /// <summary>
        /// Declared as void, so any failure result from unmapping is not seen by callers.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "UnmapViewOfFile")]
        [SuppressUnmanagedCodeSecurity]
        public static extern void UnmapViewOfFile(IntPtr ptr);

        [DllImport("Kernel32.dll", EntryPoint = "VirtualFree")]
        [SuppressUnmanagedCodeSecurity]
        public static extern bool VirtualFree(IntPtr ptr, UIntPtr size, int freeType);
    }
}

/*
 * Supports a capacity-bounded cache and slice-by-slice volume streaming. Cache entries live both
 * in the cache's dict and in a doubly linked chain reached through first and last. Lookups and
 * inserts call the cache's detach, insert and dequeue members, while Unlink, RemoveLast and
 * PushFront edit the first/last chain directly. An entry's value starts as None and is filled once
 * by SetValueOnce, which wakes threads parked in WaitForValue or WaitForOptionValue; all three use
 * Monitor on the entry, so callers must hold that entry's lock. SliceLoader produces slices in
 * ascending z into a stream's slices collection, ReadSlice consumes them into a bounded map
 * buffer, and the remaining classes are function objects that delegate formatting, extract file
 * names, copy native volumes or read into one.
 */
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Collections.Concurrent;
using global::System;
using global::Microsoft.FSharp.Core;
using global::Microsoft.FSharp.Quotations;
using global::Microsoft.FSharp.Collections;
using global::Microsoft.FSharp.Reflection;
using global::Jallador.Base;
namespace Closures {
  internal static class CacheFunctions {
    /// <summary>
    /// Matches one or more consecutive ASCII digits; built once in the static constructor.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly global::System.Text.RegularExpressions.Regex DigitsPattern;
    /// <summary>
    /// Maps a Type to a function that builds a VolumeStream from a VolumeInfo; being a concurrent
    /// dictionary, it can be read and added to from several threads without an outer lock.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly global::System.Collections.Concurrent.ConcurrentDictionary<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::Jallador.Volumes.VolumeInfo, global::Jallador.Volumes.VolumeStream>> VolumeStreamFactories;
    /// <summary>
    /// Has no initializer, so it starts at 0.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static int Sequence;
    /// <summary>
    /// On a hit, calls detach and then insert on the same entry before returning Some; on a miss,
    /// returns null, which F# reads as None, and leaves the cache unchanged. No lock is taken here.
    /// </summary>
    [DebuggerNonUserCode]
    internal static FSharpOption<global::Jallador.Volumes.CacheEntry<TKey, TValue>> TryGetCacheEntry<TKey, TValue>(global::Jallador.Volumes.Cache<TKey, TValue> x, TKey key, global::Microsoft.FSharp.Core.Unit unit) {
      global::Jallador.Volumes.CacheEntry<TKey, TValue> item = null;
      if (x.dict.TryGetValue(key, out item)) {
        x.detach(item);
        x.insert(item);
        return FSharpOption<global::Jallador.Volumes.CacheEntry<TKey, TValue>>.Some(item);
      }
      return null;
    }
    /// <summary>
    /// Blocks until the entry's value is set, then returns it wrapped in Some. Monitor.Wait
    /// requires the caller to hold the entry's lock and releases it while waiting; the loop
    /// rechecks Value after each wake-up, because being woken does not by itself mean the value was
    /// set.
    /// </summary>
    [DebuggerNonUserCode]
    internal static FSharpOption<TValue> WaitForOptionValue<TKey, TValue>(global::Jallador.Volumes.CacheEntry<TKey, TValue> entry, global::Microsoft.FSharp.Core.Unit unit) {
      while (entry.Value == null) {
        global::System.Threading.Monitor.Wait(entry);
      }
      return FSharpOption<TValue>.Some(entry.Value.Value);
    }
    /// <summary>
    /// Returns the existing entry on a hit, handled as in TryGetCacheEntry, or else a new entry
    /// whose value is None. isNew is only ever set to true, never reset, so the caller must pass it
    /// in as false to tell the two outcomes apart.
    /// </summary>
    [DebuggerNonUserCode]
    internal static global::Jallador.Volumes.CacheEntry<TKey, TValue> GetOrAddEntry<TKey, TValue>(global::Jallador.Volumes.Cache<TKey, TValue> x, TKey key, FSharpRef<bool> isNew, global::Microsoft.FSharp.Core.Unit unit) {
      global::Jallador.Volumes.CacheEntry<TKey, TValue> item = null;
      if (x.dict.TryGetValue(key, out item)) {
        x.detach(item);
        x.insert(item);
        return item;
      }
      else {
        global::Jallador.Volumes.CacheEntry<TKey, TValue> entry = new global::Jallador.Volumes.CacheEntry<TKey, TValue>(key, (FSharpOption<TValue>)null);
        isNew.contents = true;
        x.dict[key] = entry;
        x.insert(entry);
        // Evicts until the dictionary is back within capacity, removing each dequeued key from
        // dict as well. The new entry is added first, so it counts toward the limit. Example: with
        // capacity 2 and keys a and b held, adding c gives Count 3, so one entry is dequeued and
        // removed, leaving Count 2.
        while (x.dict.Count > x.capacity) {
          global::Jallador.Volumes.CacheEntry<TKey, TValue> e = x.dequeue();
          global::Microsoft.FSharp.Core.Operators.Ignore<bool>(x.dict.Remove(e.Key));
        }
        return entry;
      }
    }
    /// <summary>
    /// The first call on an entry stores v and returns it; later calls keep the stored value,
    /// return it and discard their own v. Example: producers setting 3 and then 5 both get 3. It
    /// must run while holding the entry's lock, because PulseAll throws
    /// SynchronizationLockException otherwise.
    /// </summary>
    [DebuggerNonUserCode]
    internal static TValue SetValueOnce<TKey, TValue>(global::Jallador.Volumes.CacheEntry<TKey, TValue> entry, TValue v, global::Microsoft.FSharp.Core.Unit unit) {
      FSharpOption<TValue> current = entry.Value;
      if (current == null) {
        {
          entry.Value = FSharpOption<TValue>.Some(v);
          // Wakes every thread waiting on this entry rather than just one, so all callers blocked
          // in WaitForValue or WaitForOptionValue resume and see the value.
          global::System.Threading.Monitor.PulseAll(entry);
          return v;
        }
      }
      else {
        return current.Value;
      }
    }
    /// <summary>
    /// Same waiting loop and locking rule as WaitForOptionValue, but returns the bare value instead
    /// of Some.
    /// </summary>
    [DebuggerNonUserCode]
    internal static TValue WaitForValue<TKey, TValue>(global::Jallador.Volumes.CacheEntry<TKey, TValue> entry, global::Microsoft.FSharp.Core.Unit unit) {
      while (entry.Value == null) {
        global::System.Threading.Monitor.Wait(entry);
      }
      return entry.Value.Value;
    }
    /// <summary>
    /// Removes e from the first/last chain by joining its neighbours, and updates first or last
    /// when e sits at an end. Example: for A, B, C, unlinking B sets A.Next to C and C.Prev to A;
    /// unlinking a sole entry sets both first and last to null. e must be in this cache's chain.
    /// Its own Prev and Next are left as they were, and PushFront overwrites both.
    /// </summary>
    [DebuggerNonUserCode]
    internal static void Unlink<TKey, TValue>(global::Jallador.Volumes.Cache<TKey, TValue> cache, global::Jallador.Volumes.CacheEntry<TKey, TValue> e, global::Microsoft.FSharp.Core.Unit unit) {
      if (e.Prev == null) {
        cache.first = e.Next;
      }
      else {
        e.Prev.Next = e.Next;
      }
      if (e.Next == null) {
        cache.last = e.Prev;
      }
      else {
        e.Next.Prev = e.Prev;
      }
    }
    /// <summary>
    /// Takes the tail entry off the chain and returns it. The chain must be non-empty, since with
    /// last null, reading last.Prev throws NullReferenceException. With a single entry, first and
    /// last both become null. The returned entry still points at its old predecessor through Prev.
    /// </summary>
    [DebuggerNonUserCode]
    internal static global::Jallador.Volumes.CacheEntry<TKey, TValue> RemoveLast<TKey, TValue>(global::Jallador.Volumes.Cache<TKey, TValue> cache, global::Microsoft.FSharp.Core.Unit unit) {
      global::Jallador.Volumes.CacheEntry<TKey, TValue> last = cache.last;
      if (last.Prev == null) {
        cache.first = null;
      }
      else {
        last.Prev.Next = null;
      }
      cache.last = last.Prev;
      return last;
    }
    /// <summary>
    /// Makes e the new head. On an empty chain, e also becomes the tail; otherwise the old head's
    /// Prev is pointed at e. Prev is cleared explicitly because e may still carry a link left by
    /// Unlink.
    /// </summary>
    [DebuggerNonUserCode]
    internal static void PushFront<TKey, TValue>(global::Jallador.Volumes.Cache<TKey, TValue> cache, global::Jallador.Volumes.CacheEntry<TKey, TValue> e, global::Microsoft.FSharp.Core.Unit unit) {
      if (cache.first == null) {
        cache.last = e;
      }
      else {
        cache.first.Prev = e;
      }
      e.Next = cache.first;
      e.Prev = null;
      cache.first = e;
    }
    /// <summary>
    /// Returns slice index, preferring the buffer of slices already produced by SliceLoader.
    /// maxBuffered is the highest buffered key, or -1 for an empty buffer, so the first request,
    /// even for index 0, takes the consuming path.
    /// </summary>
    [DebuggerNonUserCode]
    internal static global::Jallador.Base.Volume<T> ReadSlice<T>(global::Jallador.Volumes.VolumeStream<T> x, int index, global::Microsoft.FSharp.Core.Unit unit) {
      int maxBuffered = ((x.buffer.TryMaxKey != null) ? x.buffer.TryMaxKey.Value : (-1));
      if (index > maxBuffered) {
        // Slices arrive in ascending z, so taking until the highest key reaches index brings in
        // everything up to it. Any exception from Take or Add is rethrown as VolumeReadError with
        // the original as the inner exception.
        while (index > maxBuffered) {
          try {
            global::System.Tuple<int, global::Jallador.Base.Volume<T>> tuple = x.slices.Take();
            x.buffer = x.buffer.Add(tuple.Item1, tuple.Item2);
            maxBuffered = ((x.buffer.TryMaxKey != null) ? x.buffer.TryMaxKey.Value : (-1));
          }
          catch (global::System.Exception ex) {
            throw new global::Jallador.Volumes.VolumeReadError(ex);
          }
        }
        // Read before trimming, so the requested slice is in hand whatever the trim drops.
        // Example: with bufferSize 4, a buffer holding 0 to 3 and a request for 5, slices 4 and 5
        // are taken to give six entries, then keys 0 and 1 are removed, leaving 2 to 5.
        global::Jallador.Base.Volume<T> result = x.buffer[index];
        while (x.buffer.Count > global::Jallador.Volumes.VolumeStream<T>.bufferSize) {
          int minKey = global::Jallador.Base.MapExtModule.Min<int, global::Jallador.Base.Volume<T>>(x.buffer);
          x.buffer = x.buffer.Remove(minKey);
        }
        return result;
      }
      // index is at or below the highest buffered key, so it is served from the buffer if it is
      // still there.
      FSharpOption<global::Jallador.Base.Volume<T>> val = global::Jallador.Base.MapExtModule.TryFind<int, global::Jallador.Base.Volume<T>>(index, x.buffer);
      if (val != null) {
        return val.Value;
      }
      else {
        // Otherwise the slice was trimmed away or never buffered, so it is read directly with
        // getSlice after a warning. That result is not added to the buffer.
        PrintfFormat<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, string, global::Microsoft.FSharp.Core.Unit> format = new PrintfFormat<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, string, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>("inefficient read");
        PrintfModule.PrintFormatToStringThen<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>(global::Jallador.Base.Log.WriteWarn, format);
        return x.getSlice(index);
      }
    }
    /// <summary>
    /// Runs once, before any static member of CacheFunctions is first used.
    /// </summary>
    static CacheFunctions() {
      global::Closures.CacheFunctions.DigitsPattern = new global::System.Text.RegularExpressions.Regex("[0-9]+");
      global::Closures.CacheFunctions.VolumeStreamFactories = new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::Jallador.Volumes.VolumeInfo, global::Jallador.Volumes.VolumeStream>>();
    }

    /// <summary>
    /// Returns the last component of a path; for example, "data/vol/slice.raw" gives "slice.raw".
    /// It holds no state, so one shared Instance serves every caller.
    /// </summary>
    [Serializable]
    internal sealed class FileNameExtractor : FSharpFunc<string, string> {
      [DebuggerNonUserCode]
      internal FileNameExtractor() {
      }

      public override string Invoke(string path) {
        return global::System.IO.Path.GetFileName(path);
      }

      internal static readonly global::Closures.CacheFunctions.FileNameExtractor Instance = new global::Closures.CacheFunctions.FileNameExtractor();
    }

    /// <summary>
    /// Last stage of a two-argument chain: forwards the V3i to Inner unchanged. If Inner is null,
    /// Invoke throws NullReferenceException.
    /// </summary>
    [Serializable]
    internal sealed class Vec3iFormatWrapper : FSharpFunc<global::Jallador.Base.V3i, string> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<global::Jallador.Base.V3i, string> Inner;

      [DebuggerNonUserCode]
      internal Vec3iFormatWrapper(FSharpFunc<global::Jallador.Base.V3i, string> inner) {
        this.Inner = inner;
      }

      public override string Invoke(global::Jallador.Base.V3i value) {
        return Inner.Invoke(value);
      }
    }

    /// <summary>
    /// Applies Inner to the string and wraps the returned function in Vec3iFormatWrapper, so a
    /// string followed by a V3i yields the same text as calling Inner directly.
    /// </summary>
    [Serializable]
    internal sealed class StringToVec3iFormatter : FSharpFunc<string, FSharpFunc<global::Jallador.Base.V3i, string>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<global::Jallador.Base.V3i, string>> Inner;

      [DebuggerNonUserCode]
      internal StringToVec3iFormatter(FSharpFunc<string, FSharpFunc<global::Jallador.Base.V3i, string>> inner) {
        this.Inner = inner;
      }

      public override FSharpFunc<global::Jallador.Base.V3i, string> Invoke(string value) {
        FSharpFunc<global::Jallador.Base.V3i, string> fSharpFunc = Inner.Invoke(value);
        return new global::Closures.CacheFunctions.Vec3iFormatWrapper(fSharpFunc);
      }
    }

    /// <summary>
    /// Final stage of the four-argument chain; passes the int straight to Inner.
    /// </summary>
    [Serializable]
    internal sealed class IntFormatWrapper : FSharpFunc<int, string> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, string> Inner;

      [DebuggerNonUserCode]
      internal IntFormatWrapper(FSharpFunc<int, string> inner) {
        this.Inner = inner;
      }

      public override string Invoke(int value) {
        return Inner.Invoke(value);
      }
    }

    /// <summary>
    /// Applies Inner to the Col.Format and wraps the result in IntFormatWrapper.
    /// </summary>
    [Serializable]
    internal sealed class FormatToIntFormatter : FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>> Inner;

      [DebuggerNonUserCode]
      internal FormatToIntFormatter(FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>> inner) {
        this.Inner = inner;
      }

      public override FSharpFunc<int, string> Invoke(global::Jallador.Base.Col.Format format) {
        FSharpFunc<int, string> fSharpFunc = Inner.Invoke(format);
        return new global::Closures.CacheFunctions.IntFormatWrapper(fSharpFunc);
      }
    }

    /// <summary>
    /// Applies Inner to the V3i and wraps the result in FormatToIntFormatter.
    /// </summary>
    [Serializable]
    internal sealed class Vec3iToFormatFormatter : FSharpFunc<global::Jallador.Base.V3i, FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<global::Jallador.Base.V3i, FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>>> Inner;

      [DebuggerNonUserCode]
      internal Vec3iToFormatFormatter(FSharpFunc<global::Jallador.Base.V3i, FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>>> inner) {
        this.Inner = inner;
      }

      public override FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>> Invoke(global::Jallador.Base.V3i value) {
        FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>> fSharpFunc = Inner.Invoke(value);
        return new global::Closures.CacheFunctions.FormatToIntFormatter(fSharpFunc);
      }
    }

    /// <summary>
    /// Entry point of a curried chain that takes a string, a V3i, a Col.Format and an int, in that
    /// order. Each stage applies its Inner and wraps the returned function in the next stage,
    /// ending in IntFormatWrapper. The final string is exactly what Inner produces for the same
    /// four arguments.
    /// </summary>
    [Serializable]
    internal sealed class StringToVec3iFormatFormatter : FSharpFunc<string, FSharpFunc<global::Jallador.Base.V3i, FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>>>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<global::Jallador.Base.V3i, FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>>>> Inner;

      [DebuggerNonUserCode]
      internal StringToVec3iFormatFormatter(FSharpFunc<string, FSharpFunc<global::Jallador.Base.V3i, FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>>>> inner) {
        this.Inner = inner;
      }

      public override FSharpFunc<global::Jallador.Base.V3i, FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>>> Invoke(string value) {
        FSharpFunc<global::Jallador.Base.V3i, FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>>> fSharpFunc = Inner.Invoke(value);
        return new global::Closures.CacheFunctions.Vec3iToFormatFormatter(fSharpFunc);
      }
    }

    /// <summary>
    /// Behaves like FileNameExtractor and has its own shared Instance; a null path yields null from
    /// Path.GetFileName.
    /// </summary>
    [Serializable]
    internal sealed class FileNameExtractorAlt : FSharpFunc<string, string> {
      [DebuggerNonUserCode]
      internal FileNameExtractorAlt() {
      }

      public override string Invoke(string path) {
        return global::System.IO.Path.GetFileName(path);
      }

      internal static readonly global::Closures.CacheFunctions.FileNameExtractorAlt Instance = new global::Closures.CacheFunctions.FileNameExtractorAlt();
    }

    /// <summary>
    /// Final stage of the second four-argument chain; forwards the int to Inner.
    /// </summary>
    [Serializable]
    internal sealed class IntFormatWrapperAlt : FSharpFunc<int, string> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, string> Inner;

      [DebuggerNonUserCode]
      internal IntFormatWrapperAlt(FSharpFunc<int, string> inner) {
        this.Inner = inner;
      }

      public override string Invoke(int value) {
        return Inner.Invoke(value);
      }
    }

    /// <summary>
    /// Applies Inner to the Col.Format and wraps the result in IntFormatWrapperAlt.
    /// </summary>
    [Serializable]
    internal sealed class FormatIntWrapper : FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>> Inner;

      [DebuggerNonUserCode]
      internal FormatIntWrapper(FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>> inner) {
        this.Inner = inner;
      }

      public override FSharpFunc<int, string> Invoke(global::Jallador.Base.Col.Format format) {
        FSharpFunc<int, string> fSharpFunc = Inner.Invoke(format);
        return new global::Closures.CacheFunctions.IntFormatWrapperAlt(fSharpFunc);
      }
    }

    /// <summary>
    /// Applies Inner to the V3i and wraps the result in FormatIntWrapper.
    /// </summary>
    [Serializable]
    internal sealed class Vec3iFormatChain : FSharpFunc<global::Jallador.Base.V3i, FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<global::Jallador.Base.V3i, FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>>> Inner;

      [DebuggerNonUserCode]
      internal Vec3iFormatChain(FSharpFunc<global::Jallador.Base.V3i, FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>>> inner) {
        this.Inner = inner;
      }

      public override FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>> Invoke(global::Jallador.Base.V3i value) {
        FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>> fSharpFunc = Inner.Invoke(value);
        return new global::Closures.CacheFunctions.FormatIntWrapper(fSharpFunc);
      }
    }

    /// <summary>
    /// Starts a second string, V3i, Col.Format, int chain that delegates the same way as
    /// StringToVec3iFormatFormatter but ends in IntFormatWrapperAlt.
    /// </summary>
    [Serializable]
    internal sealed class StringVec3iFormatChain : FSharpFunc<string, FSharpFunc<global::Jallador.Base.V3i, FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>>>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<global::Jallador.Base.V3i, FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>>>> Inner;

      [DebuggerNonUserCode]
      internal StringVec3iFormatChain(FSharpFunc<string, FSharpFunc<global::Jallador.Base.V3i, FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>>>> inner) {
        this.Inner = inner;
      }

      public override FSharpFunc<global::Jallador.Base.V3i, FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>>> Invoke(string value) {
        FSharpFunc<global::Jallador.Base.V3i, FSharpFunc<global::Jallador.Base.Col.Format, FSharpFunc<int, string>>> fSharpFunc = Inner.Invoke(value);
        return new global::Closures.CacheFunctions.Vec3iFormatChain(fSharpFunc);
      }
    }

    /// <summary>
    /// Forwards the V3i to Inner; it is the stage that StringVec3iFormatWrapper returns.
    /// </summary>
    [Serializable]
    internal sealed class Vec3iFormatWrapperAlt : FSharpFunc<global::Jallador.Base.V3i, string> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<global::Jallador.Base.V3i, string> Inner;

      [DebuggerNonUserCode]
      internal Vec3iFormatWrapperAlt(FSharpFunc<global::Jallador.Base.V3i, string> inner) {
        this.Inner = inner;
      }

      public override string Invoke(global::Jallador.Base.V3i value) {
        return Inner.Invoke(value);
      }
    }

    /// <summary>
    /// Applies Inner to the string and wraps the result in Vec3iFormatWrapperAlt.
    /// </summary>
    [Serializable]
    internal sealed class StringVec3iFormatWrapper : FSharpFunc<string, FSharpFunc<global::Jallador.Base.V3i, string>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<global::Jallador.Base.V3i, string>> Inner;

      [DebuggerNonUserCode]
      internal StringVec3iFormatWrapper(FSharpFunc<string, FSharpFunc<global::Jallador.Base.V3i, string>> inner) {
        this.Inner = inner;
      }

      public override FSharpFunc<global::Jallador.Base.V3i, string> Invoke(string value) {
        FSharpFunc<global::Jallador.Base.V3i, string> fSharpFunc = Inner.Invoke(value);
        return new global::Closures.CacheFunctions.Vec3iFormatWrapperAlt(fSharpFunc);
      }
    }

    /// <summary>
    /// Producer for ReadSlice: reads every z slice of the stream in order and adds each one as a
    /// (z, slice) pair to the stream's slices collection.
    /// </summary>
    [Serializable]
    internal sealed class SliceLoader<T> : FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public global::Jallador.Volumes.VolumeStream<T> @this;

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit) {
        try {
          // The stream is reached through the contents of a ref cell on @this, which CheckThis
          // checks before Info.Size is read.
          global::Jallador.Base.V3i size = ((global::Jallador.Volumes.VolumeStream)global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<global::Jallador.Volumes.VolumeStream<T>>(this.@this.@this.contents)).Info.Size;
          // Size.Z is the slice count, so z runs from 0 to Size.Z - 1; with Size.Z 0, the loop
          // does not run and adding completes at once.
          int lastZ = size.Z - 1;
          for (int z = 0; z <= lastZ; z++) {
            global::Jallador.Base.Volume<T> volume = this.@this.getSlice(z);
            this.@this.slices.Add(new global::System.Tuple<int, global::Jallador.Base.Volume<T>>(z, volume));
          }
          this.@this.slices.CompleteAdding();
        }
        catch (global::System.Exception) {
          this.@this.slices.CompleteAdding();
        }
        return null;
      }
    }

    /// <summary>
    /// Copies a source native volume into the captured dst with copyFast. dst is unboxed to
    /// NativeVolume&lt;TSource&gt;, which succeeds only when TTarget and TSource are the same type;
    /// otherwise Invoke throws InvalidCastException.
    /// </summary>
    [Serializable]
    internal sealed class NativeVolumeCopier<TSource, TTarget> : FSharpFunc<global::Jallador.Base.NativeVolume<TSource>, global::Microsoft.FSharp.Core.Unit> {
      public global::Jallador.Base.NativeVolume<TTarget> dst;

      [DebuggerNonUserCode]
      internal NativeVolumeCopier(global::Jallador.Base.NativeVolume<TTarget> dst) {
        this.dst = dst;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Jallador.Base.NativeVolume<TSource> pSrc) {
        global::Jallador.Volumes.VolumeStoreUtils.NativeVolume.copyFast<TSource>(pSrc, LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<global::Jallador.Base.NativeVolume<TSource>>((object)dst));
        return null;
      }
    }

    /// <summary>
    /// Performs the same copy as NativeVolumeCopier, with the same requirement that TTarget equal
    /// TSource.
    /// </summary>
    [Serializable]
    internal sealed class NativeVolumeCopierAlt<TSource, TTarget> : FSharpFunc<global::Jallador.Base.NativeVolume<TSource>, global::Microsoft.FSharp.Core.Unit> {
      public global::Jallador.Base.NativeVolume<TTarget> dst;

      [DebuggerNonUserCode]
      internal NativeVolumeCopierAlt(global::Jallador.Base.NativeVolume<TTarget> dst) {
        this.dst = dst;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Jallador.Base.NativeVolume<TSource> pSrc) {
        global::Jallador.Volumes.VolumeStoreUtils.NativeVolume.copyFast<TSource>(pSrc, LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<global::Jallador.Base.NativeVolume<TSource>>((object)dst));
        return null;
      }
    }

    /// <summary>
    /// Reads slice Index of the stream into pDst, reaching the stream through the same ref cell and
    /// CheckThis as SliceLoader.
    /// </summary>
    [Serializable]
    internal sealed class VolumeReader<T> : FSharpFunc<global::Jallador.Base.NativeVolume<T>, global::Microsoft.FSharp.Core.Unit> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public global::Jallador.Volumes.VolumeStream<T> @this;

      public int Index;

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Jallador.Base.NativeVolume<T> pDst) {
        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<global::Jallador.Volumes.VolumeStream<T>>(this.@this.@this.contents).Read(Index, pDst);
        return null;
      }
    }
  }
}

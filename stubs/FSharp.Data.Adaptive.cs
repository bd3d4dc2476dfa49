// Stand-in for FSharp.Data.Adaptive, FSharp.Data.Traceable and Adaptify (no registry here serves
// them): the adaptive values, lists and maps the volume viewer calls. Plain recompute on read:
// every derived value is computed again from its inputs whenever it is read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace FSharp.Data.Adaptive
{
    public sealed class AdaptiveToken
    {
        public static readonly AdaptiveToken Top = new AdaptiveToken();
    }

    public interface IAdaptiveValue<T> { T GetValue(AdaptiveToken token); }
    public interface IAdaptiveIndexList<T> { IndexList<T> GetContent(AdaptiveToken token); }
    public interface IAdaptiveHashMap<K, V> { FSharpHashMap<K, V> GetContent(AdaptiveToken token); }

    /// <summary>
    /// The token is ignored and compute runs on every read. In FSharp.Data.Adaptive, a read with a
    /// token caches the result and registers the reader as a dependent until the value is marked
    /// outdated.
    /// </summary>
    internal sealed class ComputedValue<T> : IAdaptiveValue<T>
    {
        readonly Func<T> compute;
        public ComputedValue(Func<T> compute) { this.compute = compute; }
        public T GetValue(AdaptiveToken token) => compute();
    }

    internal sealed class ComputedList<T> : IAdaptiveIndexList<T>
    {
        readonly Func<IndexList<T>> compute;
        public ComputedList(Func<IndexList<T>> compute) { this.compute = compute; }
        public IndexList<T> GetContent(AdaptiveToken token) => compute();
    }

    internal sealed class ComputedMap<K, V> : IAdaptiveHashMap<K, V>
    {
        readonly Func<FSharpHashMap<K, V>> compute;
        public ComputedMap(Func<FSharpHashMap<K, V>> compute) { this.compute = compute; }
        public FSharpHashMap<K, V> GetContent(AdaptiveToken token) => compute();
    }

    public sealed class ChangeableValue<T> : IAdaptiveValue<T>
    {
        public ChangeableValue(T value) { Value = value; }
        public T Value { get; set; }
        public T GetValue(AdaptiveToken token) => Value;
    }

    public sealed class ChangeableHashMap<K, V> : IAdaptiveHashMap<K, V>
    {
        public ChangeableHashMap(FSharpHashMap<K, V> value) { Value = value; }
        public FSharpHashMap<K, V> Value { get; set; }
        public FSharpHashMap<K, V> GetContent(AdaptiveToken token) => Value;
    }

    /// <summary>A position in an IndexList; later indices sort after earlier ones.</summary>
    [Serializable]
    public sealed class Index : IComparable<Index>, IComparable
    {
        internal readonly long Position;
        internal Index(long position) { Position = position; }
        public static Index Zero => new Index(0);
        public static Index After(Index index) => new Index(index.Position + 1);
        public int CompareTo(Index other) => Position.CompareTo(other.Position);
        public int CompareTo(object obj) => CompareTo((Index)obj);
        public override bool Equals(object obj) => obj is Index other && other.Position == Position;
        public override int GetHashCode() => Position.GetHashCode();
        public override string ToString() => "Index " + Position;
    }

    /// <summary>Immutable list whose elements keep their Index when others are added or removed.</summary>
    [Serializable]
    public sealed class IndexList<T> : IEnumerable<T>, IStructuralEquatable
    {
        internal readonly FSharpMap<Index, T> content;
        internal IndexList(FSharpMap<Index, T> content) { this.content = content; }
        public static IndexList<T> Empty => new IndexList<T>(MapModule.Empty<Index, T>());
        public int Count => content.Count;
        public Index MaxIndex => content.IsEmpty ? null : content.Keys.Max();
        public IndexList<T> Add(T value) =>
            new IndexList<T>(content.Add(MaxIndex == null ? Index.Zero : Index.After(MaxIndex), value));
        public IndexList<T> Remove(Index index) => new IndexList<T>(content.Remove(index));
        public IEnumerable<Tuple<Index, T>> Content => MapModule.ToSeq(content);
        public IEnumerator<T> GetEnumerator() => content.Select(kv => kv.Value).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public bool Equals(object other, IEqualityComparer comp) =>
            other is IndexList<T> o && ((IStructuralEquatable)content).Equals(o.content, comp);
        public int GetHashCode(IEqualityComparer comp) => ((IStructuralEquatable)content).GetHashCode(comp);
        public override bool Equals(object obj) => Equals(obj, LanguagePrimitives.GenericEqualityComparer);
        public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>Immutable map with structural equality.</summary>
    [Serializable]
    public sealed class FSharpHashMap<K, V> : IEnumerable<Tuple<K, V>>, IStructuralEquatable
    {
        /// <summary>
        /// The backing F# Map orders keys by comparison, so a key type without comparison fails
        /// when entries are added. FSharp.Data.Adaptive's HashMap needs only equality and hashing.
        /// </summary>
        internal readonly FSharpMap<K, V> content;
        internal FSharpHashMap(FSharpMap<K, V> content) { this.content = content; }
        public static FSharpHashMap<K, V> Empty => new FSharpHashMap<K, V>(MapModule.Empty<K, V>());
        public static FSharpHashMap<K, V> OfSeq(IEnumerable<Tuple<K, V>> entries) => new FSharpHashMap<K, V>(MapModule.OfSeq(entries));
        public FSharpOption<V> TryFind(K key) => content.TryFind(key);
        public int Count => content.Count;
        public IEnumerator<Tuple<K, V>> GetEnumerator() => MapModule.ToSeq(content).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public bool Equals(object other, IEqualityComparer comp) =>
            other is FSharpHashMap<K, V> o && ((IStructuralEquatable)content).Equals(o.content, comp);
        public int GetHashCode(IEqualityComparer comp) => ((IStructuralEquatable)content).GetHashCode(comp);
        public override bool Equals(object obj) => Equals(obj, LanguagePrimitives.GenericEqualityComparer);
        public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public static class AValModule
    {
        public static IAdaptiveValue<T> constant<T>(T value) => new ComputedValue<T>(() => value);
        /// <summary>
        /// The stub always passes AdaptiveToken.Top to compute. FSharp.Data.Adaptive's AVal.custom
        /// passes the token of the read that evaluates it, which is how a dependency is recorded.
        /// </summary>
        public static IAdaptiveValue<T> custom<T>(FSharpFunc<AdaptiveToken, T> compute) => new ComputedValue<T>(() => compute.Invoke(AdaptiveToken.Top));
        public static IAdaptiveValue<B> map<A, B>(FSharpFunc<A, B> f, IAdaptiveValue<A> a) =>
            new ComputedValue<B>(() => f.Invoke(a.GetValue(AdaptiveToken.Top)));
        public static IAdaptiveValue<C> map2<A, B, C>(FSharpFunc<A, FSharpFunc<B, C>> f, IAdaptiveValue<A> a, IAdaptiveValue<B> b) =>
            new ComputedValue<C>(() => FSharpFunc<A, B>.InvokeFast(f, a.GetValue(AdaptiveToken.Top), b.GetValue(AdaptiveToken.Top)));
    }

    public static class AListModule
    {
        static IndexList<T> OfSeq<T>(IEnumerable<T> items) => items.Aggregate(IndexList<T>.Empty, (l, x) => l.Add(x));
        public static IAdaptiveIndexList<T> ofList<T>(FSharpList<T> items) { var l = OfSeq(items); return new ComputedList<T>(() => l); }
        public static IAdaptiveIndexList<T> single<T>(T item) => ofList(FSharpList<T>.Cons(item, FSharpList<T>.Empty));
        public static IAdaptiveIndexList<T> empty<T>() => ofList(FSharpList<T>.Empty);
        public static IAdaptiveIndexList<T> append<T>(IAdaptiveIndexList<T> a, IAdaptiveIndexList<T> b) =>
            new ComputedList<T>(() => OfSeq(a.GetContent(AdaptiveToken.Top).Concat(b.GetContent(AdaptiveToken.Top))));
        public static IAdaptiveIndexList<B> bind<A, B>(FSharpFunc<A, IAdaptiveIndexList<B>> f, IAdaptiveValue<A> a) =>
            new ComputedList<B>(() => f.Invoke(a.GetValue(AdaptiveToken.Top)).GetContent(AdaptiveToken.Top));
    }

    public static class AMapModule
    {
        public static IAdaptiveHashMap<K, B> map<K, A, B>(FSharpFunc<K, FSharpFunc<A, B>> f, IAdaptiveHashMap<K, A> m) =>
            new ComputedMap<K, B>(() => FSharpHashMap<K, B>.OfSeq(m.GetContent(AdaptiveToken.Top)
                .Select(e => Tuple.Create(e.Item1, FSharpFunc<K, A>.InvokeFast(f, e.Item1, e.Item2)))));
        public static IAdaptiveHashMap<K, V> single<K, V>(K key, V value) =>
            new ComputedMap<K, V>(() => FSharpHashMap<K, V>.OfSeq(new[] { Tuple.Create(key, value) }));
        /// <summary>Entries of b win over entries of a with the same key.</summary>
        public static IAdaptiveHashMap<K, V> union<K, V>(IAdaptiveHashMap<K, V> a, IAdaptiveHashMap<K, V> b) =>
            new ComputedMap<K, V>(() => FSharpHashMap<K, V>.OfSeq(a.GetContent(AdaptiveToken.Top).Concat(b.GetContent(AdaptiveToken.Top))));
    }

    public static class ShallowEqualityComparer<T>
    {
        public static bool ShallowEquals(T a, T b) => ReferenceEquals(a, b);
    }

    public static class TransactionModule
    {
        /// <summary>Marks a value outdated; with recompute on read there is nothing to mark.</summary>
        public static void MarkOutdated<T>(IAdaptiveValue<T> value) { }
    }
}

namespace FSharp.Data.Traceable
{
    using FSharp.Data.Adaptive;

    /// <summary>An adaptive list of adaptive models kept in step with a list of plain models.</summary>
    public sealed class ChangeableModelList<A, B, C> : IAdaptiveIndexList<C>
    {
        readonly FSharpFunc<A, B> init;
        readonly FSharpFunc<B, FSharpFunc<A, B>> update;
        readonly FSharpFunc<B, C> view;
        FSharpMap<Index, B> items = MapModule.Empty<Index, B>();

        public ChangeableModelList(IndexList<A> initial, FSharpFunc<A, B> init, FSharpFunc<B, FSharpFunc<A, B>> update, FSharpFunc<B, C> view)
        {
            this.init = init; this.update = update; this.view = view;
            Update(initial);
        }

        public void Update(IndexList<A> values)
        {
            var next = MapModule.Empty<Index, B>();
            foreach (var (index, value) in values.Content)
            {
                var old = items.TryFind(index);
                next = next.Add(index, old == null ? init.Invoke(value) : FSharpFunc<B, A>.InvokeFast(update, old.Value, value));
            }
            items = next;
        }

        public IndexList<C> GetContent(AdaptiveToken token) =>
            new IndexList<C>(MapModule.Map(FSharpFunc<Index, FSharpFunc<B, C>>.FromConverter(_ => view), items));
    }
}

namespace Adaptify
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ModelTypeAttribute : Attribute { }

    /// <summary>How a model becomes its adaptive mirror, and how later models are pushed into it.</summary>
    public sealed class Unpersist<M, AM>
    {
        public Unpersist(FSharpFunc<M, AM> init, FSharpFunc<AM, FSharpFunc<M, Unit>> update) { this.init = init; this.update = update; }
        public FSharpFunc<M, AM> init { get; }
        public FSharpFunc<AM, FSharpFunc<M, Unit>> update { get; }
    }
}

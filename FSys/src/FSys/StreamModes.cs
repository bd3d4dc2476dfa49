using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

namespace FSys
{
    /// <summary>
    /// What a launched process reads on stdin: Ignore (tag 0) closes it at once; Custom (tag 1)
    /// writes each string the observable sends as one line and closes stdin when it completes.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class InputStreamMode
    {
        internal static readonly InputStreamMode _unique_Ignore = new _Ignore();
        internal InputStreamMode() { }
        public static InputStreamMode Ignore { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return _unique_Ignore; } }
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static InputStreamMode NewCustom(IObservable<string> item) { return new Custom(item); }
        public int Tag { get { return (this is Custom) ? 1 : 0; } }
        public override string ToString() { return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<InputStreamMode, string>, Unit, string, string, InputStreamMode>("%+A")).Invoke(this); }

        /// <summary>Ignore leaves the other side as it is; two Custom inputs are merged, so both feed stdin.</summary>
        public static InputStreamMode operator *(InputStreamMode l, InputStreamMode r)
        {
            if (l is Custom a && r is Custom b) { return new Custom(ObservableModule.Merge(a.item, b.item)); }
            return (r is Custom) ? r : l;
        }

        [Serializable]
        [SpecialName]
        public class Custom : InputStreamMode
        {
            internal readonly IObservable<string> item;
            internal Custom(IObservable<string> item) { this.item = item; }
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public IObservable<string> Item { get { return item; } }
        }
        [Serializable]
        [SpecialName]
        internal class _Ignore : InputStreamMode { }
    }

    /// <summary>
    /// Where a launched process's stdout or stderr goes: Ignore (tag 0) reads and drops it;
    /// Custom (tag 1) hands each line, without its line end, to the function.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class OutputStreamMode
    {
        internal static readonly OutputStreamMode _unique_Ignore = new _Ignore();
        internal OutputStreamMode() { }
        public static OutputStreamMode Ignore { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return _unique_Ignore; } }
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static OutputStreamMode NewCustom(FSharpFunc<string, Unit> item) { return new Custom(item); }
        public int Tag { get { return (this is Custom) ? 1 : 0; } }
        public override string ToString() { return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<OutputStreamMode, string>, Unit, string, string, OutputStreamMode>("%+A")).Invoke(this); }

        /// <summary>Ignore leaves the other side as it is; two Custom outputs both get each line, the left one first.</summary>
        public static OutputStreamMode operator *(OutputStreamMode l, OutputStreamMode r)
        {
            if (l is Custom a && r is Custom b) { return new Custom(new Both(a.item, b.item)); }
            return (r is Custom) ? r : l;
        }

        [Serializable]
        [SpecialName]
        public class Custom : OutputStreamMode
        {
            internal readonly FSharpFunc<string, Unit> item;
            internal Custom(FSharpFunc<string, Unit> item) { this.item = item; }
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public FSharpFunc<string, Unit> Item { get { return item; } }
        }
        [Serializable]
        [SpecialName]
        internal class _Ignore : OutputStreamMode { }

        [Serializable]
        internal sealed class Both : FSharpFunc<string, Unit>
        {
            internal readonly FSharpFunc<string, Unit> first;
            internal readonly FSharpFunc<string, Unit> second;
            internal Both(FSharpFunc<string, Unit> first, FSharpFunc<string, Unit> second) { this.first = first; this.second = second; }
            public override Unit Invoke(string line) { first.Invoke(line); return second.Invoke(line); }
        }
    }
}

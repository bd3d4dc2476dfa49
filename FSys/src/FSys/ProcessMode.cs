/*
 * Represents a two-valued choice, KillWithCurrent (tag 0) or Detached (tag 1), as an F# sum type
 * with one shared instance per case. Callers get cases from the static properties and test them
 * through IsKillWithCurrent, IsDetached or Tag. Equality, hashing and ordering all reduce to
 * comparing the integer tag, so a case's tag number decides both its identity and its sort
 * position.
 */
using System;
using System.Collections;

namespace FSys
{
    [Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [Microsoft.FSharp.Core.RequireQualifiedAccessAttribute]
    [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public sealed class ProcessMode : System.IEquatable<FSys.ProcessMode>, System.Collections.IStructuralEquatable, System.IComparable<FSys.ProcessMode>, System.IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Internal, so the only instances are the two static singletons below; no other tag value
        /// is created here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal ProcessMode(int _tag)
        {
            this._tag = _tag;
        }
        /// <summary>
        /// Case discriminator read by every equality, hash and compare member; 0 means
        /// KillWithCurrent and 1 means Detached.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static FSys.ProcessMode KillWithCurrent
        {
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            get
            {
                return _unique_KillWithCurrent;
            }
        }
        /// <summary>
        /// Single shared instance returned by every KillWithCurrent access, so reference equality
        /// also holds between two KillWithCurrent values.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSys.ProcessMode _unique_KillWithCurrent = new FSys.ProcessMode(0);
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsKillWithCurrent
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.Tag == 0;
            }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static FSys.ProcessMode Detached
        {
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            get
            {
                return _unique_Detached;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSys.ProcessMode _unique_Detached = new FSys.ProcessMode(1);
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsDetached
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.Tag == 1;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        public int Tag
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this._tag;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        [System.Diagnostics.DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            // Feeds the debugger display; the "%+0.8A" format prints the case through F#
            // structured formatting.
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<ProcessMode, string>>(
                new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<ProcessMode, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")
            ).Invoke(this);
        }
        public override string ToString()
        {
            // Uses F# "%+A" formatting, which renders the union case by name rather than the type
            // name.
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<ProcessMode, string>>(
                new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<ProcessMode, string>, Microsoft.FSharp.Core.Unit, string, string, ProcessMode>("%+A")
            ).Invoke(this);
        }
        /// <summary>
        /// Orders by tag: KillWithCurrent.CompareTo(Detached) compares 0 with 1 and yields -1, so
        /// KillWithCurrent sorts first; a null argument sorts before any case.
        /// </summary>
        public int CompareTo(ProcessMode obj)
        {
            return this == null ? ((obj == null) ? 0 : -1) : ((obj == null) ? 1 : Microsoft.FSharp.Core.Operators.Compare(this._tag, obj._tag));
        }
        public int CompareTo(object obj)
        {
            // The cast throws InvalidCastException when obj is a non-null value of another type.
            return this.CompareTo((ProcessMode)obj);
        }
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            // Same tag ordering as above, but the caller's comparer decides how the two ints
            // compare.
            return this == null ? ((obj == null) ? 0 : -1) : ((obj == null) ? 1 : comp.Compare(this._tag, ((ProcessMode)obj)._tag));
        }
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            // Hash depends only on the tag, which keeps it consistent with Equals, since equal
            // cases share a tag.
            return this == null ? 0 : comp.GetHashCode(this._tag);
        }
        public sealed override int GetHashCode()
        {
            // Uses F#'s generic equality comparer so the default hash matches the comparer-based
            // overload.
            return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (this == null)
            {
                return obj == null;
            }
            else
            {
                // A value of any other type fails this cast and the method returns false rather
                // than throwing.
                ProcessMode processMode = obj as ProcessMode;
                return processMode != null && comp.Equals(this._tag, processMode._tag);
            }
        }
        public bool Equals(ProcessMode obj)
        {
            // Two values are equal exactly when their tags match, and a null argument is never
            // equal.
            return this == null ? obj == null : (obj != null && Microsoft.FSharp.Core.Operators.Equals(this._tag, obj._tag));
        }
        public sealed override bool Equals(object obj)
        {
            // Non-ProcessMode or null arguments return false; otherwise this defers to the typed
            // tag comparison.
            ProcessMode processMode = obj as ProcessMode;
            return (processMode != null) && this.Equals(processMode);
        }
    }
}

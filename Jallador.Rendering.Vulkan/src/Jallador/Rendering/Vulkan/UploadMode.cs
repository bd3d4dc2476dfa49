/*
 * Models a closed choice between two modes as a class whose integer tag decides everything about
 * it. Callers reach the two cases through static properties that hand back one shared instance
 * each, and test which case they hold through IsSync and IsAsync. Comparison, equality and
 * hashing, in both generic and structural forms, all reduce to reading or subtracting the tag. Any
 * comparer passed in is ignored. Text output goes through F# printf-style structural formatting.
 */
using System;
using System.Runtime.InteropServices;

namespace Jallador.Rendering.Vulkan
{
    /// <summary>
    /// Two-case union: Sync carries tag 0 and Async tag 1. Each case is one shared instance, but
    /// equality, ordering and hashing all go by the tag, so any instance with the same tag counts
    /// as equal.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
    [Microsoft.FSharp.Core.RequireQualifiedAccess]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public sealed class UploadMode : IEquatable<UploadMode>, System.Collections.IStructuralEquatable, IComparable<UploadMode>, System.Collections.IStructuralComparable, IComparable
    {
        /// <summary>
        /// Set only by the constructor and never changed afterwards. IsSync, IsAsync, Tag, every
        /// comparison, equality check and hash read this value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Created once during static initialisation, so every read of Sync returns this same
        /// object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly UploadMode _unique_Sync = new UploadMode(0);

        /// <summary>
        /// Being internal, this constructor is out of reach from outside the assembly, where the
        /// two static properties are the only way to get an instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal UploadMode(int _tag)
        {
            this._tag = _tag;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static UploadMode Sync
        {
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            get
            {
                // Returns the shared instance, so two values taken from Sync are also equal by
                // reference.
                return _unique_Sync;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsSync
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                // Tests the tag rather than identity, so any instance whose tag is 0 answers true,
                // not only the shared one.
                return (Tag == 0);
            }
        }

        /// <summary>
        /// The shared Async instance, created once with tag 1.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly UploadMode _unique_Async = new UploadMode(1);

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static UploadMode Async
        {
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            get
            {
                return _unique_Async;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsAsync
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                // Like IsSync, this checks the tag, so any instance with tag 1 answers true.
                return (Tag == 1);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int Tag
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                // Exposes the tag publicly, so callers can switch on 0 or 1 directly.
                return _tag;
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        [System.Diagnostics.DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            // Prints the case name through F# structural formatting. The DebuggerDisplay attribute
            // on the class uses this.
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<UploadMode, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<UploadMode, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        public override string ToString()
        {
            // The %+A format prints the case name, so Sync renders as "Sync".
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<UploadMode, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<UploadMode, string>, Microsoft.FSharp.Core.Unit, string, string, UploadMode>("%+A")).Invoke(this);
        }

        public int CompareTo(UploadMode obj)
        {
            if (this == null)
            {
                return ((obj == null) ? 0 : -1);
            }
            else
            {
                if (obj == null)
                {
                    return 1;
                }
                else
                {
                    // Equal tags return 0 here before any subtraction is done.
                    if (_tag == obj._tag)
                    {
                        return 0;
                    }
                    else
                    {
                        // Ordering is by tag, so Sync sorts before Async.
                        return _tag - obj._tag;
                    }
                }
            }
        }

        /// <summary>
        /// Callers that go through the non-generic IComparable interface end up in the typed
        /// overload above.
        /// </summary>
        public int CompareTo(object obj)
        {
            // An argument that is not an UploadMode throws from the cast. Null casts to null and
            // yields 1, so this instance sorts after null.
            return CompareTo((UploadMode)obj);
        }

        /// <summary>
        /// The comparer is ignored, so this orders exactly like CompareTo(UploadMode).
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            // The cast throws for an argument of another type. Null passes through and reaches the
            // null checks below.
            UploadMode obj2 = (UploadMode)obj;
            if (this == null)
            {
                return ((obj2 == null) ? 0 : -1);
            }
            else
            {
                if (obj2 == null)
                {
                    return 1;
                }
                else
                {
                    if (_tag == obj2._tag)
                    {
                        return 0;
                    }
                    else
                    {
                        // Worked example: Sync compared with Async gives 0 - 1 = -1, and Async
                        // compared with Sync gives 1 - 0 = 1.
                        return _tag - obj2._tag;
                    }
                }
            }
        }

        /// <summary>
        /// The comparer is ignored. The hash is the tag itself, 0 for Sync and 1 for Async, which
        /// keeps it in step with tag-based equality.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this == null)
            {
                return 0;
            }
            else
            {
                return _tag;
            }
        }

        public override sealed int GetHashCode()
        {
            // Passes F#'s generic equality comparer only to satisfy the overload. That overload
            // ignores it, so the hash is still just the tag.
            return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// The comparer is ignored here as well, so this overload agrees with Equals(UploadMode).
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (this == null)
            {
                return (obj == null);
            }
            else
            {
                // Unlike the cast in CompareTo, "as" turns an argument of another type into null
                // instead of throwing.
                UploadMode obj2 = obj as UploadMode;
                if (obj2 == null)
                {
                    // An object of another type is never equal to an UploadMode.
                    return false;
                }
                else
                {
                    // Compares tags, not references, so a separately built instance with tag 0
                    // equals Sync.
                    return (_tag == obj2._tag);
                }
            }
        }

        public bool Equals(UploadMode obj)
        {
            if (this == null)
            {
                return (obj == null);
            }
            else
            {
                if (obj == null)
                {
                    return false;
                }
                else
                {
                    // Same tag test as the structural overload, which keeps both Equals paths
                    // consistent with GetHashCode.
                    return (_tag == obj._tag);
                }
            }
        }

        public override sealed bool Equals(object obj)
        {
            // Any argument that is not an UploadMode, including null, is unequal.
            UploadMode obj2 = obj as UploadMode;
            if (obj2 == null)
            {
                return false;
            }
            else
            {
                // Delegates to the typed overload, so all three Equals methods reach the same tag
                // comparison.
                return Equals(obj2);
            }
        }
    }
}

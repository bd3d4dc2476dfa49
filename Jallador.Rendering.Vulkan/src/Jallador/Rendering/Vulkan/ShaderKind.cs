/*
 * Represents a shader stage as a closed tagged union of six cases. Vertex and Compute are shared
 * instances with no payload, while the tessellation control, tessellation evaluation, geometry and
 * fragment cases are nested subclasses that each carry one item. The integer tag passed to the
 * base constructor decides which case an instance is. Each comparison, hash and equality method
 * checks that tag first and then casts to the matching subclass to reach its item. Values order by
 * tag before payload, so Vertex sorts before every other case and Compute after them all.
 */
using System;
using System.Collections;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Jallador.Base;
using Jallador.Base.Rendering;

namespace Jallador.Rendering.Vulkan
{
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class ShaderKind : IEquatable<ShaderKind>, IStructuralEquatable, IComparable<ShaderKind>, IComparable, IStructuralComparable
    {
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(TessControlDebugProxy))]
        public class TessControl : ShaderKind
        {
            /// <summary>
            /// The constructor is internal, so callers build this case through NewTessControl,
            /// which keeps the subclass paired with tag 1; that pairing is what lets the switches
            /// below cast safely on tag alone.
            /// </summary>
            internal TessControl(TessellationInfo item) : base(1) { Item = item; }
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public TessellationInfo Item { get; }
        }
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(TessEvalDebugProxy))]
        public class TessEval : ShaderKind
        {
            internal TessEval(TessellationFlags item) : base(2) { Item = item; }
            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            public TessellationFlags Item { get; }
        }
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(GeometryDebugProxy))]
        public class Geometry : ShaderKind
        {
            internal Geometry(GeometryInfo item) : base(3) { Item = item; }
            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            public GeometryInfo Item { get; }
        }
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(FragmentDebugProxy))]
        public class Fragment : ShaderKind
        {
            internal Fragment(FragmentInfo item) : base(4) { Item = item; }
            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            public FragmentInfo Item { get; }
        }

        /// <summary>
        /// Holds the case number, 0 to 5, and is set once in the constructor. Every cast in
        /// CompareWith, GetHashCode and Equals depends on it matching the runtime subclass.
        /// </summary>
        internal readonly int _tag;

        internal ShaderKind(int tag)
        {
            _tag = tag;
        }

        public int Tag { get { return _tag; } }

        #region Statics

        /// <summary>
        /// The payload-less cases are single shared instances, so every Vertex value is the same
        /// object. The default branches below still treat any two equal-tag instances as equal.
        /// </summary>
        public static ShaderKind Vertex { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get; } = new ShaderKind(0);
        public static ShaderKind Compute { [CompilationMapping(SourceConstructFlags.UnionCase, 5)] get; } = new ShaderKind(5);

        public bool IsVertex { get { return Tag == 0; } }

        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static ShaderKind NewTessControl(TessellationInfo item)
        {
            return new TessControl(item);
        }

        public bool IsTessControl { get { return Tag == 1; } }

        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        public static ShaderKind NewTessEval(TessellationFlags item)
        {
            return new TessEval(item);
        }

        public bool IsTessEval { get { return Tag == 2; } }

        [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
        public static ShaderKind NewGeometry(GeometryInfo item)
        {
            return new Geometry(item);
        }

        public bool IsGeometry { get { return Tag == 3; } }

        [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
        public static ShaderKind NewFragment(FragmentInfo item)
        {
            return new Fragment(item);
        }

        public bool IsFragment { get { return Tag == 4; } }

        public bool IsCompute { get { return Tag == 5; } }

        #endregion

        /// <summary>
        /// Backs the DebuggerDisplay attribute. It uses the same F# structured formatting as
        /// ToString, but with extra width and precision flags in the format string.
        /// </summary>
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ShaderKind, string>>(
                new PrintfFormat<FSharpFunc<ShaderKind, string>, Unit, string, string, ShaderKind>("%+0.8A")).Invoke(this);
        }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ShaderKind, string>>(
                new PrintfFormat<FSharpFunc<ShaderKind, string>, Unit, string, string, ShaderKind>("%+A")).Invoke(this);
        }

        private int CompareWith(ShaderKind other, IComparer comp)
        {
            // A null argument sorts before any value, so a non-null instance compared with null
            // returns 1.
            if (other == null) return 1;
            // Different cases order by tag difference. For example, Geometry (3) against
            // TessControl (1) gives 2, which is positive. Tags stay within 0 to 5, so the
            // subtraction cannot overflow.
            if (_tag != other._tag) return _tag - other._tag;

            switch (Tag)
            {
                case 1:
                    return ((TessControl)this).Item.CompareTo(((TessControl)other).Item, comp);
                case 2:
                    {
                        // TessellationFlags is ordered with its own less-than and greater-than
                        // operators, and the comp argument is not used for this case.
                        var a = ((TessEval)this).Item;
                        var b = ((TessEval)other).Item;
                        if (a < b) return -1;
                        return a > b ? 1 : 0;
                    }
                case 3:
                    return ((Geometry)this).Item.CompareTo(((Geometry)other).Item, comp);
                case 4:
                    return ((Fragment)this).Item.CompareTo(((Fragment)other).Item, comp);
                // Vertex and Compute carry nothing, so two instances with the same tag compare as
                // equal.
                default:
                    return 0;
            }
        }

        public int CompareTo(ShaderKind obj)
        {
            return CompareWith(obj, LanguagePrimitives.GenericComparer);
        }

        /// <summary>
        /// The cast is direct, so an argument of any other type throws InvalidCastException. A null
        /// argument passes the cast and yields 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((ShaderKind)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            return CompareWith((ShaderKind)obj, comp);
        }

        /// <summary>
        /// Mixes the tag into the item's hash so that equal payloads in different cases tend to
        /// hash apart. The unchecked block lets overflow wrap instead of throwing in checked
        /// builds. For tag 2 and itemHash 0, (2 &lt;&lt; 6) + (2 &gt;&gt; 2) is 128, giving
        /// -1640531399.
        /// </summary>
        private static int CombineHash(int tag, int itemHash)
        {
            unchecked
            {
                return -1640531527 + (itemHash + ((tag << 6) + (tag >> 2)));
            }
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            switch (Tag)
            {
                case 1:
                    return CombineHash(1, ((TessControl)this).Item.GetHashCode(comp));
                case 2:
                    // The flags value's integer form serves directly as the item hash.
                    return CombineHash(2, (int)((TessEval)this).Item);
                case 3:
                    return CombineHash(3, ((Geometry)this).Item.GetHashCode(comp));
                case 4:
                    return CombineHash(4, ((Fragment)this).Item.GetHashCode(comp));
                default:
                    // The payload-less cases hash to their bare tag, so Vertex hashes to 0 and
                    // Compute to 5.
                    return _tag;
            }
        }

        /// <summary>
        /// This override is sealed so that no subclass can break its agreement with Equals. It
        /// routes through the generic equality comparer, so structural hashing of the payload
        /// applies.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Unlike CompareTo, a null or non-ShaderKind argument gives false instead of throwing.
        /// Payloads are compared through the supplied comparer, except for the flags case, which
        /// uses ==.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as ShaderKind;
            if (other == null) return false;
            if (_tag != other._tag) return false;

            switch (Tag)
            {
                case 1:
                    return ((TessControl)this).Item.Equals(((TessControl)other).Item, comp);
                case 2:
                    return ((TessEval)this).Item == ((TessEval)other).Item;
                case 3:
                    return ((Geometry)this).Item.Equals(((Geometry)other).Item, comp);
                case 4:
                    return ((Fragment)this).Item.Equals(((Fragment)other).Item, comp);
                default:
                    return true;
            }
        }

        public bool Equals(ShaderKind obj)
        {
            // Each item is compared with its own Equals, with no outside comparer. This can differ
            // from the comparer-based overload only if an item's two Equals methods disagree.
            if (obj == null) return false;
            if (_tag != obj._tag) return false;

            switch (Tag)
            {
                case 1:
                    return ((TessControl)this).Item.Equals(((TessControl)obj).Item);
                case 2:
                    return ((TessEval)this).Item == ((TessEval)obj).Item;
                case 3:
                    return ((Geometry)this).Item.Equals(((Geometry)obj).Item);
                case 4:
                    return ((Fragment)this).Item.Equals(((Fragment)obj).Item);
                default:
                    return true;
            }
        }

        public sealed override bool Equals(object obj)
        {
            // Screens out null and foreign types, then defers to the typed Equals, so both paths
            // give the same answer for ShaderKind arguments.
            var other = obj as ShaderKind;
            if (other == null) return false;
            return Equals(other);
        }

        /// <summary>
        /// Debugger proxies show only the payload as Item. The wrapped instance field is hidden
        /// with DebuggerBrowsable so the debugger view lists just that one value.
        /// </summary>
        internal class TessControlDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal TessControl _obj;

            public TessControlDebugProxy(TessControl obj)
            {
                _obj = obj;
            }

            public TessellationInfo Item { get { return _obj.Item; } }
        }

        internal class TessEvalDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal TessEval _obj;

            public TessEvalDebugProxy(TessEval obj)
            {
                _obj = obj;
            }

            public TessellationFlags Item { get { return _obj.Item; } }
        }

        internal class GeometryDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Geometry _obj;

            public GeometryDebugProxy(Geometry obj)
            {
                _obj = obj;
            }

            public GeometryInfo Item { get { return _obj.Item; } }
        }

        internal class FragmentDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Fragment _obj;

            public FragmentDebugProxy(Fragment obj)
            {
                _obj = obj;
            }

            public FragmentInfo Item { get { return _obj.Item; } }
        }
    }
}

/*
 * Models a size that is either a fixed integer or dynamic, as a closed two-case union: Fixed wraps
 * one int, and Dynamic is one shared instance with no data. Callers build values with NewFixed or
 * read the Dynamic property, then branch on IsFixed, IsDynamic or Tag and read Fixed.Item.
 * Equality, hashing and ordering agree with each other: the case tag decides first (Fixed 0,
 * Dynamic 1), and for two Fixed values, their items decide. ToString and the debugger get their
 * text from F# structured printf formatting. Nested view classes decide what the debugger expands.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Jallador.Base;
using Jallador.Base.Rendering;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Jallador.Rendering.Vulkan
{
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.SumType)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    abstract public class Size : IEquatable<Size>,IComparable<Size>,IComparable,IStructuralEquatable,IStructuralComparable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Size _unique_Dynamic = new _Dynamic();
        [DebuggerNonUserCode]
        internal Size() { }
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static Size NewFixed(int item) { return new Fixed(item); }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsFixed { [DebuggerNonUserCode] get { return (this is Fixed); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static Size Dynamic { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get { return _unique_Dynamic; } }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsDynamic { [DebuggerNonUserCode] get { return (this is _Dynamic); } }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag { [DebuggerNonUserCode]get { return (this is _Dynamic) ? 1 : 0; } }
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay() { return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<Size, string>, Unit, string, string, string>("%+0.8A")).Invoke(this); }
        /// <summary>
        /// Uses the structured "%+A" format. For example, a Fixed value prints with its case name
        /// and item rather than the type name.
        /// </summary>
        public override string ToString() { return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<Size, string>, Unit, string, string, Size>("%+A")).Invoke(this); }
        public int CompareTo(Size obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    var tag1 = (this is _Dynamic ? 1 : 0);
                    var tag2 = (obj is _Dynamic ? 1 : 0);
                    // Fixed has tag 0 and Dynamic tag 1, so every Fixed sorts before Dynamic:
                    // Fixed vs Dynamic gives -1.
                    if (tag1 != tag2) { return tag1 - tag2; }
                    // The tags match here, so both sides are Fixed or both are Dynamic. With the
                    // base constructor internal, these two cases are the only subclasses other
                    // assemblies ever see.
                    if (this is Fixed)
                    {
                        var _this = (Fixed)this;
                        var _obj = (Fixed)obj;
                        var item1 = _this.item;
                        var item2 = _obj.item;
                        // Compares the items directly instead of subtracting them, so extreme
                        // values such as int.MinValue against 1 give -1 rather than a wrapped
                        // positive result. For example, Fixed 3 against Fixed 7 gives -1.
                        if (item1 < item2) { return -1; }
                        return item1 > item2 ? 1 : 0;
                    }
                    // Two Dynamic values always compare as equal.
                    return 0;
                }
                // A non-null Size against null gives 1, so null sorts before every Size.
                return 1;
            }
            return obj != null ? -1 : 0;
        }
        /// <summary>
        /// A non-null argument that is not a Size throws InvalidCastException here, unlike
        /// Equals(object), which returns false.
        /// </summary>
        public int CompareTo(object obj) { return CompareTo((Size)obj); }
        /// <summary>
        /// Structural-comparison form. The comparer argument is not used, so the result matches
        /// CompareTo(Size). The cast throws on a non-Size argument, as CompareTo(object) does.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var _obj = (Size)obj;
            if (this != null)
            {
                if (_obj != null)
                {
                    var tag1 = (this is _Dynamic ? 1 : 0);
                    var tag2 = (_obj is _Dynamic ? 1 : 0);
                    if (tag1 != tag2) { return tag1 - tag2; }
                    if (this is Fixed)
                    {
                        var _this = (Fixed)this;
                        var _obj2 = (Fixed)_obj;
                        var item1 = _this.item;
                        var item2 = _obj2.item;
                        if (item1 < item2) { return -1; }
                        return item1 > item2 ? 1 : 0;
                    }
                    return 0;
                }
                return 1;
            }
            return _obj != null ? -1 : 0;
        }
        /// <summary>
        /// The comparer argument is not used. The result depends only on the case and, for Fixed,
        /// the item.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                if (this is Fixed)
                {
                    var _this = (Fixed)this;
                    // The tag of Fixed is 0, so its hash is the constant
                    // plus the item: item 5 gives -1640531522. Equal items always hash alike,
                    // which keeps this in step with Equals.
                    return -1640531527 + _this.item;
                }
                // Every Dynamic value hashes to 1, matching Equals, which treats all Dynamic
                // instances as equal.
                return (this is _Dynamic ? 1 : 0);
            }
            return 0;
        }
        /// <summary>
        /// Sealed together with Equals(object) so subclasses cannot break the hash/equality pair.
        /// </summary>
        public sealed override int GetHashCode() { return GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
        /// <summary>
        /// Structural-equality form. The comparer is ignored, and because it uses "as" rather than
        /// a cast, a non-Size argument gives false instead of throwing.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                var _obj = obj as Size;
                if (_obj != null)
                {
                    var tag1 = (this is _Dynamic ? 1 : 0);
                    var tag2 = (_obj is _Dynamic ? 1 : 0);
                    // Matching tags are needed before the cast below. Fixed 4 against Dynamic has
                    // tags 0 and 1 and gives false without reading any item.
                    if (tag1 == tag2)
                    {
                        if (this is Fixed)
                        {
                            var _this = (Fixed)this;
                            var _obj2 = (Fixed)_obj;
                            return _this.item == _obj2.item;
                        }
                        return true;
                    }
                    return false;
                }
                return false;
            }
            return obj == null;
        }
        /// <summary>
        /// Follows the same tag-then-item rule as Equals(object, IEqualityComparer). For example,
        /// Fixed 4 equals Fixed 4, and any two Dynamic values are equal.
        /// </summary>
        public bool Equals(Size obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    var tag1 = (this is _Dynamic ? 1 : 0);
                    var tag2 = (obj is _Dynamic ? 1 : 0);
                    if (tag1 == tag2)
                    {
                        if (this is Fixed)
                        {
                            var _this = (Fixed)this;
                            var _obj = (Fixed)obj;
                            return _this.item == _obj.item;
                        }
                        return true;
                    }
                    return false;
                }
                return false;
            }
            return obj == null;
        }
        public sealed override bool Equals(object obj)
        {
            // Only a Size can be equal. Any other object, and null, gives false.
            var _obj = obj as Size;
            if (_obj != null) { return Equals(_obj); }
            return false;
        }

        /// <summary>
        /// The public case type. Its constructor is internal, so outside code creates instances
        /// only through Size.NewFixed.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(FixedDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Fixed : Size
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int item;
            [DebuggerNonUserCode]
            internal Fixed(int item) : base() { this.item = item; }
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            public int Item { [DebuggerNonUserCode] get { return this.item; } }
        }
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(DynamicDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        internal class _Dynamic : Size
        {
            [DebuggerNonUserCode]
            internal _Dynamic() : base() { }
        }

        [SpecialName]
        internal class FixedDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Fixed _obj;
            [DebuggerNonUserCode]
            public FixedDebugView(Fixed obj) { _obj = obj; }
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            public int Item { [DebuggerNonUserCode] get { return _obj.item; } }
        }
        [SpecialName]
        internal class DynamicDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal _Dynamic _obj;
            [DebuggerNonUserCode]
            public DynamicDebugView(_Dynamic obj) { _obj = obj; }
        }
    }
}

/*
 * Defines three two-field value types that each hold a pair of operand words, pairing an unsigned
 * id with either another id or a signed integer. Each struct supplies its own field-wise equality,
 * hashing and ordering, so values can be compared, sorted or used as keys with no reflection.
 * Ordering is lexicographic in field declaration order, and equal values always produce equal
 * hashes because both use exactly the same fields. The overloads that take a comparer ignore that
 * argument and give the same result as the plain overloads.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace FShade.SpirV
{
    /// <summary>
    /// Both fields are unsigned, so ordering treats values above int.MaxValue as larger than small
    /// ones rather than negative.
    /// </summary>
    [Serializable]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public struct PairIdRefIdRef : System.IEquatable<PairIdRefIdRef>, System.Collections.IStructuralEquatable, System.IComparable<PairIdRefIdRef>, System.IComparable, System.Collections.IStructuralComparable {
        /// <summary>
        /// Public and mutable; changing a field after the value is stored as a dictionary key or in
        /// a sorted set changes its hash and position.
        /// </summary>
        public uint E0;
        public uint E1;
        /// <summary>
        /// Compares E0 first and looks at E1 only on a tie; for example (1, 9) sorts before (2, 0),
        /// and (3, 1) before (3, 2).
        /// </summary>
        public int CompareTo(PairIdRefIdRef obj) {
            int num;
            uint e = this.E0;
            uint e2 = obj.E0;
            if (e < e2) {
                num = -1;
            }
            else {
                num = (e > e2) ? 1 : 0;
            }
            if (num < 0) {
                return num;
            }
            if (num > 0) {
                return num;
            }
            // Reached only when the E0 values are equal, so E1 decides the result alone.
            e = this.E1;
            e2 = obj.E1;
            if (e < e2) {
                return -1;
            }
            return (e > e2) ? 1 : 0;
        }
        /// <summary>
        /// Unboxes without a type check, so an argument of another type throws instead of returning
        /// a result.
        /// </summary>
        public int CompareTo(object obj) {
            return this.CompareTo((PairIdRefIdRef)obj);
        }
        /// <summary>
        /// Repeats the logic of the typed CompareTo without delegating to it; a change to the
        /// ordering has to be made in both places.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp) {
            PairIdRefIdRef pairIdRefIdRef = (PairIdRefIdRef)obj;
            int num;
            uint e = this.E0;
            uint e2 = pairIdRefIdRef.E0;
            if (e < e2) {
                num = -1;
            }
            else {
                num = (e > e2) ? 1 : 0;
            }
            if (num < 0) {
                return num;
            }
            if (num > 0) {
                return num;
            }
            e = this.E1;
            e2 = pairIdRefIdRef.E1;
            if (e < e2) {
                return -1;
            }
            return (e > e2) ? 1 : 0;
        }
        /// <summary>
        /// Mixes E1 first and then E0, each step adding a constant, the field value and the running
        /// hash shifted left by 6 and right by 2; overflow wraps silently. For E1 = 1, the first
        /// step yields -1640531526, which then seeds the E0 step.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp) {
            int num = 0;
            // Casting to int makes a field of 0xFFFFFFFF contribute -1 here, which only affects
            // the hash and not equality.
            num = -1640531527 + ((int)this.E1 + ((num << 6) + (num >> 2)));
            num = -1640531527 + ((int)this.E0 + ((num << 6) + (num >> 2)));
            return num;
        }
        public override int GetHashCode() {
            return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Returns false, instead of throwing, when obj is not this struct type, unlike the
        /// CompareTo overloads.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
            if (!Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<PairIdRefIdRef>(obj)) {
                return false;
            }
            PairIdRefIdRef pairIdRefIdRef = (PairIdRefIdRef)obj;
            return this.E0 == pairIdRefIdRef.E0 && this.E1 == pairIdRefIdRef.E1;
        }
        /// <summary>
        /// Fields are assigned in argument order, so e0 is the one that dominates ordering.
        /// </summary>
        public PairIdRefIdRef(uint e0, uint e1) {
            this.E0 = e0;
            this.E1 = e1;
        }
        public bool Equals(PairIdRefIdRef obj) {
            return this.E0 == obj.E0 && this.E1 == obj.E1;
        }
        /// <summary>
        /// Routes through the typed Equals so both equality paths share one definition of field
        /// equality.
        /// </summary>
        public override bool Equals(object obj) {
            return Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<PairIdRefIdRef>(obj) && this.Equals((PairIdRefIdRef)obj);
        }
    }

    /// <summary>
    /// The id is compared unsigned and Value signed, so a Value of -1 sorts before 0 while an IdRef
    /// of 0xFFFFFFFF sorts after 0.
    /// </summary>
    [Serializable]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public struct PairIdRefLiteralInteger : System.IEquatable<PairIdRefLiteralInteger>, System.Collections.IStructuralEquatable, System.IComparable<PairIdRefLiteralInteger>, System.IComparable, System.Collections.IStructuralComparable {
        public uint IdRef;
        /// <summary>
        /// Signed, unlike IdRef; negative literals keep their natural order in CompareTo.
        /// </summary>
        public int Value;
        /// <summary>
        /// Orders by IdRef, then by Value; for example (5, -3) comes before (5, 2), and both come
        /// before (6, int.MinValue).
        /// </summary>
        public int CompareTo(PairIdRefLiteralInteger obj) {
            int num;
            uint idRef = this.IdRef;
            uint idRef2 = obj.IdRef;
            if (idRef < idRef2) {
                num = -1;
            }
            else {
                num = (idRef > idRef2) ? 1 : 0;
            }
            if (num < 0) {
                return num;
            }
            if (num > 0) {
                return num;
            }
            // Only reached on equal ids; the plain signed comparison keeps the result in -1..1.
            int value = this.Value;
            int value2 = obj.Value;
            if (value < value2) {
                return -1;
            }
            return (value > value2) ? 1 : 0;
        }
        public int CompareTo(object obj) {
            return this.CompareTo((PairIdRefLiteralInteger)obj);
        }
        public int CompareTo(object obj, System.Collections.IComparer comp) {
            PairIdRefLiteralInteger pairIdRefLiteralInteger = (PairIdRefLiteralInteger)obj;
            int num;
            uint idRef = this.IdRef;
            uint idRef2 = pairIdRefLiteralInteger.IdRef;
            if (idRef < idRef2) {
                num = -1;
            }
            else {
                num = (idRef > idRef2) ? 1 : 0;
            }
            if (num < 0) {
                return num;
            }
            if (num > 0) {
                return num;
            }
            int value = this.Value;
            int value2 = pairIdRefLiteralInteger.Value;
            if (value < value2) {
                return -1;
            }
            return (value > value2) ? 1 : 0;
        }
        /// <summary>
        /// Hashes Value before IdRef, which is the reverse of the field order but does not matter
        /// for correctness, since equal pairs hash equally either way.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp) {
            int num = 0;
            num = -1640531527 + (this.Value + ((num << 6) + (num >> 2)));
            num = -1640531527 + ((int)this.IdRef + ((num << 6) + (num >> 2)));
            return num;
        }
        public override int GetHashCode() {
            return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
            if (!Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<PairIdRefLiteralInteger>(obj)) {
                return false;
            }
            PairIdRefLiteralInteger pairIdRefLiteralInteger = (PairIdRefLiteralInteger)obj;
            return this.IdRef == pairIdRefLiteralInteger.IdRef && this.Value == pairIdRefLiteralInteger.Value;
        }
        /// <summary>
        /// The parameter named id fills IdRef; no range check is made on either argument.
        /// </summary>
        public PairIdRefLiteralInteger(uint id, int value) {
            this.IdRef = id;
            this.Value = value;
        }
        public bool Equals(PairIdRefLiteralInteger obj) {
            return this.IdRef == obj.IdRef && this.Value == obj.Value;
        }
        public override bool Equals(object obj) {
            return Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<PairIdRefLiteralInteger>(obj) && this.Equals((PairIdRefLiteralInteger)obj);
        }
    }

    /// <summary>
    /// Same two kinds of field as PairIdRefLiteralInteger but in the opposite order, so this type
    /// sorts by the signed Value first.
    /// </summary>
    [Serializable]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public struct PairLiteralIntegerIdRef : System.IEquatable<PairLiteralIntegerIdRef>, System.Collections.IStructuralEquatable, System.IComparable<PairLiteralIntegerIdRef>, System.IComparable, System.Collections.IStructuralComparable {
        public int Value;
        public uint IdRef;
        /// <summary>
        /// Value decides first: (-1, 10) sorts before (0, 0) even though its id is larger.
        /// </summary>
        public int CompareTo(PairLiteralIntegerIdRef obj) {
            int num;
            int value = this.Value;
            int value2 = obj.Value;
            if (value < value2) {
                num = -1;
            }
            else {
                num = (value > value2) ? 1 : 0;
            }
            if (num < 0) {
                return num;
            }
            if (num > 0) {
                return num;
            }
            // The unsigned id only breaks ties between equal Value fields.
            uint idRef = this.IdRef;
            uint idRef2 = obj.IdRef;
            if (idRef < idRef2) {
                return -1;
            }
            return (idRef > idRef2) ? 1 : 0;
        }
        public int CompareTo(object obj) {
            return this.CompareTo((PairLiteralIntegerIdRef)obj);
        }
        public int CompareTo(object obj, System.Collections.IComparer comp) {
            PairLiteralIntegerIdRef pairLiteralIntegerIdRef = (PairLiteralIntegerIdRef)obj;
            int num;
            int value = this.Value;
            int value2 = pairLiteralIntegerIdRef.Value;
            if (value < value2) {
                num = -1;
            }
            else {
                num = (value > value2) ? 1 : 0;
            }
            if (num < 0) {
                return num;
            }
            if (num > 0) {
                return num;
            }
            uint idRef = this.IdRef;
            uint idRef2 = pairLiteralIntegerIdRef.IdRef;
            if (idRef < idRef2) {
                return -1;
            }
            return (idRef > idRef2) ? 1 : 0;
        }
        /// <summary>
        /// Mixes IdRef first and Value last, so Value gets the final mixing step.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp) {
            int num = 0;
            num = -1640531527 + ((int)this.IdRef + ((num << 6) + (num >> 2)));
            num = -1640531527 + (this.Value + ((num << 6) + (num >> 2)));
            return num;
        }
        public override int GetHashCode() {
            return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Compares Value before IdRef; the order only changes which field stops the check early,
        /// not the result.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
            if (!Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<PairLiteralIntegerIdRef>(obj)) {
                return false;
            }
            PairLiteralIntegerIdRef pairLiteralIntegerIdRef = (PairLiteralIntegerIdRef)obj;
            return this.Value == pairLiteralIntegerIdRef.Value && this.IdRef == pairLiteralIntegerIdRef.IdRef;
        }
        /// <summary>
        /// Argument order matches the field order, which differs from the PairIdRefLiteralInteger
        /// constructor, so swapped arguments compile silently when both are literal numbers.
        /// </summary>
        public PairLiteralIntegerIdRef(int value, uint id) {
            this.Value = value;
            this.IdRef = id;
        }
        public bool Equals(PairLiteralIntegerIdRef obj) {
            return this.Value == obj.Value && this.IdRef == obj.IdRef;
        }
        /// <summary>
        /// Any boxed value of the other pair types compares unequal here, even if its fields hold
        /// the same numbers.
        /// </summary>
        public override bool Equals(object obj) {
            return Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<PairLiteralIntegerIdRef>(obj) && this.Equals((PairLiteralIntegerIdRef)obj);
        }
    }
}

/*
 * Defines two immutable input-event records, one for pointer input (position, viewport size,
 * button, pointer index, modifier keys) and one for keyboard input (key, repeat flag, modifier
 * keys). Each record stores its values in internal fields set once by the constructor and exposes
 * them through read-only lowercase properties. Equality and hashing cover every stored field, so
 * two events with identical values are interchangeable as dictionary keys or set members. KeyEvent
 * is also ordered: by the key's integer value first, with ties passed to a shared helper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Adaptify;
using Jallador.Base;
using Jallador.Application;
using Jallador.UI;
using Jallador.Rendering;
using Microsoft.FSharp.Core;

namespace Velvilio.Volumes.Api;

/// <summary>
/// Immutable pointer-event record; the CompilationMapping attributes let F# reflection and printing
/// treat it as a record whose properties are fields 0 through 6.
/// </summary>
[type: System.Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class MouseEvent : IEquatable<MouseEvent>, IStructuralEquatable {
    /// <summary>
    /// Backing fields are hidden from the debugger so only the public properties show; they are
    /// internal, so code in the same assembly can read them directly.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal V2d PixelCoords;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal V2d ViewportSize;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal MouseButtons ButtonState;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal int PointerIndex;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool AltDown;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool CtrlDown;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool ShiftDown;
    /// <summary>
    ///   Position of the mouse in screenspace (pixels).
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public V2d pixel {
        [DebuggerNonUserCode]
        get {
            return PixelCoords;
        }
    }
    /// <summary>
    ///   Size of the viewport (pixels).
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public V2d viewport {
        [DebuggerNonUserCode]
        get {
            return ViewportSize;
        }
    }
    /// <summary>
    ///   Which mouse button triggered the event.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public MouseButtons button {
        [DebuggerNonUserCode]
        get {
            return ButtonState;
        }
    }
    /// <summary>
    ///   The pointer device which triggered the event.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public int pointerId {
        [DebuggerNonUserCode]
        get {
            return PointerIndex;
        }
    }
    /// <summary>
    ///   Whether the alt key was pressed when the event occurred.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 4)]
    public bool alt {
        [DebuggerNonUserCode]
        get {
            return AltDown;
        }
    }
    /// <summary>
    ///   Whether the ctrl key was pressed when the event occurred.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 5)]
    public bool ctrl {
        [DebuggerNonUserCode]
        get {
            return CtrlDown;
        }
    }
    /// <summary>
    ///   Whether the shift key was pressed when the event occurred.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 6)]
    public bool shift {
        [DebuggerNonUserCode]
        get {
            return ShiftDown;
        }
    }
    /// <summary>
    /// No argument is checked: any pixel position, viewport size or pointer index, including
    /// negative or out-of-viewport values, is stored exactly as given.
    /// </summary>
    public MouseEvent(V2d pixel, V2d viewport, MouseButtons button, int pointerId, bool alt, bool ctrl, bool shift) {
        PixelCoords = pixel;
        ViewportSize = viewport;
        ButtonState = button;
        PointerIndex = pointerId;
        AltDown = alt;
        CtrlDown = ctrl;
        ShiftDown = shift;
    }
    /// <summary>
    /// Uses F# "%+A" structured formatting, which prints the record with its field names and
    /// values.
    /// </summary>
    public override string ToString() {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<MouseEvent, string>>(new PrintfFormat<FSharpFunc<MouseEvent, string>, Microsoft.FSharp.Core.Unit, string, string, MouseEvent>("%+A")).Invoke(this);
    }
    /// <summary>
    /// Mixes the seven fields into one int, starting from zero and folding in one field per step,
    /// from ShiftDown first to PixelCoords last. The vector fields are hashed through the supplied
    /// comparer, so the result can depend on which comparer the caller passes.
    /// </summary>
    [DebuggerNonUserCode]
    public int GetHashCode(IEqualityComparer comp) {
        if ((object)this != null) {
            int hash = 0;
            // Each step shifts the running hash left 6 and right 2, adds the field and adds the
            // constant; with hash 0 and ShiftDown false, this step gives -1640531527 + (0 + 0) =
            // -1640531527.
            hash = -1640531527 + ((ShiftDown ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((CtrlDown ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((AltDown ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (PointerIndex + ((hash << 6) + (hash >> 2)));
            // The button enum contributes its underlying integer value, so distinct enum values
            // usually yield different hashes.
            hash = -1640531527 + ((int)ButtonState + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, ViewportSize) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, PixelCoords) + ((hash << 6) + (hash >> 2)));
            return hash;
        }
        return 0;
    }
    /// <summary>
    /// Hashes with F#'s generic equality comparer, so this hash matches the one produced by
    /// GetHashCode(IEqualityComparer) when that comparer is passed.
    /// </summary>
    [DebuggerNonUserCode]
    public sealed override int GetHashCode() {
        return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Structural equality used by IStructuralEquatable: an argument of another type or null gives
    /// false, and fields are compared in declaration order, stopping at the first mismatch.
    /// </summary>
    [DebuggerNonUserCode]
    public bool Equals(object obj, IEqualityComparer comp) {
        if ((object)this != null) {
            var other = obj as MouseEvent;
            if (other != null) {
                // The two vector fields are compared through the supplied comparer rather than
                // directly, so the caller's comparer decides how their components compare.
                if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, PixelCoords, other.PixelCoords)) {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, ViewportSize, other.ViewportSize)) {
                        if (ButtonState == other.ButtonState) {
                            if (PointerIndex == other.PointerIndex) {
                                if (AltDown == other.AltDown) {
                                    if (CtrlDown == other.CtrlDown) {
                                        return ShiftDown == other.ShiftDown;
                                    }
                                    return false;
                                }
                                return false;
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }
        // Reached only when this is null, in which case the result is true only if obj is also
        // null.
        return (object)obj == null;
    }
    /// <summary>
    /// Typed equality checks the same seven fields in the same order but compares the vectors with
    /// F#'s ER generic equality instead of a passed comparer.
    /// </summary>
    [DebuggerNonUserCode]
    public bool Equals(MouseEvent obj) {
        if ((object)this != null) {
            if ((object)obj != null) {
                if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(PixelCoords, obj.PixelCoords)) {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(ViewportSize, obj.ViewportSize)) {
                        if (ButtonState == obj.ButtonState) {
                            if (PointerIndex == obj.PointerIndex) {
                                if (AltDown == obj.AltDown) {
                                    if (CtrlDown == obj.CtrlDown) {
                                        return ShiftDown == obj.ShiftDown;
                                    }
                                    return false;
                                }
                                return false;
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }
        return (object)obj == null;
    }
    /// <summary>
    /// A non-MouseEvent or null argument fails the as-cast and yields false; otherwise it defers to
    /// the typed overload.
    /// </summary>
    [DebuggerNonUserCode]
    public sealed override bool Equals(object obj) {
        var other = obj as MouseEvent;
        if (other != null) {
            return Equals(other);
        }
        return false;
    }

}
/// <summary>
/// Immutable keyboard-event record that also supports ordering, so it can be sorted or used as a
/// key in ordered collections.
/// </summary>
[type: System.Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class KeyEvent : IEquatable<KeyEvent>, IStructuralEquatable, IComparable<KeyEvent>, IComparable, IStructuralComparable {
    /// <summary>
    /// Internal backing fields hidden from the debugger; only the constructor assigns them, so a
    /// KeyEvent never changes after creation.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal Keys KeyCode;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool IsRepeat;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool AltDown;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool CtrlDown;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool ShiftDown;
    /// <summary>
    ///   The pressed key.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public Keys key {
        [DebuggerNonUserCode]
        get {
            return KeyCode;
        }
    }
    /// <summary>
    ///   Whether the event was triggered by a repeated key press.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public bool repeat {
        [DebuggerNonUserCode]
        get {
            return IsRepeat;
        }
    }
    /// <summary>
    ///   Considered true if in addition to the trigger key, the alt key was pressed.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public bool alt {
        [DebuggerNonUserCode]
        get {
            return AltDown;
        }
    }
    /// <summary>
    ///   Considered true if in addition to the trigger key, the ctrl key was pressed.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public bool ctrl {
        [DebuggerNonUserCode]
        get {
            return CtrlDown;
        }
    }
    /// <summary>
    ///   Considered true if in addition to the trigger key, the shift key was pressed.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 4)]
    public bool shift {
        [DebuggerNonUserCode]
        get {
            return ShiftDown;
        }
    }
    /// <summary>
    /// Values are stored as given; a repeat event with no modifiers is simply KeyEvent(key, true,
    /// false, false, false).
    /// </summary>
    public KeyEvent(Keys key, bool repeat, bool alt, bool ctrl, bool shift) {
        KeyCode = key;
        IsRepeat = repeat;
        AltDown = alt;
        CtrlDown = ctrl;
        ShiftDown = shift;
    }
    public override string ToString() {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<KeyEvent, string>>(new PrintfFormat<FSharpFunc<KeyEvent, string>, Microsoft.FSharp.Core.Unit, string, string, KeyEvent>("%+A")).Invoke(this);
    }
    /// <summary>
    /// The ordering sorts first by the integer value of the key. Equal keys fall through to
    /// Importer.Comparison.ApiHelpers.CompareKeyEventFlags. A non-null event sorts after null, and two nulls compare as 0.
    /// </summary>
    [DebuggerNonUserCode]
    public int CompareTo(KeyEvent obj) {
        if ((object)this != null) {
            if ((object)obj != null) {
                int result;
                IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                Keys thisKey = KeyCode;
                Keys otherKey = obj.KeyCode;
                int keyOrder;
                // Keys are compared by their underlying integer values; for example, keys with
                // values 5 and 9 give -1 and return immediately without consulting the helper.
                if ((int)thisKey < (int)otherKey) {
                    keyOrder = -1;
                }
                else {
                    keyOrder = (int)thisKey > (int)otherKey ? 1 : 0;
                }
                result = keyOrder;
                if (result < 0) {
                    return result;
                }
                if (result > 0) {
                    return result;
                }
                // Only reached when both keys have the same integer value; the null third argument
                // is passed through unchanged to the helper.
                return global::Importer.Comparison.ApiHelpers.CompareKeyEventFlags(this, obj, null);
            }
            // The argument is null while this is not, so this event sorts after it.
            return 1;
        }
        if ((object)obj != null) {
            return -1;
        }
        return 0;
    }
    [DebuggerNonUserCode]
    public int CompareTo(object obj) {
        return CompareTo((KeyEvent)obj);
    }
    /// <summary>
    /// Same key-first ordering as the typed CompareTo. Equal keys are decided by
    /// Importer.Comparison.ApiHelpers.CompareKeyEventFlags as well. The cast throws for non-KeyEvent arguments.
    /// </summary>
    [DebuggerNonUserCode]
    public int CompareTo(object obj, IComparer comp) {
        // Unlike the as-cast used by Equals, this cast throws rather than returning a neutral
        // result for a foreign type.
        KeyEvent other = (KeyEvent)obj;
        if ((object)this != null) {
            if ((object)other != null) {
                int result;
                Keys thisKey = KeyCode;
                Keys otherKey = other.KeyCode;
                int keyOrder;
                if ((int)thisKey < (int)otherKey) {
                    keyOrder = -1;
                }
                else {
                    keyOrder = (int)thisKey > (int)otherKey ? 1 : 0;
                }
                result = keyOrder;
                if (result < 0) {
                    return result;
                }
                if (result > 0) {
                    return result;
                }
                // Tie on key value again goes to the same helper with the same arguments as the
                // typed CompareTo, so both paths give the same order.
                return global::Importer.Comparison.ApiHelpers.CompareKeyEventFlags(this, other, null);
            }
            return 1;
        }
        if ((object)other != null) {
            return -1;
        }
        return 0;
    }
    /// <summary>
    /// Folds the five fields into an int with the same shift-and-add step as MouseEvent, from
    /// ShiftDown first to KeyCode last, so two events that differ only in the repeat flag usually
    /// hash differently.
    /// </summary>
    [DebuggerNonUserCode]
    public int GetHashCode(IEqualityComparer comp) {
        if ((object)this != null) {
            int hash = 0;
            hash = -1640531527 + ((ShiftDown ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((CtrlDown ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((AltDown ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((IsRepeat ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            // The key's enum value is mixed in last; the comparer argument is not consulted
            // because every field is a bool or an enum.
            hash = -1640531527 + ((int)KeyCode + ((hash << 6) + (hash >> 2)));
            return hash;
        }
        return 0;
    }
    [DebuggerNonUserCode]
    public sealed override int GetHashCode() {
        return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Compares all five fields, including the repeat flag, so a repeated press and a first press
    /// of the same key with the same modifiers are not equal.
    /// </summary>
    [DebuggerNonUserCode]
    public bool Equals(object obj, IEqualityComparer comp) {
        if ((object)this != null) {
            var other = obj as KeyEvent;
            if (other != null) {
                if (KeyCode == other.KeyCode) {
                    if (IsRepeat == other.IsRepeat) {
                        if (AltDown == other.AltDown) {
                            if (CtrlDown == other.CtrlDown) {
                                return ShiftDown == other.ShiftDown;
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }
        return (object)obj == null;
    }
    /// <summary>
    /// Same field-by-field check as the comparer overload, stopping at the first differing field; a
    /// null argument gives false when this is non-null.
    /// </summary>
    [DebuggerNonUserCode]
    public bool Equals(KeyEvent obj) {
        if ((object)this != null) {
            if ((object)obj != null) {
                if (KeyCode == obj.KeyCode) {
                    if (IsRepeat == obj.IsRepeat) {
                        if (AltDown == obj.AltDown) {
                            if (CtrlDown == obj.CtrlDown) {
                                return ShiftDown == obj.ShiftDown;
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }
        return (object)obj == null;
    }
    /// <summary>
    /// Routes any KeyEvent argument to the typed Equals; other types and null give false, matching
    /// the object overload's contract.
    /// </summary>
    [DebuggerNonUserCode]
    public sealed override bool Equals(object obj) {
        var other = obj as KeyEvent;
        if (other != null) {
            return Equals(other);
        }
        return false;
    }

}

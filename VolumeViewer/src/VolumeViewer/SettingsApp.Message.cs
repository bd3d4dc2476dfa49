/*
 * Represents the settings app's messages as one class keyed by an integer tag: the New factories
 * build nested case objects that carry data, while data-less cases are read from static fields.
 * Equality first rejects null, other types and differing tags, then passes same-tag pairs to
 * SettingsApp.MessageEquals or MessageEqualsWithComparer; hashing goes to SettingsApp.HashMessage.
 * The parameterless hash uses the F# generic equality comparer, so it matches the structural
 * overload.
 */
using Jallador.UI.Primitives;
using Jallador.Base;
using Jallador.Volumes;
using System;
using Microsoft.FSharp.Core;
using FSharp.Data.Adaptive;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Index = FSharp.Data.Adaptive.Index;

namespace VolumeViewer
{
    public static partial class SettingsApp
    {
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public partial class Message : IEquatable<Message>, IStructuralEquatable
        {
            /// <summary>
            /// Each case has a fixed tag from 0 to 22 that the Is properties test. Cases without
            /// data are shared singletons from the _unique_ fields, so the tag numbers here, in
            /// those fields and in the Is checks must stay in step.
            /// </summary>
            public static Message ToggleMode => _unique_ToggleMode;
            public bool IsToggleMode => Tag == 0;
            /// <summary>
            /// SetThreshold carries the new value and a separate flag for temporarily switching
            /// mode.
            /// </summary>
            public static Message NewSetThreshold(System.Double item1, System.Boolean _temporarilySwitchMode) => new Message.SetThreshold(item1,_temporarilySwitchMode);
            /// <summary>
            /// Tag 1 here must equal the tag that the SetThreshold case passes to the base
            /// constructor, or IsSetThreshold would be false for real SetThreshold messages.
            /// </summary>
            public bool IsSetThreshold => Tag == 1;
            /// <summary>
            /// Each read returns the same shared object, so every IsoDone message is one instance
            /// and compares equal by reference as well as by tag.
            /// </summary>
            public static Message IsoDone => _unique_IsoDone;
            public bool IsIsoDone => Tag == 2;
            /// <summary>
            /// The index is stored as given; this factory does no range check.
            /// </summary>
            public static Message NewSetDataset(System.Int32 _index) => new Message.SetDataset(_index);
            public bool IsSetDataset => Tag == 3;
            /// <summary>
            /// SetTransfer takes an optional index, so None is a valid choice distinct from any
            /// index.
            /// </summary>
            public static Message NewSetTransfer(FSharpOption<System.Int32> _index) => new Message.SetTransfer(_index);
            public bool IsSetTransfer => Tag == 4;
            public static Message NewSetEyeSeparation(System.Double item) => new Message.SetEyeSeparation(item);
            public bool IsSetEyeSeparation => Tag == 5;
            public static Message NewSetCameraSpeed(System.Double item) => new Message.SetCameraSpeed(item);
            public bool IsSetCameraSpeed => Tag == 6;
            public static Message NewSetSubsampling(System.Double item) => new Message.SetSubsampling(item);
            public bool IsSetSubsampling => Tag == 7;
            public static Message NewCameraMessage(global::Velvilio.Volumes.Api.OrbitMessage item) => new Message.CameraMessage(item);
            public bool IsCameraMessage => Tag == 8;
            /// <summary>
            /// As with SetTransfer, None is a distinct cursor value, not a missing argument.
            /// </summary>
            public static Message NewSetCursor(FSharpOption<V3d> item) => new Message.SetCursor(item);
            public bool IsSetCursor => Tag == 9;
            public static Message NewSetSecondHit(System.Boolean item) => new Message.SetSecondHit(item);
            public bool IsSetSecondHit => Tag == 10;
            public static Message SetCenter => _unique_SetCenter;
            public bool IsSetCenter => Tag == 11;
            public static Message AddAnnotation => _unique_AddAnnotation;
            public bool IsAddAnnotation => Tag == 12;
            /// <summary>
            /// None here is a valid selection value, separate from every Index.
            /// </summary>
            public static Message NewSelectAnnotation(FSharpOption<Index> item) => new Message.SelectAnnotation(item);
            public bool IsSelectAnnotation => Tag == 13;
            public static Message NewDeleteAnnotation(Index item) => new Message.DeleteAnnotation(item);
            public bool IsDeleteAnnotation => Tag == 14;
            public static Message CancelMeasurement => _unique_CancelMeasurement;
            public bool IsCancelMeasurement => Tag == 15;
            public static Message NewSetInteraction(global::Velvilio.Volumes.Api.Interaction item) => new Message.SetInteraction(item);
            public bool IsSetInteraction => Tag == 16;
            public static Message ResetTransferFunction => _unique_ResetTransferFunction;
            public bool IsResetTransferFunction => Tag == 17;
            public static Message NewSetTransferFunction(FSharpList<Jallador.Volumes.Coord> item) => new Message.SetTransferFunction(item);
            public bool IsSetTransferFunction => Tag == 18;
            public static Message NewSetClipping(Clipping item) => new Message.SetClipping(item);
            public bool IsSetClipping => Tag == 19;
            public static Message NewSetClipdistance(System.Double item) => new Message.SetClipdistance(item);
            public bool IsSetClipdistance => Tag == 20;
            /// <summary>
            /// Save and Nop hold the last two tags, 21 and 22, so a case added after them needs tag
            /// 23 and a matching Is check.
            /// </summary>
            public static Message Save => _unique_Save;
            public bool IsSave => Tag == 21;
            public static Message Nop => _unique_Nop;
            public bool IsNop => Tag == 22;
            /// <summary>
            /// Set only by the constructor; equality and hashing both start from this value.
            /// </summary>
            internal readonly int _tag;
            /// <summary>
            /// The constructor is internal, so only this assembly can create messages; the tag is
            /// stored as passed, with no check that it lies in 0 to 22.
            /// </summary>
            [DebuggerNonUserCode]
            internal Message(int _tag)
            {
                this._tag = _tag;
            }
            public int Tag
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._tag;
                }
            }
            /// <summary>
            /// DebuggerDisplay calls this with nq, so the debugger shows the formatted text without
            /// surrounding quotes.
            /// </summary>
            [SpecialName, DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<Message, string>, Unit, string, string>("%+0.8A")).Invoke(this);
            }
            /// <summary>
            /// Builds the text with F# structured formatting of this message.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<Message, string>, Unit, string, string>("%+A")).Invoke(this);
            }
            /// <summary>
            /// The per-case hashing lives in SettingsApp.HashMessage; the trailing null fills its
            /// unit parameter.
            /// </summary>
            [DebuggerNonUserCode]
            public int GetHashCode(IEqualityComparer comp)
            {
                return SettingsApp.HashMessage(comp, this, null);
            }
            /// <summary>
            /// Sealed, so case subclasses share this hash; it passes the F# generic equality
            /// comparer to the structural overload.
            /// </summary>
            [DebuggerNonUserCode]
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }
            [DebuggerNonUserCode]
            public bool Equals(object obj, IEqualityComparer comp)
            {
                // The as cast yields null both for a null argument and for objects that are not
                // messages, so both return false below.
                Message that = obj as Message;
                if (that != null)
                {
                    // Tags are compared first: messages of different cases are never equal,
                    // and the per-case comparison runs only when both share a tag.
                    if (this._tag == that._tag)
                    {
                        return SettingsApp.MessageEqualsWithComparer(this, that, comp, null);
                    }
                    return false;
                }
                return false;
            }
            /// <summary>
            /// Typed overload: same tag check as the comparer version, but the per-case data goes
            /// to MessageEquals without a comparer.
            /// </summary>
            [DebuggerNonUserCode]
            public bool Equals(Message obj)
            {
                if (obj != null)
                {
                    if (this._tag == obj._tag)
                    {
                        return SettingsApp.MessageEquals(this, obj, null);
                    }
                    return false;
                }
                return false;
            }

            /// <summary>
            /// Shared instances for the data-less cases; their constructor arguments must match the
            /// tags checked by the Is properties.
            /// </summary>
            internal static readonly Message _unique_ToggleMode = new Message(0);

            /// <summary>
            /// Tag 2, matching IsIsoDone.
            /// </summary>
            internal static readonly Message _unique_IsoDone = new Message(2);

            /// <summary>
            /// Tag 11, matching IsSetCenter.
            /// </summary>
            internal static readonly Message _unique_SetCenter = new Message(11);

            /// <summary>
            /// Tag 12, matching IsAddAnnotation.
            /// </summary>
            internal static readonly Message _unique_AddAnnotation = new Message(12);

            /// <summary>
            /// Tag 15, matching IsCancelMeasurement.
            /// </summary>
            internal static readonly Message _unique_CancelMeasurement = new Message(15);

            /// <summary>
            /// Tag 17, matching IsResetTransferFunction.
            /// </summary>
            internal static readonly Message _unique_ResetTransferFunction = new Message(17);

            /// <summary>
            /// Tag 21, matching IsSave.
            /// </summary>
            internal static readonly Message _unique_Save = new Message(21);

            /// <summary>
            /// Tag 22, matching IsNop.
            /// </summary>
            internal static readonly Message _unique_Nop = new Message(22);
        }
    }
}

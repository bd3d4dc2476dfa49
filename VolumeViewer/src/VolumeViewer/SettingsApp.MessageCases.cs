/*
 * Defines the data-carrying cases of the settings message type, plus the hashing and equality used
 * to compare messages. Each case class passes a fixed numeric tag to the Message base constructor,
 * keeps its arguments in readonly fields and returns them from Fields. HashMessage and the two
 * equality helpers work only on that Fields array, with the tag added to the hash. Cases that
 * carry no data use the base Fields, which is empty, so they all hash to a value that depends only
 * on their tag.
 */
using System;
using System.Collections;
using Jallador.Base;
using Jallador.Volumes;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VolumeViewer;

public static partial class SettingsApp
{
    public partial class Message
    {
        /// <summary>The case's data, compared and hashed field by field.</summary>
        internal virtual object[] Fields() => Array.Empty<object>();

        /// <summary>
        /// The threshold's position in the data's value range, plus a flag that asks the update to
        /// show the iso surface only while the threshold changes.
        /// </summary>
        public sealed class SetThreshold(double item1, bool temporarilySwitchMode) : Message(1)
        {
            internal readonly double item1 = item1;
            internal readonly bool temporarilySwitchMode = temporarilySwitchMode;
            /// <summary>
            /// Fields must list every field, in a fixed order, because hashing and equality look
            /// only at this array; a field left out is ignored in both.
            /// </summary>
            internal override object[] Fields() => new object[] { item1, temporarilySwitchMode };
        }
        public sealed class SetDataset(int index) : Message(3)
        {
            internal readonly int index = index;
            internal override object[] Fields() => new object[] { index };
        }
        /// <summary>
        /// A None index clears the chosen transfer function but keeps the current points.
        /// </summary>
        public sealed class SetTransfer(FSharpOption<int> index) : Message(4)
        {
            internal readonly FSharpOption<int> index = index;
            internal override object[] Fields() => new object[] { index };
        }
        public sealed class SetEyeSeparation(double item) : Message(5)
        {
            internal readonly double item = item;
            internal override object[] Fields() => new object[] { item };
        }
        public sealed class SetCameraSpeed(double item) : Message(6)
        {
            internal readonly double item = item;
            internal override object[] Fields() => new object[] { item };
        }
        public sealed class SetSubsampling(double item) : Message(7)
        {
            internal readonly double item = item;
            internal override object[] Fields() => new object[] { item };
        }
        public sealed class CameraMessage(Velvilio.Volumes.Api.OrbitMessage item) : Message(8)
        {
            internal readonly Velvilio.Volumes.Api.OrbitMessage item = item;
            internal override object[] Fields() => new object[] { item };
        }
        /// <summary>
        /// None clears the cursor; the update wraps Some values in a Position.
        /// </summary>
        public sealed class SetCursor(FSharpOption<V3d> item) : Message(9)
        {
            internal readonly FSharpOption<V3d> item = item;
            internal override object[] Fields() => new object[] { item };
        }
        public sealed class SetSecondHit(bool item) : Message(10)
        {
            internal readonly bool item = item;
            internal override object[] Fields() => new object[] { item };
        }
        /// <summary>
        /// None deselects the annotation.
        /// </summary>
        public sealed class SelectAnnotation(FSharpOption<FSharp.Data.Adaptive.Index> item) : Message(13)
        {
            internal readonly FSharpOption<FSharp.Data.Adaptive.Index> item = item;
            internal override object[] Fields() => new object[] { item };
        }
        public sealed class DeleteAnnotation(FSharp.Data.Adaptive.Index item) : Message(14)
        {
            internal readonly FSharp.Data.Adaptive.Index item = item;
            internal override object[] Fields() => new object[] { item };
        }
        public sealed class SetInteraction(Velvilio.Volumes.Api.Interaction item) : Message(16)
        {
            internal readonly Velvilio.Volumes.Api.Interaction item = item;
            internal override object[] Fields() => new object[] { item };
        }
        /// <summary>
        /// The edited points, with densities from 0 to 1, in any order; the update sorts them.
        /// </summary>
        public sealed class SetTransferFunction(FSharpList<Coord> item) : Message(18)
        {
            internal readonly FSharpList<Coord> item = item;
            internal override object[] Fields() => new object[] { item };
        }
        public sealed class SetClipping(Clipping item) : Message(19)
        {
            internal readonly Clipping item = item;
            internal override object[] Fields() => new object[] { item };
        }
        public sealed class SetClipdistance(double item) : Message(20)
        {
            internal readonly double item = item;
            internal override object[] Fields() => new object[] { item };
        }
    }

    /// <summary>Hash of a message: its tag folded with the hashes of its fields.</summary>
    internal static int HashMessage(IEqualityComparer comp, Message message, Unit unitVar) =>
        -1640531527 + (((IStructuralEquatable)message.Fields()).GetHashCode(comp) + ((message.Tag << 6) + (message.Tag >> 2)));

    /// <summary>Field-by-field equality of two messages of the same case.</summary>
    internal static bool MessageEqualsWithComparer(Message a, Message b, IEqualityComparer comp, Unit unitVar) =>
        ((IStructuralEquatable)a.Fields()).Equals(b.Fields(), comp);

    /// <summary>
    /// Uses F#'s equivalence-relation comparer, under which NaN fields compare equal to themselves;
    /// the tag is not compared, so the result only means something for two messages of the same
    /// case.
    /// </summary>
    internal static bool MessageEquals(Message a, Message b, Unit unitVar) =>
        MessageEqualsWithComparer(a, b, LanguagePrimitives.GenericEqualityERComparer, unitVar);
}

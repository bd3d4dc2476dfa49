/*
 * Represents one loaded node of a volume tree. It wraps a VolumeStoreNode together with a slot
 * number, an F# list of child LoadedNodes and an optional BrickStore. Level, id, bounds, brick
 * info and single-brick flag are all read through from the wrapped node.
 */
namespace Jallador.Volumes.Implementation
{
    using System;
    using Jallador.Base;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;
    [Serializable]
    public class LoadedNode
    {
        /// <summary>
        /// The brickStore argument defaults to null, so BrickStore returns null for nodes built
        /// without one.
        /// </summary>
        internal LoadedNode(uint slot, VolumeStoreNode node, FSharpList<LoadedNode> children, BrickStore brickStore = null)
        {
            this.slot = slot;
            this.node = node;
            this.children = children;
            this.brickStore = brickStore;
        }

        internal uint slot;
        internal Jallador.Volumes.VolumeStoreNode node;
        internal Microsoft.FSharp.Collections.FSharpList<LoadedNode> children;
        internal BrickStore brickStore;
        public override string ToString()
        {
            // The curried F# format takes four ints in turn: level, then the id's X, Y and Z. For
            // example, level 2 and id (3,4,5) print as "(2:3,4,5)".
            var format = new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>, Unit, string, string, Tuple<int, int, int, int>>("(%d:%d,%d;%d)");
            return PrintfModule.PrintFormatToStringThen(format).Invoke(node.Level).Invoke(node.Id.X).Invoke(node.Id.Y).Invoke(node.Id.Z);
        }

        public bool SingleBrickLevel => node.SingleBrickLevel;
        public BrickInfo Info => node.Info;
        public VolumeStoreNode Node => node;
        public int Level => node.Level;
        public V3i Id => node.Id;
        public uint Slot => slot;
        public BrickStore BrickStore => brickStore;
        public FSharpList<LoadedNode> Children => children;
        /// <summary>
        /// Leafness comes from level 0 alone, not from whether the children list is empty.
        /// </summary>
        public bool IsLeaf => node.Level == 0;
        public Box3d Bounds => node.Bounds;
    }
}

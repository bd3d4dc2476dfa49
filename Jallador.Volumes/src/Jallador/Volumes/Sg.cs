/*
 * Defines a scene-graph node that holds a volume's adaptive store info, solid geometry,
 * level-of-detail config, background colour and optional framebuffer signature, and derives its
 * bounds from the store size.
 */
using System;
using System.Collections.Concurrent;
using FSharp.Data.Adaptive;
using Microsoft.FSharp.Core;
using Jallador.Base;
using Jallador.SceneGraph;
using Jallador.Rendering;

namespace Jallador.Volumes
{
    public static class Sg
    {
        [Serializable]
        public class VolumeNode : ISg
        {
            internal IAdaptiveValue<FSharpOption<VolumeStoreInfo>> storeInfo;
            internal ISg solid;
            internal FSharpOption<IFramebufferSignature> signaturePrototype;
            internal VolumeLodConfig config;
            internal IAdaptiveValue<C4f> backgroundColor;

            public IAdaptiveValue<FSharpOption<VolumeStoreInfo>> StoreInfo => storeInfo;
            public VolumeLodConfig Config => config;
            public ISg Solid => solid;
            public IAdaptiveValue<C4f> BackgroundColor => backgroundColor;
            public FSharpOption<IFramebufferSignature> SignaturePrototype => signaturePrototype;
            
            /// <summary>
            /// An F# None option is null here, so a missing store yields Box3d.Invalid; otherwise
            /// the size is divided by its largest component, so a 256×128×64 store spans zero to
            /// (1, 0.5, 0.25), updating whenever storeInfo changes.
            /// </summary>
            public IAdaptiveValue<Box3d> BoundingBox => storeInfo.Map(storeInfoOption => storeInfoOption != null ? new Box3d(V3d.Zero, 
                new V3d(storeInfoOption.Value.Size) / new V3d(storeInfoOption.Value.Size).NormMax) : Box3d.Invalid);
        }
    }
}

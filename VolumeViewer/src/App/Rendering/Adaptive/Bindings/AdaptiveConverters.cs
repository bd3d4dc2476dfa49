/*
 * Supplies F# function objects that create, refresh and pass through the adaptive wrappers of
 * Annotation and Model, so C# code can hand them to F# APIs that expect FSharpFunc values. The
 * stateless converters are each shared through one static Instance. The updaters change the
 * wrapper they are given in place rather than building a new one. CreateApp pairs ModelToAdaptive
 * with UpdateAdaptiveModel as the create and update halves of an Adaptify.Unpersist.
 */
using System;
using Microsoft.FSharp.Core;
using FSharp.Data.Adaptive;
using VolumeBrowser;
using VolumeViewer;

namespace App.Rendering.Adaptive.Bindings {
    internal static class AdaptiveConverters {
        [Serializable]
        internal sealed class AnnotationToAdaptive : FSharpFunc<Annotation,AdaptiveAnnotation> {
            /// <summary>
            /// The class holds no state, so this single object can serve every caller.
            /// </summary>
            internal static readonly AnnotationToAdaptive Instance = new AnnotationToAdaptive();
            
            internal AnnotationToAdaptive() {
            }
            
            /// <summary>
            /// Builds a fresh wrapper on every call with no caching, so two calls with the same
            /// annotation yield two distinct wrappers.
            /// </summary>
            public override AdaptiveAnnotation Invoke(Annotation v) {
                return new AdaptiveAnnotation(v);
            }
        }
        
        [Serializable]
        internal sealed class UpdateAdaptiveAnnotation : OptimizedClosures.FSharpFunc<AdaptiveAnnotation,Annotation,AdaptiveAnnotation> {
            internal static readonly UpdateAdaptiveAnnotation Instance = new UpdateAdaptiveAnnotation();
            
            internal UpdateAdaptiveAnnotation() {
            }
            
            /// <summary>
            /// Mutates m through Update and returns that same object. The two-argument
            /// OptimizedClosures base lets F# pass both arguments in one call instead of through a
            /// partial application.
            /// </summary>
            public override AdaptiveAnnotation Invoke(AdaptiveAnnotation m, Annotation v) {
                m.Update(v);
                return m;
            }
        }
        
        [Serializable]
        internal sealed class IdentityAdaptiveAnnotation : FSharpFunc<AdaptiveAnnotation,AdaptiveAnnotation> {
            internal static readonly IdentityAdaptiveAnnotation Instance = new IdentityAdaptiveAnnotation();
            
            internal IdentityAdaptiveAnnotation() {
            }
            
            /// <summary>
            /// Hands back its argument unchanged.
            /// </summary>
            public override AdaptiveAnnotation Invoke(AdaptiveAnnotation m) {
                return m;
            }
        }
        
        [Serializable]
        internal sealed class ModelValueGetter : FSharpFunc<AdaptiveToken,Model> {
            /// <summary>
            /// Public field filled in by whoever creates the getter; it must be set before Invoke
            /// runs.
            /// </summary>
            public AdaptiveModel @this;
            
            /// <summary>
            /// The token is never used, so a read through this getter records nothing against it
            /// and returns the stored model as it stands.
            /// </summary>
            public override Model Invoke(AdaptiveToken token) {
                return this.@this.__value;
            }
        }
        
        [Serializable]
        internal sealed class ModelToAdaptive : FSharpFunc<Model,AdaptiveModel> {
            internal static readonly ModelToAdaptive Instance = new ModelToAdaptive();
            
            internal ModelToAdaptive() {
            }
            
            public override AdaptiveModel Invoke(Model value) {
                return new AdaptiveModel(value);
            }
        }
        
        [Serializable]
        internal sealed class UpdateAdaptiveModel : OptimizedClosures.FSharpFunc<AdaptiveModel,Model,Unit> {
            internal static readonly UpdateAdaptiveModel Instance = new UpdateAdaptiveModel();
            
            internal UpdateAdaptiveModel() {
            }
            
            /// <summary>
            /// Returns null because F# represents the unit value as null in .NET.
            /// </summary>
            public override Unit Invoke(AdaptiveModel adaptive, Model value) {
                adaptive.Update(value);
                return null;
            }
        }
    }
}

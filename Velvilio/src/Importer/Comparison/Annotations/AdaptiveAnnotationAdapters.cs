/*
 * Wraps three Annotation operations as F# function objects so F# adaptive code can call them:
 * reading the current value held by an AdaptiveAnnotation, creating an AdaptiveAnnotation from a
 * plain Annotation, and pushing a new Annotation into an existing one.
 */
using FSharp.Data.Adaptive;
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;
using VolumeBrowser;

namespace Importer.Comparison.Annotations
{
	internal static class AdaptiveAnnotationAdapters
	{
		[Serializable]
		internal sealed class AdaptiveAnnotationValueGetter : FSharpFunc<AdaptiveToken, Annotation>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public AdaptiveAnnotation @this;

			public override Annotation Invoke(AdaptiveToken token)
			{
				return @this.__value;
			}
		}

		[Serializable]
		internal sealed class AdaptiveAnnotationFactory : FSharpFunc<Annotation, AdaptiveAnnotation>
		{
			/// <summary>
			/// These classes hold no state, so one shared instance serves every call.
			/// </summary>
			internal static readonly AdaptiveAnnotationFactory Instance = new AdaptiveAnnotationFactory();

			[DebuggerNonUserCode]
			internal AdaptiveAnnotationFactory()
			{
			}

			public override AdaptiveAnnotation Invoke(Annotation value)
			{
				return new AdaptiveAnnotation(value);
			}
		}

		[Serializable]
		internal sealed class AdaptiveAnnotationUpdater : OptimizedClosures.FSharpFunc<AdaptiveAnnotation, Annotation, Unit>
		{
			internal static readonly AdaptiveAnnotationUpdater Instance = new AdaptiveAnnotationUpdater();

			[DebuggerNonUserCode]
			internal AdaptiveAnnotationUpdater()
			{
			}

			public override Unit Invoke(AdaptiveAnnotation adaptive, Annotation value)
			{
				adaptive.Update(value);
				// Null is how the F# Unit value is represented, so this is the normal "no result"
				// return.
				return null;
			}
		}
	}
}

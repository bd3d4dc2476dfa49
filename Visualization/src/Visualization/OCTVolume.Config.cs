/*
 * Compares two volume configurations and renders a unit box into a colour image under a chosen
 * cull mode. ConfigEquals checks the render window first and only then walks the remaining fields
 * through ConfigFieldsEqual, where the first unequal field ends the chain.
 */
using System.Collections;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Jallador.Base;
using Jallador.Base.Incremental;
using Jallador.Base.Rendering;
using Jallador.SceneGraph;
using static Microsoft.FSharp.Core.LanguagePrimitives.HashCompare;

namespace Visualization
{
    public static partial class OCTVolume
    {
        /// <summary>The fields after the window, in declaration order.</summary>
        internal static bool ConfigFieldsEqual(OCTVolumeConfig a, OCTVolumeConfig b, IEqualityComparer comp, Unit unitVar)
            => GenericEqualityWithComparerIntrinsic(comp, a.runtimeHandle, b.runtimeHandle)
               && GenericEqualityWithComparerIntrinsic(comp, a.sliceNormSource, b.sliceNormSource)
               && GenericEqualityWithComparerIntrinsic(comp, a.sliceRotationSource, b.sliceRotationSource)
               && GenericEqualityWithComparerIntrinsic(comp, a.sliceTransSource, b.sliceTransSource)
               && GenericEqualityWithComparerIntrinsic(comp, a.sliceSizeSource, b.sliceSizeSource)
               && GenericEqualityWithComparerIntrinsic(comp, a.sliceColorSource, b.sliceColorSource)
               && GenericEqualityWithComparerIntrinsic(comp, a.planeOpacitySource, b.planeOpacitySource)
               && GenericEqualityWithComparerIntrinsic(comp, a.addSgNode, b.addSgNode);

        /// <summary>
        /// Returns false when b is null, but a is dereferenced unchecked, so a must not be null.
        /// The window uses ER generic equality, and the ER comparer is handed on so the other
        /// fields compare the same way.
        /// </summary>
        internal static bool ConfigEquals(OCTVolumeConfig a, OCTVolumeConfig b, Unit unitVar)
            => b != null
               && GenericEqualityERIntrinsic(a.renderWindow, b.renderWindow)
               && ConfigFieldsEqual(a, b, LanguagePrimitives.GenericEqualityERComparer, null);

        /// <summary>
        /// The unit box drawn with the given cull mode into images of the view's size; the Colors
        /// image holds the faces that the cull mode keeps.
        /// </summary>
        internal static FSharpMap<Symbol, IOutputMod<ITexture>> RenderCubeImages(OCTVolumeConfig conf, CullMode cull)
        {
            // Built inside out: a white box from the origin to (1,1,1), wrapped in the trafo
            // effect, wrapped in the cull mode; both are constant cells.
            ISg cube = SgFSharp.Sg.cullMode(ModModule.constant(cull),
                FShadeSceneGraph.Sg.effect(ListModule.OfArray(new[] { FShade.EffectModule.ofFunction(DefaultSurfaces.trafo) }),
                SgPrimitives.Sg.box(ModModule.constant(C4b.White), ModModule.constant(new Box3d(V3d.OOO, V3d.III)))));
            // The task is compiled against a framebuffer signature created from the runtime for
            // this call, with the default backend configuration.
            IRenderTask task = conf.runtime.CompileRender(conf.runtime.CreateFramebufferSignature(), BackendConfigurationModule.Default, cube);
            // Only the Colors semantic is requested from the render.
            return RenderTaskModule.renderSemantics(conf.runtime, new[] { DefaultSemantic.Colors }, sizes, task);
        }
    }
}

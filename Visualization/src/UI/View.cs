/*
 * Pushes the application's model state into the renderer's changeable cells and binds number keys
 * to view presets. update runs one transaction per field, and each transaction copies one value
 * from Model.state into a Value cell of OCTVolume, OCTSlicePlane or OCTTexture. A preset handler
 * first replaces Model.state as a whole, then moves the cut and slice planes in a transaction of
 * its own, and then calls update so the new state reaches the renderer. The cut plane point is set
 * only by those plane transactions, never by update, so it keeps its value through any later
 * update call.
 */
using System;
using System.IO;
using Jallador.Base;
using Jallador.Application;
using Jallador.Base.Incremental;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

namespace UI
{
    public static class View
    {
        /// <summary>
        /// Returns HtmlAssets.IndexHtml unchanged on every read; nothing is cached or altered here.
        /// </summary>
        public static string index { get { return global::OctViewer.HtmlAssets.IndexHtml; } }

        /// <summary>
        /// Reads Model.state at the moment of the call, so a caller must assign the new state
        /// before calling this, or the previous values are pushed. Each field goes through its own
        /// transact call, so the fields are committed one after another rather than as a single
        /// change.
        /// </summary>
        public static void update()
        {
            // The order of these calls only decides which cell changes first: no sync function
            // reads a cell that another one writes, because each reads only Model.state and, for
            // the texture, volumeTextures.
            Marking.transact(new View.SyncDrawFluidTransparent());
            Marking.transact(new View.SyncCutVolume());
            Marking.transact(new View.SyncThresholdValue());
            Marking.transact(new View.SyncCurrentTexture());
            Marking.transact(new View.SyncArbPlaneNormal());
            Marking.transact(new View.SyncArbPlaneTranslation());
            Marking.transact(new View.SyncCutPlaneNormal());
            Marking.transact(new View.SyncArbPlaneSize());
            Marking.transact(new View.SyncArbPlaneOpacity());
            Marking.transact(new View.SyncDrawFluid());
            Marking.transact(new View.SyncDrawShadows());
            Marking.transact(new View.SyncDrawSlicePlane());
            Marking.transact(new View.SyncShaderType());
            Marking.transact(new View.SyncEnhTransparency());
            Marking.transact(new View.SyncDrawLayer());
        }

        /// <summary>
        /// Binds the number keys 6, 7, 8, 9 and 0 to reset and the four presets. Each key-down
        /// value on the window's keyboard invokes the matching function object.
        /// </summary>
        public static void keyCallBacks(IRenderWindow win)
        {
            // Key 6 restores Model.initial instead of building a preset state.
            CommonExtensions.AddToObservable(win.Keyboard.KeyDown(Keys.D6).Values, new View.ResetView());
            CommonExtensions.AddToObservable(win.Keyboard.KeyDown(Keys.D7).Values, new View.ApplyEnhancedPreset());
            CommonExtensions.AddToObservable(win.Keyboard.KeyDown(Keys.D8).Values, new View.ApplyFullPreset());
            CommonExtensions.AddToObservable(win.Keyboard.KeyDown(Keys.D9).Values, new View.ApplyEnhancedFullPreset());
            CommonExtensions.AddToObservable(win.Keyboard.KeyDown(Keys.D0).Values, new View.ApplyFirstPreset());
        }


        /// <summary>
        /// Each of these classes is an F# function from unit to unit, so it can be handed to
        /// Marking.transact or AddToObservable.
        /// </summary>
        [Serializable]
        internal sealed class SyncDrawFluidTransparent : FSharpFunc<Unit, Unit>
        {
            /// <summary>
            /// Returning null yields the F# unit value, which is represented as null at run time.
            /// </summary>
            public override Unit Invoke(Unit _arg1)
            {
                Visualization.OCTVolume.drawFluidTransparent.Value = Model.state.drawFluidTransparent;
                return null;
            }
        }

        [Serializable]
        internal sealed class SyncCutVolume : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg2)
            {
                Visualization.OCTVolume.cutVolume.Value = Model.state.cutVolume;
                return null;
            }
        }

        [Serializable]
        internal sealed class SyncThresholdValue : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg3)
            {
                Visualization.OCTVolume.thresholdValue.Value = Model.state.thresholdValue;
                return null;
            }
        }

        [Serializable]
        internal sealed class SyncCurrentTexture : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg4)
            {
                // The index is stored before the lookup, and it must be a valid position in
                // volumeTextures. Only the first item of the stored pair becomes the current
                // volume texture.
                Visualization.OCTTexture.currentTexIndex = Model.state.currentTexIndex;
                Visualization.OCTTexture.currentVolumeTex.Value = Visualization.OCTTexture.volumeTextures[Model.state.currentTexIndex].Item1;
                return null;
            }
        }

        [Serializable]
        internal sealed class SyncArbPlaneNormal : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg5)
            {
                // The model keeps the normal as three separate numbers. They are combined here
                // without normalising, so the vector has whatever length the state holds.
                Visualization.OCTSlicePlane.arbPlaneNormal.Value = new V3d(Model.state.arbPlaneNormalX, Model.state.arbPlaneNormalY, Model.state.arbPlaneNormalZ);
                return null;
            }
        }

        [Serializable]
        internal sealed class SyncArbPlaneTranslation : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg6)
            {
                Visualization.OCTSlicePlane.arbPlaneTrans.Value = new V3d(Model.state.arbPlaneTransX, Model.state.arbPlaneTransY, Model.state.arbPlaneTransZ);
                return null;
            }
        }

        [Serializable]
        internal sealed class SyncCutPlaneNormal : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg7)
            {
                // Only the cut plane's normal comes from the state. Its point is set by the preset
                // transactions instead.
                Visualization.OCTVolume.cutPlaneNorm.Value = new V3d(Model.state.cutPlaneNormX, Model.state.cutPlaneNormY, Model.state.cutPlaneNormZ);
                return null;
            }
        }

        [Serializable]
        internal sealed class SyncArbPlaneSize : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg8)
            {
                Visualization.OCTSlicePlane.arbPlaneSize.Value = Model.state.arbPlaneSize;
                return null;
            }
        }

        [Serializable]
        internal sealed class SyncArbPlaneOpacity : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg9)
            {
                Visualization.OCTSlicePlane.arbPlaneOpacity.Value = Model.state.arbPlaneOpacity;
                return null;
            }
        }

        [Serializable]
        internal sealed class SyncDrawFluid : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg10)
            {
                Visualization.OCTVolume.drawFluid.Value = Model.state.drawFluid;
                return null;
            }
        }

        [Serializable]
        internal sealed class SyncDrawShadows : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg11)
            {
                Visualization.OCTVolume.drawShadows.Value = Model.state.drawShadows;
                return null;
            }
        }

        [Serializable]
        internal sealed class SyncDrawSlicePlane : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg12)
            {
                Visualization.OCTVolume.drawSlicePlane.Value = Model.state.drawSlicePlane;
                return null;
            }
        }

        [Serializable]
        internal sealed class SyncShaderType : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg13)
            {
                Visualization.OCTVolume.shaderType.Value = Model.state.shaderType;
                return null;
            }
        }

        [Serializable]
        internal sealed class SyncEnhTransparency : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg14)
            {
                Visualization.OCTVolume.enhTransparency.Value = Model.state.enhTransparency;
                return null;
            }
        }

        [Serializable]
        internal sealed class SyncDrawLayer : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg15)
            {
                Visualization.OCTVolume.drawLayer.Value = Model.state.drawLayer;
                return null;
            }
        }

        /// <summary>
        /// Moves both the slice plane translation and the cut plane point back to the origin.
        /// </summary>
        [Serializable]
        internal sealed class ClearSlicePlaneState : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg1)
            {
                // ResetView calls update right after this, and update copies the state's
                // translation into this same cell. The zero therefore lasts only if the state's
                // translation is zero as well.
                Visualization.OCTSlicePlane.arbPlaneTrans.Value = new V3d(0, 0, 0);
                // cutPlanePoint is not among the fields update syncs, so without this line a reset
                // would leave the cut where the last preset put it.
                Visualization.OCTVolume.cutPlanePoint.Value = new V3d(0, 0, 0);
                return null;
            }
        }

        [Serializable]
        internal sealed class ResetView : FSharpFunc<Unit, Unit>
        {
            /// <summary>
            /// Restores the initial model first and the planes second, then pushes the state.
            /// update must come last because it reads the state assigned here.
            /// </summary>
            public override Unit Invoke(Unit _arg2)
            {
                Model.state = Model.initial;
                // The plane reset runs as its own transaction and is committed before any of
                // update's transactions start.
                Marking.transact(new View.ClearSlicePlaneState());
                View.update();
                return null;
            }
        }

        [Serializable]
        internal sealed class ApplyShallowCut : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg3)
            {
                Visualization.OCTSlicePlane.arbPlaneTrans.Value = new V3d(0, 0, 0);
                // Lowers the cut plane point to -0.12 on the y axis. ApplyDeepCut moves it further
                // down, to -0.15.
                Visualization.OCTVolume.cutPlanePoint.Value = new V3d(0, -0.12, 0);
                return null;
            }
        }

        [Serializable]
        internal sealed class ApplyEnhancedPreset : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg4)
            {
                // Builds the whole state positionally, so each value's meaning depends on its
                // place in the State constructor. Only currentLayer is carried over from the
                // previous state; every other value is fixed. The order is state, then shallow
                // cut, then update.
                Model.state = new Model.State(true, true, 0.16, 2, 0, 0, 1, 0, 0, 0, 0, 1, 0, 1, 1, Model.ShaderType.ENHANCED, true, false, false, Model.state.currentLayer, 0.1, true);
                Marking.transact(new View.ApplyShallowCut());
                View.update();
                return null;
            }
        }

        [Serializable]
        internal sealed class ResetCutPlaneForFull : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg5)
            {
                // Same two cells and same origin values as ClearSlicePlaneState.
                Visualization.OCTSlicePlane.arbPlaneTrans.Value = new V3d(0, 0, 0);
                Visualization.OCTVolume.cutPlanePoint.Value = new V3d(0, 0, 0);
                return null;
            }
        }

        [Serializable]
        internal sealed class ApplyFullPreset : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg6)
            {
                // Unlike the two enhanced presets, this one starts with two false flags, passes
                // 0.6 as the third value and 0.01 as the second-to-last value, and returns the cut
                // to the origin instead of lowering it.
                Model.state = new Model.State(false, false, 0.6, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 1, 1, Model.ShaderType.ENHANCED_FULL, false, false, false, Model.state.currentLayer, 0.01, true);
                Marking.transact(new View.ResetCutPlaneForFull());
                View.update();
                return null;
            }
        }

        [Serializable]
        internal sealed class ApplyDeepCut : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg7)
            {
                Visualization.OCTSlicePlane.arbPlaneTrans.Value = new V3d(0, 0, 0);
                Visualization.OCTVolume.cutPlanePoint.Value = new V3d(0, -0.15, 0);
                return null;
            }
        }

        [Serializable]
        internal sealed class ApplyEnhancedFullPreset : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg8)
            {
                // These values differ from the enhanced preset only in the threshold (0.15 instead of
                // 0.16), the fourth argument (0 instead of 2), the shader type and the flag after it.
                // The cut is deeper here.
                Model.state = new Model.State(true, true, 0.15, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 1, 1, Model.ShaderType.ENHANCED_FULL, false, false, false, Model.state.currentLayer, 0.1, true);
                // Applies the deeper cut, so the cut plane point lands at -0.15 on y after this
                // preset.
                Marking.transact(new View.ApplyDeepCut());
                View.update();
                return null;
            }
        }

        [Serializable]
        internal sealed class ResetCutPlaneForFirst : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg9)
            {
                Visualization.OCTSlicePlane.arbPlaneTrans.Value = new V3d(0, 0, 0);
                Visualization.OCTVolume.cutPlanePoint.Value = new V3d(0, 0, 0);
                return null;
            }
        }

        [Serializable]
        internal sealed class ApplyFirstPreset : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit _arg10)
            {
                // Among the four presets, this is the only one whose last value is false and whose
                // fourth value is 3. Like the full preset, it leaves the cut at the origin.
                Model.state = new Model.State(false, false, 0.16, 3, 0, 0, 1, 0, 0, 0, 0, 1, 0, 1, 1, Model.ShaderType.FIRST, false, true, false, Model.state.currentLayer, 0.1, false);
                // ResetCutPlaneForFirst, ResetCutPlaneForFull and ClearSlicePlaneState all write
                // the same origin values to the same two cells.
                Marking.transact(new View.ResetCutPlaneForFirst());
                View.update();
                return null;
            }
        }
    }
}

/*
 * Holds the shared reactive settings of the OCT volume view and turns them into a rendered volume.
 * The static properties forward to OctViewer.OctResources. volShaders builds an ordered effect
 * list from a shader mode and three switches. octVolumeSg takes that list and an OCTVolumeConfig,
 * binds the config's slice-plane inputs, the shared settings and several textures as uniforms, and
 * attaches them to a unit box. keyCallbacks changes the same ModRefs inside transactions, so the
 * scene graph reacts, and for most keys copies the new value into UI.Model.state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Quotations;
using Jallador.Base;
using Jallador.Base.Rendering;
using Jallador.Application;
using Jallador.Base.Incremental;
using Jallador.SceneGraph;
using Vertex = Jallador.Base.Rendering.Effects.Vertex;

namespace Visualization
{
    public static partial class OCTVolume
    {
        /// <summary>
        /// Each getter in this group reads OctViewer.OctResources on every call. So whatever object
        /// that holds at the moment is what callers and the scene graph get.
        /// </summary>
        public static IMod<V2i> sizes
        {
            get { return OctViewer.OctResources.ViewSizeMod; }
        }

        /// <summary>
        /// A plain value, not a reactive one, so readers see no later changes through it.
        /// </summary>
        internal static V2i CurrentSize
        {
            get { return OctViewer.OctResources.DefaultViewSize; }
        }

        public static ModRef<double> thresholdValue
        {
            get { return OctViewer.OctResources.ThresholdValueRef; }
        }

        /// <summary>
        /// Bound to the CutVolume uniform and flipped by the C key.
        /// </summary>
        public static ModRef<bool> cutVolume
        {
            get { return OctViewer.OctResources.CutVolumeRef; }
        }

        /// <summary>
        /// Bound to CutPlaneNorm. The K and L keys also use its normalized direction to move
        /// cutPlanePoint.
        /// </summary>
        public static ModRef<V3d> cutPlaneNorm
        {
            get { return OctViewer.OctResources.CutPlaneNormRef; }
        }

        /// <summary>
        /// The only property here with a setter. It reads and writes OctResources.BaseAxis directly
        /// as a V3d, not through a ModRef.
        /// </summary>
        internal static V3d CutPlaneAxis
        {
            get { return OctViewer.OctResources.BaseAxis; }
            set { OctViewer.OctResources.BaseAxis = value; }
        }

        /// <summary>
        /// Bound to CutPlanePoint. The K and L keys move it in steps of 0.01 along the cut-plane
        /// normal.
        /// </summary>
        public static ModRef<V3d> cutPlanePoint
        {
            get { return OctViewer.OctResources.CutPlanePointRef; }
        }

        /// <summary>
        /// Bound to DrawFluidTransparent and flipped by the T key.
        /// </summary>
        public static ModRef<bool> drawFluidTransparent
        {
            get { return OctViewer.OctResources.DrawFluidTransparentRef; }
        }

        /// <summary>
        /// volShaders takes the shader type as a parameter rather than reading this ModRef, so the
        /// caller supplies the value when building effects.
        /// </summary>
        public static ModRef<UI.Model.ShaderType> shaderType
        {
            get { return OctViewer.OctResources.ActiveShaderTypeRef; }
        }

        public static ModRef<bool> drawFluid
        {
            get { return OctViewer.OctResources.DrawFluidRef; }
        }

        /// <summary>
        /// octVolumeSg reads this to decide whether the light sits at the camera or is offset from
        /// it.
        /// </summary>
        public static ModRef<bool> drawShadows
        {
            get { return OctViewer.OctResources.DrawShadowsRef; }
        }

        /// <summary>
        /// Controls whether octVolumeSg shows conf.addSg next to the volume.
        /// </summary>
        public static ModRef<bool> drawSlicePlane
        {
            get { return OctViewer.OctResources.DrawSlicePlaneRef; }
        }

        /// <summary>
        /// Bound to EnhTransparency. The 1 and 2 keys step it by 0.001 within 0 to 1.
        /// </summary>
        public static ModRef<double> enhTransparency
        {
            get { return OctViewer.OctResources.EnhTransparencyRef; }
        }

        /// <summary>
        /// Bound to DrawLayer and flipped by the 3 key.
        /// </summary>
        public static ModRef<bool> drawLayer
        {
            get { return OctViewer.OctResources.DrawLayerRef; }
        }

        /// <summary>
        /// Bundles what octVolumeSg needs from its caller: window, runtime, the reactive
        /// slice-plane inputs and an extra scene node. Fields are set once in the constructor and
        /// exposed only through read-only properties. Hashing combines all nine fields through the
        /// F# generic comparers.
        /// </summary>
        [Serializable]
        public sealed class OCTVolumeConfig : IEquatable<OCTVolumeConfig>, IStructuralEquatable
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal IRenderWindow renderWindow;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Jallador.Base.IRuntime runtimeHandle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal IMod<Jallador.Base.V3d> sliceNormSource;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal IMod<Jallador.Base.M44d> sliceRotationSource;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal IMod<Jallador.Base.V3d> sliceTransSource;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal IMod<double> sliceSizeSource;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal IMod<Jallador.Base.V4d> sliceColorSource;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal IMod<double> planeOpacitySource;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ISg addSgNode;

            public IRenderWindow win
            {
                get { return renderWindow; }
            }

            public Jallador.Base.IRuntime runtime
            {
                get { return runtimeHandle; }
            }

            public IMod<Jallador.Base.V3d> sliceNorm
            {
                get { return sliceNormSource; }
            }

            public IMod<Jallador.Base.M44d> sliceRotation
            {
                get { return sliceRotationSource; }
            }

            public IMod<Jallador.Base.V3d> sliceTrans
            {
                get { return sliceTransSource; }
            }

            public IMod<double> sliceSize
            {
                get { return sliceSizeSource; }
            }

            public IMod<Jallador.Base.V4d> sliceColor
            {
                get { return sliceColorSource; }
            }

            public IMod<double> planeOpacity
            {
                get { return planeOpacitySource; }
            }

            public ISg addSg
            {
                get { return addSgNode; }
            }

            /// <summary>
            /// Stores every argument as given, with no checks.
            /// </summary>
            public OCTVolumeConfig(IRenderWindow win, Jallador.Base.IRuntime runtime, IMod<Jallador.Base.V3d> sliceNorm, IMod<Jallador.Base.M44d> sliceRotation, IMod<Jallador.Base.V3d> sliceTrans, IMod<double> sliceSize, IMod<Jallador.Base.V4d> sliceColor, IMod<double> planeOpacity, ISg addSg)
            {
                renderWindow = win;
                runtimeHandle = runtime;
                sliceNormSource = sliceNorm;
                sliceRotationSource = sliceRotation;
                sliceTransSource = sliceTrans;
                sliceSizeSource = sliceSize;
                sliceColorSource = sliceColor;
                planeOpacitySource = planeOpacity;
                addSgNode = addSg;
            }

            /// <summary>
            /// Uses F# "%+A" structured formatting, which prints the object's contents.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<OCTVolumeConfig, string>>(new PrintfFormat<FSharpFunc<OCTVolumeConfig, string>, Unit, string, string, OCTVolumeConfig>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Hashing uses the supplied comparer. The parameterless override passes the F# generic
            /// equality comparer.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                return OCTVolume.HashConfig(comp, this, null);
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Null or non-config objects give false. The render window is compared first, and only
            /// when it matches are the other fields compared through ConfigFieldsEqual.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                OCTVolumeConfig other = obj as OCTVolumeConfig;
                if (other != null)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IRenderWindow>(comp, renderWindow, other.renderWindow))
                    {
                        return OCTVolume.ConfigFieldsEqual(this, other, comp, null);
                    }
                    return false;
                }
                return false;
            }

            /// <summary>
            /// Delegates to OCTVolume.ConfigEquals without a comparer.
            /// </summary>
            public bool Equals(OCTVolumeConfig obj)
            {
                return OCTVolume.ConfigEquals(this, obj, null);
            }

            /// <summary>
            /// A null or differently typed object returns false before the typed Equals is reached.
            /// </summary>
            public override bool Equals(object obj)
            {
                OCTVolumeConfig other = obj as OCTVolumeConfig;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        /// <summary>
        /// Folds field hashes from addSgNode to renderWindow, starting at 0. Each step sets hash =
        /// -1640531527 + h(part) + (hash &lt;&lt; 6) + (hash &gt;&gt; 2). Example: if the first
        /// part hashes to 5, hash becomes -1640531527 + 5 + 0 = -1640531522. Field order affects
        /// the result.
        /// </summary>
        internal static int HashConfig(IEqualityComparer comp, OCTVolumeConfig config, Unit unitVar)
        {
            object[] parts =
            {
                config.addSgNode,
                config.planeOpacitySource,
                config.sliceColorSource,
                config.sliceSizeSource,
                config.sliceTransSource,
                config.sliceRotationSource,
                config.sliceNormSource,
                config.runtimeHandle,
                config.renderWindow
            };
            int hash = 0;
            foreach (object part in parts)
            {
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<object>(comp, part) + ((hash << 6) + (hash >> 2)));
            }
            return hash;
        }

        /// <summary>
        /// Wraps a C# converter as an F# function, so shader methods can be put into FSharpFunc
        /// arrays and lists.
        /// </summary>
        private static FSharpFunc<Vertex, FSharpExpr<Vertex>> Shader(Converter<Vertex, FSharpExpr<Vertex>> shader)
        {
            return FSharpFunc<Vertex, FSharpExpr<Vertex>>.FromConverter(shader);
        }

        /// <summary>
        /// Builds the effect list in a fixed order: trafo first, then the stages for st.Tag, then
        /// fluid, shadow and slice plane for each switch that is true. Example: Tag 1 with df true,
        /// ds false, dp true gives trafo, firstGrad, fluid, drawSlicePlane. Each entry becomes an
        /// FShade effect via EffectModule.ofFunction.
        /// </summary>
        public static FSharpList<FShade.Effect> volShaders(UI.Model.ShaderType st, bool df, bool ds, bool dp)
        {
            // The list sits in an FSharpRef so the local iterator below reads its final contents.
            // Each Append builds a new list holding the old entries plus the new ones.
            FSharpRef<FSharpList<FSharpFunc<Vertex, FSharpExpr<Vertex>>>> volumeShaders = new FSharpRef<FSharpList<FSharpFunc<Vertex, FSharpExpr<Vertex>>>>(ListModule.OfArray(new FSharpFunc<Vertex, FSharpExpr<Vertex>>[]
                {
                    DefaultSurfaces.trafo
                })
            );

            switch (st.Tag)
            {
                // Tag 0 adds only the basic stage and Tag 1 only firstGrad.
                case 0:
                    volumeShaders.contents = ListModule.Append(volumeShaders.contents, ListModule.OfArray(new FSharpFunc<Vertex, FSharpExpr<Vertex>>[]
                        {
                            Shader(VolumeShaders.basic)
                        })
                    );
                    break;
                case 1:
                    volumeShaders.contents = ListModule.Append(volumeShaders.contents, ListModule.OfArray(new FSharpFunc<Vertex, FSharpExpr<Vertex>>[]
                        {
                            Shader(VolumeShaders.firstGrad)
                        })
                    );
                    break;
                // Tag 3 appends six stages, and they run in the listed order, from basic through
                // phong shading.
                case 3:
                    volumeShaders.contents = ListModule.Append(volumeShaders.contents, ListModule.OfArray(new FSharpFunc<Vertex, FSharpExpr<Vertex>>[]
                        {
                            Shader(VolumeShaders.basic),
                            Shader(VolumeShaders.calcGradients),
                            Shader(VolumeShaders.enhanceEdges),
                            Shader(VolumeShaders.enhanceFeatures),
                            Shader(VolumeShaders.depthShading),
                            Shader(VolumeShaders.phongShading)
                        })
                    );
                    break;
                case 4:
                    volumeShaders.contents = ListModule.Append(volumeShaders.contents, ListModule.OfArray(new FSharpFunc<Vertex, FSharpExpr<Vertex>>[]
                        {
                            Shader(VolumeShaders.enhancedPipelineFull)
                        })
                    );
                    break;
                // Covers Tag 2 and any other tag not matched above; all of them fall back to mip.
                default:
                    volumeShaders.contents = ListModule.Append(volumeShaders.contents, ListModule.OfArray(new FSharpFunc<Vertex, FSharpExpr<Vertex>>[]
                        {
                            Shader(VolumeShaders.mip)
                        })
                    );
                    break;
            }

            // These optional stages always follow the mode stages, in the order fluid, shadow,
            // slice plane.
            if (df)
            {
                volumeShaders.contents = ListModule.Append(volumeShaders.contents, ListModule.OfArray(new FSharpFunc<Vertex, FSharpExpr<Vertex>>[]
                    {
                        Shader(VolumeShaders.fluid)
                    })
                );
            }

            if (ds)
            {
                volumeShaders.contents = ListModule.Append(volumeShaders.contents, ListModule.OfArray(new FSharpFunc<Vertex, FSharpExpr<Vertex>>[]
                    {
                        Shader(Shadows.simple_shadow)
                    })
                );
            }

            if (dp)
            {
                volumeShaders.contents = ListModule.Append(volumeShaders.contents, ListModule.OfArray(new FSharpFunc<Vertex, FSharpExpr<Vertex>>[]
                    {
                        Shader(VolumeShaders.drawSlicePlane)
                    })
                );
            }

            // The iterator is lazy, but ToList enumerates it right away, after all appends are
            // done.
            IEnumerable<FShade.Effect> effectSequence()
            {
                foreach (FSharpFunc<Vertex, FSharpExpr<Vertex>> e in volumeShaders.contents)
                {
                    yield return FShade.EffectModule.ofFunction<Vertex, Vertex>(e);
                }
            }
            return SeqModule.ToList<FShade.Effect>(effectSequence());
        }

        /// <summary>
        /// Renders the box with front faces culled and with back faces culled to get two texture
        /// sets. Their color outputs become CubeFront and CubeBack. The effects, the uniforms and
        /// those textures are attached to a white unit box from (0,0,0) to (1,1,1).
        /// </summary>
        public static ISg octVolumeSg(OCTVolumeConfig conf, IEnumerable<FShade.Effect> effects)
        {
            // Only the DefaultSemantic.Colors entry of each map is used below. Map.find throws
            // KeyNotFoundException if it is missing.
            FSharpMap<Symbol, IOutputMod<ITexture>> frontImages = RenderCubeImages(conf, CullMode.Front);
            FSharpMap<Symbol, IOutputMod<ITexture>> backImages = RenderCubeImages(conf, CullMode.Back);

            // Recomputed whenever drawShadows or the camera view changes. With shadows on, the
            // light is one unit from the camera along the normalized sum of backward, down and
            // right. Example: camera at (0,0,5) looking down -Z with up +Y gives offset (1,-1,1),
            // normalized to about (0.577,-0.577,0.577), so the light is near (0.577,-0.577,5.577).
            // Otherwise the light is at the camera.
            IMod<V3d> light = ModModule.map2<bool, CameraView, V3d>(FSharpFunc<bool, FSharpFunc<CameraView, V3d>>.FromConverter(s => FSharpFunc<CameraView, V3d>.FromConverter(v =>
            {
                V4d cc = new V4d(v.Location, 1.0);
                if (s)
                {
                    V3d offset = -v.Forward.Normalized - v.Up.Normalized + v.Right.Normalized;
                    V4d lightPos = Trafo3d.Translation(offset.Normalized).Forward * cc;
                    return new V3d(lightPos.X, lightPos.Y, lightPos.Z);
                }
                return cc.XYZ;
            })), drawShadows, CamFrustum.Viewing.view(conf.win));

            // The effect sequence is materialized once here, so later changes to the caller's
            // sequence do not reach the scene graph.
            FSharpList<FShade.Effect> effects_ = SeqModule.ToList<FShade.Effect>(effects);

            // Each uniform wraps the next, with the box innermost, so every uniform applies to the
            // box and the effect list wraps them all. Shaders look these values up by the string
            // names.
            ISg volume = FShadeSceneGraph.Sg.effect<FSharpList<FShade.Effect>>(effects_,
                                SgFSharp.Sg.uniform("DrawLayer", drawLayer,
                                SgFSharp.Sg.uniform("EnhTransparency", enhTransparency,
                                SgFSharp.Sg.uniform("DrawFluidTransparent", drawFluidTransparent,
                                SgFSharp.Sg.uniform("LightPos", light,
                                SgFSharp.Sg.uniform("CutPlanePoint", cutPlanePoint,
                                SgFSharp.Sg.uniform("CutPlaneNorm", cutPlaneNorm,
                                SgFSharp.Sg.uniform("CutVolume", cutVolume,
                                SgFSharp.Sg.uniform("PlaneOpacity", conf.planeOpacity,
                                SgFSharp.Sg.uniform("SliceColor", conf.sliceColor,
                                SgFSharp.Sg.uniform("SliceSize", conf.sliceSize,
                                SgFSharp.Sg.uniform("SliceTrans", conf.sliceTrans,
                                SgFSharp.Sg.uniform("SliceRotation", conf.sliceRotation,
                                SgFSharp.Sg.uniform("SliceNorm", conf.sliceNorm,
                                SgFSharp.Sg.uniform("ThresholdValue", thresholdValue,
                                SgFSharp.Sg.uniform("CubeBack", MapModule.Find<Symbol, IOutputMod<ITexture>>(DefaultSemantic.Colors, backImages),
                                SgFSharp.Sg.uniform("CubeFront", MapModule.Find<Symbol, IOutputMod<ITexture>>(DefaultSemantic.Colors, frontImages),
                                SgFSharp.Sg.uniform("TFTex", OCTTexture.tfTex,
                                SgFSharp.Sg.uniform("LayerTexture", OCTTexture.layerTexture,
                                SgFSharp.Sg.uniform("FluidTexture", OCTTexture.fluidTexture,
                                SgFSharp.Sg.uniform("VolumeTexture", OCTTexture.currentVolumeTex,
                                SgPrimitives.Sg.box(ModModule.constant(C4b.White), ModModule.constant(new Box3d(V3d.OOO, V3d.III)))
                                )))))))))))))))))))));

            // Switches between conf.addSg and an empty node whenever drawSlicePlane changes. The
            // DynamicNode swaps only this subtree, and andAlso draws it together with the volume.
            IMod<ISg> extraSg = ModModule.map<bool, ISg>(FSharpFunc<bool, ISg>.FromConverter(dp =>
            {
                if (dp)
                {
                    return conf.addSg;
                }
                return SgFSharp.Sg.empty;
            }), drawSlicePlane);

            return SgFSharp.Sg.andAlso(new Jallador.SceneGraph.Sg.DynamicNode(extraSg), volume);
        }

        /// <summary>
        /// Registers six handlers. Three listen to every key press, including repeats, and filter
        /// inside. Each value change runs in Marking.transact so dependents update together. Most
        /// handlers then rebuild UI.Model.state with one field replaced; the K/L handler does not.
        /// Each call adds another set of handlers.
        /// </summary>
        public static void keyCallbacks(IRenderWindow win)
        {
            CommonExtensions.AddToObservable<Keys>(win.Keyboard.DownWithRepeats.Values, FSharpFunc<Keys, Unit>.FromConverter(k =>
            {
                Marking.transact<Unit>(FSharpFunc<Unit, Unit>.FromConverter(unit =>
                {
                    double thresholdStep = (k == Keys.I) ? 0.001 : (k == Keys.U ? -0.001 : 0.0);
                    if (thresholdValue.Value + thresholdStep <= 1.0 && thresholdValue.Value + thresholdStep >= 0.0)
                    {
                        thresholdValue.Value = thresholdValue.Value + thresholdStep;
                        PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<double, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<double, Unit>, TextWriter, Unit, Unit, double>("Threshold: %A")).Invoke(thresholdValue.Value);
                    }
                    return null;
                }));

                // Runs after the transaction and for every key. The State constructor takes its
                // fields by position, so only the third argument carries the new threshold.
                var st = UI.Model.state;
                UI.Model.state = new UI.Model.State(st.drawFluidTransparent, st.cutVolume, thresholdValue.Value, st.currentTexIndex, st.arbPlaneNormalX, st.arbPlaneNormalY, st.arbPlaneNormalZ, st.arbPlaneTransX, st.arbPlaneTransY, st.arbPlaneTransZ, st.cutPlaneNormX, st.cutPlaneNormY, st.cutPlaneNormZ, st.arbPlaneSize, st.arbPlaneOpacity, st.shaderType, st.drawFluid, st.drawShadows, st.drawSlicePlane, st.currentLayer, st.enhTransparency, st.drawLayer);
                return null;
            }));

            CommonExtensions.AddToObservable<Unit>(win.Keyboard.KeyDown(Keys.C).Values, FSharpFunc<Unit, Unit>.FromConverter(arg =>
            {
                Marking.transact<Unit>(FSharpFunc<Unit, Unit>.FromConverter(unit =>
                {
                    // The state record then takes the flipped cutVolume as its second argument.
                    cutVolume.Value = (!cutVolume.Value);
                    return null;
                }));

                var st = UI.Model.state;
                UI.Model.state = new UI.Model.State(st.drawFluidTransparent, cutVolume.Value, st.thresholdValue, st.currentTexIndex, st.arbPlaneNormalX, st.arbPlaneNormalY, st.arbPlaneNormalZ, st.arbPlaneTransX, st.arbPlaneTransY, st.arbPlaneTransZ, st.cutPlaneNormX, st.cutPlaneNormY, st.cutPlaneNormZ, st.arbPlaneSize, st.arbPlaneOpacity, st.shaderType, st.drawFluid, st.drawShadows, st.drawSlicePlane, st.currentLayer, st.enhTransparency, st.drawLayer);
                return null;
            }));

            CommonExtensions.AddToObservable<Keys>(win.Keyboard.DownWithRepeats.Values, FSharpFunc<Keys, Unit>.FromConverter(k =>
            {
                return Marking.transact<Unit>(FSharpFunc<Unit, Unit>.FromConverter(unit =>
                {
                    // K moves the point by +0.01 and L by -0.01 along the normalized normal; other
                    // keys add a zero vector. No bounds apply. Example: normal (0,0,2) and point
                    // (0.5,0.5,0.5) with K give (0.5,0.5,0.51).
                    double cutplaneMove = (k == Keys.K) ? 1.0 : (k == Keys.L ? -1.0 : 0.0);
                    cutPlanePoint.Value = cutPlanePoint.Value + cutPlaneNorm.Value.Normalized * 0.01 * cutplaneMove;
                    return null;
                }));
            }));

            CommonExtensions.AddToObservable<Unit>(win.Keyboard.KeyDown(Keys.T).Values, FSharpFunc<Unit, Unit>.FromConverter(arg =>
            {
                Marking.transact<Unit>(FSharpFunc<Unit, Unit>.FromConverter(unit =>
                {
                    // The state record then takes the new value as its first argument.
                    drawFluidTransparent.Value = !drawFluidTransparent.Value;
                    return null;
                }));

                var st = UI.Model.state;
                UI.Model.state = new UI.Model.State(drawFluidTransparent.Value, st.cutVolume, st.thresholdValue, st.currentTexIndex, st.arbPlaneNormalX, st.arbPlaneNormalY, st.arbPlaneNormalZ, st.arbPlaneTransX, st.arbPlaneTransY, st.arbPlaneTransZ, st.cutPlaneNormX, st.cutPlaneNormY, st.cutPlaneNormZ, st.arbPlaneSize, st.arbPlaneOpacity, st.shaderType, st.drawFluid, st.drawShadows, st.drawSlicePlane, st.currentLayer, st.enhTransparency, st.drawLayer);
                return null;
            }));

            CommonExtensions.AddToObservable<Keys>(win.Keyboard.DownWithRepeats.Values, FSharpFunc<Keys, Unit>.FromConverter(k =>
            {
                Marking.transact<Unit>(FSharpFunc<Unit, Unit>.FromConverter(unit =>
                {
                    // The value is read once, so both bound checks and the write use the same
                    // starting value.
                    var enhOpacity = enhTransparency.Value;

                    // 1 lowers and 2 raises the enhancement value by 0.001, as long as the stepped
                    // value stays within 0 to 1.
                    if (k == Keys.D1)
                    {
                        if (enhOpacity - 0.001 >= 0.0)
                            enhTransparency.Value = enhOpacity - 0.001;
                    }
                    else if (k == Keys.D2)
                    {
                        if (enhOpacity + 0.001 <= 1.0)
                            enhTransparency.Value = enhOpacity + 0.001;
                    }
                    return null;
                }));

                // Runs for every key press this handler sees, not only 1 and 2. The value is
                // printed and the state record is rebuilt each time, with enhTransparency in the
                // second-to-last position.
                PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<double, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<double, Unit>, TextWriter, Unit, Unit, double>("%A")).Invoke(enhTransparency.Value);
                var st = UI.Model.state;
                UI.Model.state = new UI.Model.State(st.drawFluidTransparent, st.cutVolume, st.thresholdValue, st.currentTexIndex, st.arbPlaneNormalX, st.arbPlaneNormalY, st.arbPlaneNormalZ, st.arbPlaneTransX, st.arbPlaneTransY, st.arbPlaneTransZ, st.cutPlaneNormX, st.cutPlaneNormY, st.cutPlaneNormZ, st.arbPlaneSize, st.arbPlaneOpacity, st.shaderType, st.drawFluid, st.drawShadows, st.drawSlicePlane, st.currentLayer, enhTransparency.Value, st.drawLayer);
                return null;
            }));

            CommonExtensions.AddToObservable<Unit>(win.Keyboard.KeyDown(Keys.D3).Values, FSharpFunc<Unit, Unit>.FromConverter(arg =>
            {
                Marking.transact<Unit>(FSharpFunc<Unit, Unit>.FromConverter(unit =>
                {
                    // The state record then takes the flipped drawLayer as its last argument.
                    drawLayer.Value = !drawLayer.Value;
                    return null;
                }));

                var st = UI.Model.state;
                UI.Model.state = new UI.Model.State(st.drawFluidTransparent, st.cutVolume, st.thresholdValue, st.currentTexIndex, st.arbPlaneNormalX, st.arbPlaneNormalY, st.arbPlaneNormalZ, st.arbPlaneTransX, st.arbPlaneTransY, st.arbPlaneTransZ, st.cutPlaneNormX, st.cutPlaneNormY, st.cutPlaneNormZ, st.arbPlaneSize, st.arbPlaneOpacity, st.shaderType, st.drawFluid, st.drawShadows, st.drawSlicePlane, st.currentLayer, st.enhTransparency, drawLayer.Value);
                return null;
            }));
        }
    }
}

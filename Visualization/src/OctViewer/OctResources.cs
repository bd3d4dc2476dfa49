#pragma warning disable 1591

namespace OctViewer
{

    /// <summary>
    /// Static and internal, so there is one shared copy of each resource per process, visible only
    /// within this assembly; nothing here releases the loaded textures, so the static fields keep
    /// them referenced for the life of the process.
    /// </summary>
    internal static class OctResources
    {
        /// <summary>
        /// Every field carries DebuggerBrowsable Never, which hides it from debugger variable
        /// windows, so inspect values with a watch expression instead. In each Gauss tuple, Item1
        /// is the texture and Item2 the label, for example "Gauss 3".
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::System.Tuple<global::Jallador.Base.ITexture, string> GaussOffEntry;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::System.Tuple<global::Jallador.Base.ITexture, string> Gauss1Entry;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::System.Tuple<global::Jallador.Base.ITexture, string> Gauss3Entry;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::System.Tuple<global::Jallador.Base.ITexture, string> Gauss5Entry;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::System.Tuple<global::Jallador.Base.ITexture, string> Gauss7Entry;
        /// <summary>
        /// FluidMod and LayerMod expose a texture through the IMod interface as a ConstantMod, so
        /// consumers read it the same way as the changeable settings.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.IMod<global::Jallador.Base.ITexture> FluidMod;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.ITexture FluidTexture;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.IMod<global::Jallador.Base.ITexture> LayerMod;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.ITexture LayerTexture;
        /// <summary>
        /// Not readonly, so code elsewhere can reassign it after start-up.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int SelectedIndex;
        /// <summary>
        /// An immutable F# list: it cannot be appended to in place, so adding a filter level means
        /// extending the Cons chain in the constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::Jallador.Base.ITexture, string>> GaussTextureList;
        /// <summary>
        /// Starts with the texture half of OCTTexture.SelectedVolume, not the whole tuple.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.ModRef<global::Jallador.Base.ITexture> CurrentTextureRef;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::System.Tuple<global::Jallador.Base.ITexture, string> CurrentVolumeEntry;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.IMod<global::Jallador.Base.ITexture> TransferFunctionMod;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly string[] TransferFunctionLines;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly int TransferFunctionSize;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.PixImage<byte> TransferFunctionImage;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Matrix<byte, global::Jallador.Base.C4b> ColorMappedMatrix;
        /// <summary>
        /// Unlike ColorMappedMatrix, this field is not readonly and can be reassigned after
        /// start-up.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static global::Jallador.Base.Matrix<byte, global::Jallador.Base.C4b> TransferFunctionMatrix;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.ITexture TransferFunctionTexture;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.IMod<global::Jallador.Base.V2i> ViewSizeMod;
        /// <summary>
        /// DefaultViewSize (200 by 200) and the start value of ViewportSizeRef (512 by 512) are
        /// separate values, and changing one does not change the other.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.V2i DefaultViewSize;
        /// <summary>
        /// Each ModRef field is a settable cell holding a viewer setting. Readonly only stops the
        /// field from being pointed at another cell; the value inside the cell can still be
        /// replaced.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.ModRef<double> ThresholdValueRef;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.ModRef<bool> CutVolumeRef;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.ModRef<global::Jallador.Base.V3d> CutPlaneNormRef;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static global::Jallador.Base.V3d BaseAxis;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.ModRef<global::Jallador.Base.V3d> CutPlanePointRef;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.ModRef<bool> DrawFluidTransparentRef;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.ModRef<global::UI.Model.ShaderType> ActiveShaderTypeRef;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.ModRef<bool> DrawFluidRef;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.ModRef<bool> DrawShadowsRef;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.ModRef<bool> DrawSlicePlaneRef;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.ModRef<double> EnhTransparencyRef;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.ModRef<bool> DrawLayerRef;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.ModRef<global::Jallador.Base.V2i> ViewportSizeRef;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.ModRef<global::Jallador.Base.V3d> ArbPlaneNormalRef;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.ModRef<global::Jallador.Base.V3d> ArbPlaneTransRef;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.ModRef<double> ArbPlaneSizeRef;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.ModRef<double> ArbPlaneOpacityRef;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.SceneGraph.ISg ProjectionSg;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.SceneGraph.ISg ViewTrafoSg;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.SceneGraph.ISg PlaneSizeSg;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.SceneGraph.ISg PlaneTranslationSg;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.SceneGraph.ISg PlaneRotationSg;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.SceneGraph.ISg VolumeTextureSg;
        /// <summary>
        /// EffectSg draws a full-screen quad, not the slice-plane chain built from the plane
        /// applicators.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.SceneGraph.ISg EffectSg;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.IMod<global::Jallador.Base.ITexture> SlicePlaneTextureMod;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::System.Tuple<global::Jallador.Base.ITexture, string> DefaultVolumeEntry;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.ITexture SlicePlaneTexture;
        /// <summary>
        /// Derived from OCTSlicePlane.arbPlaneNormal rather than set directly; see the map call in
        /// the constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.IMod<global::Jallador.Base.Trafo3d> PlaneTrafoMod;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.IMod<global::Jallador.Base.V3d> PlaneTranslationMod;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.IMod<double> PlaneSizeMod;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Incremental.IMod<global::Jallador.Base.Trafo3d> ViewTrafoMod;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Trafo3d ViewIdentityTrafo;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Jallador.Base.Trafo3d ProjectionIdentityTrafo;
        /// <summary>
        /// Never assigned in the constructor, so it holds the int default of 0 until other code
        /// writes it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int LoadedCount;
        /// <summary>
        /// The runtime runs this once, before first use of any member, and makes other threads that
        /// touch the type wait until it finishes. Statements run top to bottom, so a value read
        /// later in this body is set only if its assignment appears above.
        /// </summary>
        static OctResources()
        {
            // The five Gauss loads plus the fluid and layer loads below make seven loadVolume
            // calls, all before the transfer-function file is read. A failure in any one aborts
            // the whole constructor.
            GaussOffEntry = new global::System.Tuple<global::Jallador.Base.ITexture, string>(Visualization.OCTTexture.loadVolume("data/volRetouch3"), "Gauss OFF");
            Gauss1Entry = new global::System.Tuple<global::Jallador.Base.ITexture, string>(Visualization.OCTTexture.loadVolume("data/volRetouch3_gauss1"), "Gauss 1");
            Gauss3Entry = new global::System.Tuple<global::Jallador.Base.ITexture, string>(Visualization.OCTTexture.loadVolume("data/volRetouch3_gauss3"), "Gauss 3");
            Gauss5Entry = new global::System.Tuple<global::Jallador.Base.ITexture, string>(Visualization.OCTTexture.loadVolume("data/volRetouch3_gauss5"), "Gauss 5");
            Gauss7Entry = new global::System.Tuple<global::Jallador.Base.ITexture, string>(Visualization.OCTTexture.loadVolume("data/volRetouch3_gauss7"), "Gauss 7");
            // Unlike the Gauss entries, the fluid and layer volumes are stored as bare textures
            // with no label tuple.
            FluidTexture = Visualization.OCTTexture.loadVolume("data/volRetouch3_fluid");
            // Wraps OCTTexture.FluidVolume, not the FluidTexture assigned on the line above, so
            // the two fields need not refer to the same object; LayerMod below follows the same
            // pattern with OCTTexture.LayerVolume.
            FluidMod = new global::Jallador.Base.Incremental.ConstantMod<global::Jallador.Base.ITexture>(Visualization.OCTTexture.FluidVolume);
            LayerTexture = Visualization.OCTTexture.loadVolume("data/volRetouch3_layer");
            LayerMod = new global::Jallador.Base.Incremental.ConstantMod<global::Jallador.Base.ITexture>(Visualization.OCTTexture.LayerVolume);
            // An explicit zero, the same as the int default, so the start value would be unchanged
            // without it.
            SelectedIndex = 0;
            // Cons prepends, so the innermost call holding Empty is the tail. The list reads
            // volume3DTexture, gaussTex1, gaussTex3, gaussTex5, gaussTex7: five items, so index 2
            // is gaussTex3. The items come from OCTTexture, not from the Gauss fields set above.
            GaussTextureList = global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::Jallador.Base.ITexture, string>>.Cons(Visualization.OCTTexture.volume3DTexture, global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::Jallador.Base.ITexture, string>>.Cons(Visualization.OCTTexture.gaussTex1, global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::Jallador.Base.ITexture, string>>.Cons(Visualization.OCTTexture.gaussTex3, global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::Jallador.Base.ITexture, string>>.Cons(Visualization.OCTTexture.gaussTex5, global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::Jallador.Base.ITexture, string>>.Cons(Visualization.OCTTexture.gaussTex7, global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::Jallador.Base.ITexture, string>>.Empty)))));
            // Picks one tuple from OCTTexture.volumeTextures by currentTexIndex. If that lookup
            // throws, type initialization fails.
            CurrentVolumeEntry = Visualization.OCTTexture.volumeTextures[Visualization.OCTTexture.currentTexIndex];
            // Only Item1, the texture, goes into the cell; the label in Item2 is not kept here.
            CurrentTextureRef = new global::Jallador.Base.Incremental.ModRef<global::Jallador.Base.ITexture>(Visualization.OCTTexture.SelectedVolume.Item1);
            // Relative path, resolved against the process working
            // directory. The file must exist at start-up, because ReadAllLines throws if it is
            // missing.
            TransferFunctionLines = global::System.IO.File.ReadAllLines("transferfunction/volRetouch3.1dt");
            // The first element of OCTTexture.ColorEntries must be an integer in text form.
            // Int32.Parse throws FormatException otherwise: "256.0" fails, while " 256 " with
            // surrounding spaces parses to 256.
            TransferFunctionSize = global::System.Int32.Parse(Visualization.OCTTexture.ColorEntries[0]);
            // One row of RGBA pixels, TransferFunctionSize wide and 1 high, so each column holds
            // one colour entry. For example, a size of 256 gives a 256x1 image.
            TransferFunctionImage = new global::Jallador.Base.PixImage<byte>(global::Jallador.Base.Col.Format.RGBA, new global::Jallador.Base.V2i(Visualization.OCTTexture.TransferFunctionSize, 1));
            // The matrix is typed as C4b, so the image is viewed as four byte channels per
            // pixel.
            TransferFunctionMatrix = Visualization.OCTTexture.TransferFunctionImage.GetMatrix<global::Jallador.Base.C4b>();
            // The colour lookup is applied per element index of the matrix, and the returned
            // matrix is stored separately as ColorMappedMatrix.
            ColorMappedMatrix = TransferFunctionMatrix.SetByIndex(new global::Visualization.OCTTexture.ColorLookup().Invoke);
            // The texture is built from a mipmap holding one level,
            // OCTTexture.TransferFunctionImage, and is given the mipmapped texture parameters.
            TransferFunctionTexture = new global::Jallador.Base.PixTexture2d(new global::Jallador.Base.PixImageMipMap(new global::Jallador.Base.PixImage[] { Visualization.OCTTexture.TransferFunctionImage }), global::Jallador.Base.TextureParamsModule.mipmapped);
            // Exposes OCTTexture.TransferFunctionTexture as a constant IMod so it can be bound
            // like the other inputs.
            TransferFunctionMod = new global::Jallador.Base.Incremental.ConstantMod<global::Jallador.Base.ITexture>(Visualization.OCTTexture.TransferFunctionTexture);
            DefaultViewSize = new global::Jallador.Base.V2i(200, 200);
            // Wraps OCTVolume.CurrentSize, not the DefaultViewSize assigned just above.
            ViewSizeMod = new global::Jallador.Base.Incremental.ConstantMod<global::Jallador.Base.V2i>(Visualization.OCTVolume.CurrentSize);
            // The threshold starts at 0.16 on a 0 to 1 scale, and the volume starts uncut
            // (see the next field).
            ThresholdValueRef = new global::Jallador.Base.Incremental.ModRef<double>(0.16);
            CutVolumeRef = new global::Jallador.Base.Incremental.ModRef<bool>(false);
            // BaseAxis is the x unit vector and stays mutable. CutPlaneNormRef copies its
            // normalised value once, so reassigning BaseAxis later does not move the plane.
            BaseAxis = global::Jallador.Base.V3d.IOO;
            CutPlaneNormRef = new global::Jallador.Base.Incremental.ModRef<global::Jallador.Base.V3d>(BaseAxis.Normalized);
            // Together with the +x normal, the cut plane starts as the plane through the origin
            // perpendicular to the x axis.
            CutPlanePointRef = new global::Jallador.Base.Incremental.ModRef<global::Jallador.Base.V3d>(global::Jallador.Base.V3d.OOO);
            // Transparent fluid drawing also starts off.
            DrawFluidTransparentRef = new global::Jallador.Base.Incremental.ModRef<bool>(false);
            // The shader choice starts at ShaderType.BASIC.
            ActiveShaderTypeRef = new global::Jallador.Base.Incremental.ModRef<global::UI.Model.ShaderType>(global::UI.Model.ShaderType.BASIC);
            DrawFluidRef = new global::Jallador.Base.Incremental.ModRef<bool>(false);
            DrawShadowsRef = new global::Jallador.Base.Incremental.ModRef<bool>(false);
            // The slice plane and the layer start drawn, fluid and shadows not. These are the
            // start-up defaults shown to the user.
            DrawSlicePlaneRef = new global::Jallador.Base.Incremental.ModRef<bool>(true);
            // The enhancement transparency starts at 0.025 on a 0 to 1 scale; keys 1 and 2 move
            // it by 0.001.
            EnhTransparencyRef = new global::Jallador.Base.Incremental.ModRef<double>(0.025);
            DrawLayerRef = new global::Jallador.Base.Incremental.ModRef<bool>(true);
            ViewportSizeRef = new global::Jallador.Base.Incremental.ModRef<global::Jallador.Base.V2i>(new global::Jallador.Base.V2i(512, 512));
            // The slice-plane normal starts along +z, which is perpendicular to the initial
            // cut-plane normal along +x.
            ArbPlaneNormalRef = new global::Jallador.Base.Incremental.ModRef<global::Jallador.Base.V3d>(global::Jallador.Base.V3d.OOI);
            // The slice plane starts at the origin with no offset, and its size and opacity both
            // start at 1.
            ArbPlaneTransRef = new global::Jallador.Base.Incremental.ModRef<global::Jallador.Base.V3d>(global::Jallador.Base.V3d.OOO);
            ArbPlaneSizeRef = new global::Jallador.Base.Incremental.ModRef<double>(1d);
            ArbPlaneOpacityRef = new global::Jallador.Base.Incremental.ModRef<double>(1d);
            // Sg.effect applies two effects in list order to the full-screen quad: first a
            // Vertex-to-Vertex function, then a Vertex-to-V4d function. The list is built with
            // Cons and Empty in the same way as the Gauss list.
            EffectSg = global::Jallador.SceneGraph.FShadeSceneGraph.Sg.effect<global::Microsoft.FSharp.Collections.FSharpList<global::FShade.Effect>>(global::Microsoft.FSharp.Collections.FSharpList<global::FShade.Effect>.Cons(global::FShade.EffectModule.ofFunction<global::Jallador.Base.Rendering.Effects.Vertex, global::Jallador.Base.Rendering.Effects.Vertex>(new global::Visualization.OCTSlicePlane.VertexPassShader()), global::Microsoft.FSharp.Collections.FSharpList<global::FShade.Effect>.Cons(global::FShade.EffectModule.ofFunction<global::Jallador.Base.Rendering.Effects.Vertex, global::Jallador.Base.V4d>(new global::Visualization.OCTSlicePlane.VertexColorShader()), global::Microsoft.FSharp.Collections.FSharpList<global::FShade.Effect>.Empty)), global::Jallador.SceneGraph.SgPrimitives.Sg.fullScreenQuad);
            // Always element 0 of volumeTextures, whereas CurrentVolumeEntry uses currentTexIndex;
            // both refer to the same tuple when that index is 0.
            DefaultVolumeEntry = Visualization.OCTTexture.volumeTextures[0];
            // Item1 of OCTSlicePlane.InitialVolumeEntry, the texture without its label.
            SlicePlaneTexture = Visualization.OCTSlicePlane.InitialVolumeEntry.Item1;
            // Wraps OCTSlicePlane.InitialVolumeTexture as a constant cell.
            SlicePlaneTextureMod = new global::Jallador.Base.Incremental.ConstantMod<global::Jallador.Base.ITexture>(Visualization.OCTSlicePlane.InitialVolumeTexture);
            // Supplies OCTSlicePlane.VolumeTextureMod under the uniform name "VolumeTexture" to
            // ShadedQuad. The applicators below follow the same pattern with PlaneRotation,
            // PlaneTranslation and PlaneSize, then a view and a projection transform. Each wraps a
            // different OCTSlicePlane node: TexturedQuad, RotatedQuad, TranslatedQuad, ScaledQuad
            // and ViewedQuad.
            VolumeTextureSg = new global::Jallador.SceneGraph.Sg.UniformApplicator("VolumeTexture", Visualization.OCTSlicePlane.VolumeTextureMod, Visualization.OCTSlicePlane.ShadedQuad);
            // ModModule.map builds a derived cell: PlaneNormalToTrafo turns the normal held in
            // OCTSlicePlane.arbPlaneNormal into a Trafo3d, so the rotation follows the normal
            // rather than being stored on its own.
            PlaneTrafoMod = global::Jallador.Base.Incremental.ModModule.map<global::Jallador.Base.V3d, global::Jallador.Base.Trafo3d>(new global::Visualization.OCTSlicePlane.PlaneNormalToTrafo(), Visualization.OCTSlicePlane.arbPlaneNormal);
            PlaneRotationSg = new global::Jallador.SceneGraph.Sg.UniformApplicator("PlaneRotation", Visualization.OCTSlicePlane.PlaneRotationTrafo, Visualization.OCTSlicePlane.TexturedQuad);
            // PlaneTranslationMod and PlaneSizeMod refer to the OCTSlicePlane cells themselves;
            // the interface reference is assigned, not wrapped in a new cell.
            PlaneTranslationMod = Visualization.OCTSlicePlane.arbPlaneTrans;
            PlaneTranslationSg = new global::Jallador.SceneGraph.Sg.UniformApplicator("PlaneTranslation", Visualization.OCTSlicePlane.PlaneTranslation, Visualization.OCTSlicePlane.RotatedQuad);
            PlaneSizeMod = Visualization.OCTSlicePlane.arbPlaneSize;
            PlaneSizeSg = new global::Jallador.SceneGraph.Sg.UniformApplicator("PlaneSize", Visualization.OCTSlicePlane.PlaneSize, Visualization.OCTSlicePlane.TranslatedQuad);
            // ViewIdentityTrafo and ProjectionIdentityTrafo both hold Trafo3d.Identity, the
            // transform that maps every point to itself.
            ViewIdentityTrafo = global::Jallador.Base.Trafo3d.Identity;
            // Wraps OCTSlicePlane.ViewIdentity in a ConstantMod, so this view transform is not
            // meant to change after start-up.
            ViewTrafoMod = new global::Jallador.Base.Incremental.ConstantMod<global::Jallador.Base.Trafo3d>(Visualization.OCTSlicePlane.ViewIdentity);
            ViewTrafoSg = new global::Jallador.SceneGraph.Sg.ViewTrafoApplicator(Visualization.OCTSlicePlane.ViewTrafo, Visualization.OCTSlicePlane.ScaledQuad);
            ProjectionIdentityTrafo = global::Jallador.Base.Trafo3d.Identity;
            // This projection cell lives only in the local variable, so afterwards it is reachable
            // only through ProjectionSg.
            global::Jallador.Base.Incremental.IMod<global::Jallador.Base.Trafo3d> projectionTrafo = new global::Jallador.Base.Incremental.ConstantMod<global::Jallador.Base.Trafo3d>(Visualization.OCTSlicePlane.ProjectionIdentity);
            // Wraps OCTSlicePlane.ViewedQuad. This is the last assignment, so type initialization
            // completes once it returns.
            ProjectionSg = new global::Jallador.SceneGraph.Sg.ProjectionTrafoApplicator(projectionTrafo, Visualization.OCTSlicePlane.ViewedQuad);
        }

    }
}
#pragma warning restore 1591

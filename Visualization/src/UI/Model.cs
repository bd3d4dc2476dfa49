/*
 * Keeps the page's render settings as one immutable State and a single mutable current state. A
 * change builds a whole new State instead of editing fields: Program.WithField calls State's first
 * constructor and copies every property except the named one. This only works while State has one
 * constructor and its parameter names equal its property names. ShaderType is a closed set of five
 * instances, looked up from page text by property name.
 */
using System;

namespace UI
{
    /// <summary>
    /// The web page's view of the viewer settings. View.update() copies state into the render
    /// values; the key handlers write the values they change back into it.
    /// </summary>
    public static class Model
    {
        /// <summary>The render mode; the tag is the case volShaders switches on.</summary>
        [Serializable]
        public sealed class ShaderType
        {
            /// <summary>
            /// Ranges over 0..4 and indexes names.
            /// </summary>
            internal readonly int _tag;
            /// <summary>
            /// The order must match the tags; tag 2 prints "MIP".
            /// </summary>
            static readonly string[] names = { "BASIC", "FIRST", "MIP", "ENHANCED", "ENHANCED_FULL" };

            /// <summary>
            /// Private, so the five properties below are the only instances.
            /// </summary>
            ShaderType(int tag) { _tag = tag; }

            public int Tag => _tag;

            /// <summary>
            /// WithField resolves the page's text, such as "BASIC", through GetProperty, so these
            /// property names are the values the page must send.
            /// </summary>
            public static ShaderType BASIC { get; } = new ShaderType(0);

            public static ShaderType FIRST { get; } = new ShaderType(1);

            public static ShaderType MIP { get; } = new ShaderType(2);

            public static ShaderType ENHANCED { get; } = new ShaderType(3);

            public static ShaderType ENHANCED_FULL { get; } = new ShaderType(4);

            public override string ToString() => names[_tag];
        }

        [Serializable]
        public sealed class State
        {
            public bool drawFluidTransparent { get; }
            public bool cutVolume { get; }
            public double thresholdValue { get; }
            public int currentTexIndex { get; }
            public double arbPlaneNormalX { get; }
            public double arbPlaneNormalY { get; }
            public double arbPlaneNormalZ { get; }
            public double arbPlaneTransX { get; }
            public double arbPlaneTransY { get; }
            public double arbPlaneTransZ { get; }
            public double cutPlaneNormX { get; }
            public double cutPlaneNormY { get; }
            public double cutPlaneNormZ { get; }
            public double arbPlaneSize { get; }
            public double arbPlaneOpacity { get; }
            public ShaderType shaderType { get; }
            public bool drawFluid { get; }
            public bool drawShadows { get; }
            public bool drawSlicePlane { get; }
            public int currentLayer { get; }
            public double enhTransparency { get; }
            public bool drawLayer { get; }

            /// <summary>
            /// For POST name=thresholdValue&amp;value=0.3, WithField copies all other properties
            /// and converts "0.3" with Convert.ChangeType to 0.3 for this parameter.
            /// </summary>
            public State(bool drawFluidTransparent, bool cutVolume, double thresholdValue, int currentTexIndex, double arbPlaneNormalX, double arbPlaneNormalY, double arbPlaneNormalZ, double arbPlaneTransX, double arbPlaneTransY, double arbPlaneTransZ, double cutPlaneNormX, double cutPlaneNormY, double cutPlaneNormZ, double arbPlaneSize, double arbPlaneOpacity, ShaderType shaderType, bool drawFluid, bool drawShadows, bool drawSlicePlane, int currentLayer, double enhTransparency, bool drawLayer)
            {
                this.drawFluidTransparent = drawFluidTransparent;
                this.cutVolume = cutVolume;
                this.thresholdValue = thresholdValue;
                this.currentTexIndex = currentTexIndex;
                this.arbPlaneNormalX = arbPlaneNormalX;
                this.arbPlaneNormalY = arbPlaneNormalY;
                this.arbPlaneNormalZ = arbPlaneNormalZ;
                this.arbPlaneTransX = arbPlaneTransX;
                this.arbPlaneTransY = arbPlaneTransY;
                this.arbPlaneTransZ = arbPlaneTransZ;
                this.cutPlaneNormX = cutPlaneNormX;
                this.cutPlaneNormY = cutPlaneNormY;
                this.cutPlaneNormZ = cutPlaneNormZ;
                this.arbPlaneSize = arbPlaneSize;
                this.arbPlaneOpacity = arbPlaneOpacity;
                this.shaderType = shaderType;
                this.drawFluid = drawFluid;
                this.drawShadows = drawShadows;
                this.drawSlicePlane = drawSlicePlane;
                this.currentLayer = currentLayer;
                this.enhTransparency = enhTransparency;
                this.drawLayer = drawLayer;
            }
        }

        /// <summary>The start-up render values (see OctResources).</summary>
        public static State initial { get; } = new State(false, false, 0.16, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 1, 1, ShaderType.BASIC, false, false, true, 0, 0.025, true);

        /// <summary>
        /// Starts as initial; Serve replaces it from its listener task on each successful POST.
        /// </summary>
        public static State state { get; set; } = initial;
    }
}

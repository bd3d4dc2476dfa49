/*
 * Gives shader code fixed names for six volume and 2D samplers plus two numeric constants; each
 * sampler property reads the matching static member of VolumeSamplers on every access, so shaders
 * see whatever samplers that class holds at the time.
 */
using FShade;
using Jallador.Base;
using Jallador.Base.Rendering.Effects;
using OctViewer;

namespace Visualization
{
    public static partial class VolumeShaders
    {
        #region Uniforms

        /// <summary>
        /// Only a getter is exposed, so shaders cannot replace the sampler through this class.
        /// </summary>
        public static Sampler3d volumeTexture
        {
            get { return VolumeSamplers.VolumeTexture; }
        }        
        
        public static Sampler3d fluidTexture
        {
            get { return VolumeSamplers.FluidTexture; }
        }
        public static Sampler3d layerTexture
        {
            get { return VolumeSamplers.LayerTexture; }
        }

        public static Sampler2d tfTexture
        {
            get { return VolumeSamplers.TfTexture; }
        }

        public static Sampler2d cubeFrontSmp
        {
            get { return VolumeSamplers.CubeFrontSampler; }
        }
        
        public static Sampler2d cubeBackSmp
        {
            get { return VolumeSamplers.CubeBackSampler; }
        }

        #endregion

        /// <summary>
        /// A fixed tolerance of 0.0001.
        /// </summary>
        public static double eps { get { return 0.0001; } }


        /// <summary>
        /// A finite value of 9999.9, so any comparison against it only works for values below that
        /// bound.
        /// </summary>
        public static double inf { get { return 9999.9; } }
    }
}

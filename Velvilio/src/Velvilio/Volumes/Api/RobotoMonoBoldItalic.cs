/*
 * Exposes fixed metadata for one bold italic monospace font face as static read-only properties:
 * where its TrueType file is fetched from, its family name, its style and its numeric weight.
 */
#pragma warning disable 1591
namespace Velvilio.Volumes.Api
{
    using FSharp.Data.Adaptive;
    using Jallador.Base;
    using Jallador.SceneGraph;
    using Jallador.Rendering;
    using Jallador.Rendering.Text;

    public sealed class RobotoMonoBoldItalic
    {
        /// <summary>
        /// Only returns a constant .ttf address; nothing in this class downloads or checks it.
        /// </summary>
        public static string SourceUrl
        {
            get
            {
                return @"http://fonts.gstatic.com/s/robotomono/v22/L0xuDF4xlVMF-BfR8bXMIhJHg45mwgGEFl0_3vqPQ--5Ip2sSQ.ttf";
            }
        }

        public static string Family
        {
            get
            {
                return "Roboto Mono";
            }
        }

        public static FontStyle Style
        {
            get
            {
                return FontStyle.BoldItalic;
            }
        }

        /// <summary>
        /// 700 is the standard CSS/OpenType weight for bold, matching the BoldItalic style above.
        /// </summary>
        public static int Weight
        {
            get
            {
                return 700;
            }
        }
    }
}
#pragma warning restore 1591

/*
 * Tells whether an image is a 2D or 3D texture, judged only by its Dimension.
 */
using Jallador.Base;
using Jallador.Rendering;
using Microsoft.FSharp.Core;

namespace Jallador.Rendering.Vulkan
{
    [AutoOpen]
    internal static class ImageExtensions
    {
        internal static bool isTexture2DOr3D(Image a)
        {
            switch (a.Dimension)
            {
                case TextureDimension.Texture2D:
                case TextureDimension.Texture3D:
                    return true;
                // Every other dimension value lands here and yields false.
                default:
                    return false;
            }
        }
    }
}

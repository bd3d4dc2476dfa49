using Jallador.Base;
using Microsoft.FSharp.Core;
using System;

namespace Jallador.Rendering.Vulkan
{
    /// <summary>
    /// Lets F# callers use VkFormat.ofType without qualifying it.
    /// </summary>
    [AutoOpen]
    public static class FormatConversions
    {
        public static class VkFormat
        {
            /// <summary>
            /// C# callers apply this F# function with Invoke.
            /// </summary>
            public static FSharpFunc<Type, global::Jallador.Rendering.Vulkan.VkFormat> ofType => RenderingTypes.FormatLookup.ofType;
        }
    }
}

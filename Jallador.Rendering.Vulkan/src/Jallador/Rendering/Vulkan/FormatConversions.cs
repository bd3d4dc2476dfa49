using Jallador.Base;
using Microsoft.FSharp.Core;
using System;

namespace Jallador.Rendering.Vulkan
{
    /// <summary>
    /// Lets F# callers use VkFormat.ofType without qualifying it.
    /// </summary>
    [AutoOpen]
    public static partial class FormatConversions
    {
    }
}

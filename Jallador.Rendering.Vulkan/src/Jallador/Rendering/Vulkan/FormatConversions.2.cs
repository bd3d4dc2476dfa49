using System;
using Jallador.Rendering.Vulkan;
using Microsoft.FSharp.Core;


namespace Jallador.Rendering.Vulkan
{
	[AutoOpen]
	public static class FormatConversions
	{
		public static class VkFormat
		{
			/// <summary>
			/// Fully qualified because this nested class hides the format type's name.
			/// </summary>
			public static FSharpFunc<Type, global::Jallador.Rendering.Vulkan.VkFormat> ofType
			{
				get
				{
					return global::Closures.VkFormatOfType.ofType;
				}
			}
		}
	}
}

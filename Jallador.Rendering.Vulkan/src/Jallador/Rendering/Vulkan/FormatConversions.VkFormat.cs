using System;
using Jallador.Rendering.Vulkan;
using Microsoft.FSharp.Core;


namespace Jallador.Rendering.Vulkan
{
	public static partial class FormatConversions
	{
		public static class VkFormat
		{
			/// <summary>
			/// Fully qualified because this nested class hides the format type's name.
			/// C# callers apply this F# function with Invoke.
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

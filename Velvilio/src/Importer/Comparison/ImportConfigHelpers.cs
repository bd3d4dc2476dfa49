/*
 * Supplies ordering, hashing and equality for ImportConfig over its eight fields, plus a default
 * config. Comparison checks Parallelism, Version, SkipTriangleStrips and BlobDir, then hands over
 * to a Remaining helper for OutputPath, CopyTextures, MaxTextureSize and GenerateMipMaps; the
 * first field that differs decides the result. Each pair of compare methods matches field for
 * field, except that the WithComparer pair uses the caller's IComparer for the optional
 * MaxTextureSize and the plain pair uses GenericComparer. Hashing and equality walk the same eight
 * fields, so configs that compare equal also hash equally.
 */
using Microsoft.FSharp.Core;
using System.Collections;
using System.Diagnostics;

namespace Importer.Comparison
{
	internal static class ImportConfigHelpers
	{
		/// <summary>
		/// Assigned once in the static constructor.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly global::Velvilio.Importer.ImportConfig DefaultConfig;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static int Revision;

		[DebuggerNonUserCode]
		internal static int CompareRemainingFields(global::Velvilio.Importer.ImportConfig @this, global::Velvilio.Importer.ImportConfig obj, int n, Unit unitVar0)
		{
			// The caller has already returned on a negative BlobDir result, so n is zero or
			// positive here; a positive n is passed straight through.
			if (n > 0)
			{
				return n;
			}
			// CompareOrdinal may return any negative or positive int, not just -1 or 1, and that
			// value is returned unchanged.
			int num = string.CompareOrdinal(@this.OutputPath, obj.OutputPath);
			if (num < 0)
			{
				return num;
			}
			if (num > 0)
			{
				return num;
			}
			// Booleans are mapped to 0 or 1, so false orders before true.
			int num2 = (@this.CopyTextures ? 1 : 0).CompareTo(obj.CopyTextures ? 1 : 0);
			if (num2 < 0)
			{
				return num2;
			}
			if (num2 > 0)
			{
				return num2;
			}
			// MaxTextureSize is an F# option; generic comparison orders None before any Some
			// value.
			int num3 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<int>>(LanguagePrimitives.GenericComparer, @this.MaxTextureSize, obj.MaxTextureSize);
			if (num3 < 0)
			{
				return num3;
			}
			if (num3 > 0)
			{
				return num3;
			}
			// The subtraction yields -1, 0 or 1, and CompareTo(0) reduces it to a sign, so false
			// versus true gives -1.
			int num4 = ((@this.GenerateMipMaps ? 1 : 0) - (obj.GenerateMipMaps ? 1 : 0)).CompareTo(0);
			if (num4 < 0)
			{
				return -1;
			}
			return num4;
		}

		[DebuggerNonUserCode]
		internal static int CompareImportConfigs(global::Velvilio.Importer.ImportConfig @this, global::Velvilio.Importer.ImportConfig obj, Unit unitVar0)
		{
			int num = @this.Parallelism.CompareTo(obj.Parallelism);
			int num2 = num;
			if (num < 0)
			{
				return num2;
			}
			if (num2 > 0)
			{
				return num2;
			}
			int num3 = @this.Version.CompareTo(obj.Version);
			num = num3;
			if (num3 < 0)
			{
				return num;
			}
			if (num > 0)
			{
				return num;
			}
			int num4 = (@this.SkipTriangleStrips ? 1 : 0).CompareTo(obj.SkipTriangleStrips ? 1 : 0);
			num3 = num4;
			if (num4 < 0)
			{
				return num3;
			}
			if (num3 > 0)
			{
				return num3;
			}
			int num5 = string.CompareOrdinal(@this.BlobDir, obj.BlobDir);
			num4 = num5;
			if (num5 < 0)
			{
				return num4;
			}
			// Only a zero or positive BlobDir result reaches this call; the helper returns a
			// positive one without checking later fields.
			return CompareRemainingFields(@this, obj, num5, null);
		}

		[DebuggerNonUserCode]
		internal static int CompareRemainingFieldsWithComparer(IComparer comp, global::Velvilio.Importer.ImportConfig @this, global::Velvilio.Importer.ImportConfig objTemp4, int n, Unit unitVar0)
		{
			if (n > 0)
			{
				return n;
			}
			int num = string.CompareOrdinal(@this.OutputPath, objTemp4.OutputPath);
			if (num < 0)
			{
				return num;
			}
			if (num > 0)
			{
				return num;
			}
			int num2 = (@this.CopyTextures ? 1 : 0).CompareTo(objTemp4.CopyTextures ? 1 : 0);
			if (num2 < 0)
			{
				return num2;
			}
			if (num2 > 0)
			{
				return num2;
			}
			// This is the only place the supplied comparer is used.
			int num3 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<int>>(comp, @this.MaxTextureSize, objTemp4.MaxTextureSize);
			if (num3 < 0)
			{
				return num3;
			}
			if (num3 > 0)
			{
				return num3;
			}
			int num4 = (@this.GenerateMipMaps ? 1 : 0).CompareTo(objTemp4.GenerateMipMaps ? 1 : 0);
			if (num4 < 0)
			{
				return -1;
			}
			return num4;
		}

		[DebuggerNonUserCode]
		internal static int CompareImportConfigsWithComparer(IComparer comp, global::Velvilio.Importer.ImportConfig @this, global::Velvilio.Importer.ImportConfig objTemp4, Unit unitVar0)
		{
			int num = @this.Parallelism.CompareTo(objTemp4.Parallelism);
			int num2 = num;
			if (num < 0)
			{
				return num2;
			}
			if (num2 > 0)
			{
				return num2;
			}
			int num3 = @this.Version.CompareTo(objTemp4.Version);
			num = num3;
			if (num3 < 0)
			{
				return num;
			}
			if (num > 0)
			{
				return num;
			}
			int num4 = (@this.SkipTriangleStrips ? 1 : 0).CompareTo(objTemp4.SkipTriangleStrips ? 1 : 0);
			num3 = num4;
			if (num4 < 0)
			{
				return num3;
			}
			if (num3 > 0)
			{
				return num3;
			}
			int num5 = string.CompareOrdinal(@this.BlobDir, objTemp4.BlobDir);
			num4 = num5;
			if (num5 < 0)
			{
				return num4;
			}
			return CompareRemainingFieldsWithComparer(comp, @this, objTemp4, num5, null);
		}

		[DebuggerNonUserCode]
		internal static int GetImportConfigHashCode(IEqualityComparer comp, global::Velvilio.Importer.ImportConfig @this, Unit unitVar0)
		{
			int num = 0;
			// Fields are folded in the reverse of comparison order, each step adding the fixed
			// constant, the field's value and (num<<6)+(num>>2). With GenerateMipMaps true and num
			// 0, the first step gives -1640531527 + 1 + 0 = -1640531526; later sums are left to
			// overflow and wrap.
			num = -1640531527 + ((@this.GenerateMipMaps ? 1 : 0) + ((num << 6) + (num >> 2)));
			num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<int>>(comp, @this.MaxTextureSize) + ((num << 6) + (num >> 2)));
			num = -1640531527 + ((@this.CopyTextures ? 1 : 0) + ((num << 6) + (num >> 2)));
			int num2 = -1640531527;
			string outputPath = @this.OutputPath;
			// A null string contributes 0 instead of throwing.
			int num3 = ((outputPath == null) ? 0 : outputPath.GetHashCode());
			num = num2 + (num3 + ((num << 6) + (num >> 2)));
			num2 = -1640531527;
			outputPath = @this.BlobDir;
			num3 = ((outputPath == null) ? 0 : outputPath.GetHashCode());
			num = num2 + (num3 + ((num << 6) + (num >> 2)));
			num = -1640531527 + ((@this.SkipTriangleStrips ? 1 : 0) + ((num << 6) + (num >> 2)));
			// Version and Parallelism ints are added as they are, without hashing.
			num = -1640531527 + (@this.Version + ((num << 6) + (num >> 2)));
			num = -1640531527 + (@this.Parallelism + ((num << 6) + (num >> 2)));
			return num;
		}

		[DebuggerNonUserCode]
		internal static bool EqualsImportConfig(global::Velvilio.Importer.ImportConfig @this, object obj, IEqualityComparer comp, Unit unitVar0)
		{
			// Anything that is not an ImportConfig, including null, is unequal. The static
			// string.Equals call accepts null on either side, and the comparer is used only for
			// the optional texture size.
			if (obj is global::Velvilio.Importer.ImportConfig importConfig && @this.Parallelism == importConfig.Parallelism && @this.Version == importConfig.Version && @this.SkipTriangleStrips == importConfig.SkipTriangleStrips && string.Equals(@this.BlobDir, importConfig.BlobDir) && string.Equals(@this.OutputPath, importConfig.OutputPath) && @this.CopyTextures == importConfig.CopyTextures && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<int>>(comp, @this.MaxTextureSize, importConfig.MaxTextureSize))
			{
				return @this.GenerateMipMaps == importConfig.GenerateMipMaps;
			}
			return false;
		}

		static ImportConfigHelpers()
		{
			// Built once, before the class is first used. The unnamed arguments are positional, so
			// what they set depends on the ImportConfig constructor's parameter order.
			DefaultConfig = new global::Velvilio.Importer.ImportConfig(2, 128, skipTriangleStrips: true, null, null, copyTextures: false, null, generateMipMaps: true);
		}
	}
}

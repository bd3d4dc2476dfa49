/*
 * Builds a 100-point transfer function over densities 0 to 1, taking colour from the supplied
 * function and opacity by linear interpolation between the given control points.
 */
namespace Velvilio.Volumes.Api;

using Jallador.Volumes;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

public static class TransferUtil
{
	/// <summary>
	/// Assumes arr is sorted by density; the search leaves max at the last point whose density is
	/// at most v, so duplicates resolve rightward.
	/// </summary>
	internal static double interpolateOpacity(Coord[] arr, double v)
	{
		var i0 = arr.Length - 1;
		var min = 0;
		var max = i0;
		while (max >= min)
		{
			var middle = (min + max) / 2;
			var cur = arr[middle];
			if (cur.density > v) max = middle - 1;
			else
			{
				if (cur.density < v) min = middle + 1;
				else
				{
					max = middle;
					min = middle + 1;
				}
			}
		}

		// An empty array or a v below every density gives 0; v at or past the last density gives
		// its opacity.
		if(max < 0) return 0.0;
		if (max == i0) return arr[i0].opacity;

		var a = arr[max];
		var b = arr[max + 1];
		// Equal neighbouring densities would divide by zero, so t falls back to 1.
		var t = b.density == a.density ? 1.0 : (v - a.density) / (b.density - a.density);
		return (1.0 - t) * a.opacity + t * b.opacity;
	}


	public static FSharpList<Coord> resample(FSharpFunc<double, Jallador.Base.C3f> f, FSharpList<Coord> ps)
	{
		var ps1 = ListModule.ToArray(ps);
		return ListModule.Initialize(100, FuncConvert.FromFunc((int i) =>
		{
			// i runs 0 to 99, so v steps from 0 to exactly 1.
			var v = i / 99.0;
			var o = interpolateOpacity(ps1, v);
			return new Coord(v, f.Invoke(v), o);
		}));
	}
}

using System;
using System.IO;
using System.Linq;
using Jallador.Base;
using Microsoft.FSharp.Core;
using Velvilio.Volumes.Api;

/// <summary>What the viewer knows of a dataset besides its file: the text describing it and its value ranges.</summary>
[Serializable]
public sealed record VolumeDescription(FSharpOption<string> DataInfo, DataRanges Ranges);

/// <summary>
/// A dataset of the viewer's folder: a raw volume of 8-bit voxels (NAME.raw), described by the
/// text of NAME.txt beside it if there is one.
/// </summary>
[Serializable]
public sealed record VolumeInfo(string name, string path, VolumeDescription description)
{
    public static VolumeInfo Load(string path)
    {
        var voxels = File.ReadAllBytes(path);
        var counts = new double[256];
        foreach (var v in voxels) counts[v]++;
        int min = voxels.Length == 0 ? 0 : voxels.Min(), max = voxels.Length == 0 ? 0 : voxels.Max();
        var histogram = counts.Select(c => c / Math.Max(1, voxels.Length)).ToArray();
        var ranges = new DataRanges(FSharpOption<double[]>.Some(histogram), (min + max) / 2.0, new Range1d(0, 255), new Range1i(min, max), new Range1d(min, max));
        var text = Path.ChangeExtension(path, ".txt");
        var info = File.Exists(text) ? FSharpOption<string>.Some(File.ReadAllText(text).Trim()) : null;
        return new VolumeInfo(Path.GetFileNameWithoutExtension(path), path, new VolumeDescription(info, ranges));
    }
}

/*
 * Builds VolumeInfo descriptions from files or folders on disk, returning None when the input
 * isn't recognised. A single file is read by its extension through the vgl or vgi parsers.
 * Otherwise its size and sample format are guessed from numbers in its name and its byte length. A
 * folder becomes a stack of slices, one file per slice, and its first file decides between a DICOM
 * series and ordinary images. downsample turns a scale factor into a chain of downsampling steps.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Jallador.Base;
using Microsoft.FSharp.Core;

namespace Jallador.Volumes
{
    public static class VolumeInfoModule
    {
        /// <summary>
        /// Wraps a parser's (path, size, format) result as a raw-file VolumeInfo, so it can be
        /// passed to OptionModule.Map.
        /// </summary>
        private static readonly FSharpFunc<Tuple<string, V3i, PixFormat>, VolumeInfo> rawFromTuple =
            FSharpFunc<Tuple<string, V3i, PixFormat>, VolumeInfo>.FromConverter(
                t => VolumeInfo.NewRaw(t.Item1, t.Item2, t.Item3));

        private static readonly FSharpFunc<object, double> toDouble =
            FSharpFunc<object, double>.FromConverter(o => Convert.ToDouble(o));

        internal static Regex integerRx => Closures.CacheFunctions.DigitsPattern;

        public static FSharpOption<VolumeInfo> tryOfFileInfo(FileInfo info)
        {
            if (!info.Exists)
                return null;

            switch (info.Extension.ToLower())
            {
                case ".vgl":
                    return OptionModule.Map(rawFromTuple, VglParser.tryParse(info.FullName));
                case ".vgi":
                    return OptionModule.Map(rawFromTuple, VgiParser.tryParse(info.FullName));
                default:
                {
                    var path = info.FullName;
                    // Collects every digit run in the file name as an int. A run too large for int
                    // makes int.Parse throw, and that exception is not caught here.
                    var indices = integerRx.Matches(Path.GetFileNameWithoutExtension(path))
                        .Cast<Match>()
                        .Select(m => int.Parse(m.Value))
                        .ToArray();

                    V3i? dimension = null;
                    PixFormat format = null;

                    if (indices.Length >= 3)
                    {
                        // Each window of three consecutive numbers is tried as the x, y and z
                        // size. A window fits when its voxel count divides the file length into 1,
                        // 2 or 4 bytes per voxel. Later fits overwrite earlier ones, so the last
                        // fitting window wins. Example: head_256_256_128.raw with 16,777,216 bytes
                        // has 8,388,608 voxels at 2 bytes each, giving UShortGray.
                        for (var i = 0; i <= indices.Length - 3; i++)
                        {
                            var dim = new V3i(indices, i);
                            var count = (long)dim.X * (long)dim.Y * (long)dim.Z;
                            // Checking count first keeps a 0 in the name from causing a modulo by
                            // zero.
                            if (count > 0L && info.Length % count == 0L)
                            {
                                var pixelSize = info.Length / count;
                                switch (pixelSize)
                                {
                                    case 1L:
                                        format = PixFormat.ByteGray;
                                        dimension = dim;
                                        break;
                                    case 2L:
                                        format = PixFormat.UShortGray;
                                        dimension = dim;
                                        break;
                                    case 4L:
                                        format = PixFormat.FloatGray;
                                        dimension = dim;
                                        break;
                                }
                            }
                        }
                    }

                    if (dimension.HasValue && format != null)
                        return FSharpOption<VolumeInfo>.Some(VolumeInfo.NewRaw(path, dimension.Value, format));
                    return null;
                }
            }
        }

        public static FSharpOption<VolumeInfo> tryOfDirectoryInfo(DirectoryInfo info, string nameRx)
        {
            if (!info.Exists)
                return null;

            // nameRx is tested against bare file names. Matches are then sorted ordinally, so
            // slice10 comes before slice2.
            var r = new Regex(nameRx);
            var files = info.GetFiles()
                .Where(f => r.IsMatch(f.Name))
                .Select(f => f.FullName)
                .OrderBy(Path.GetFileName, StringComparer.Ordinal)
                .ToArray();

            if (files.Length == 0)
                return null;

            try
            {
                // Only the first file's extension and header are read, so every file in the folder
                // is taken to share its format and size.
                var ext = Path.GetExtension(files[0]).ToLower();
                if (ext == ".dcm")
                {
                    var file = files[0];
                    var dicom = EvilDICOM.Core.IO.Reading.DICOMFileReader.Read(file);
                    // 8 or 16 bits per sample map to byte or ushort gray. Any other value throws,
                    // and the catch below turns that into None.
                    var bitsAllocated = Convert.ToInt32(dicom.FindFirst(EvilDICOM.Core.Helpers.TagHelper.BitsAllocated).DData);
                    PixFormat pixelFormat;
                    switch (bitsAllocated)
                    {
                        case 8:
                            pixelFormat = PixFormat.ByteGray;
                            break;
                        case 16:
                            pixelFormat = PixFormat.UShortGray;
                            break;
                        default:
                            throw new Exception($"bad format: {bitsAllocated}");
                    }

                    var rows = Convert.ToInt32(dicom.FindFirst(EvilDICOM.Core.Helpers.TagHelper.Rows).DData);
                    var columns = Convert.ToInt32(dicom.FindFirst(EvilDICOM.Core.Helpers.TagHelper.Columns).DData);

                    // Voxel size takes the two in-plane values from PixelSpacing and the z spacing
                    // from SpacingBetweenSlices.
                    double[] dsizes = Dicom.map<double>(toDouble, dicom.FindFirst(EvilDICOM.Core.Helpers.TagHelper.PixelSpacing).DData_);
                    var zsize = Convert.ToDouble(dicom.FindFirst(EvilDICOM.Core.Helpers.TagHelper.SpacingBetweenSlices).DData);
                    var voxelsize = new V3d(dsizes[0], dsizes[1], zsize);
                    // Depth is the number of matching files, each taken as one slice, kept in the
                    // ordinal order from above.
                    var size = new V3i(columns, rows, files.Length);
                    var binfo = VolumeInfo.NewSlices(files, size, pixelFormat);
                    var volume = VolumeInfo.NewWithVoxelSize(voxelsize, binfo);
                    // This basis keeps the x axis, sends the volume's y axis to world z and sends
                    // its z axis to world -y.
                    return FSharpOption<VolumeInfo>.Some(
                        VolumeInfo.NewWithTrafo(Trafo3d.FromBasis(V3d.IOO, V3d.OOI, -V3d.OIO, V3d.Zero), volume));
                }
                else
                {
                    var file = files[0];
                    var img = PixImage.Create(file, (PixLoadOptions)0x13000000);
                    // Slice size comes from the first image and depth from the file count. The
                    // slices are re-sorted in natural order here, unlike the ordinal order used in
                    // the DICOM branch.
                    var size = new V3i(img.Size, files.Length);
                    var pixelFormat = img.PixFormat;

                    return FSharpOption<VolumeInfo>.Some(
                        VolumeInfo.NewSlices(NaturalOrder.sort(files).ToArray(), size, pixelFormat));
                }
            }
            catch (Exception)
            {
                // Any failure while reading, such as an unsupported bit depth or a file that can't
                // be loaded, yields None.
                return null;
            }
        }

        /// <summary>
        /// Each axis of the target size is f times the source axis, never below 1. Below 0.4 the
        /// method first recurses on 2f, so no single step shrinks a volume by more than a factor of
        /// 2.5. Example: f = 0.25 yields info, then half size, then quarter size. f must be above
        /// zero, since doubling zero never reaches 0.4 and the recursion would not end.
        /// </summary>
        public static VolumeInfo downsample(double f, VolumeInfo info)
        {
            var s = new V3i(
                Math.Max(1.0, f * info.Size.X),
                Math.Max(1.0, f * info.Size.Y),
                Math.Max(1.0, f * info.Size.Z));

            if (f < 0.4)
                return VolumeInfo.NewDownsample(downsample(f * 2.0, info), s);
            else
                return VolumeInfo.NewDownsample(info, s);
        }
    }
}

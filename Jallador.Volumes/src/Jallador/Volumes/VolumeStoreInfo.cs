/*
 * Holds the layout, format and histogram data of a volume store without keeping it open, and opens
 * a store on demand through the openRead function.
 */
using Jallador.Base;
using Microsoft.FSharp.Core;
using System;
using static Jallador.Volumes.VolumeStoreUtils;

namespace Jallador.Volumes
{
    [Serializable]
    public partial class VolumeStoreInfo
    {
        internal FSharpFunc<Unit, VolumeStore> openRead;
        internal string name;
        internal long[] histogram;
        internal VolumeStoreHeader header;
        internal PixFormat pixFormat;
        internal int storeChannels;
        internal int inputChannels;
        internal V3i size;
        internal int border;
        internal V3i realBrickSize;
        internal int levels;
        internal V3i[] levelSizes;
        internal V3i[] levelBrickCount;
        internal FSharpOption<double> otsuThreshold;
        internal FSharpOption<double[]> relativeHistogram;

        public string Name => name;
        public PixFormat PixFormat => pixFormat;
        public int StoreChannels => storeChannels;
        public int InputChannels => inputChannels;
        /// <summary>
        /// Storing more channels than the input had reports true.
        /// </summary>
        public bool MinMaxMipMaps => storeChannels > inputChannels;
        public long[] Histogram => histogram;
        public V3i Size => size;
        public V3i BrickSize => realBrickSize;
        public int Border => border;
        public int Levels => levels;
        /// <summary>
        /// Versions below 2 are never compressed, versions 2 and 3 always are, and from version 4
        /// on the header's Compression field decides.
        /// </summary>
        public bool IsCompressed => header.Version >= 2 && (header.Version >= 4 ? header.Compression != VolumeCompression.None : true);
        public int Version => header.Version;

        public V3i GetSize(int level)
        {
            // Levels are clamped rather than checked: any level at or below 0 gives the full size,
            // and any level at or past levels gives 1x1x1.
            if (level <= 0) return size;
            if (level >= levels) return V3i.III;
            return levelSizes[level];

        }

        public V3i GetBrickCount(int level)
        {
            // Same clamping as GetSize, with level 0 and below reading levelBrickCount[0].
            if (level <= 0) return levelBrickCount[0];
            if (level >= levels) return V3i.III;
            return levelBrickCount[level];
        }

        public double[] GetHistogram(int count)
        {
            var inp = this.HistogramRelative;
            // When more bins are asked for than exist, the relative histogram is returned as is,
            // so the result can be shorter than count.
            if (count > inp.Length)
                return inp;
            else
            {
                // Each output bin sums n input bins, and Math.Min folds any remainder into the
                // last: with 256 inputs and count 10, n is 25 and inputs 250-255 map to 10,
                // clamped to bin 9.
                var n = inp.Length / count;
                var result = new double[count];
                for (int i = 0; i < count; i++)
                {
                    result[i] = 0.0;
                }
                for (int i = 0; i < inp.Length; i++)
                {
                    result[Math.Min(i / n, count - 1)] += inp[i];
                }
                return result;
            }
        }

        /// <summary>
        /// Each call invokes openRead again and so yields a separate store.
        /// </summary>
        public VolumeStore Open() => openRead.Invoke(null);
    }
}

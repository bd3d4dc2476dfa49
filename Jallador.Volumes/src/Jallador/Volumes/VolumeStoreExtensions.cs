/*
 * Adds helpers that create an image in a store's pixel format and read axis-aligned level-0 slices
 * into it, each by fetching a box one voxel thick and mapping the result through a slice writer.
 */
using System.IO;
using System.Threading.Tasks;

using Jallador.Base;
using Microsoft.FSharp.Core;



namespace Jallador.Volumes
{
    public static class VolumeStoreExtensions
    {
        public static PixImage CreatePixImage(this VolumeStore store, V2i size) =>
            PixImage.Create(store.Format, size.X, size.Y);

        /// <summary>
        /// For an X slice the image's X and Y run along the volume's Y and Z, so the box is (1,
        /// width, height).
        /// </summary>
        public static Task<Unit> ReadSliceXAsync(this VolumeStore store, int slice, PixImage dst) =>
            TaskModule.map<VolumeData, Unit>(new Closures.SliceXWriter(dst), store.GetVolumeDataAsync(0, new V3i(slice, 0, 0), new V3i(1, dst.Size.X, dst.Size.Y)));
        public static Task<Unit> ReadSliceYAsync(this VolumeStore store, int slice, PixImage dst) =>
            TaskModule.map<VolumeData, Unit>(new Closures.SliceYWriter(dst), store.GetVolumeDataAsync(0, new V3i(0, slice, 0), new V3i(dst.Size.X, 1, dst.Size.Y)));
        public static Task<Unit> ReadSliceZAsync(this VolumeStore store, int slice, PixImage dst) =>
            TaskModule.map<VolumeData, Unit>(new Closures.SliceZWriter(dst), store.GetVolumeDataAsync(0, new V3i(0, 0, slice), new V3i(dst.Size.X, dst.Size.Y, 1)));
    }
}

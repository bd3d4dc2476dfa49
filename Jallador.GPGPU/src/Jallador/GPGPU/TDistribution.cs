/*
 * Gives read-only static access to the samples held by Storage.SampleStore.
 */
namespace Jallador.GPGPU
{
    #region Disable warnings
    #pragma warning disable 1591
    #endregion

    public static class TDistribution
    {
        public static float[] Data { get => Storage.SampleStore.Samples; }
    }
}

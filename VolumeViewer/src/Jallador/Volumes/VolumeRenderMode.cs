namespace Jallador.Volumes
{
    /// <summary>How the volume is drawn: with the transfer function, or as the iso surface at the threshold.</summary>
    public enum VolumeRenderMode { Plain, Iso }
}

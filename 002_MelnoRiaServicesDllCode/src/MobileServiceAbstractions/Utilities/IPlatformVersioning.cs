namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities
{
    /// <summary>
    /// The installed app's version and build mode, as the platform reports them.
    /// </summary>
    public interface IPlatformVersioning
    {
        string GetMajorVersion();

        string GetMinorVersion();

        string GetMode();
    }
}

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Minimum and critical app builds per platform, as the airline API publishes them.
    /// </summary>
    public class GoApiVersion
    {
        public long androidMinimumVersion { get; set; }

        public long iosMinimumVersion { get; set; }

        public long androidBuildNumber { get; set; }

        public long iosBuildNumber { get; set; }

        public bool androidCriticalBuild { get; set; }

        public bool iosCriticalBuild { get; set; }
    }
}

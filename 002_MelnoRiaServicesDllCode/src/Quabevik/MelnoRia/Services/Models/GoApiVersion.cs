namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Minimum and critical app builds per platform, as the airline API publishes them.
    /// </summary>
    public class GoApiVersion
    {
        public string androidMinimumVersion { get; set; }

        public string iosMinimumVersion { get; set; }

        public string androidBuildNumber { get; set; }

        public string iosBuildNumber { get; set; }

        public bool androidCriticalBuild { get; set; }

        public bool iosCriticalBuild { get; set; }
    }
}

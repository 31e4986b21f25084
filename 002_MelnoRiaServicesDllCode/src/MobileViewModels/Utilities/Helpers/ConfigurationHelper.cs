namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers
{
    /// <summary>
    /// Switches of the app's airline configuration that the services read.
    /// </summary>
    public static class ConfigurationHelper
    {
        /// <summary>
        /// True when APIS ("apps": advance passenger information) is configured, so check-in asks
        /// the server to process it for international journeys.
        /// </summary>
        public static bool HasApps { get; set; } = true;
    }
}

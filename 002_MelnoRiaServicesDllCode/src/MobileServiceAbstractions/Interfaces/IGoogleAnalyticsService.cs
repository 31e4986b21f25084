namespace MelnoRia.Services.DllCode.MobileAbstractions.Interfaces
{
    /// <summary>
    /// Analytics of the platform: records that a page was shown.
    /// </summary>
    public interface IGoogleAnalyticsService
    {
        void TrackAppPage(string pageName);
    }
}

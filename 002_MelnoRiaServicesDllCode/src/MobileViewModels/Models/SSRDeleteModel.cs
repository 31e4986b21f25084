namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// Delete request for the SSR keys chosen on the journeys.
    /// </summary>
    public class SSRDeleteModel
    {
        public JourneyPassengerSSR JourneyPassengerSSR { get; set; }
    }
}

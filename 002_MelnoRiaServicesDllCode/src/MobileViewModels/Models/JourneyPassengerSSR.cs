using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// The SSR keys chosen on a journey for its passengers.
    /// </summary>
    public class JourneyPassengerSSR
    {
        public List<string> SelectedSsrs { get; set; }
    }
}

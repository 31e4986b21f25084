using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// An SSR of one passenger with the legs it applies to.
    /// </summary>
    public class FilteredSSR
    {
        public string PassengerKey { get; set; }

        public string SSRCode { get; set; }

        public List<Leg> FlightKeys { get; set; }
    }
}

using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The SSRs on offer for one journey of the booking, with the journey's market.
    /// </summary>
    public class SsrByJourney
    {
        public string JourneyKey { get; set; }
        public DotRezApi.Models.MarketInformation JourneyDetails { get; set; }
        public List<SsrDetail> Ssrs { get; set; }
    }
}

using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The SSRs on offer for one leg of the booking, with the leg's market.
    /// </summary>
    public class SsrByLeg
    {
        public string LegKey { get; set; }
        public DotRezApi.Models.MarketInformation LegDetails { get; set; }
        public List<SsrDetail> Ssrs { get; set; }
    }
}

using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The SSRs on offer for one segment of the booking, with the segment's market.
    /// </summary>
    public class SsrBySegment
    {
        public string SegmentKey { get; set; }
        public DotRezApi.Models.MarketInformation SegmentDetails { get; set; }
        public List<SsrDetail> Ssrs { get; set; }
    }
}

using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// One segment's seat map as the seat map service answers it, with the passengers' seat fees,
    /// tagged with the journey and segment sell keys it was fetched for.
    /// </summary>
    public class SeatMap
    {
        public SeatMapDetail SeatMapDetail { get; set; }

        public Dictionary<string, PassengerSeatGroupInfo> Fees { get; set; }

        public Dictionary<string, SsrObject> SsrLookup { get; set; }

        public string JourneyKey { get; set; }

        public string SegmentSellKey { get; set; }
    }
}

using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The booking's SSR availability as the API answers it: by journey, by segment and by leg.
    /// </summary>
    public class SsrAvailability
    {
        public List<SsrByJourney> JourneySsrs { get; set; } = new List<SsrByJourney>();
        public List<SsrBySegment> SegmentSsrs { get; set; } = new List<SsrBySegment>();
        public List<SsrByLeg> LegSsrs { get; set; } = new List<SsrByLeg>();
    }
}

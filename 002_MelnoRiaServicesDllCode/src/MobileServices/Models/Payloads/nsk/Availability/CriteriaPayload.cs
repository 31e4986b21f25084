using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Availability
{
    /// <summary>
    /// One search criterion: stations, dates and what to include.
    /// </summary>
    public class CriteriaPayload
    {
        public int Type { get; set; }
        public StationSearchPayload Stations { get; set; }
        public DatesSearchPayload Dates { get; set; }
        public int SsrCollectionsMode { get; set; }
    }
}

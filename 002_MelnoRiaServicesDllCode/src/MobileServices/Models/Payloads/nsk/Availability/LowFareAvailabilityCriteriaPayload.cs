using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Availability
{
    /// <summary>
    /// Stations and dates of one low fare search.
    /// </summary>
    public class LowFareAvailabilityCriteriaPayload
    {
        public List<string> OriginStationCodes { get; set; }
        public List<string> DestinationStationCodes { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}

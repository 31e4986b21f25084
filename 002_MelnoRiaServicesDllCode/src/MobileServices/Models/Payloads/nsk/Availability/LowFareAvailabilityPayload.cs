/*
 * Groups a low-fare availability request: filters, a list of criteria, passengers, codes and a
 * flag for including taxes and fees. Every reference starts null and must be set by the caller.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Availability
{
    /// <summary>
    /// Low fare availability request.
    /// </summary>
    public class LowFareAvailabilityPayload
    {
        public LowFareAvailabilityFilterCriteriaPayload Filters { get; set; }
        public List<LowFareAvailabilityCriteriaPayload> Criteria { get; set; }
        public PassengerSearchPayload Passengers { get; set; }
        public LowFareAvailabilityCodeCriteriaPayload Codes { get; set; }
        public bool IncludeTaxesAndFees { get; set; }
    }
}

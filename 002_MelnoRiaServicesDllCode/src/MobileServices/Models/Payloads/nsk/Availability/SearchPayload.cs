/*
 * Groups an availability search request: passengers, a list of criteria, codes and fare filters.
 * TaxesAndFees is an integer rather than a flag and is 0 when unset.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Availability
{
    /// <summary>
    /// Availability search request.
    /// </summary>
    public class SearchPayload
    {
        public PassengerSearchPayload Passengers { get; set; }
        public List<CriteriaPayload> Criteria { get; set; }
        public CodesSearchPayload Codes { get; set; }
        public FareFiltersSearchPayload FareFilters { get; set; }
        public int TaxesAndFees { get; set; }
    }
}

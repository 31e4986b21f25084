/*
 * Carries the origin and destination station code lists that CriteriaPayload holds as its
 * Stations.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Availability
{
    /// <summary>
    /// Stations of a search criterion.
    /// </summary>
    public class StationSearchPayload
    {
        /// <summary>
        /// Neither list has an initializer, so both stay null until a caller sets them.
        /// </summary>
        public List<string> OriginStationCodes { get; set; }
        public List<string> DestinationStationCodes { get; set; }
    }
}

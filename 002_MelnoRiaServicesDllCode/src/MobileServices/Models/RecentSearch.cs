/*
 * SQLite row for one flight search kept on the device. It holds the route codes and station names,
 * the passenger counts, the trip type and icon, and the search, departure and arrival dates, all
 * keyed by a string Id.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A flight search made before, kept on the device.
    /// </summary>
    public class RecentSearch
    {
        [SQLite.PrimaryKey]
        public string Id { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string OriginStationName { get; set; }
        public string DestinationStationName { get; set; }
        public int AdultCount { get; set; }
        public int ChildCount { get; set; }
        public int InfantCount { get; set; }
        /// <summary>
        /// TotalCount is stored on its own; nothing here derives it from the three counts.
        /// </summary>
        public int TotalCount { get; set; }
        public bool IsRoundTrip { get; set; }
        public string TripTypeIconFont { get; set; }
        public DateTime SearchDateTime { get; set; }
        public DateTime DepartureDate { get; set; }
        public DateTime ArrivalDate { get; set; }
    }
}

using System;
using System.Collections.Generic;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A flight search the user ran, kept in the local database; a multi-city search keeps its
    /// legs in OriginDestinationslst, stored as rows with the same Id.
    /// </summary>
    public class GoRecentSearches
    {
        [PrimaryKey]
        public string Id { get; set; }

        public string Origin { get; set; }

        public string Destination { get; set; }

        public string OriginStationName { get; set; }

        public string DestinationStationName { get; set; }

        public int AdultCount { get; set; }

        public int ChildCount { get; set; }

        public int InfantCount { get; set; }

        public bool IsRoundTrip { get; set; }

        public DateTime SearchDateTime { get; set; }

        public DateTime DepartureDate { get; set; }

        public DateTime ArrivalDate { get; set; }

        public string CurrencyCode { get; set; }

        public string DiscountTypeCode { get; set; }

        public string TripTypeIconFont { get; set; }

        [Ignore]
        public List<OriginDestination> OriginDestinationslst { get; set; } = new List<OriginDestination>();
    }
}

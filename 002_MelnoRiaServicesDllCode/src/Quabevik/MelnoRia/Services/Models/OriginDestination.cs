using System;
using SQLite;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// One leg of a recent search; Id is the Id of the search it belongs to.
    /// </summary>
    public class OriginDestination
    {
        [PrimaryKey, AutoIncrement]
        public int TId { get; set; }

        public string Id { get; set; }

        public string OriginStation { get; set; }

        public string DestinationStation { get; set; }

        public DateTime DepartureDate { get; set; }

        public DateTime ArrivalDate { get; set; }

        public bool IsRoundTrip { get; set; }

        public string TripTypeIconFont { get; set; }
    }
}

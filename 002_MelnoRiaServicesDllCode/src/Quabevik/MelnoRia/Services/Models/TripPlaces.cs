using System;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// One leg of a search: origin, destination and departure date.
    /// </summary>
    public class TripPlaces
    {
        public string OriginStation { get; set; }

        public string DestinationStation { get; set; }

        public DateTime DepartureDate { get; set; }
    }
}

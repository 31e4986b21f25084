/*
 * Maps the GraphQL seat answer onto nested classes, one per JSON level. A caller walks data,
 * booking, journeys, segments, passengerSegment and value to reach each seat item. Any level
 * absent from the answer stays null, so every step of that walk can be null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The GraphQL answer listing the seats bought on the booking: data.booking.journeys[].segments[]
    /// .passengerSegment[].value.seats[].
    /// </summary>
    public class PurchasedSeat
    {
        /// <summary>
        /// Binds the answer's root data object to a Pascal-named property.
        /// </summary>
        [JsonProperty("data")]
        public PurchasedSeatData Data { get; set; }
    }

    public class PurchasedSeatData
    {
        public PurchasedSeatBooking booking { get; set; }
    }

    public class PurchasedSeatBooking
    {
        public List<PurchasedSeatJourney> journeys { get; set; }
    }

    public class PurchasedSeatJourney
    {
        public string journeyKey { get; set; }
        public List<PurchasedSeatSegment> segments { get; set; }
    }

    public class PurchasedSeatSegment
    {
        public string segmentKey { get; set; }
        public List<PurchasedSeatPassengerSegment> passengerSegment { get; set; }
    }

    /// <summary>
    /// One key/value pair of the segment's passengerSegment dictionary, keyed by passenger.
    /// </summary>
    public class PurchasedSeatPassengerSegment
    {
        /// <summary>
        /// The passenger this entry is keyed by; each seat item also carries its own passengerKey.
        /// </summary>
        public string key { get; set; }
        public PurchasedSeatPassengerSegmentValue value { get; set; }
    }

    public class PurchasedSeatPassengerSegmentValue
    {
        public List<PurchasedSeatItem> seats { get; set; }
    }

    public class PurchasedSeatItem
    {
        public string passengerKey { get; set; }
        public string departureStation { get; set; }
        public string arrivalStation { get; set; }
        public string compartmentDesignator { get; set; }
        /// <summary>
        /// Nullable, so a seat with no penalty value stays null instead of reading as 0.
        /// </summary>
        public int? penalty { get; set; }
        public string unitDesignator { get; set; }
        public string unitKey { get; set; }
    }
}

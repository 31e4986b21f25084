namespace MelnoRia.Services.DllCode.MobileViewModels.Models.Booking
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
    using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
    using MelnoRia.Services.DllCode.MobileServices.Models;
    using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
    using MelnoRia.Services.DllCode.MobileServices.Models.Member;
    using Newtonsoft.Json;
    using Journey = MelnoRia.Services.DllCode.MobileViewModels.Models.Journey;

    /// <summary>
    /// Class BookingDetail.
    /// </summary>
    public class BookingDetail
    {

        /// <summary>
        /// Gets or sets the booking date.
        /// </summary>
        public DateTime BookingDate { get; set; }

        /// <summary>
        /// Gets or sets the check-in journeys.
        /// </summary>
        /// <value>The check-in journeys.</value>
        public List<CheckInJourney> CheckInJourneys { get; set; }


        /// <summary>
        /// Plain value with no logic attached.
        /// </summary>
        public DateTime CreatedDate { get; set; }

        public DateTime ModifiedDate { get; set; }

        /// <summary>
        /// Obsolete alias that reads and writes BookingKey, so both names always hold the same
        /// value.
        /// </summary>
        [System.Obsolete("Use Booking Key Instead")]
        public string Key { get => BookingKey; set => BookingKey = value; }

        public string BookingKey { get; set; }

        /// <summary>
        /// Gets or sets the expired date.
        /// </summary>
        /// <value>The expired date.</value>
        public DateTime ExpiredDate { get; set; }

        /// <summary>
        /// Gets or sets the numeric record locator.
        /// </summary>
        /// <value>The numeric record locator.</value>
        public string NumericRecordLocator { get; set; }

        /// <summary>
        /// Gets or sets the record locator.
        /// </summary>
        /// <value>The record locator.</value>
        public string RecordLocator { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public string Status { get; set; }

        /// <summary>
        /// Plain value, separate from BookingDate and CreatedDate.
        /// </summary>
        public DateTime FlightDate { get; set; }

        /// <summary>
        /// Gets or sets from city.
        /// </summary>
        /// <value>From city.</value>
        public string FromCity { get; set; }

        /// <summary>
        /// Gets or sets to city.
        /// </summary>
        /// <value>To city.</value>
        public string ToCity { get; set; }


        /// <summary>
        /// <seealso cref="PaymentStatus"/>
        /// Gets or sets the payment status.
        /// </summary>
        /// <value>The payment status.</value>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public PaymentStatus PaymentStatus { get; set; }


        /// <summary>
        /// Gets or sets the name of the contact.
        /// </summary>
        /// <value>The name of the contact.</value>
        public Contact BookingContact { get; set; }



        /// <summary>
        /// are we  a standard round trip?
        /// </summary>
        [JsonIgnore]
        public bool IsRoundTrip => CheckInJourneys != null && CheckInJourneys.Count>1;



        /// <summary>
        /// Gets or sets the journeys.
        /// </summary>
        /// <value>The journeys.</value>
        public List<Journey> Journeys =>
            this.CheckInJourneys?.Cast<Journey>().ToList();



        /// <summary>
        /// Left out of JSON when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, AddOn> AddOns { get; set; }

        /// <summary>
        /// Left out of JSON when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<MemberBookingPax> Passengers { get; set; }
    }
}

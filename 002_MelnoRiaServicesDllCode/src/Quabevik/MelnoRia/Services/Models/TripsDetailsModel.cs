/*
 * A plain holder: every field is public and is read and written directly, with no checks.
 */
using System;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The trip whose details are shown: booking, contact and the outbound/return times.
    /// </summary>
    public class TripsDetailsModel
    {
        public string recordLocator { get; set; }

        public string LastName { get; set; }

        public string EmailAddress { get; set; }

        public string returnorigin { get; set; }

        public bool IsFutureTrip { get; set; }

        public bool IsReturnFutureTrip { get; set; }

        public bool IsCancelled { get; set; }

        /// <summary>
        /// The four times are non-nullable, so any time not yet set, such as the return leg of a
        /// trip without one, holds default(DateTime), which is DateTime.MinValue.
        /// </summary>
        public DateTime FlightOutboundDepartureDate { get; set; }

        public DateTime FlightOutboundArrivalDate { get; set; }

        public DateTime FlightReturnDepartureDate { get; set; }

        public DateTime FlightReturnArrivalDate { get; set; }
    }
}

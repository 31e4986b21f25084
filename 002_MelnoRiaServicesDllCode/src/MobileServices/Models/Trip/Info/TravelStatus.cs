/*
 * Operating status of one leg as the reservation system returns it: the transport identifier, the
 * operation times, the gates and notes at both ends, the baggage claim and the tail number.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Trip.Info
{
    /// <summary>
    /// The operating status of a leg.
    /// </summary>
    public class TravelStatus
    {
        public TransportationIdentifier Identifier { get; set; }
        public OperationsInformation TravelOperationTimes { get; set; }
        public GateInformation OriginGate { get; set; }
        public GateInformation DestinationGate { get; set; }
        public string OriginNote { get; set; }
        public string DestinationNote { get; set; }
        /// <summary>
        /// The three statuses are plain strings here, while FlightFollowingInfo holds them as enum
        /// values.
        /// </summary>
        public string ArrivalStatus { get; set; }
        public string DepartureStatus { get; set; }
        public string Status { get; set; }
        public string BaggageClaim { get; set; }
        public string TailNumber { get; set; }
    }
}

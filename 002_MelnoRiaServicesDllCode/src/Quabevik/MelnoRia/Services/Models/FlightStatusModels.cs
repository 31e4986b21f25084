/*
 * Models flight status as a tree: a journey holds segments, each segment holds legs, and each leg
 * carries its own origin, destination, status and times. Scheduled, estimated and actual departure
 * and arrival times are nullable and may be absent, unlike Arrival and Departure.
 * TransportationDesignator is aliased to the DotRez API type.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Newtonsoft.Json;
using TransportationDesignator = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.TransportationDesignator;

namespace Quabevik.MelnoRia.Services.Models
{
    public class FlightStatusJourney
    {
        public TransportationDesignator Designator { get; set; }
        public string FlightDesignator { get; set; }
        public int Stops { get; set; }
        public FlightType FlightType { get; set; }
        public string Duration { get; set; }

        public List<FlightSegment> Segments { get; set; }
    }

    public class FlightSegment
    {
        public TransportationDesignator Designator { get; set; }
        public List<FlightLeg> Legs { get; set; }
    }

    public class FlightLeg
    {
        public DateTime Arrival { get; set; }
        public DateTime Departure { get; set; }
        public string Destination { get; set; }
        public string Origin { get; set; }
        public string Status { get; set; }
        public string FlightDesignator { get; set; }
        /// <summary>
        /// Null means that time is not known; Arrival and Departure cannot be null and default to
        /// DateTime.MinValue when unset.
        /// </summary>
        public DateTime? STD { get; set; }
        public DateTime? ETD { get; set; }
        public DateTime? ATD { get; set; }
        public DateTime? STA { get; set; }
        public DateTime? ETA { get; set; }
        public DateTime? ATA { get; set; }
    }

}

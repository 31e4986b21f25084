using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Trip.Info
{
    /// <summary>
    /// A segment of a flight status journey.
    /// </summary>
    public class ItinerarySegment
    {
        public TransportationIdentifier Identifier { get; set; }
        public List<ItineraryLeg> Legs { get; set; }
    }
}

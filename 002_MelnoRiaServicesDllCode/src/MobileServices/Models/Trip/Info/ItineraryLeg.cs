using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Trip.Info
{
    /// <summary>
    /// A leg of a flight status segment.
    /// </summary>
    public class ItineraryLeg
    {
        public TransportationDesignator Designator { get; set; }
        public string Key { get; set; }
    }
}

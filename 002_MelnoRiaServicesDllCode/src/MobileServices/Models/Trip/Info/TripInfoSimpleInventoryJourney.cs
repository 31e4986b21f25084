using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Trip.Info
{
    /// <summary>
    /// A journey of the flight status answer.
    /// </summary>
    public class TripInfoSimpleInventoryJourney
    {
        public List<ItinerarySegment> Segments { get; set; }
        public bool BlockAllActivities { get; set; }
        public bool NotForGeneralUse { get; set; }
    }
}

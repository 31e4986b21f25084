/*
 * Carries one low-fare result for ILowFare: per-passenger fares in a string-keyed dictionary, the
 * booking classes and legs, and times and available count as strings.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A low fare of a day.
    /// </summary>
    public class LowFare : Interfaces.Models.ILowFare
    {
        public Dictionary<string, LowFarePassenger> Passengers { get; set; }
        public List<string> BookingClasses { get; set; }
        public string ArrivalTime { get; set; }
        public string DepartureTime { get; set; }
        public List<LowFareLeg> Legs { get; set; }
        public string AvailableCount { get; set; }
        public string ProductClass { get; set; }
    }
}

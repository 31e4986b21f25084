/*
 * Describes one low-fare option: per-passenger prices keyed by string, booking classes, legs and
 * times. Counts and times are kept as strings.
 */
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Models
{
    public interface ILowFare
    {
        Dictionary<string, LowFarePassenger> Passengers { get; set; }
        List<string> BookingClasses { get; set; }
        string ArrivalTime { get; set; }
        string DepartureTime { get; set; }
        List<LowFareLeg> Legs { get; set; }
        string AvailableCount { get; set; }
        string ProductClass { get; set; }
    }
}

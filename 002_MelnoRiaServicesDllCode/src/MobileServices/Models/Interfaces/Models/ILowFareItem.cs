/*
 * Describes the low fares for one origin, destination and departure date. FareAmount is get-only,
 * so it cannot be assigned through the interface, while TaxesAndFeesAmount can.
 */
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Passengers;

using System;
using System.Collections.Generic;


namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Models
{
    public interface ILowFareItem
    {
        DateTime DepartureDate { get; set; }
        string Destination { get; set; }
        decimal FareAmount { get; }
        decimal TaxesAndFeesAmount { get; set; }
        string Origin { get; set; }
        List<LowFare> LowFares { get; set; }
    }
}

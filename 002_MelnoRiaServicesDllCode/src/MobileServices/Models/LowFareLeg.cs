/*
 * Carries one flight leg of a low-fare result for ILowFareLeg. Times, stations, flight number and
 * carriers are all strings, and CarrierCode and OperatingCarrier are separate fields that can
 * differ.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A leg of a low fare.
    /// </summary>
    public class LowFareLeg : Interfaces.Models.ILowFareLeg
    {
        public string ArrivalTime { get; set; }
        public string DepartureTime { get; set; }
        public string Destination { get; set; }
        public string Origin { get; set; }
        public string FlightNumber { get; set; }
        public string CarrierCode { get; set; }
        public string EquipmentType { get; set; }
        public string OperatingCarrier { get; set; }
    }
}

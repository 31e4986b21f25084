using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// An SSR on offer, with its availability by passenger.
    /// </summary>
    public class SsrDetail
    {
        public string SsrCode { get; set; }
        public string Name { get; set; }
        public int? Available { get; set; }
        public int LimitPerPassenger { get; set; }
        public Dictionary<string, PassengerSsrAvailability> PassengersAvailability { get; set; }
    }
}

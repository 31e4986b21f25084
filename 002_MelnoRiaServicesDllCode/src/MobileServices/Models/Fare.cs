using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A fare of a flight as the app holds it.
    /// </summary>
    public class Fare
    {
        public string SellKey { get; set; }
        public string ProductClass { get; set; }
        public int? RemainingSeats { get; set; }
        public List<PassengerFare> PassengerFares { get; set; }
    }
}

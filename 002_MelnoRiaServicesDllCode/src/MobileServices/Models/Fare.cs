using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A fare of a flight as the app holds it.
    /// </summary>
    public class Fare
    {
        public string SellKey { get; set; }
        [JsonProperty("fareKey")]
        public string Key { get; set; }
        public string ClassOfService { get; set; }
        public string FareClassOfService { get; set; }
        public string ProductClass { get; set; }
        public int? RemainingSeats { get; set; }
        public List<PassengerFare> PassengerFares { get; set; }
    }
}

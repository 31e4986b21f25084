using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads
{
    /// <summary>
    /// Request to sell a bundle to passengers.
    /// </summary>
    public class SellBundleRequest
    {
        public string BundleCode { get; set; }
        public List<string> PassengerKeys { get; set; }
    }
}

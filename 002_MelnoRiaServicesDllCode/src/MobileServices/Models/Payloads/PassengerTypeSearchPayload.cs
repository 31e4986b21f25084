using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads
{
    /// <summary>
    /// A passenger type and its count.
    /// </summary>
    public class PassengerTypeSearchPayload
    {
        public string Type { get; set; }
        public int Count { get; set; }
        public string DiscountCode { get; set; }
    }
}

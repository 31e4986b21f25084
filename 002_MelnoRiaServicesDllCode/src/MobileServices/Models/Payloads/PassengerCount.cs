using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads
{
    /// <summary>
    /// A count of passengers of one type.
    /// </summary>
    public class PassengerCount
    {
        public int Count { get; set; }
        public string PaxType { get; set; }
    }
}

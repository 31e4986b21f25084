using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads
{
    /// <summary>
    /// A journey key with the fare availability key sold on it.
    /// </summary>
    public class KeysPayload
    {
        public string JourneyKey { get; set; }
        public string FareAvailabilityKey { get; set; }
    }
}

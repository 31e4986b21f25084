using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Availability;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads
{
    /// <summary>
    /// Trip sell request: the journey and fare keys chosen, the passengers and currency.
    /// </summary>
    public class AvailabilitySellPayload
    {
        public List<KeysPayload> Keys { get; set; } = new List<KeysPayload>();
        public PassengerSearchPayload Passengers { get; set; }
        public string CurrencyCode { get; set; }
        public string PromotionCode { get; set; }
        public int InfantCount { get; set; }
    }
}

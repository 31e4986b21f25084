using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Availability
{
    /// <summary>
    /// Currency and promotion code of a low fare search.
    /// </summary>
    public class LowFareAvailabilityCodeCriteriaPayload
    {
        public string Currency { get; set; }
        public string PromotionCode { get; set; }
    }
}

using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Availability
{
    /// <summary>
    /// Currency and promotion code of a search.
    /// </summary>
    public class CodesSearchPayload
    {
        public string Currency { get; set; }
        public string PromotionCode { get; set; }
    }
}

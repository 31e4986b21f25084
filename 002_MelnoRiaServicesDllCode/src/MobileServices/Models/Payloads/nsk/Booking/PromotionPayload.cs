using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Booking
{
    /// <summary>
    /// Request to apply a promotion code.
    /// </summary>
    public class PromotionPayload
    {
        public string PromotionCode { get; set; }
    }
}

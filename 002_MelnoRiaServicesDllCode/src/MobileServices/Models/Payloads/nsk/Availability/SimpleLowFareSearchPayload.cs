/*
 * Describes a simple low-fare search between two stations from BeginDate, with an optional
 * EndDate, passengers by type, currency and promotion code. DaysToLeft and DaysToRight are plain
 * counts that are 0 when unset.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Availability
{
    /// <summary>
    /// Simple low fare search request.
    /// </summary>
    public class SimpleLowFareSearchPayload
    {
        public string Origin { get; set; }
        public string Destination { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public List<PassengerTypeSearchPayload> Passengers { get; set; }
        public string CurrencyCode { get; set; }
        public string PromotionCode { get; set; }
        public int DaysToLeft { get; set; }
        public int DaysToRight { get; set; }
    }
}

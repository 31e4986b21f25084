/*
 * Describes a simple availability search with the same fields as SimpleLowFareSearchPayload but
 * without the two day counts. EndDate may be null, in which case no end date is given.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Availability
{
    /// <summary>
    /// Simple availability search request.
    /// </summary>
    public class SimpleSearchPayLoad
    {
        public string Origin { get; set; }
        public string Destination { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public List<PassengerTypeSearchPayload> Passengers { get; set; }
        public string CurrencyCode { get; set; }
        public string PromotionCode { get; set; }
    }
}

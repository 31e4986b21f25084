/*
 * Groups one SeatMapDetailNew with SSR and fee lookups keyed by string, plus journey key and
 * segment sell key strings.
 */
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class SeatMapNew
    { 
        public IDictionary<string, SsrObject> SsrLookup { get; set; }
        public IDictionary<string, PassengerSeatGroupInfo> Fees { get; set; }
        public SeatMapDetailNew SeatMap { get; set; }

        public string JourneyKey { get; set; }

        public string SegmentSellKey { get; set; }
    }
}

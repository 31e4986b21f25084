using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Availability
{
    /// <summary>
    /// Fare filters of a search.
    /// </summary>
    public class FareFiltersSearchPayload
    {
        public List<string> Types { get; set; }
        public int ClassControl { get; set; }
    }
}

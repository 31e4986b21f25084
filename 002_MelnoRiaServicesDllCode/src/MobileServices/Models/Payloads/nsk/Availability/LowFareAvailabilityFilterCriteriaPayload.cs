using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Availability
{
    /// <summary>
    /// Filters of a low fare search.
    /// </summary>
    public class LowFareAvailabilityFilterCriteriaPayload
    {
        public List<string> ProductClasses { get; set; }
    }
}

using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Availability
{
    /// <summary>
    /// Dates of a search criterion.
    /// </summary>
    public class DatesSearchPayload
    {
        public DateTime BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}

using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads;

namespace MelnoRia.Services.Models
{
    /// <summary>
    /// The bundles offered for a journey: each with its code and prices by journey.
    /// </summary>
    public class AvailabilityBundleResponse
    {
        public List<Datum> Data { get; set; }
    }
}

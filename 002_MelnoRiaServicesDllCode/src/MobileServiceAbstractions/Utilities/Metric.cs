using System;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities
{
    /// <summary>
    /// A start or end mark of a timed operation.
    /// </summary>
    public class Metric
    {
        public MetricFlags Flag { get; set; }

        public DateTime Time { get; set; }
    }
}

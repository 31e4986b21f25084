using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// The nests of a leg.
    /// </summary>
    public class LegNests
    {
        public List<LegNest> Items { get; set; }
    }
}

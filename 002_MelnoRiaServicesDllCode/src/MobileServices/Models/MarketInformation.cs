using System;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The market of a leg as the meals screens keep it: its departure date (the leg's STD), if known.
    /// </summary>
    public class MarketInformation
    {
        public DateTime? DepartureDate { get; set; }
    }
}

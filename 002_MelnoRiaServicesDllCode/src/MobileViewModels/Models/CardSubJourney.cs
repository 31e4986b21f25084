using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// One journey's lines on an extras card: its route and label/value pairs.
    /// </summary>
    public class CardSubJourney
    {
        public string SellKey { get; set; }

        public string DepartureStation { get; set; }

        public string ArrivalStation { get; set; }

        public List<KeyValuePair<string, string>> Data { get; set; }
    }
}

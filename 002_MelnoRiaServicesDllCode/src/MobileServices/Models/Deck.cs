using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// One deck of a seat map: its compartments keyed by designator.
    /// </summary>
    public class Deck
    {
        public Dictionary<string, Compartment> compartments { get; set; }
    }
}

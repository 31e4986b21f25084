using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The aircraft's seat map: its name and decks, keyed by deck number.
    /// </summary>
    public class SeatMapDetail
    {
        public string Name { get; set; }

        public Dictionary<string, Deck> Decks { get; set; }
    }
}

using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// One compartment of a deck: its size in grid cells and its units (seats and equipment).
    /// </summary>
    public class Compartment
    {
        public string designator { get; set; }

        public int length { get; set; }

        public int width { get; set; }

        public List<Unit> units { get; set; }
    }
}

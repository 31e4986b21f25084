using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Checked-in passenger counts of the flights asked for, with the seats a flight has.
    /// </summary>
    public class GetPassengerCheckinCountResponse
    {
        public int MaxSeatCount { get; set; }

        public List<int> SegCount { get; set; }
    }
}

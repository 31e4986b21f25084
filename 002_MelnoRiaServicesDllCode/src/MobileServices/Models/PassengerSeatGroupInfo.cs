using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A passenger's seat fee groups on a seat map, keyed by group number.
    /// </summary>
    public class PassengerSeatGroupInfo
    {
        public string PassengerKey { get; set; }

        public Dictionary<short, SeatGroupInfo> Groups { get; set; }
    }
}

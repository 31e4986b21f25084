using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A passenger's seat fee groups on a seat map, keyed by group number.
    /// </summary>
    public class PassengerSeatGroupInfo
    {
        public Dictionary<short, SeatGroupInfo> Groups { get; set; }
    }
}

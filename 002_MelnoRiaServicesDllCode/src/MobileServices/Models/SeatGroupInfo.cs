using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// One seat fee group of a passenger: the group number the seat map units carry and its fees.
    /// </summary>
    public class SeatGroupInfo
    {
        public int Group { get; set; }

        public List<SeatMapFee> Fees { get; set; }
    }
}

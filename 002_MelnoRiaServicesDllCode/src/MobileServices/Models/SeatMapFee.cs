using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A seat fee: its total and the charges it is made of.
    /// </summary>
    public class SeatMapFee
    {
        public string code { get; set; }

        public decimal totalCharges { get; set; }

        public List<ServiceCharge> serviceCharges { get; set; }
    }
}

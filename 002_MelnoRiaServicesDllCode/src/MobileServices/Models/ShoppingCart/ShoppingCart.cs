using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models.ShoppingCart
{
    /// <summary>
    /// What the booking adds up to by journey: passenger groups, bag, seat and cabin upgrade fees, and the bags, seats and cabin upgrades added.
    /// </summary>
    public class ShoppingCart
    {
        public List<PaxGroup> OutboundPassengerGroups { get; set; }
        public List<PaxGroup> ReturnPassengerGroups { get; set; }
        public decimal OutboundBagFeeTotal { get; set; }
        public decimal ReturnBagFeeTotal { get; set; }
        public decimal OutboundSeatFeeTotal { get; set; }
        public decimal ReturnSeatFeeTotal { get; set; }
        public List<List<PassengerSsrAvailability>> BagsAdded { get; set; }
        public List<List<PassengerSeat>> SeatsAdded { get; set; }
        public List<CabinUpgradeAdded> Cabins { get; set; } = new List<CabinUpgradeAdded>();
        public decimal CabinUpgradeFeeTotal { get; set; }
    }
}

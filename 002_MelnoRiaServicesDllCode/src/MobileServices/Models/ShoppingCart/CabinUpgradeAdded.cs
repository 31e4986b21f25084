namespace MelnoRia.Services.DllCode.MobileServices.Models.ShoppingCart
{
    /// <summary>
    /// A cabin upgrade in the cart: the upgrade key, the segment and journey it is on, and its fee.
    /// </summary>
    public class CabinUpgradeAdded
    {
        public string CabinKey { get; set; }
        public string SegmentKey { get; set; }
        public int JourneyIndex { get; set; }
        public decimal Amount { get; set; }
    }
}

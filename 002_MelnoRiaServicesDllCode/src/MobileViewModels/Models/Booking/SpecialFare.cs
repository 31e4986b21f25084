namespace MelnoRia.Services.DllCode.MobileViewModels.Models.Booking
{
    /// <summary>
    /// A special fare applied to a search through its promo code.
    /// </summary>
    public class SpecialFare
    {
        public string PromoCode { get; set; }
    }
}

using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models.nsk
{
    /// <summary>
    /// Class BookingSnapShot.
    /// </summary>
    public class BookingSnapShot
    {
        /// <summary>
        /// Gets or sets the booking.
        /// </summary>
        /// <value>The booking.</value>
        public Models.Booking.Booking Booking { get; set; }

        /// <summary>
        /// Gets or sets the booking detail.
        /// </summary>
        /// <value>The booking detail.</value>
        public BookingDetail BookingDetail { get; set; }

        /// <summary>
        /// Gets or sets the price summary.
        /// </summary>
        /// <value>The price summary.</value>
        public PriceSummary PriceSummary { get; set; }

        /// <summary>
        /// Gets or sets the price breakdown.
        /// </summary>
        /// <value>The price breakdown.</value>
        public MobileServices.Models.Booking.nsk.PriceBreakdown PriceBreakdown { get; set; }

        /// <summary>
        /// Gets or sets the shopping cart.
        /// </summary>
        /// <value>The shopping cart.</value>
        public MobileServices.Models.ShoppingCart.ShoppingCart ShoppingCart { get; set; }
    }
}

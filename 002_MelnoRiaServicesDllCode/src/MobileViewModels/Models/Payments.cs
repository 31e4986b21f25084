using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.Payments;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// The payments made on a booking and what is still owed.
    /// </summary>
    public class Payments
    {
        public List<PaymentOnBooking> items { get; set; } = new List<PaymentOnBooking>();

        public decimal BalanceDue { get; set; }
    }
}

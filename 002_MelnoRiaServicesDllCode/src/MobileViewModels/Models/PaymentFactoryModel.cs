using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.Payments;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// The payment methods the booking may be paid with.
    /// </summary>
    public class PaymentFactoryModel
    {
        public bool ActiveOnly { get; set; }

        public bool InRefundState { get; set; }

        public List<PaymentMethod> PaymentMethods { get; set; } = new List<PaymentMethod>();
    }
}

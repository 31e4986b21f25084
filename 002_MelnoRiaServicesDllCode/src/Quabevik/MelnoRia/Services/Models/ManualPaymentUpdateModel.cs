namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Records a payment made outside the app against a booking.
    /// </summary>
    public class ManualPaymentUpdateModel
    {
        public string recordLocator { get; set; }

        public string bookingId { get; set; }

        public string paymentId { get; set; }

        public string authCode { get; set; }

        public decimal amount { get; set; }

        public string currency { get; set; }
    }
}

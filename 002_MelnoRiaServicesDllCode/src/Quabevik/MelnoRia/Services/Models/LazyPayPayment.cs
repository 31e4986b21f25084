namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Answer of a LazyPay payment.
    /// </summary>
    public class LazyPayPayment
    {
        public string merchantOrderId { get; set; }

        public string status { get; set; }

        public string transactionId { get; set; }
    }
}

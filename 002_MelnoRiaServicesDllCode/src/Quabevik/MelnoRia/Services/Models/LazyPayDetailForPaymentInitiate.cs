namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Who pays and how much, for a LazyPay eligibility check or payment.
    /// </summary>
    public class LazyPayDetailForPaymentInitiate
    {
        public string mobile { get; set; }

        public string email { get; set; }

        public decimal amount { get; set; }

        public string currency { get; set; }

        public string eligibilityResponseId { get; set; }
    }
}

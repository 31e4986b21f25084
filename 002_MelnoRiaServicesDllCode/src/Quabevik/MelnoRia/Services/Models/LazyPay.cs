namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Answer of the LazyPay eligibility check.
    /// </summary>
    public class LazyPay
    {
        public bool txnEligibility { get; set; }

        public string reason { get; set; }

        public string code { get; set; }

        public bool isEligible { get; set; }

        public string eligibilityResponseId { get; set; }
    }
}

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A LazyPay payment waiting for its one-time password.
    /// </summary>
    public class LazyPayOTP
    {
        public string txnRefNo { get; set; }

        public string otp { get; set; }

        public string eligibilityResponseId { get; set; }

        public string mobile { get; set; }
    }
}

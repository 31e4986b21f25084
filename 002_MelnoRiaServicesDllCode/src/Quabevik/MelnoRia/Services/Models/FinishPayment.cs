namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Closes a payment once the gateway has answered.
    /// </summary>
    public class FinishPayment
    {
        public string gst { get; set; }

        public string pnr { get; set; }

        public string location { get; set; }

        public string eligibilityResponseId { get; set; }
    }
}

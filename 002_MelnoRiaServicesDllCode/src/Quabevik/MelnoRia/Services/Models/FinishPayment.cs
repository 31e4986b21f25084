namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Closes a payment once the gateway has answered.
    /// </summary>
    public class FinishPayment
    {
        public string gst { get; set; }
    }
}

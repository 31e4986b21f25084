namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Answer of the airline API to the start of a UPI payment.
    /// </summary>
    public class UPIPaymentInitialResponse
    {
        public bool isSuccess { get; set; }

        public string data { get; set; }
    }
}

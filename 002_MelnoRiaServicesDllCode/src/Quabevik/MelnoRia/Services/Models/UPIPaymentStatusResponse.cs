namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// State of a UPI payment as the gateway reports it.
    /// </summary>
    public class UPIPaymentStatusResponse
    {
        public string status { get; set; }

        public string mihpayid { get; set; }
    }
}

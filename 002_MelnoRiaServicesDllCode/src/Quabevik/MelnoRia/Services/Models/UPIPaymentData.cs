namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The UPI payment under way: the gateway's payment id and the transaction id.
    /// </summary>
    public class UPIPaymentData
    {
        public string MID { get; set; }

        public string TransactionID { get; set; }
    }
}

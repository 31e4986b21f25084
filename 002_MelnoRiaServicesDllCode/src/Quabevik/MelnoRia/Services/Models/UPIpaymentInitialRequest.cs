/*
 * A plain holder for the payer's details and the payment amount; the amount travels as a string,
 * so the caller chooses its number format.
 */
namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Starts a UPI payment for the booking.
    /// </summary>
    public class UPIpaymentInitialRequest
    {
        public string amount { get; set; }

        public string vpa { get; set; }

        public string email { get; set; }

        public string firstName { get; set; }

        public string lastName { get; set; }

        public string mobileNumber { get; set; }

        public string deviceName { get; set; }

        public string ipAddress { get; set; }
    }
}

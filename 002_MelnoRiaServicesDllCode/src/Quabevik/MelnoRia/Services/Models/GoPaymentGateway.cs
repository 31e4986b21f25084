using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A payment gateway and where it may be used.
    /// </summary>
    public class GoPaymentGateway
    {
        public string code { get; set; }

        public bool allowed { get; set; }

        public List<string> supportedCurrencies { get; set; }

        public List<GoSupportedCountries> supportedCountries { get; set; }

        public List<GoAllowedPaymentGateways> paymentTypes { get; set; }

        /// <summary>
        /// Seconds the app waits for a UPI payment to be confirmed.
        /// </summary>
        public int UPITimeOut { get; set; }
    }
}

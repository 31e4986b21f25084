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

        public List<string> supportedCountries { get; set; }

        public List<GoAllowedPaymentGateways> paymentTypes { get; set; }
    }
}

using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A payment type a gateway offers, with the payments allowed under it.
    /// </summary>
    public class GoAllowedPaymentGateways
    {
        public string code { get; set; }

        public bool allowed { get; set; }

        public List<string> supportedCurrencies { get; set; }

        public List<GoAllowedPaymentGateways> allowedPayments { get; set; }

        /// <summary>
        /// The routes the payment may be used on; null when it is not limited by route.
        /// </summary>
        public List<GoSupportedCountries> supportedCountries { get; set; }
    }

    /// <summary>
    /// A route rule of a payment: for journeyType ONWARD, RETURN or ANY, the departure and arrival
    /// country codes it allows ("ANY" for every country).
    /// </summary>
    public class GoSupportedCountries
    {
        public string journeyType { get; set; }

        public List<string> departure { get; set; } = new List<string>();

        public List<string> arrival { get; set; } = new List<string>();
    }
}

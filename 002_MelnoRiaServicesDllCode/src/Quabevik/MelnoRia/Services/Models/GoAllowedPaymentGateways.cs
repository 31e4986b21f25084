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
    }
}

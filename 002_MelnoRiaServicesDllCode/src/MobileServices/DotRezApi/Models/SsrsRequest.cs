namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.Http;

    /// <summary>
    /// Top-level body for adding SSRs. Requests must be set, while ForceWaveOnSell and CurrencyCode
    /// are optional.
    /// </summary>
    public class SsrsRequest
    {
        /// <summary>
        /// Initializes a new instance of the SsrsRequest class.
        /// </summary>
        public SsrsRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SsrsRequest class.
        /// </summary>
        public SsrsRequest(IList<SsrsByType> requests, bool? forceWaveOnSell = default(bool?), string currencyCode = default(string))
        {
            Requests = requests;
            ForceWaveOnSell = forceWaveOnSell;
            CurrencyCode = currencyCode;
        }

        /// <summary>
        /// Gets or sets the list of SSR requests by SSR type (this may or may
        /// not be the same as the markets on the journeys.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "requests")]
        public IList<SsrsByType> Requests { get; set; }

        /// <summary>
        /// Gets or sets the flag to at-sell SSRs - even if inclusive
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "forceWaveOnSell")]
        public bool? ForceWaveOnSell { get; set; }

        /// <summary>
        /// Gets or sets the currency by which to add the booking SSRs.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null Requests throws, but an empty list passes and adds nothing.
            if (Requests == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "Requests");
            }
            if (Requests != null)
            {
                // Each group is validated before CurrencyCode, so a bad group is reported ahead of
                // a bad currency.
                foreach (var element in Requests)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (CurrencyCode != null)
            {
                // A set CurrencyCode may hold at most 3 characters. For example, "USD" passes and
                // "USDX" throws.
                if (CurrencyCode.Length > 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "CurrencyCode", 3);
                }
                if (CurrencyCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "CurrencyCode", 0);
                }
            }
        }
    }
}

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Object representing the list of ssrKeys to sell (or remove) as well as any modifiers
    /// for a sell or removal of a set of SSRs
    /// </summary>
    public class SsrByKeysRequest
    {
        /// <summary>
        /// Initializes a new instance of the SsrByKeysRequest class.
        /// </summary>
        public SsrByKeysRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SsrByKeysRequest class.
        /// </summary>
        public SsrByKeysRequest(System.Collections.Generic.IList<SsrByKeyRequest> keys, bool? forceWaveOnSell = default(bool?), string currencyCode = default(string), SsrByKeysRequestOptimizationInputParameters optimizationInputParameters = default(SsrByKeysRequestOptimizationInputParameters))
        {
            Keys = keys;
            ForceWaveOnSell = forceWaveOnSell;
            CurrencyCode = currencyCode;
            OptimizationInputParameters = optimizationInputParameters;
        }

        [JsonProperty(PropertyName = "keys")]
        public System.Collections.Generic.IList<SsrByKeyRequest> Keys { get; set; }

        [JsonProperty(PropertyName = "forceWaveOnSell")]
        public bool? ForceWaveOnSell { get; set; }

        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        [JsonProperty(PropertyName = "optimizationInputParameters")]
        public SsrByKeysRequestOptimizationInputParameters OptimizationInputParameters { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Keys must be non-null, but an empty list passes. Null entries are skipped.
            if (Keys == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Keys");
            }
            if (Keys != null)
            {
                foreach (var element in Keys)
                {
                    if (element != null)
                    {
                        // Each key validates itself, so one bad SsrKey or Count fails the whole
                        // request.
                        element.Validate();
                    }
                }
            }
            if (CurrencyCode != null)
            {
                // CurrencyCode is optional, and a non-null code longer than 3 characters throws.
                if (CurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CurrencyCode", 3);
                }
                if (CurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CurrencyCode", 0);
                }
            }
        }
    }
}

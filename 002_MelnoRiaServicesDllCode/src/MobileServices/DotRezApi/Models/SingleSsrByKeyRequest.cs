namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Modifiers for selling or removing one SSR. Every field is optional.
    /// </summary>
    public class SingleSsrByKeyRequest
    {
        /// <summary>
        /// Initializes a new instance of the SingleSsrByKeyRequest class.
        /// </summary>
        public SingleSsrByKeyRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SingleSsrByKeyRequest class.
        /// </summary>
        /// <param name="currencyCode">The ISO currency code for the amounts of the &lt;SSRType&gt;(C,,api-post-sell-ssr,C,b7ed9a5148fd432b8af9fde07accb990,,22,SSRType)
        /// items&lt;/SSRType&gt;. If not present it will be defaulted to the currency of the
        /// market</param>
        /// <param name="optimizationInputParameters">Optimization constraints that can be placed on the selling of these ancillaries Note
        /// that removal of prereq SSRs from the Booking may result  in linked Journeys or Legs
        /// being removed</param>
        /// <param name="count">Number of items to either sell or remove, NOTE:  To remove from a record locator
        /// the only supported value is - 1    Moved from JourneyLevelSSRs</param>
        /// <param name="note">A short textual note that is placed on the ancillary item  Moved from JourneyLevelSSRs</param>
        /// <param name="forceWaveOnSell">Used to determine if Waves need to be applied to the items being sold,  if not
        /// supplied defaults to false</param>
        public SingleSsrByKeyRequest(int? count = default(int?), string note = default(string), bool? forceWaveOnSell = default(bool?), string currencyCode = default(string), SingleSsrByKeyRequestOptimizationInputParameters optimizationInputParameters = default(SingleSsrByKeyRequestOptimizationInputParameters))
        {
            // The constructor doc mentions -1 for removal, but Validate rejects any Count below 1.
            Count = count;
            Note = note;
            ForceWaveOnSell = forceWaveOnSell;
            CurrencyCode = currencyCode;
            OptimizationInputParameters = optimizationInputParameters;
        }

        [JsonProperty(PropertyName = "count")]
        public int? Count { get; set; }

        [JsonProperty(PropertyName = "note")]
        public string Note { get; set; }

        [JsonProperty(PropertyName = "forceWaveOnSell")]
        public bool? ForceWaveOnSell { get; set; }

        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        [JsonProperty(PropertyName = "optimizationInputParameters")]
        public SingleSsrByKeyRequestOptimizationInputParameters OptimizationInputParameters { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Count is nullable, so null makes both comparisons false and passes. Otherwise it
            // must be between 1 and 32767: 0 throws and 32768 throws.
            if (Count > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "Count", 32767);
            }
            if (Count < 1)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "Count", 1);
            }
            // A null currency code is allowed and goes out unset. A non-null code longer than 3
            // characters throws.
            if (CurrencyCode != null)
            {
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

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class RegionRate
    {
        /// <summary>
        /// Initializes a new instance of the RegionRate class.
        /// </summary>
        public RegionRate()
        {
          // This constructor leaves RegionCode null, which makes Validate throw until it is set.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the RegionRate class.
        /// </summary>
        /// <param name="regionCode">Transaction to be processed will use the
        /// item passed in here.</param>
        /// <param name="currencyCode">Transaction to be processed will use the
        /// item passed in here.</param>
        public RegionRate(string regionCode, string currencyCode = null, double? rateAmount = default(double?), long? regionFeeId = default(long?), long? regionRateId = default(long?), string regionType = null)
        {
            // RegionCode is the only required argument, yet it is not checked here; Validate
            // enforces it.
            CurrencyCode = currencyCode;
            RateAmount = rateAmount;
            RegionCode = regionCode;
            RegionFeeId = regionFeeId;
            RegionRateId = regionRateId;
            RegionType = regionType;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "rateAmount")]
        public double? RateAmount { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "regionCode")]
        public string RegionCode { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "regionFeeId")]
        public long? RegionFeeId { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "regionRateId")]
        public long? RegionRateId { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "regionType")]
        public string RegionType { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The null check comes first, so a missing RegionCode is reported as CannotBeNull
            // rather than a length error.
            if (RegionCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "RegionCode");
            }
            // CurrencyCode allows at most 3 characters; null is accepted.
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
            // After the null check above this condition is always true; it then enforces the
            // 5-character limit.
            if (RegionCode != null)
            {
                if (RegionCode.Length > 5)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "RegionCode", 5);
                }
                if (RegionCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "RegionCode", 0);
                }
            }
        }
    }
}

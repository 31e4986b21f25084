namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Commission rate, checked before sending: the code is required with at most 8 characters, and
    /// the name has at most 64 characters.
    /// </summary>
    public class CommissionRate
    {
        /// <summary>
        /// Initializes a new instance of the CommissionRate class.
        /// </summary>
        public CommissionRate()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CommissionRate class.
        /// </summary>
        public CommissionRate(string commissionRateCode, string name = default(string), bool? inActive = default(bool?))
        {
            this.CommissionRateCode = commissionRateCode;
            this.Name = name;
            this.InActive = inActive;
        }

        /// <summary>
        /// Gets or sets commissionRateCode
        /// </summary>
        [JsonProperty(PropertyName = "commissionRateCode")]
        public string CommissionRateCode { get; set; }

        /// <summary>
        /// Gets or sets name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets inActive
        /// </summary>
        [JsonProperty(PropertyName = "inActive")]
        public bool? InActive { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The null check comes first, so that the length checks below always run on a non-null
            // code.
            if (this.CommissionRateCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CommissionRateCode");
            }

            if (this.CommissionRateCode != null)
            {
                if (this.CommissionRateCode.Length > 8)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CommissionRateCode", 8);
                }
                // A string length is never negative, so this minimum of 0 can never fail. In
                // practice only the maximum limits the code.
                if (this.CommissionRateCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CommissionRateCode", 0);
                }
            }
            // Name is optional, and null skips its checks. For example, a 65-character name throws
            // MaxLength with the value 64.
            if (this.Name != null)
            {
                if (this.Name.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Name", 64);
                }
                if (this.Name.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Name", 0);
                }
            }
        }
    }
}

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Class to provide the availability of SSRs in Leg .
    /// </summary>
    public partial class LegSsr
    {
        /// <summary>
        /// Initializes a new instance of the LegSsr class.
        /// </summary>
        public LegSsr()
        {
          // All properties start null. Available then stays null unless the second constructor or
          // deserialization sets it.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LegSsr class.
        /// </summary>
        /// <param name="ssrNestCode">Max length = 4</param>
        public LegSsr(int? available = default(int?), string ssrNestCode = default(string), int? lid = default(int?), int? sold = default(int?), int? unitSold = default(int?))
        {
            // Available has a private setter, so this constructor is the only way outside
            // deserialization to give it a value.
            Available = available;
            SsrNestCode = ssrNestCode;
            Lid = lid;
            Sold = sold;
            UnitSold = unitSold;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets seats still available for sell.
        /// </summary>
        [JsonProperty(PropertyName = "available")]
        public int? Available { get; private set; }

        /// <summary>
        /// SsrNestCode is limited to four characters by Validate. A null value is accepted.
        /// </summary>
        [JsonProperty(PropertyName = "ssrNestCode")]
        public string SsrNestCode { get; set; }

        /// <summary>
        /// Gets or sets used to indicate the direction of the leg.
        /// </summary>
        [JsonProperty(PropertyName = "lid")]
        public int? Lid { get; set; }

        /// <summary>
        /// Gets or sets seat count on the leg.
        /// </summary>
        [JsonProperty(PropertyName = "sold")]
        public int? Sold { get; set; }

        /// <summary>
        /// Gets or sets indicate the number of SSRs that have been associated with
        /// passengers.
        /// </summary>
        [JsonProperty(PropertyName = "unitSold")]
        public int? UnitSold { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only SsrNestCode is checked. The counts Available, Sold and UnitSold may be null or
            // any integer, including negative.
            if (SsrNestCode != null)
            {
                if (SsrNestCode.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "SsrNestCode", 4);
                }
                if (SsrNestCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "SsrNestCode", 0);
                }
            }
        }
    }
}

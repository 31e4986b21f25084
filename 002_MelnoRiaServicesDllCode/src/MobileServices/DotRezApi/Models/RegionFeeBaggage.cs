namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class RegionFeeBaggage
    {
        /// <summary>
        /// Initializes a new instance of the RegionFeeBaggage class.
        /// </summary>
        public RegionFeeBaggage()
        {
          // This type has no Validate method; the divisors are not checked for zero or negative
          // values.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the RegionFeeBaggage class.
        /// </summary>
        public RegionFeeBaggage(int? weightDivisorKgs = default(int?), int? weightDivisorLbs = default(int?))
        {
            // Both divisors are nullable, so a missing value stays null instead of 0.
            WeightDivisorKgs = weightDivisorKgs;
            WeightDivisorLbs = weightDivisorLbs;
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
        [JsonProperty(PropertyName = "weightDivisorKgs")]
        public int? WeightDivisorKgs { get; set; }

        /// <summary>
        /// Gets or sets transaction to be processed will use the item passed
        /// in here.
        /// </summary>
        [JsonProperty(PropertyName = "weightDivisorLbs")]
        public int? WeightDivisorLbs { get; set; }

    }
}

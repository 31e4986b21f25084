namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the AddUnitConfig class
    /// </summary>
    public partial class AddUnitConfig
    {
        public AddUnitConfig() { }

        public AddUnitConfig(string collectedCurrencyCode = default(string), bool? waiveFee = default(bool?), string inventoryControl = default(string), bool? ignoreSeatSsrs = default(bool?))
        {
            CollectedCurrencyCode = collectedCurrencyCode;
            WaiveFee = waiveFee;
            InventoryControl = inventoryControl;
            IgnoreSeatSsrs = ignoreSeatSsrs;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the CollectedCurrencyCode value.
        /// </summary>
        [JsonProperty(PropertyName = "collectedCurrencyCode")]
        public string CollectedCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the WaiveFee value.
        /// </summary>
        [JsonProperty(PropertyName = "waiveFee")]
        public bool? WaiveFee { get; set; }

        /// <summary>
        /// Gets or sets the InventoryControl value.
        /// </summary>
        [JsonProperty(PropertyName = "inventoryControl")]
        public string InventoryControl { get; set; }

        /// <summary>
        /// Gets or sets the IgnoreSeatSsrs value.
        /// </summary>
        [JsonProperty(PropertyName = "ignoreSeatSsrs")]
        public bool? IgnoreSeatSsrs { get; set; }

        /// <summary>
        /// Validate the object. <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        /// </summary>
        public virtual void Validate()
        {
            // CollectedCurrencyCode is optional but may hold at most three characters, so "USD"
            // passes and "USDX" fails; an empty string passes.
            if (CollectedCurrencyCode != null)
            {
                if (CollectedCurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CollectedCurrencyCode", 3);
                }
                if (CollectedCurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CollectedCurrencyCode", 0);
                }
            }
        }
    }
}

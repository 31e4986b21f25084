namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the Amount class
    /// </summary>
    public partial class Amount
    {
        public Amount() { }

        /// <summary>
        /// Both values are nullable, so an absent amount stays null rather than becoming zero.
        /// </summary>
        public Amount(double? value = default(double?), double? total = default(double?))
        {
            Value = value;
            Total = total;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the Value value.
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public double? Value { get; set; }

        /// <summary>
        /// Gets or sets the Total value.
        /// </summary>
        [JsonProperty(PropertyName = "total")]
        public double? Total { get; set; }

    }
}

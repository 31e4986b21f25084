namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the AddOnCharge class
    /// </summary>
    public partial class AddOnCharge
    {
        public AddOnCharge() { }

        /// <summary>
        /// Amount is a nullable double, so a missing charge amount stays null rather than becoming
        /// 0, and double arithmetic on it can show binary rounding.
        /// </summary>
        public AddOnCharge(string type = default(string), string code = default(string), string ticketCode = default(string), string collection = default(string), string currencyCode = default(string), double? amount = default(double?), string details = default(string))
        {
            Type = type;
            Code = code;
            TicketCode = ticketCode;
            Collection = collection;
            CurrencyCode = currencyCode;
            Amount = amount;
            Details = details;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the Type value.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the Code value.
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the TicketCode value.
        /// </summary>
        [JsonProperty(PropertyName = "ticketCode")]
        public string TicketCode { get; set; }

        /// <summary>
        /// Gets or sets the Collection value.
        /// </summary>
        [JsonProperty(PropertyName = "collection")]
        public string Collection { get; set; }

        /// <summary>
        /// Gets or sets the CurrencyCode value.
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the Amount value.
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }

        /// <summary>
        /// Gets or sets the Details value.
        /// </summary>
        [JsonProperty(PropertyName = "details")]
        public string Details { get; set; }

    }
}

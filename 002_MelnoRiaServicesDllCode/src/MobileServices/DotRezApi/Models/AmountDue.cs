namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the AmountDue class
    /// </summary>
    public partial class AmountDue
    {
        public AmountDue() { }

        /// <summary>
        /// PreTax, Tax and Total are carried as given; nothing here checks that PreTax plus Tax
        /// equals Total.
        /// </summary>
        public AmountDue(double? preTax = default(double?), double? tax = default(double?), double? total = default(double?))
        {
            PreTax = preTax;
            Tax = tax;
            Total = total;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the PreTax value.
        /// </summary>
        [JsonProperty(PropertyName = "preTax")]
        public double? PreTax { get; set; }

        /// <summary>
        /// Gets or sets the Tax value.
        /// </summary>
        [JsonProperty(PropertyName = "tax")]
        public double? Tax { get; set; }

        /// <summary>
        /// Gets or sets the Total value.
        /// </summary>
        [JsonProperty(PropertyName = "total")]
        public double? Total { get; set; }

    }
}

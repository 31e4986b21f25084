namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the AddOnOrderSummary class
    /// </summary>
    public partial class AddOnOrderSummary
    {
        public AddOnOrderSummary() { }

        /// <summary>
        /// Total, Held and Charged are independent nullable doubles; nothing here enforces a
        /// relation between them, such as Held plus Charged equalling Total.
        /// </summary>
        public AddOnOrderSummary(double? total = default(double?), double? held = default(double?), double? charged = default(double?), string supplierCode = default(string), System.DateTime? beginDate = default(System.DateTime?), string beginLocation = default(string), System.DateTime? endDate = default(System.DateTime?), string endLocation = default(string), string externalReference = default(string), string description = default(string))
        {
            Total = total;
            Held = held;
            Charged = charged;
            SupplierCode = supplierCode;
            BeginDate = beginDate;
            BeginLocation = beginLocation;
            EndDate = endDate;
            EndLocation = endLocation;
            ExternalReference = externalReference;
            Description = description;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the Total value.
        /// </summary>
        [JsonProperty(PropertyName = "total")]
        public double? Total { get; set; }

        /// <summary>
        /// Gets or sets the Held value.
        /// </summary>
        [JsonProperty(PropertyName = "held")]
        public double? Held { get; set; }

        /// <summary>
        /// Gets or sets the Charged value.
        /// </summary>
        [JsonProperty(PropertyName = "charged")]
        public double? Charged { get; set; }

        /// <summary>
        /// Gets or sets the SupplierCode value.
        /// </summary>
        [JsonProperty(PropertyName = "supplierCode")]
        public string SupplierCode { get; set; }

        /// <summary>
        /// Gets or sets the BeginDate value.
        /// </summary>
        [JsonProperty(PropertyName = "beginDate")]
        public System.DateTime? BeginDate { get; set; }

        /// <summary>
        /// Gets or sets the BeginLocation value.
        /// </summary>
        [JsonProperty(PropertyName = "beginLocation")]
        public string BeginLocation { get; set; }

        /// <summary>
        /// Gets or sets the EndDate value.
        /// </summary>
        [JsonProperty(PropertyName = "endDate")]
        public System.DateTime? EndDate { get; set; }

        /// <summary>
        /// Gets or sets the EndLocation value.
        /// </summary>
        [JsonProperty(PropertyName = "endLocation")]
        public string EndLocation { get; set; }

        /// <summary>
        /// Gets or sets the ExternalReference value.
        /// </summary>
        [JsonProperty(PropertyName = "externalReference")]
        public string ExternalReference { get; set; }

        /// <summary>
        /// Gets or sets the Description value.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

    }
}

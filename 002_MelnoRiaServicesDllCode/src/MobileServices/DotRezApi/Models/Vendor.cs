namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Basic information about a vendor
    /// </summary>
    public partial class Vendor
    {
        /// <summary>
        /// Initializes a new instance of the Vendor class.
        /// </summary>
        public Vendor()
        {
            // Code starts null, so Validate fails until it is set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the Vendor class.
        /// </summary>
        /// <param name="code">Primary key vendor code</param>
        /// <param name="description">Name of the vendor</param>
        /// <param name="currencyCode">Currency code of the vendor</param>
        /// <param name="cultureCode">Primary key code of the cultures
        /// table</param>
        /// <param name="displaySequence">How the vendor should be sorted
        /// relative to other vendors</param>
        /// <param name="active">Flag indicating if the vendor is active
        /// in the reservation system</param>
        /// <param name="externalVendorCode">Unique code sent to external
        /// systems</param>
        /// <param name="minimumAdvancePurchaseDays">Minimum days in
        /// advance the product can be sold to customers</param>
        /// <param name="paymentAction">Possible values include: 'Sell',
        /// 'Commission'</param>
        /// <param name="supplier">Basic information about a vendor
        /// supplier</param>
        public Vendor(string code, string description = default(string), string currencyCode = default(string), string cultureCode = default(string), int? displaySequence = default(int?), bool? active = default(bool?), string externalVendorCode = default(string), int? minimumAdvancePurchaseDays = default(int?), string paymentAction = default(string), Supplier supplier = default(Supplier))
        {
            // Only Code is required; all other fields stay null when omitted and pass validation.
            Code = code;
            Description = description;
            CurrencyCode = currencyCode;
            CultureCode = cultureCode;
            // DisplaySequence and MinimumAdvancePurchaseDays are nullable and unchecked, so zero
            // or negative values pass.
            DisplaySequence = displaySequence;
            Active = active;
            ExternalVendorCode = externalVendorCode;
            MinimumAdvancePurchaseDays = minimumAdvancePurchaseDays;
            PaymentAction = paymentAction;
            Supplier = supplier;
            CustomInit();
        }

        /// <summary>
        /// Partial method to add custom initialization code for this
        /// class. Called at the end of the existing constructor(s).
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets primary key vendor code
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets name of the vendor
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets currency code of the vendor
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets primary key code of the cultures table
        /// </summary>
        [JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }

        /// <summary>
        /// Gets or sets how the vendor should be sorted relative to other
        /// vendors
        /// </summary>
        [JsonProperty(PropertyName = "displaySequence")]
        public int? DisplaySequence { get; set; }

        /// <summary>
        /// Gets or sets flag indicating if the vendor is active in the
        /// reservation system
        /// </summary>
        [JsonProperty(PropertyName = "active")]
        public bool? Active { get; set; }

        /// <summary>
        /// Gets or sets unique code sent to external systems
        /// </summary>
        [JsonProperty(PropertyName = "externalVendorCode")]
        public string ExternalVendorCode { get; set; }

        /// <summary>
        /// Gets or sets minimum days in advance the product can be sold
        /// to customers
        /// </summary>
        [JsonProperty(PropertyName = "minimumAdvancePurchaseDays")]
        public int? MinimumAdvancePurchaseDays { get; set; }

        /// <summary>
        /// Gets or sets possible values include: 'Sell', 'Commission'
        /// </summary>
        [JsonProperty(PropertyName = "paymentAction")]
        public string PaymentAction { get; set; }

        /// <summary>
        /// Gets or sets basic information about a vendor supplier
        /// </summary>
        [JsonProperty(PropertyName = "supplier")]
        public Supplier Supplier { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Code is checked first, so a missing code is reported before any length problem.
            if (Code == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Code");
            }
            if (CurrencyCode != null)
            {
                // Currency code may be up to 3 characters, for example "USD"; "USDX" fails. An
                // empty code passes.
                if (CurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CurrencyCode", 3);
                }
                // Length is never negative, so this check cannot throw.
                if (CurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CurrencyCode", 0);
                }
            }
            if (CultureCode != null)
            {
                // Culture code may be up to 17 characters; 18 fails. Null skips the check.
                if (CultureCode.Length > 17)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CultureCode", 17);
                }
                if (CultureCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CultureCode", 0);
                }
            }
            // Supplier is optional; its own validation runs only when one is present, and only
            // after the vendor's own fields have passed.
            if (Supplier != null)
            {
                Supplier.Validate();
            }
        }
    }
}

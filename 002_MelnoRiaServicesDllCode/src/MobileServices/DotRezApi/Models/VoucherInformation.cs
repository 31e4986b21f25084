namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Basci information about a customer voucher
    /// </summary>
    public partial class VoucherInformation
    {
        /// <summary>
        /// Initializes a new instance of the VoucherInformation class.
        /// </summary>
        public VoucherInformation()
        {
            // No field is required; a voucher with all values null passes Validate.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the VoucherInformation class.
        /// </summary>
        /// <param name="calculatedAmount">Calculation amount for a
        /// miscellaneous voucher generated from a voucher structure</param>
        /// <param name="foreignCurrencyCode">Foreign currency code of the
        /// available amount on the voucher</param>
        /// <param name="voucherKey">Unique identifier of the
        /// voucher</param>
        /// <param name="expiration">Date when the voucher no longer valid
        /// for redemption</param>
        /// <param name="currencyCode">Currency code of the available
        /// amount. If the voucher has been paid, the available amount
        /// represents the amount of funds remaining on the voucher.
        /// Partial uses of the voucher may remain open until the
        /// expiration date or the full balance is taken, inversely, funds
        /// may be added at any point to increase the available amount
        /// until the voucher's expiration date.</param>
        /// <param name="customerNumber">Unique identifier of the
        /// customer</param>
        /// <param name="foreignAmount">Foreign amount on the
        /// voucher</param>
        /// <param name="reference">Number or combination identifying a
        /// specific voucher that has been issued</param>
        /// <param name="amount">Total face value for the voucher</param>
        /// <param name="foreignCalculatedAmount">Complete amount of the
        /// voucher in foreign currency</param>
        /// <param name="type">Code of the voucher configuration. Possible
        /// values include: 'Monetary', 'Miscellaneous'</param>
        /// <param name="configurationCode">Primary key of the voucher
        /// configuration which was used to generate a miscellaneous
        /// voucher</param>
        /// <param name="foreignCalculatededCurrencyCode">Foreign currency
        /// code if foreign redemption is allowed, otherwise null</param>
        /// <param name="password">Required password to redeem the voucher
        /// if defined, otherwise null</param>
        /// <param name="status">The status of the voucher. Possible
        /// values include: 'Active', 'Inactive'</param>
        /// <param name="foreignReversableAmount">Foreign amount available
        /// to reverse on the voucher, not including the currency code of
        /// the reversal available. Foreign reversable amount available
        /// to reverse on the voucher; value will be null if voucher
        /// reverse is disabled</param>
        /// <param name="recordLocator">Record Locator associated with
        /// this voucher</param>
        /// <param name="available">Redemption balance which is the amount
        /// of funds remaining on the voucher, not including the currency
        /// code of the remaining redemption amount</param>
        /// <param name="nameRestriction">Flag indicating if the voucher
        /// requires the first and last name match the passenger that is
        /// issued the redemption amount</param>
        /// <param name="transactions">One to one and one to many voucher
        /// transactions</param>
        /// <param name="firstName">First name of the customer for whom
        /// the voucher is issued</param>
        /// <param name="redeemableAmount">Redemption balance which is the
        /// amount of funds remaining on the voucher, not including the
        /// currency code of the remaining redemption amount</param>
        /// <param name="lastName">Last name of the customer for whom the
        /// voucher is issued</param>
        /// <param name="reversableAmount">Amount available to reverse on
        /// the voucher, not including the currency code of the reversal
        /// available</param>
        /// <param name="personKey">PersonKey of the customer for whom the
        /// voucher is issued</param>
        /// <param name="foreignAvailableCurrencyCode">Foreign currency
        /// code of the available amount on the voucher</param>
        /// <param name="voucherIssuanceKey">Key of the voucher issuance
        /// for which the voucher information is retrieved</param>
        public VoucherInformation(double? calculatedAmount = default(double?), string foreignCurrencyCode = default(string), string voucherKey = default(string), System.DateTime? expiration = default(System.DateTime?), string currencyCode = default(string), string customerNumber = default(string), double? foreignAmount = default(double?), string reference = default(string), double? amount = default(double?), double? foreignCalculatedAmount = default(double?), string type = default(string), string configurationCode = default(string), string foreignCalculatededCurrencyCode = default(string), string password = default(string), string status = default(string), double? foreignReversableAmount = default(double?), string recordLocator = default(string), double? available = default(double?), string nameRestriction = default(string), System.Collections.Generic.IList<VoucherTransaction> transactions = default(System.Collections.Generic.IList<VoucherTransaction>), string firstName = default(string), double? redeemableAmount = default(double?), string lastName = default(string), double? reversableAmount = default(double?), string personKey = default(string), string foreignAvailableCurrencyCode = default(string), string voucherIssuanceKey = default(string))
        {
            // All 27 parameters are optional; an omitted amount stays null, not zero.
            CalculatedAmount = calculatedAmount;
            ForeignCurrencyCode = foreignCurrencyCode;
            VoucherKey = voucherKey;
            Expiration = expiration;
            CurrencyCode = currencyCode;
            CustomerNumber = customerNumber;
            ForeignAmount = foreignAmount;
            Reference = reference;
            Amount = amount;
            ForeignCalculatedAmount = foreignCalculatedAmount;
            Type = type;
            ConfigurationCode = configurationCode;
            // ForeignCalculatededCurrencyCode has no length check, unlike the other currency
            // codes.
            ForeignCalculatededCurrencyCode = foreignCalculatededCurrencyCode;
            Password = password;
            Status = status;
            ForeignReversableAmount = foreignReversableAmount;
            RecordLocator = recordLocator;
            // Available and RedeemableAmount are separate fields and are never compared or kept
            // equal here.
            Available = available;
            // NameRestriction is a string, not a bool, so no true or false form is enforced here.
            NameRestriction = nameRestriction;
            Transactions = transactions;
            FirstName = firstName;
            RedeemableAmount = redeemableAmount;
            LastName = lastName;
            ReversableAmount = reversableAmount;
            PersonKey = personKey;
            ForeignAvailableCurrencyCode = foreignAvailableCurrencyCode;
            VoucherIssuanceKey = voucherIssuanceKey;
            CustomInit();
        }

        /// <summary>
        /// Partial method to add custom initialization code for this
        /// class. Called at the end of the existing constructor(s).
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets calculation amount for a miscellaneous voucher
        /// generated from a voucher structure
        /// </summary>
        [JsonProperty(PropertyName = "calculatedAmount")]
        public double? CalculatedAmount { get; set; }

        /// <summary>
        /// Gets or sets foreign currency code of the available amount on
        /// the voucher
        /// </summary>
        [JsonProperty(PropertyName = "foreignCurrencyCode")]
        public string ForeignCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets unique identifier of the voucher
        /// </summary>
        [JsonProperty(PropertyName = "voucherKey")]
        public string VoucherKey { get; set; }

        /// <summary>
        /// Gets or sets date when the voucher no longer valid for
        /// redemption
        /// </summary>
        [JsonProperty(PropertyName = "expiration")]
        public System.DateTime? Expiration { get; set; }

        /// <summary>
        /// Gets or sets currency code of the available amount. If the
        /// voucher has been paid, the available amount represents the
        /// amount of funds remaining on the voucher. Partial uses of the
        /// voucher may remain open until the expiration date or the full
        /// balance is taken, inversely, funds may be added at any point
        /// to increase the available amount until the voucher's
        /// expiration date.
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets unique identifier of the customer
        /// </summary>
        [JsonProperty(PropertyName = "customerNumber")]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// Gets or sets foreign amount on the voucher
        /// </summary>
        [JsonProperty(PropertyName = "foreignAmount")]
        public double? ForeignAmount { get; set; }

        /// <summary>
        /// Gets or sets number or combination identifying a specific
        /// voucher that has been issued
        /// </summary>
        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets total face value for the voucher
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }

        /// <summary>
        /// Gets or sets complete amount of the voucher in foreign
        /// currency
        /// </summary>
        [JsonProperty(PropertyName = "foreignCalculatedAmount")]
        public double? ForeignCalculatedAmount { get; set; }

        /// <summary>
        /// Gets or sets code of the voucher configuration. Possible
        /// values include: 'Monetary', 'Miscellaneous'
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets primary key of the voucher configuration which
        /// was used to generate a miscellaneous voucher
        /// </summary>
        [JsonProperty(PropertyName = "configurationCode")]
        public string ConfigurationCode { get; set; }

        /// <summary>
        /// Gets or sets foreign currency code if foreign redemption is
        /// allowed, otherwise null
        /// </summary>
        [JsonProperty(PropertyName = "foreignCalculatededCurrencyCode")]
        public string ForeignCalculatededCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets required password to redeem the voucher if
        /// defined, otherwise null
        /// </summary>
        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the status of the voucher. Possible values
        /// include: 'Active', 'Inactive'
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets foreign amount available to reverse on the
        /// voucher, not including the currency code of the reversal
        /// available. Foreign reversable amount available to reverse on
        /// the voucher; value will be null if voucher reverse is disabled
        /// </summary>
        [JsonProperty(PropertyName = "foreignReversableAmount")]
        public double? ForeignReversableAmount { get; set; }

        /// <summary>
        /// Gets or sets record Locator associated with this voucher
        /// </summary>
        [JsonProperty(PropertyName = "recordLocator")]
        public string RecordLocator { get; set; }

        /// <summary>
        /// Gets or sets redemption balance which is the amount of funds
        /// remaining on the voucher, not including the currency code of
        /// the remaining redemption amount
        /// </summary>
        [JsonProperty(PropertyName = "available")]
        public double? Available { get; set; }

        /// <summary>
        /// Gets or sets flag indicating if the voucher requires the first
        /// and last name match the passenger that is issued the
        /// redemption amount
        /// </summary>
        [JsonProperty(PropertyName = "nameRestriction")]
        public string NameRestriction { get; set; }

        /// <summary>
        /// Gets or sets one to one and one to many voucher transactions
        /// </summary>
        [JsonProperty(PropertyName = "transactions")]
        public System.Collections.Generic.IList<VoucherTransaction> Transactions { get; set; }

        /// <summary>
        /// Gets or sets first name of the customer for whom the voucher
        /// is issued
        /// </summary>
        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets redemption balance which is the amount of funds
        /// remaining on the voucher, not including the currency code of
        /// the remaining redemption amount
        /// </summary>
        [JsonProperty(PropertyName = "redeemableAmount")]
        public double? RedeemableAmount { get; set; }

        /// <summary>
        /// Gets or sets last name of the customer for whom the voucher is
        /// issued
        /// </summary>
        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets amount available to reverse on the voucher, not
        /// including the currency code of the reversal available
        /// </summary>
        [JsonProperty(PropertyName = "reversableAmount")]
        public double? ReversableAmount { get; set; }

        /// <summary>
        /// Gets or sets personKey of the customer for whom the voucher is
        /// issued
        /// </summary>
        [JsonProperty(PropertyName = "personKey")]
        public string PersonKey { get; set; }

        /// <summary>
        /// Gets or sets foreign currency code of the available amount on
        /// the voucher
        /// </summary>
        [JsonProperty(PropertyName = "foreignAvailableCurrencyCode")]
        public string ForeignAvailableCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets key of the voucher issuance for which the voucher
        /// information is retrieved
        /// </summary>
        [JsonProperty(PropertyName = "voucherIssuanceKey")]
        public string VoucherIssuanceKey { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Currency checks run before the others, so with several faults the currency code is
            // reported first.
            if (ForeignCurrencyCode != null)
            {
                // Foreign currency code may be up to 3 characters; "EURO" fails and an empty
                // string passes.
                if (ForeignCurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ForeignCurrencyCode", 3);
                }
                // Length is never negative, so this check and every other MinLength check in this
                // method cannot throw.
                if (ForeignCurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ForeignCurrencyCode", 0);
                }
            }
            if (CurrencyCode != null)
            {
                // Same 3-character limit as the foreign code; the two codes are never compared
                // with each other.
                if (CurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CurrencyCode", 3);
                }
                if (CurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CurrencyCode", 0);
                }
            }
            if (Reference != null)
            {
                // Reference may be up to 20 characters; 21 fails.
                if (Reference.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Reference", 20);
                }
                if (Reference.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Reference", 0);
                }
            }
            if (ConfigurationCode != null)
            {
                // Configuration code may be up to 6 characters; 7 fails.
                if (ConfigurationCode.Length > 6)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ConfigurationCode", 6);
                }
                if (ConfigurationCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ConfigurationCode", 0);
                }
            }
            if (RecordLocator != null)
            {
                // Record locator may be up to 12 characters; 13 fails.
                if (RecordLocator.Length > 12)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "RecordLocator", 12);
                }
                if (RecordLocator.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "RecordLocator", 0);
                }
            }
            // A null list is skipped, and so are null entries inside it, so a list of nulls
            // passes.
            if (Transactions != null)
            {
                // Transactions are checked before the names, so a fault in a transaction is
                // reported before an over-long first or last name.
                foreach (var element in Transactions)
                {
                    if (element != null)
                    {
                        // Transactions are validated in list order, and the first failing entry
                        // stops the walk, so later faults go unreported.
                        element.Validate();
                    }
                }
            }
            if (FirstName != null)
            {
                // First name may be up to 64 characters; 65 fails.
                if (FirstName.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "FirstName", 64);
                }
                // FirstName is checked before LastName, so when both are too long only FirstName
                // is reported.
                if (FirstName.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "FirstName", 0);
                }
            }
            if (LastName != null)
            {
                // Last name has the same 64-character limit as first name.
                if (LastName.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "LastName", 64);
                }
                if (LastName.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "LastName", 0);
                }
            }
        }
    }
}

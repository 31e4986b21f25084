using Microsoft.Rest;
using Newtonsoft.Json;
using System;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Voucher Transaction
    /// </summary>
    public partial class VoucherTransaction
    {
        /// <summary>
        /// Initializes a new instance of the VoucherTransaction class.
        /// </summary>
        public VoucherTransaction()
        {
            // Every field is optional, so an instance built here passes Validate with all
            // properties null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the VoucherTransaction class.
        /// </summary>
        /// <param name="voucherTransactionKey">Voucher
        /// Transaction Key</param>
        /// <param name="foreignCurrencyCode">Foreign Currency
        /// Code</param>
        /// <param name="currencyCode">Currency Code</param>
        /// <param name="type">Type</param>
        /// <param name="foreignAmount">Foreign Amount</param>
        /// <param name="amount">Amount</param>
        /// <param name="recordLocator">Record Locator</param>
        public VoucherTransaction(string voucherTransactionKey = default(string), string foreignCurrencyCode = default(string), string currencyCode = default(string), string type = default(string), double? foreignAmount = default(double?), double? amount = default(double?), string recordLocator = default(string))
        {
            VoucherTransactionKey = voucherTransactionKey;
            ForeignCurrencyCode = foreignCurrencyCode;
            CurrencyCode = currencyCode;
            Type = type;
            ForeignAmount = foreignAmount;
            Amount = amount;
            RecordLocator = recordLocator;
            // Keys, type and amounts are passed through unchecked; Validate looks only at the two
            // currency codes.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets voucher Transaction Key
        /// </summary>
        [JsonProperty(PropertyName = "voucherTransactionKey")]
        public string VoucherTransactionKey { get; set; }

        /// <summary>
        /// Gets or sets foreign Currency Code
        /// </summary>
        [JsonProperty(PropertyName = "foreignCurrencyCode")]
        public string ForeignCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets currency Code
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets type
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets foreign Amount
        /// </summary>
        [JsonProperty(PropertyName = "foreignAmount")]
        public double? ForeignAmount { get; set; }

        /// <summary>
        /// Gets or sets amount
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }

        /// <summary>
        /// Gets or sets record Locator
        /// </summary>
        [JsonProperty(PropertyName = "recordLocator")]
        public string RecordLocator { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only lengths are limited; a foreign amount without a foreign currency code, or the
            // reverse, still passes.
            if (ForeignCurrencyCode != null)
            {
                if (ForeignCurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ForeignCurrencyCode", 3);
                }
                if (ForeignCurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ForeignCurrencyCode", 0);
                }
            }
            // The same three-character cap applies to the main currency code; null or empty
            // passes.
            if (CurrencyCode != null)
            {
                if (CurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CurrencyCode", 3);
                }
                if (CurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CurrencyCode", 0);
                }
            }
        }
    }
}

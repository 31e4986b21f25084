using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// An entity holding the attributes to identify payment detail
    /// </summary>
    public class CreditAccount
    {
        /// <summary>
        /// Initializes a new instance of the CreditAccount class.
        /// </summary>
        public CreditAccount()
        {
        }

     
        /// <summary>
        /// Initializes a new instance of the CreditAccount class.
        /// </summary>
        public CreditAccount(string accountReference = default(string), string currencyCode = default(string), double? amount = default(double?), double? foreignAmount = default(double?), string foreignCurrencyCode = default(string))
        {
            // Amounts are nullable, so an unset amount stays null instead of becoming 0.
            AccountReference = accountReference;
            CurrencyCode = currencyCode;
            // Amount and ForeignAmount are stored independently; nothing here links them through a
            // rate or checks that they agree.
            this.Amount = amount;
            ForeignAmount = foreignAmount;
            ForeignCurrencyCode = foreignCurrencyCode;
        }

        /// <summary>
        /// Gets or sets account reference
        /// </summary>
        [JsonProperty(PropertyName = "accountReference")]
        public string AccountReference { get; set; }

        /// <summary>
        /// Gets or sets currency code
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets total amount
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }

        /// <summary>
        /// Gets or sets total amount in foreign currency
        /// </summary>
        [JsonProperty(PropertyName = "foreignAmount")]
        public double? ForeignAmount { get; set; }

        /// <summary>
        /// Gets or sets foreign currency code
        /// </summary>
        [JsonProperty(PropertyName = "foreignCurrencyCode")]
        public string ForeignCurrencyCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Both currency codes are optional. A null code skips its checks, and a non-null code
            // may be at most 3 characters, with an empty string also accepted.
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
            // The foreign currency code follows the same rule, at most 3 characters. It is not
            // required to differ from CurrencyCode.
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
        }
    }
}

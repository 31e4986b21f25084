using Newtonsoft.Json;
using Microsoft.Rest;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class ApplyCreditRequest
    {
        /// <summary>
        /// Initializes a new instance of the ApplyCreditRequest class.
        /// </summary>
        public ApplyCreditRequest()
        {
            // The parameterless constructor leaves the amount at 0 and the currency null, and both
            // pass Validate.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the ApplyCreditRequest class.
        /// </summary>
        /// <param name="amount">Gets or sets the deposit
        /// amount</param>
        /// <param name="currencyCode">Gets or sets the ISO
        /// currency code of the deposit</param>
        public ApplyCreditRequest(double amount, string currencyCode = default(string))
        {
            // The amount is not range-checked, so zero or negative credit passes Validate.
            Amount = amount;
            // CurrencyCode is optional and may be null.
            CurrencyCode = currencyCode;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the deposit amount
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double Amount { get; set; }

        /// <summary>
        /// Gets or sets the ISO currency code of the deposit
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only the currency is checked. A null currency skips the check.
            if (CurrencyCode != null)
            {
                // The limit is 3 characters, so "EUR" passes and "EURO" fails as MaxLength.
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

/*
 * Carries an amount and an optional collected currency code for a fee request, serialized with
 * Newtonsoft under camel-case names. Validate only checks that a non-null currency code is 1 to 3
 * characters.
 */
using System.Runtime;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class FeeRequestBase
    {
        public FeeRequestBase() { }

        /// <summary>
        /// The constructor requires amount, but Amount is a plain double, so the parameterless
        /// constructor leaves it at 0 and Validate never checks it.
        /// </summary>
        public FeeRequestBase(double amount, string collectedCurrencyCode = default(string))
        {
            Amount = amount;
            CollectedCurrencyCode = collectedCurrencyCode;
        }

        [JsonProperty(PropertyName = "amount")]
        public double Amount { get; set; }

        [JsonProperty(PropertyName = "collectedCurrencyCode")]
        public string CollectedCurrencyCode { get; set; }

        public virtual void Validate()
        {
            if (CollectedCurrencyCode != null)
            {
                if (CollectedCurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CollectedCurrencyCode", 3);
                }
                // An empty string fails MinLength 1, while null skips both checks.
                if (CollectedCurrencyCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CollectedCurrencyCode", 1);
                }
            }
        }
    }
}

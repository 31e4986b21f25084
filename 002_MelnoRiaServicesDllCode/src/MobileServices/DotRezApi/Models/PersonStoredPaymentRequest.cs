/*
 * Represents a stored payment method as a JSON request body, with property names mapped by
 * Newtonsoft.Json attributes. Validate checks the object before it is sent and throws the first
 * Microsoft.Rest ValidationException it meets. The checks run in a fixed order: the three required
 * fields are tested for null first, then the lengths of AccountNumber, AccountName and
 * PaymentMethodCode. Optional fields may stay null, and their lengths are checked only when they
 * are set.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using System;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class PersonStoredPaymentRequest
    {
        public PersonStoredPaymentRequest() { }
        /// <summary>
        /// The three fields that Validate requires come first as positional arguments, and the
        /// optional ones default to null. The constructor assigns values without checking them, so
        /// callers still need to run Validate.
        /// </summary>
        public PersonStoredPaymentRequest(string accountNumber, string paymentMethodType, string paymentMethodCode, string accountName = default(string), DateTime? expiration = default(DateTime?), bool? defaultProperty = default(bool?))
        {
            AccountNumber = accountNumber;
            PaymentMethodType = paymentMethodType;
            AccountName = accountName;
            Expiration = expiration;
            PaymentMethodCode = paymentMethodCode;
            DefaultProperty = defaultProperty;
        }

        [JsonProperty(PropertyName = "accountNumber")]
        public string AccountNumber { get; set; }
        [JsonProperty(PropertyName = "paymentMethodType")]
        public string PaymentMethodType { get; set; }
        [JsonProperty(PropertyName = "accountName")]
        public string AccountName { get; set; }
        [JsonProperty(PropertyName = "expiration")]
        public DateTime? Expiration { get; set; }
        [JsonProperty(PropertyName = "paymentMethodCode")]
        public string PaymentMethodCode { get; set; }
        /// <summary>
        /// The JSON key is "default", which is a C# keyword, so the property has another name and
        /// the attribute maps it back to the key.
        /// </summary>
        [JsonProperty(PropertyName = "default")]
        public bool? DefaultProperty { get; set; }

        public virtual void Validate()
        {
            // The null checks come before any length check, so a missing required field is
            // reported as CannotBeNull and not under a length rule.
            if (AccountNumber == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "AccountNumber");
            }
            if (PaymentMethodType == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "PaymentMethodType");
            }
            if (PaymentMethodCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "PaymentMethodCode");
            }
            if (AccountNumber != null)
            {
                // At most 34 characters are allowed, so a 35-character account number throws
                // MaxLength with the limit 34.
                if (AccountNumber.Length > 34)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "AccountNumber", 34);
                }
                if (AccountNumber.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "AccountNumber", 0);
                }
            }
            if (AccountName != null)
            {
                // A name of up to 64 characters is accepted, and a null name skips this block.
                if (AccountName.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "AccountName", 64);
                }
                if (AccountName.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "AccountName", 0);
                }
            }
            if (PaymentMethodCode != null)
            {
                // PaymentMethodCode must have 1 or 2 characters: "" fails the MinLength check
                // below, and "ABC" fails here with the limit 2.
                if (PaymentMethodCode.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "PaymentMethodCode", 2);
                }
                if (PaymentMethodCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "PaymentMethodCode", 1);
                }
            }
        }
    }
}

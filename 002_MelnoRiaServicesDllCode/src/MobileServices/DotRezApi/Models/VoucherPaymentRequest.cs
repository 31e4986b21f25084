using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Voucher Payment Request
    /// </summary>
    public partial class VoucherPaymentRequest
    {
        /// <summary>
        /// Initializes a new instance of the VoucherPaymentRequest class.
        /// </summary>
        public VoucherPaymentRequest()
        {
            // Calling Validate on an instance from this constructor throws at once, since
            // ReferenceCode and PaymentMethodCode start null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the VoucherPaymentRequest class.
        /// </summary>
        /// <param name="referenceCode">Reference Code Property</param>
        /// <param name="paymentMethodCode">Payment Method Code</param>
        /// <param name="currencyCode">Currency Code</param>
        /// <param name="amount">Amount</param>
        public VoucherPaymentRequest(string referenceCode, string paymentMethodCode, string currencyCode = default(string), double? amount = default(double?))
        {
            ReferenceCode = referenceCode;
            CurrencyCode = currencyCode;
            PaymentMethodCode = paymentMethodCode;
            // Amount is optional and has no range check in Validate, so zero or negative values
            // are not rejected here.
            Amount = amount;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets reference Code Property
        /// </summary>
        [JsonProperty(PropertyName = "referenceCode")]
        public string ReferenceCode { get; set; }

        /// <summary>
        /// Gets or sets currency Code
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets payment Method Code
        /// </summary>
        [JsonProperty(PropertyName = "paymentMethodCode")]
        public string PaymentMethodCode { get; set; }

        /// <summary>
        /// Gets or sets amount
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Reference and payment method codes are required; the null checks run before their
            // length checks.
            if (ReferenceCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ReferenceCode");
            }
            if (PaymentMethodCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "PaymentMethodCode");
            }
            // A reference code must be one to twenty characters, so an empty string throws even
            // though it is not null.
            if (ReferenceCode != null)
            {
                if (ReferenceCode.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ReferenceCode", 20);
                }
                if (ReferenceCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ReferenceCode", 1);
                }
            }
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
            // A payment method code must be one or two characters; "" and "ABC" both throw.
            if (PaymentMethodCode != null)
            {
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

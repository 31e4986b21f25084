using Newtonsoft.Json;
using Microsoft.Rest;
using System;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class ApplyCreditAccountRequest
    {
        /// <summary>
        /// Initializes a new instance of the ApplyCreditAccountRequest
        /// class.
        /// </summary>
        public ApplyCreditAccountRequest()
        {
            // The parameterless constructor leaves ReferenceNumber null, and Validate rejects
            // that.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the ApplyCreditAccountRequest
        /// class.
        /// </summary>
        /// <param name="amount">Gets or sets the deposit
        /// amount</param>
        /// <param name="referenceNumber">Gets or sets the
        /// reference number the total credit will be saved
        /// to</param>
        /// <param name="currencyCode">Gets or sets the ISO
        /// currency code of the deposit</param>
        /// <param name="type">Gets or sets the credit type.
        /// Valid values are Unassigned, CashCredit,
        /// PrecheckedTicketCredit, GooglePay, Invoice,
        /// ACHPayment, SagePay, PayPal</param>
        public ApplyCreditAccountRequest(double amount, string referenceNumber, string currencyCode = default(string), string type = default(string))
        {
            // Amount is a plain double with no sign or range check, so zero and negative values
            // pass Validate.
            this.Amount = amount;
            // ReferenceNumber must end up 1 to 20 characters long. The constructor does not
            // enforce this; only Validate does.
            ReferenceNumber = referenceNumber;
            // CurrencyCode is optional. When given, it may hold at most 3 characters.
            CurrencyCode = currencyCode;
            // Type is free text. The values listed in its summary are not checked here.
            Type = type;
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
        /// Gets or sets the reference number the total credit will
        /// be saved to
        /// </summary>
        [JsonProperty(PropertyName = "referenceNumber")]
        public string ReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the ISO currency code of the deposit
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the credit type. Valid values are Unassigned,
        /// CashCredit, PrecheckedTicketCredit, GooglePay, Invoice,
        /// ACHPayment, SagePay, PayPal
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The reference number is required. Null fails here as CannotBeNull before any length
            // rule is applied.
            if (ReferenceNumber == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ReferenceNumber");
            }
            if (ReferenceNumber != null)
            {
                // The length limit is 20. For example, a 21-character reference fails as
                // MaxLength.
                if (ReferenceNumber.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ReferenceNumber", 20);
                }
                // An empty string is non-null but fails here, so "" is rejected as MinLength 1.
                if (ReferenceNumber.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ReferenceNumber", 1);
                }
            }
            // A null currency is allowed. Only a non-null value is length-checked.
            if (CurrencyCode != null)
            {
                // More than 3 characters is rejected. For example, "USD" passes and "USDX" fails.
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

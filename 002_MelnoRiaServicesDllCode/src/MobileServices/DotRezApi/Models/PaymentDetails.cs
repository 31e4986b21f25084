/*
 * Carries the details of a payment as a JSON model whose properties map through Newtonsoft.Json to
 * camelCase names. All nine constructor parameters are optional and are copied in as given,
 * without checks. Validate must be called to enforce the rules. It requires AccountNumberId,
 * ParentPaymentId, Installments and BinRange to be non-negative, keeps Installments at or below
 * 999, and caps AccountName, AccountNumber and Text by length. A null value skips its rule, and
 * the first rule that fails throws ValidationException.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// PaymentDetails
    /// </summary>
    public class PaymentDetails
    {
        /// <summary>
        /// Initializes a new instance of the Models.PaymentDetails class.
        /// </summary>
        public PaymentDetails() { }

        /// <summary>
        /// Initializes a new instance of the Models.PaymentDetails class.
        /// </summary>
        /// <param name="accountNumberId">AccountNumberId</param>
        /// <param name="parentPaymentId">ParentPaymentId</param>
        /// <param name="accountName">AccountName</param>
        /// <param name="accountNumber">AccountNumber</param>
        /// <param name="expirationDate">ExpirationDate</param>
        /// <param name="text">Text</param>
        /// <param name="installments">Installments</param>
        /// <param name="binRange">BinRange</param>
        /// <param name="fields">Fields</param>
        public PaymentDetails(long? accountNumberId = default(long?),
            long? parentPaymentId = default(long?),
            string accountName = default(string),
            string accountNumber = default(string),
            System.DateTime? expirationDate = default(System.DateTime?),
            string text = default(string), int? installments = default(int?),
            int? binRange = default(int?), PaymentDetailsFields fields = default(PaymentDetailsFields))
        {
            // Invalid values, such as a negative id or a 100-character AccountName, are stored
            // without complaint. They are caught only when Validate runs.
            AccountNumberId = accountNumberId;
            ParentPaymentId = parentPaymentId;
            AccountName = accountName;
            AccountNumber = accountNumber;
            // ExpirationDate is copied as given. Validate has no rule for it, so any date, past or
            // future, passes.
            ExpirationDate = expirationDate;
            Text = text;
            Installments = installments;
            BinRange = binRange;
            // Fields is stored by reference. Validate never inspects it, so its content is not
            // checked at all.
            Fields = fields;
        }

        /// <summary>
        /// Gets or sets accountNumberId
        /// </summary>
        [JsonProperty(PropertyName = "accountNumberId")]
        public long? AccountNumberId { get; set; }

        /// <summary>
        /// Gets or sets parentPaymentId
        /// </summary>
        [JsonProperty(PropertyName = "parentPaymentId")]

        public long? ParentPaymentId { get; set; }

        /// <summary>
        /// Gets or sets accountName
        /// </summary>
        [JsonProperty(PropertyName = "accountName")]

        public string AccountName { get; set; }

        /// <summary>
        /// Gets or sets accountNumber
        /// </summary>
        [JsonProperty(PropertyName = "accountNumber")]

        public string AccountNumber { get; set; }

        /// <summary>
        /// Gets or sets expirationDate
        /// </summary>
        [JsonProperty(PropertyName = "expirationDate")]

        public System.DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Gets or sets text
        /// </summary>
        [JsonProperty(PropertyName = "text")]

        public string Text { get; set; }

        /// <summary>
        /// Gets or sets installments
        /// </summary>
        [JsonProperty(PropertyName = "installments")]

        public int? Installments { get; set; }

        /// <summary>
        /// Gets or sets binRange
        /// </summary>
        [JsonProperty(PropertyName = "binRange")]

        public int? BinRange { get; set; }

        /// <summary>
        /// Gets or sets fields
        /// </summary>
        [JsonProperty(PropertyName = "fields")]
        public PaymentDetailsFields Fields { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Each numeric rule is skipped when the nullable value is null. Otherwise the lifted
            // comparison applies: -1 throws InclusiveMinimum 0, while 0 passes.
            if (AccountNumberId != null)
            {
                if (AccountNumberId < 0)
                {
                    throw new ValidationException(ValidationRules.InclusiveMinimum, "AccountNumberId", 0);
                }
            }

            // This is the same non-negative rule as AccountNumberId. Because it runs second, it is
            // reported only if AccountNumberId passed.
            if (ParentPaymentId != null)
            {
                if (ParentPaymentId < 0)
                {
                    throw new ValidationException(ValidationRules.InclusiveMinimum, "ParentPaymentId", 0);
                }
            }

            // AccountName may hold up to 64 characters. A 65-character name throws MaxLength 64,
            // and an empty string passes.
            if (AccountName != null)
            {
                if (AccountName.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "AccountName", 64);
                }
                if (AccountName.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "AccountName", 0);
                }
            }

            // AccountNumber is capped at 34 characters, so a 35-character value throws MaxLength
            // 34.
            if (AccountNumber != null)
            {
                if (AccountNumber.Length > 34)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "AccountNumber", 34);
                }
                if (AccountNumber.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "AccountNumber", 0);
                }
            }

            // Text shares the 64-character cap of AccountName. Exceeding it throws MaxLength 64
            // naming "Text".
            if (Text != null)
            {
                if (Text.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Text", 64);
                }
                if (Text.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Text", 0);
                }
            }

            // Installments must lie between 0 and 999 inclusive. The upper bound is tested first,
            // so 1000 throws InclusiveMaximum 999, -1 throws InclusiveMinimum 0, and 999 passes.
            if (Installments != null)
            {
                if (Installments > 999)
                {
                    throw new ValidationException(ValidationRules.InclusiveMaximum, "Installments", 999);
                }
                if (Installments < 0)
                {
                    throw new ValidationException(ValidationRules.InclusiveMinimum, "Installments", 0);
                }
            }

            // A null BinRange skips both bounds. This is the last rule, so its error appears only
            // when all earlier fields are valid.
            if (BinRange != null)
            {
                if (BinRange > int.MaxValue)
                {
                    throw new ValidationException(ValidationRules.InclusiveMaximum, "BinRange", int.MaxValue);
                }
                // A negative BinRange such as -5 throws InclusiveMinimum with limit 0, while 0
                // passes.
                if (BinRange < 0)
                {
                    throw new ValidationException(ValidationRules.InclusiveMinimum, "BinRange", 0);
                }
            }
        }
    }
}

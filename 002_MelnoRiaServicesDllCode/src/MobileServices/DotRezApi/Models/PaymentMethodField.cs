/*
 * Holds one payment-method field as sent or received in JSON: its code, display name, the payment
 * method it belongs to, its ordinal, and the rules for the value a user enters (type, minimum and
 * maximum length, regular expression). Newtonsoft.Json maps each property to the camel-case name
 * in its JsonProperty attribute. Validate checks required fields and length caps and throws a
 * ValidationException on the first failure. The same class is also reached through
 * PaymentMethodPaymentMethodFields.Validate, which PaymentMethod.Validate calls, so an invalid
 * field also fails validation of the payment method that contains it.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class PaymentMethodField
    {
        /// <summary>
        /// Initializes a new instance of the PaymentMethodField class.
        /// </summary>
        public PaymentMethodField()
        {
            // Leaves every property null, so Validate on a new instance fails at once on
            // PaymentMethodFieldCode until the caller or a JSON deserializer fills the properties
            // in.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the PaymentMethodField class.
        /// </summary>
        public PaymentMethodField(string paymentMethodFieldCode, string name, string paymentMethodCode, string bookingPaymentField = default(string), int? ordinal = default(int?), string paymentMethodType = default(string), bool? persistData = default(bool?), string refundUiState = default(string), string requiredType = default(string), int? valueMaxLength = default(int?), int? valueMinLength = default(int?), string valueRegEx = default(string), string valueType = default(string))
        {
            // The three required values come first as positional parameters, but the constructor
            // does not check them: a null code, name or payment method code is stored as given and
            // is only rejected when Validate runs.
            PaymentMethodFieldCode = paymentMethodFieldCode;
            BookingPaymentField = bookingPaymentField;
            Name = name;
            Ordinal = ordinal;
            PaymentMethodCode = paymentMethodCode;
            PaymentMethodType = paymentMethodType;
            PersistData = persistData;
            RefundUiState = refundUiState;
            RequiredType = requiredType;
            ValueMaxLength = valueMaxLength;
            ValueMinLength = valueMinLength;
            ValueRegEx = valueRegEx;
            ValueType = valueType;
            // CustomInit runs after every assignment, so any implementation in another part of
            // this partial class sees the values already set; if no part implements it, the call
            // does nothing.
            CustomInit();
        }

        /// <summary>
        /// Gets or sets paymentMethodFieldCode
        /// </summary>
        [JsonProperty(PropertyName = "paymentMethodFieldCode")]
        public string PaymentMethodFieldCode { get; set; }

        /// <summary>
        /// Gets or sets bookingPaymentField
        /// </summary>
        [JsonProperty(PropertyName = "bookingPaymentField")]
        public string BookingPaymentField { get; set; }

        /// <summary>
        /// Gets or sets name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets ordinal
        /// </summary>
        [JsonProperty(PropertyName = "ordinal")]
        public int? Ordinal { get; set; }

        /// <summary>
        /// Gets or sets paymentMethodCode
        /// </summary>
        [JsonProperty(PropertyName = "paymentMethodCode")]
        public string PaymentMethodCode { get; set; }

        /// <summary>
        /// Gets or sets paymentMethodType
        /// </summary>
        [JsonProperty(PropertyName = "paymentMethodType")]
        public string PaymentMethodType { get; set; }

        /// <summary>
        /// Gets or sets persistData
        /// </summary>
        [JsonProperty(PropertyName = "persistData")]
        public bool? PersistData { get; set; }

        /// <summary>
        /// Gets or sets refundUiState
        /// </summary>
        [JsonProperty(PropertyName = "refundUiState")]
        public string RefundUiState { get; set; }

        /// <summary>
        /// Gets or sets requiredType
        /// </summary>
        [JsonProperty(PropertyName = "requiredType")]
        public string RequiredType { get; set; }

        /// <summary>
        /// Gets or sets valueMaxLength
        /// </summary>
        [JsonProperty(PropertyName = "valueMaxLength")]
        public int? ValueMaxLength { get; set; }

        /// <summary>
        /// Gets or sets valueMinLength
        /// </summary>
        [JsonProperty(PropertyName = "valueMinLength")]
        public int? ValueMinLength { get; set; }

        /// <summary>
        /// Gets or sets valueRegEx
        /// </summary>
        [JsonProperty(PropertyName = "valueRegEx")]
        public string ValueRegEx { get; set; }

        /// <summary>
        /// Gets or sets valueType
        /// </summary>
        [JsonProperty(PropertyName = "valueType")]
        public string ValueType { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The null checks for the three required fields all run before any length check, and
            // each throw ends the method. For example, an object with a null Name and a
            // 40-character PaymentMethodFieldCode reports the length error on the code, because
            // that check comes first; with a null code it would report the null instead.
            if (PaymentMethodFieldCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "PaymentMethodFieldCode");
            }
            if (Name == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Name");
            }
            if (PaymentMethodCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "PaymentMethodCode");
            }
            if (PaymentMethodFieldCode != null)
            {
                // The field code may be at most 32 characters; a 33-character code throws
                // MaxLength with the limit 32 and stops validation before Name is examined.
                if (PaymentMethodFieldCode.Length > 32)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "PaymentMethodFieldCode", 32);
                }
                if (PaymentMethodFieldCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "PaymentMethodFieldCode", 0);
                }
            }
            if (Name != null)
            {
                // Name is capped at 64 characters, the same limit PaymentMethod.Validate applies
                // to a payment method's Name.
                if (Name.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Name", 64);
                }
                if (Name.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Name", 0);
                }
            }
            if (PaymentMethodCode != null)
            {
                // The owning payment method code is capped at 2 characters, the same cap
                // PaymentMethod uses. An empty string passes here because only null is rejected,
                // whereas PaymentMethodRequest requires at least 1 character.
                if (PaymentMethodCode.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "PaymentMethodCode", 2);
                }
                if (PaymentMethodCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "PaymentMethodCode", 0);
                }
            }
            // ValueRegEx is checked only for length (at most 128 characters) and is never compiled
            // or run here. The other optional fields, including ValueMinLength and ValueMaxLength,
            // are stored as given with no check in this method.
            if (ValueRegEx != null)
            {
                if (ValueRegEx.Length > 128)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ValueRegEx", 128);
                }
                if (ValueRegEx.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ValueRegEx", 0);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the PaymentMethodField class.
        /// </summary>
        partial void CustomInit();
    }
}

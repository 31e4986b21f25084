namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class PaymentMethod
    {
        /// <summary>
        /// Initializes a new instance of the PaymentMethod class.
        /// </summary>
        public PaymentMethod()
        {
            // The parameterless constructor leaves every property at its default, so required
            // values such as PaymentMethodCode and Name stay null until they are set. Validate is
            // what catches them.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the PaymentMethod class.
        /// </summary>
        public PaymentMethod(string paymentMethodCode, string name, bool? allowDeposit = default(bool?), bool? allowed = default(bool?), bool? allowZeroAmount = default(bool?), bool? commissionable = default(bool?), string dccType = default(string), bool? disallowPartialRefund = default(bool?), string feeCode = default(string), bool? inActive = default(bool?), int? maxInstallments = default(int?), PaymentMethodPaymentMethodFields paymentMethodFields = default(PaymentMethodPaymentMethodFields), string paymentMethodType = default(string), string paymentRefundType = default(string), bool? proportionalRefund = default(bool?), bool? refundableByAgent = default(bool?), string refundCurrencyControl = default(string), int? restrictionHours = default(int?), bool? systemControlled = default(bool?), string traceQueueCode = default(string), bool? validationRequired = default(bool?))
        {
            // The required constructor values (paymentMethodCode, name) come first in the
            // signature; each optional one defaults to null. None of them is checked here, only in
            // Validate.
            PaymentMethodCode = paymentMethodCode;
            AllowDeposit = allowDeposit;
            Allowed = allowed;
            AllowZeroAmount = allowZeroAmount;
            Commissionable = commissionable;
            DccType = dccType;
            DisallowPartialRefund = disallowPartialRefund;
            FeeCode = feeCode;
            InActive = inActive;
            MaxInstallments = maxInstallments;
            Name = name;
            PaymentMethodFields = paymentMethodFields;
            PaymentMethodType = paymentMethodType;
            PaymentRefundType = paymentRefundType;
            ProportionalRefund = proportionalRefund;
            RefundableByAgent = refundableByAgent;
            RefundCurrencyControl = refundCurrencyControl;
            RestrictionHours = restrictionHours;
            SystemControlled = systemControlled;
            TraceQueueCode = traceQueueCode;
            ValidationRequired = validationRequired;
            // CustomInit runs after every property is assigned, so a partial implementation sees
            // the constructor values and can override them.
            CustomInit();
        }

        /// <summary>
        /// Gets or sets paymentMethodCode
        /// </summary>
        [JsonProperty(PropertyName = "paymentMethodCode")]
        public string PaymentMethodCode { get; set; }

        /// <summary>
        /// Gets or sets allowDeposit
        /// </summary>
        [JsonProperty(PropertyName = "allowDeposit")]
        public bool? AllowDeposit { get; set; }

        /// <summary>
        /// Gets or sets allowed
        /// </summary>
        [JsonProperty(PropertyName = "allowed")]
        public bool? Allowed { get; set; }

        /// <summary>
        /// Gets or sets allowZeroAmount
        /// </summary>
        [JsonProperty(PropertyName = "allowZeroAmount")]
        public bool? AllowZeroAmount { get; set; }

        /// <summary>
        /// Gets or sets commissionable
        /// </summary>
        [JsonProperty(PropertyName = "commissionable")]
        public bool? Commissionable { get; set; }

        /// <summary>
        /// Gets or sets dccType
        /// </summary>
        [JsonProperty(PropertyName = "dccType")]
        public string DccType { get; set; }

        /// <summary>
        /// Gets or sets disallowPartialRefund
        /// </summary>
        [JsonProperty(PropertyName = "disallowPartialRefund")]
        public bool? DisallowPartialRefund { get; set; }

        /// <summary>
        /// Gets or sets feeCode
        /// </summary>
        [JsonProperty(PropertyName = "feeCode")]
        public string FeeCode { get; set; }

        /// <summary>
        /// Gets or sets inActive
        /// </summary>
        [JsonProperty(PropertyName = "inActive")]
        public bool? InActive { get; set; }

        /// <summary>
        /// Gets or sets maxInstallments
        /// </summary>
        [JsonProperty(PropertyName = "maxInstallments")]
        public int? MaxInstallments { get; set; }

        /// <summary>
        /// Gets or sets name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets paymentMethodFields
        /// </summary>
        [JsonProperty(PropertyName = "paymentMethodFields")]
        public PaymentMethodPaymentMethodFields PaymentMethodFields { get; set; }

        /// <summary>
        /// Gets or sets paymentMethodType
        /// </summary>
        [JsonProperty(PropertyName = "paymentMethodType")]
        public string PaymentMethodType { get; set; }

        /// <summary>
        /// Gets or sets paymentRefundType
        /// </summary>
        [JsonProperty(PropertyName = "paymentRefundType")]
        public string PaymentRefundType { get; set; }

        /// <summary>
        /// Gets or sets proportionalRefund
        /// </summary>
        [JsonProperty(PropertyName = "proportionalRefund")]
        public bool? ProportionalRefund { get; set; }

        /// <summary>
        /// Gets or sets refundableByAgent
        /// </summary>
        [JsonProperty(PropertyName = "refundableByAgent")]
        public bool? RefundableByAgent { get; set; }

        /// <summary>
        /// Gets or sets refundCurrencyControl
        /// </summary>
        [JsonProperty(PropertyName = "refundCurrencyControl")]
        public string RefundCurrencyControl { get; set; }

        /// <summary>
        /// Gets or sets restrictionHours
        /// </summary>
        [JsonProperty(PropertyName = "restrictionHours")]
        public int? RestrictionHours { get; set; }

        /// <summary>
        /// Gets or sets systemControlled
        /// </summary>
        [JsonProperty(PropertyName = "systemControlled")]
        public bool? SystemControlled { get; set; }

        /// <summary>
        /// Gets or sets traceQueueCode
        /// </summary>
        [JsonProperty(PropertyName = "traceQueueCode")]
        public string TraceQueueCode { get; set; }

        /// <summary>
        /// Gets or sets validationRequired
        /// </summary>
        [JsonProperty(PropertyName = "validationRequired")]
        public bool? ValidationRequired { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Both null checks come before any length check, so a null PaymentMethodCode is
            // reported as CannotBeNull, not as a length error. Only the first failing rule is
            // thrown; later problems stay unreported until it is fixed.
            if (PaymentMethodCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "PaymentMethodCode");
            }
            // Name is required even though the parameterless constructor leaves it null, so
            // objects built that way fail here unless Name is set.
            if (Name == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Name");
            }
            if (PaymentMethodCode != null)
            {
                // At most two characters: "AB" passes, "ABC" throws MaxLength with limit 2. An
                // empty string passes, unlike PaymentMethodRequest, which requires at least one
                // character.
                if (PaymentMethodCode.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "PaymentMethodCode", 2);
                }
                if (PaymentMethodCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "PaymentMethodCode", 0);
                }
            }
            // FeeCode is optional; null skips the check, and a non-null value may be at most 6
            // characters.
            if (FeeCode != null)
            {
                if (FeeCode.Length > 6)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "FeeCode", 6);
                }
                if (FeeCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "FeeCode", 0);
                }
            }
            if (Name != null)
            {
                // Name may be at most 64 characters; an empty string is accepted.
                if (Name.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Name", 64);
                }
                if (Name.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Name", 0);
                }
            }
            // The nested fields object is validated only when present, so a null
            // PaymentMethodFields passes. Its failures propagate from here, after the checks above
            // have passed.
            if (PaymentMethodFields != null)
            {
                PaymentMethodFields.Validate();
            }
            if (TraceQueueCode != null)
            {
                // TraceQueueCode is optional and capped at 6 characters, like FeeCode.
                if (TraceQueueCode.Length > 6)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "TraceQueueCode", 6);
                }
                if (TraceQueueCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "TraceQueueCode", 0);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the PaymentMethod class.
        /// </summary>
        partial void CustomInit();
    }
}

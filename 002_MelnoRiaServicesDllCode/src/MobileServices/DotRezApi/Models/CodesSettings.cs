namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Settings model that groups the code lists and keyed overrides for the reservation system.
    /// Every property is optional, and a value left null is serialized as a JSON null unless the
    /// serializer settings drop nulls. This class has no Validate method, so no rule is checked on
    /// the client before it is sent.
    /// </summary>
    public class CodesSettings
    {
        /// <summary>
        /// Initializes a new instance of the CodesSettings class.
        /// </summary>
        public CodesSettings()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CodesSettings class.
        /// </summary>
        public CodesSettings(CodesSettingsAllowedPaymentMethodsForFraudPrevention allowedPaymentMethodsForFraudPrevention = default(CodesSettingsAllowedPaymentMethodsForFraudPrevention), IList<string> automaticMoveNestOverbookClasses = default(IList<string>), IList<string> editableRuleTypes = default(IList<string>), CodesSettingsExternalPaymentValidationOverrides externalPaymentValidationOverrides = default(CodesSettingsExternalPaymentValidationOverrides), IList<string> overrideFeeTypes = default(IList<string>), CodesSettingsPaymentFieldOverridesModel paymentFieldOverrides = default(CodesSettingsPaymentFieldOverridesModel), string privateTravelQueueCategory = default(string), string publicTravelQueueCategory = default(string), IList<string> refundablePaymentMethodCodes = default(IList<string>), IList<string> spoilFeeTypes = default(IList<string>), IList<string> classOfServices = default(IList<string>), IList<string> depositPaymentTypes = default(IList<string>), IList<string> fareTypes = default(IList<string>), IList<string> passengerDiscountCodes = default(IList<string>), IList<string> passengerTypeCodes = default(IList<string>), IList<string> paymentMethodCodes = default(IList<string>), IList<string> penaltyFeeCodes = default(IList<string>), IList<string> productClasses = default(IList<string>), CodesSettingsQueueCategoryCodes queueCategoryCodes = default(CodesSettingsQueueCategoryCodes), IList<string> sellSsrCodes = default(IList<string>), IList<string> serviceFeeCodes = default(IList<string>), IList<string> standbyClassOfServiceCodes = default(IList<string>), IList<string> stationCategories = default(IList<string>), IList<string> viewableSeatProperties = default(IList<string>), IList<string> waiveFeeTypes = default(IList<string>))
        {
            // Each argument is assigned exactly as passed. The lists are stored by reference and
            // not copied, so a change made later to a caller's list shows up in this object.
            this.AllowedPaymentMethodsForFraudPrevention = allowedPaymentMethodsForFraudPrevention;
            this.AutomaticMoveNestOverbookClasses = automaticMoveNestOverbookClasses;
            this.EditableRuleTypes = editableRuleTypes;
            this.ExternalPaymentValidationOverrides = externalPaymentValidationOverrides;
            this.OverrideFeeTypes = overrideFeeTypes;
            this.PaymentFieldOverrides = paymentFieldOverrides;
            // The two queue category values are plain strings and are not checked against
            // QueueCategoryCodes.
            this.PrivateTravelQueueCategory = privateTravelQueueCategory;
            this.PublicTravelQueueCategory = publicTravelQueueCategory;
            this.RefundablePaymentMethodCodes = refundablePaymentMethodCodes;
            this.SpoilFeeTypes = spoilFeeTypes;
            this.ClassOfServices = classOfServices;
            this.DepositPaymentTypes = depositPaymentTypes;
            this.FareTypes = fareTypes;
            this.PassengerDiscountCodes = passengerDiscountCodes;
            this.PassengerTypeCodes = passengerTypeCodes;
            this.PaymentMethodCodes = paymentMethodCodes;
            this.PenaltyFeeCodes = penaltyFeeCodes;
            this.ProductClasses = productClasses;
            // QueueCategoryCodes holds a single wildcard entry and not a per-code map, so only one
            // integer value can be carried here.
            this.QueueCategoryCodes = queueCategoryCodes;
            this.SellSsrCodes = sellSsrCodes;
            this.ServiceFeeCodes = serviceFeeCodes;
            this.StandbyClassOfServiceCodes = standbyClassOfServiceCodes;
            this.StationCategories = stationCategories;
            this.ViewableSeatProperties = viewableSeatProperties;
            this.WaiveFeeTypes = waiveFeeTypes;
        }

        /// <summary>
        /// Gets or sets allowedPaymentMethodsForFraudPrevention
        /// </summary>
        [JsonProperty(PropertyName = "allowedPaymentMethodsForFraudPrevention")]
        public CodesSettingsAllowedPaymentMethodsForFraudPrevention AllowedPaymentMethodsForFraudPrevention { get; set; }

        /// <summary>
        /// Gets or sets automaticMoveNestOverbookClasses
        /// </summary>
        [JsonProperty(PropertyName = "automaticMoveNestOverbookClasses")]
        public IList<string> AutomaticMoveNestOverbookClasses { get; set; }

        /// <summary>
        /// Gets or sets editableRuleTypes
        /// </summary>
        [JsonProperty(PropertyName = "editableRuleTypes")]
        public IList<string> EditableRuleTypes { get; set; }

        /// <summary>
        /// Gets or sets externalPaymentValidationOverrides
        /// </summary>
        [JsonProperty(PropertyName = "externalPaymentValidationOverrides")]
        public CodesSettingsExternalPaymentValidationOverrides ExternalPaymentValidationOverrides { get; set; }

        /// <summary>
        /// Gets or sets overrideFeeTypes
        /// </summary>
        [JsonProperty(PropertyName = "overrideFeeTypes")]
        public IList<string> OverrideFeeTypes { get; set; }

        /// <summary>
        /// Gets or sets paymentFieldOverrides
        /// </summary>
        [JsonProperty(PropertyName = "paymentFieldOverrides")]
        public CodesSettingsPaymentFieldOverridesModel PaymentFieldOverrides { get; set; }

        /// <summary>
        /// Gets or sets privateTravelQueueCategory
        /// </summary>
        [JsonProperty(PropertyName = "privateTravelQueueCategory")]
        public string PrivateTravelQueueCategory { get; set; }

        /// <summary>
        /// Gets or sets publicTravelQueueCategory
        /// </summary>
        [JsonProperty(PropertyName = "publicTravelQueueCategory")]
        public string PublicTravelQueueCategory { get; set; }

        /// <summary>
        /// Gets or sets refundablePaymentMethodCodes
        /// </summary>
        [JsonProperty(PropertyName = "refundablePaymentMethodCodes")]
        public IList<string> RefundablePaymentMethodCodes { get; set; }

        /// <summary>
        /// Gets or sets spoilFeeTypes
        /// </summary>
        [JsonProperty(PropertyName = "spoilFeeTypes")]
        public IList<string> SpoilFeeTypes { get; set; }

        /// <summary>
        /// Gets or sets classOfServices
        /// </summary>
        [JsonProperty(PropertyName = "classOfServices")]
        public IList<string> ClassOfServices { get; set; }

        /// <summary>
        /// Gets or sets depositPaymentTypes
        /// </summary>
        [JsonProperty(PropertyName = "depositPaymentTypes")]
        public IList<string> DepositPaymentTypes { get; set; }

        /// <summary>
        /// Gets or sets fareTypes
        /// </summary>
        [JsonProperty(PropertyName = "fareTypes")]
        public IList<string> FareTypes { get; set; }

        /// <summary>
        /// Gets or sets passengerDiscountCodes
        /// </summary>
        [JsonProperty(PropertyName = "passengerDiscountCodes")]
        public IList<string> PassengerDiscountCodes { get; set; }

        /// <summary>
        /// Gets or sets passengerTypeCodes
        /// </summary>
        [JsonProperty(PropertyName = "passengerTypeCodes")]
        public IList<string> PassengerTypeCodes { get; set; }

        /// <summary>
        /// Gets or sets paymentMethodCodes
        /// </summary>
        [JsonProperty(PropertyName = "paymentMethodCodes")]
        public IList<string> PaymentMethodCodes { get; set; }

        /// <summary>
        /// Gets or sets penaltyFeeCodes
        /// </summary>
        [JsonProperty(PropertyName = "penaltyFeeCodes")]
        public IList<string> PenaltyFeeCodes { get; set; }

        /// <summary>
        /// Gets or sets productClasses
        /// </summary>
        [JsonProperty(PropertyName = "productClasses")]
        public IList<string> ProductClasses { get; set; }

        /// <summary>
        /// Gets or sets queueCategoryCodes
        /// </summary>
        [JsonProperty(PropertyName = "queueCategoryCodes")]
        public CodesSettingsQueueCategoryCodes QueueCategoryCodes { get; set; }

        /// <summary>
        /// Gets or sets sellSsrCodes
        /// </summary>
        [JsonProperty(PropertyName = "sellSsrCodes")]
        public IList<string> SellSsrCodes { get; set; }

        /// <summary>
        /// Gets or sets serviceFeeCodes
        /// </summary>
        [JsonProperty(PropertyName = "serviceFeeCodes")]
        public IList<string> ServiceFeeCodes { get; set; }

        /// <summary>
        /// Gets or sets standbyClassOfServiceCodes
        /// </summary>
        [JsonProperty(PropertyName = "standbyClassOfServiceCodes")]
        public IList<string> StandbyClassOfServiceCodes { get; set; }

        /// <summary>
        /// Gets or sets stationCategories
        /// </summary>
        [JsonProperty(PropertyName = "stationCategories")]
        public IList<string> StationCategories { get; set; }

        /// <summary>
        /// Gets or sets viewableSeatProperties
        /// </summary>
        [JsonProperty(PropertyName = "viewableSeatProperties")]
        public IList<string> ViewableSeatProperties { get; set; }

        /// <summary>
        /// Gets or sets waiveFeeTypes
        /// </summary>
        [JsonProperty(PropertyName = "waiveFeeTypes")]
        public IList<string> WaiveFeeTypes { get; set; }
    }
}

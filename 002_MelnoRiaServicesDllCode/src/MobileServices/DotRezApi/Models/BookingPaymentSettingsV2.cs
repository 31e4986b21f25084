/*
 * Holds a booking's payment permission flags, payment query limits, a credit shell code and
 * hold-day settings, mapped to JSON keys by attribute. The class has no Validate method, so no
 * property is range- or length-checked: negative counts, any strings and nulls are all kept as
 * given. An object comes either from the parameterless constructor, as used when reading JSON, or
 * from the all-optional constructor. That constructor assigns each of its 25 parameters and then
 * calls CustomInit.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class BookingPaymentSettingsV2
    {
        /// <summary>
        /// Initializes a new instance of the BookingPaymentSettingsV2 class.
        /// </summary>
        public BookingPaymentSettingsV2()
        {
            // Leaves every property null and does not call CustomInit.
            InitializePoco();
        }

        /// <summary>
        /// Initializes a new instance of the BookingPaymentSettingsV2 class.
        /// </summary>
        public BookingPaymentSettingsV2(bool? allowExternalPaymentChargeBack = default(bool?), bool? allowHoldDateOverride = default(bool?), bool? allowIgnoreVoucherRestrictions = default(bool?), bool? allowVoucherIssuance = default(bool?), bool? allowManualAuthorization = default(bool?), bool? allowOverPay = default(bool?), bool? allowUnderPay = default(bool?), bool? allowUnvoidVoucher = default(bool?), bool? allowUseOfBinFraudTool = default(bool?), bool? allowVoidVoucher = default(bool?), bool? enableAutoPaymentVerification = default(bool?), bool? allowConfirmBookingWithPartialTicketing = default(bool?), bool? allowUnmaskingCreditCardNumber = default(bool?), bool? allowDisplayNoPaymentWarning = default(bool?), bool? requirePassengerOrContactForCreditFile = default(bool?), bool? requirePassengerOrContactForCreditShell = default(bool?), bool? requireCommentsForCreditShell = default(bool?), bool? disableAlternateAgAccount = default(bool?), string creditShellCreditCode = default(string), int? maxInstallmentOverride = default(int?), int? maxPaymentQueries = default(int?), int? secondsTillStartPaymentQuery = default(int?), int? secondsTillRepeatPaymentQuery = default(int?), string holdsDaysBeforeDeparture = default(string), string holdsDaysAfterDeparture = default(string))
        {
            // All 25 parameters are optional and default to null. A call with no arguments binds
            // to the parameterless constructor instead, so this body runs only when at least one
            // argument is passed.
            AllowExternalPaymentChargeBack = allowExternalPaymentChargeBack;
            AllowHoldDateOverride = allowHoldDateOverride;
            AllowIgnoreVoucherRestrictions = allowIgnoreVoucherRestrictions;
            AllowVoucherIssuance = allowVoucherIssuance;
            AllowManualAuthorization = allowManualAuthorization;
            AllowOverPay = allowOverPay;
            AllowUnderPay = allowUnderPay;
            AllowUnvoidVoucher = allowUnvoidVoucher;
            AllowUseOfBinFraudTool = allowUseOfBinFraudTool;
            AllowVoidVoucher = allowVoidVoucher;
            EnableAutoPaymentVerification = enableAutoPaymentVerification;
            AllowConfirmBookingWithPartialTicketing = allowConfirmBookingWithPartialTicketing;
            AllowUnmaskingCreditCardNumber = allowUnmaskingCreditCardNumber;
            AllowDisplayNoPaymentWarning = allowDisplayNoPaymentWarning;
            RequirePassengerOrContactForCreditFile = requirePassengerOrContactForCreditFile;
            RequirePassengerOrContactForCreditShell = requirePassengerOrContactForCreditShell;
            RequireCommentsForCreditShell = requireCommentsForCreditShell;
            DisableAlternateAgAccount = disableAlternateAgAccount;
            CreditShellCreditCode = creditShellCreditCode;
            MaxInstallmentOverride = maxInstallmentOverride;
            MaxPaymentQueries = maxPaymentQueries;
            SecondsTillStartPaymentQuery = secondsTillStartPaymentQuery;
            SecondsTillRepeatPaymentQuery = secondsTillRepeatPaymentQuery;
            HoldsDaysBeforeDeparture = holdsDaysBeforeDeparture;
            HoldsDaysAfterDeparture = holdsDaysAfterDeparture;
            // Runs after every assignment, so any value CustomInit sets replaces the one passed
            // in.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Initializes the POCO.
        /// </summary>
        partial void InitializePoco();

        /// <summary>
        /// Each of the eighteen flags is bool?, so it has three states: true, false, and null for a
        /// value that was not supplied. Reading .Value on a null flag throws
        /// InvalidOperationException, while GetValueOrDefault() turns null into false.
        /// </summary>
        [JsonProperty(PropertyName = "allowExternalPaymentChargeBack")]
        public bool? AllowExternalPaymentChargeBack { get; set; }

        [JsonProperty(PropertyName = "allowHoldDateOverride")]
        public bool? AllowHoldDateOverride { get; set; }

        [JsonProperty(PropertyName = "allowIgnoreVoucherRestrictions")]
        public bool? AllowIgnoreVoucherRestrictions { get; set; }

        [JsonProperty(PropertyName = "allowVoucherIssuance")]
        public bool? AllowVoucherIssuance { get; set; }

        [JsonProperty(PropertyName = "allowManualAuthorization")]
        public bool? AllowManualAuthorization { get; set; }

        /// <summary>
        /// AllowOverPay and AllowUnderPay are independent values; nothing here stops both from
        /// being true, or both from being null.
        /// </summary>
        [JsonProperty(PropertyName = "allowOverPay")]
        public bool? AllowOverPay { get; set; }

        [JsonProperty(PropertyName = "allowUnderPay")]
        public bool? AllowUnderPay { get; set; }

        [JsonProperty(PropertyName = "allowUnvoidVoucher")]
        public bool? AllowUnvoidVoucher { get; set; }

        [JsonProperty(PropertyName = "allowUseOfBinFraudTool")]
        public bool? AllowUseOfBinFraudTool { get; set; }

        [JsonProperty(PropertyName = "allowVoidVoucher")]
        public bool? AllowVoidVoucher { get; set; }

        [JsonProperty(PropertyName = "enableAutoPaymentVerification")]
        public bool? EnableAutoPaymentVerification { get; set; }

        [JsonProperty(PropertyName = "allowConfirmBookingWithPartialTicketing")]
        public bool? AllowConfirmBookingWithPartialTicketing { get; set; }

        [JsonProperty(PropertyName = "allowUnmaskingCreditCardNumber")]
        public bool? AllowUnmaskingCreditCardNumber { get; set; }

        [JsonProperty(PropertyName = "allowDisplayNoPaymentWarning")]
        public bool? AllowDisplayNoPaymentWarning { get; set; }

        [JsonProperty(PropertyName = "requirePassengerOrContactForCreditFile")]
        public bool? RequirePassengerOrContactForCreditFile { get; set; }

        [JsonProperty(PropertyName = "requirePassengerOrContactForCreditShell")]
        public bool? RequirePassengerOrContactForCreditShell { get; set; }

        [JsonProperty(PropertyName = "requireCommentsForCreditShell")]
        public bool? RequireCommentsForCreditShell { get; set; }

        [JsonProperty(PropertyName = "disableAlternateAgAccount")]
        public bool? DisableAlternateAgAccount { get; set; }

        /// <summary>
        /// CreditShellCreditCode is a free string with no length or format check, unlike the
        /// length-limited codes on the other booking models.
        /// </summary>
        [JsonProperty(PropertyName = "creditShellCreditCode")]
        public string CreditShellCreditCode { get; set; }

        /// <summary>
        /// The four counters are int? with no bounds, so zero or a negative value passes through
        /// unchanged and null means not supplied. A JSON number beyond the Int32 range, above
        /// 2,147,483,647, makes Json.NET fail deserialization rather than wrap.
        /// </summary>
        [JsonProperty(PropertyName = "maxInstallmentOverride")]
        public int? MaxInstallmentOverride { get; set; }

        [JsonProperty(PropertyName = "maxPaymentQueries")]
        public int? MaxPaymentQueries { get; set; }

        [JsonProperty(PropertyName = "secondsTillStartPaymentQuery")]
        public int? SecondsTillStartPaymentQuery { get; set; }

        [JsonProperty(PropertyName = "secondsTillRepeatPaymentQuery")]
        public int? SecondsTillRepeatPaymentQuery { get; set; }

        /// <summary>
        /// Both hold-day settings are strings, not numbers, so Json.NET keeps a JSON value such as
        /// 3 as the text "3". Any numeric meaning has to be parsed by whatever reads this object.
        /// </summary>
        [JsonProperty(PropertyName = "holdsDaysBeforeDeparture")]
        public string HoldsDaysBeforeDeparture { get; set; }

        /// <summary>
        /// No relation between the before and after hold-day values is checked.
        /// </summary>
        [JsonProperty(PropertyName = "holdsDaysAfterDeparture")]
        public string HoldsDaysAfterDeparture { get; set; }
    }
}

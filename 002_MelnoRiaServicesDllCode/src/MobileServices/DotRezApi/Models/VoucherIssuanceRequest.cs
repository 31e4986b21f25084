using Microsoft.Rest;
using Newtonsoft.Json;
using System;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Voucher Issuance Request
    /// </summary>
    public partial class VoucherIssuanceRequest
    {
        /// <summary>
        /// Initializes a new instance of the VoucherIssuanceRequest class.
        /// </summary>
        public VoucherIssuanceRequest()
        {
            // CustomInit is a partial method; if no other part of the class implements it, the
            // call is removed at compile time and this constructor leaves every property at its
            // default.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the VoucherIssuanceRequest class.
        /// </summary>
        /// <param name="configurationCode">Configuration Code</param>
        /// <param name="issuanceReasonCode">Issuance Reason Code</param>
        /// <param name="amount">Amount (mutually exclusive with
        /// QuantityProperty)</param>
        /// <param name="expiration">Expiration</param>
        /// <param name="recordLocator">Booking Reference</param>
        /// <param name="currencyCode">Currency Code</param>
        /// <param name="firstName">Voucher Holder First Name</param>
        /// <param name="lastName">Voucher Holder Last Name</param>
        /// <param name="note">Note</param>
        /// <param name="personKey">PersonKey</param>
        /// <param name="market">Voucher for a specific travel route and
        /// carrier</param>
        /// <param name="quantity">Quantity not exceeding maximum 200.
        /// Quantity is mutually exclusive with AmountProperty.</param>
        /// <param name="customerNumber">Customer Number</param>
        /// <param name="sendFiles">If not used value false is assumed</param>
        /// <param name="ssrCode">Special Service Request Code</param>
        public VoucherIssuanceRequest(string configurationCode, string issuanceReasonCode, string recordLocator = default(string), DateTime? expiration = default(DateTime?), string currencyCode = default(string), string firstName = default(string), double? amount = default(double?), string lastName = default(string), string note = default(string), string personKey = default(string), VoucherMarketInformation market = default(VoucherMarketInformation), int? quantity = default(int?), string customerNumber = default(string), bool? sendFiles = default(bool?), string ssrCode = default(string))
        {
            // Only configurationCode and issuanceReasonCode are required by the signature, yet
            // nothing here checks them; a null slips through until Validate is called.
            RecordLocator = recordLocator;
            ConfigurationCode = configurationCode;
            Expiration = expiration;
            CurrencyCode = currencyCode;
            FirstName = firstName;
            IssuanceReasonCode = issuanceReasonCode;
            // Amount and Quantity are documented as mutually exclusive, but neither the
            // constructor nor Validate rejects both being set, so callers must keep that rule
            // themselves.
            Amount = amount;
            LastName = lastName;
            Note = note;
            PersonKey = personKey;
            Market = market;
            Quantity = quantity;
            CustomerNumber = customerNumber;
            SendFiles = sendFiles;
            SsrCode = ssrCode;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets booking Reference
        /// </summary>
        [JsonProperty(PropertyName = "recordLocator")]
        public string RecordLocator { get; set; }

        /// <summary>
        /// Gets or sets configuration Code
        /// </summary>
        [JsonProperty(PropertyName = "configurationCode")]
        public string ConfigurationCode { get; set; }

        /// <summary>
        /// Gets or sets expiration
        /// </summary>
        [JsonProperty(PropertyName = "expiration")]
        public DateTime? Expiration { get; set; }

        /// <summary>
        /// Gets or sets currency Code
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets voucher Holder First Name
        /// </summary>
        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets issuance Reason Code
        /// </summary>
        [JsonProperty(PropertyName = "issuanceReasonCode")]
        public string IssuanceReasonCode { get; set; }

        /// <summary>
        /// Gets or sets amount (mutually exclusive with QuantityProperty)
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }

        /// <summary>
        /// Gets or sets voucher Holder Last Name
        /// </summary>
        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets note
        /// </summary>
        [JsonProperty(PropertyName = "note")]
        public string Note { get; set; }

        /// <summary>
        /// Gets or sets personKey
        /// </summary>
        [JsonProperty(PropertyName = "personKey")]
        public string PersonKey { get; set; }

        /// <summary>
        /// Gets or sets voucher for a specific travel route and carrier
        /// </summary>
        [JsonProperty(PropertyName = "market")]
        public VoucherMarketInformation Market { get; set; }

        /// <summary>
        /// Gets or sets quantity not exceeding maximum 200. Quantity is mutually exclusive with AmountProperty.
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int? Quantity { get; set; }

        /// <summary>
        /// Gets or sets customer Number
        /// </summary>
        [JsonProperty(PropertyName = "customerNumber")]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// Gets or sets if not used value false is assumed
        /// </summary>
        [JsonProperty(PropertyName = "sendFiles")]
        public bool? SendFiles { get; set; }

        /// <summary>
        /// Gets or sets special Service Request Code
        /// </summary>
        [JsonProperty(PropertyName = "ssrCode")]
        public string SsrCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The required-field checks come first, so a missing ConfigurationCode is reported
            // before any length problem elsewhere in the object.
            if (ConfigurationCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ConfigurationCode");
            }
            if (IssuanceReasonCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "IssuanceReasonCode");
            }
            // Length checks run only on non-null values; a null RecordLocator passes because the
            // field is optional. A twelve-character locator passes, a thirteen-character one
            // throws.
            if (RecordLocator != null)
            {
                if (RecordLocator.Length > 12)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "RecordLocator", 12);
                }
                // String.Length is never negative, so a minimum of zero can never throw; the real
                // limit for each of these strings is only the maximum.
                if (RecordLocator.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "RecordLocator", 0);
                }
            }
            // ConfigurationCode is already known non-null here; this check only applies the
            // six-character maximum, so "ABCDEF" passes and "ABCDEFG" throws.
            if (ConfigurationCode != null)
            {
                if (ConfigurationCode.Length > 6)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ConfigurationCode", 6);
                }
                if (ConfigurationCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ConfigurationCode", 0);
                }
            }
            // Currency codes are capped at three characters, matching the three-letter codes such
            // as "USD"; an empty string still passes.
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
            if (FirstName != null)
            {
                if (FirstName.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "FirstName", 64);
                }
                if (FirstName.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "FirstName", 0);
                }
            }
            // The issuance reason code may be at most four characters, the same cap as the special
            // service request code below.
            if (IssuanceReasonCode != null)
            {
                if (IssuanceReasonCode.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "IssuanceReasonCode", 4);
                }
                if (IssuanceReasonCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "IssuanceReasonCode", 0);
                }
            }
            if (LastName != null)
            {
                if (LastName.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "LastName", 64);
                }
                if (LastName.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "LastName", 0);
                }
            }
            if (Note != null)
            {
                if (Note.Length > 256)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Note", 256);
                }
                if (Note.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Note", 0);
                }
            }
            // The market is optional, but when present its own Validate runs, so a market missing
            // its origin or carrier fails the whole request.
            if (Market != null)
            {
                Market.Validate();
            }
            // A nullable int can never exceed int.MaxValue, so this branch never throws; the
            // documented limit of 200 is not enforced here.
            if (Quantity > int.MaxValue)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "Quantity", int.MaxValue);
            }
            // A null Quantity compares false and passes, so leaving Quantity unset is allowed;
            // only zero or negative values throw.
            if (Quantity < 1)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "Quantity", 1);
            }
            if (CustomerNumber != null)
            {
                if (CustomerNumber.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CustomerNumber", 20);
                }
                if (CustomerNumber.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CustomerNumber", 0);
                }
            }
            if (SsrCode != null)
            {
                if (SsrCode.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "SsrCode", 4);
                }
                if (SsrCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "SsrCode", 0);
                }
            }
        }
    }
}

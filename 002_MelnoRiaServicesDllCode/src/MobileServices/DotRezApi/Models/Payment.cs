namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Payment
    /// </summary>
    public class Payment
    {
        /// <summary>
        /// Initializes a new instance of the Models.Payment class.
        /// </summary>
        public Payment() { }

        /// <summary>
        /// Initializes a new instance of the Models.Payment class.
        /// </summary>
        /// <param name="paymentKey">PaymentKey</param>
        /// <param name="code">Code</param>
        /// <param name="approvalDate">ApprovalDate</param>
        /// <param name="details">Details</param>
        /// <param name="amounts">Amounts</param>
        /// <param name="authorizationCode">AuthorizationCode</param>
        /// <param name="authorizationStatus">AuthorizationStatus</param>
        /// <param name="fundedDate">FundedDate</param>
        /// <param name="transactionCode">TransactionCode</param>
        /// <param name="dcc">Dcc</param>
        /// <param name="threeDSecure">ThreeDSecure</param>
        /// <param name="attachments">Attachments</param>
        /// <param name="createdDate">CreatedDate</param>
        /// <param name="modifiedDate">ModifiedDate</param>
        /// <param name="type">Type</param>
        /// <param name="status">Status</param>
        /// <param name="transferred">Transferred</param>
        /// <param name="channelType">ChannelType</param>
        /// <param name="pointOfSale">PointOfSale</param>
        /// <param name="sourcePointOfSale">SourcePointOfSale</param>
        /// <param name="deposit">Deposit</param>
        /// <param name="accountId">AccountId</param>
        /// <param name="voucher">Voucher</param>
        /// <param name="addedToState">AddedToState</param>
        /// <param name="createdAgentId">CreatedAgentId</param>
        /// <param name="modifiedAgentId">ModifiedAgentId</param>
        public Payment(string paymentKey = default(string), string code = default(string),
            System.DateTime? approvalDate = default(System.DateTime?),
            PaymentDetails details = default(PaymentDetails),
            PaymentAmounts amounts = default(PaymentAmounts),
            string authorizationCode = default(string),
            string authorizationStatus = default(string),
            System.DateTime? fundedDate = default(System.DateTime?),
            string transactionCode = default(string),
            DirectCurrencyConversion dcc = default(DirectCurrencyConversion),
            ThreeDSecure threeDSecure = default(ThreeDSecure),
            IList<PaymentAttachment> attachments = default(IList<PaymentAttachment>),
            System.DateTime? createdDate = default(System.DateTime?),
            System.DateTime? modifiedDate = default(System.DateTime?),
            string type = default(string), string status = default(string),
            bool? transferred = default(bool?), string channelType = default(string),
            PointOfSale pointOfSale = default(PointOfSale),
            PointOfSale sourcePointOfSale = default(PointOfSale),
            bool? deposit = default(bool?), long? accountId = default(long?),
            PaymentVoucherDetails voucher = default(PaymentVoucherDetails),
            bool? addedToState = default(bool?), long? createdAgentId = default(long?),
            long? modifiedAgentId = default(long?))
        {
            // Every argument is optional, and Validate requires no field at all. A Payment with
            // all fields null passes validation.
            PaymentKey = paymentKey;
            Code = code;
            ApprovalDate = approvalDate;
            Details = details;
            Amounts = amounts;
            AuthorizationCode = authorizationCode;
            AuthorizationStatus = authorizationStatus;
            FundedDate = fundedDate;
            TransactionCode = transactionCode;
            Dcc = dcc;
            ThreeDSecure = threeDSecure;
            Attachments = attachments;
            CreatedDate = createdDate;
            ModifiedDate = modifiedDate;
            Type = type;
            Status = status;
            Transferred = transferred;
            ChannelType = channelType;
            PointOfSale = pointOfSale;
            SourcePointOfSale = sourcePointOfSale;
            Deposit = deposit;
            AccountId = accountId;
            Voucher = voucher;
            AddedToState = addedToState;
            CreatedAgentId = createdAgentId;
            ModifiedAgentId = modifiedAgentId;
        }

        /// <summary>
        /// Gets or sets paymentKey
        /// </summary>
        [JsonProperty(PropertyName = "paymentKey")]

        public string PaymentKey { get; set; }

        /// <summary>
        /// Gets or sets code
        /// </summary>
        [JsonProperty(PropertyName = "code")]

        public string Code { get; set; }

        /// <summary>
        /// Gets or sets approvalDate
        /// </summary>
        [JsonProperty(PropertyName = "approvalDate")]

        public System.DateTime? ApprovalDate { get; set; }

        /// <summary>
        /// Gets or sets details
        /// </summary>
        [JsonProperty(PropertyName = "details")]

        public PaymentDetails Details { get; set; }

        /// <summary>
        /// Gets or sets amounts
        /// </summary>
        [JsonProperty(PropertyName = "amounts")]

        public PaymentAmounts Amounts { get; set; }

        /// <summary>
        /// Gets or sets authorizationCode
        /// </summary>
        [JsonProperty(PropertyName = "authorizationCode")]

        public string AuthorizationCode { get; set; }

        /// <summary>
        /// Gets or sets authorizationStatus
        /// </summary>
        [JsonProperty(PropertyName = "authorizationStatus")]

        public string AuthorizationStatus { get; set; }

        /// <summary>
        /// Gets or sets fundedDate
        /// </summary>
        [JsonProperty(PropertyName = "fundedDate")]

        public System.DateTime? FundedDate { get; set; }

        /// <summary>
        /// Gets or sets transactionCode
        /// </summary>
        [JsonProperty(PropertyName = "transactionCode")]

        public string TransactionCode { get; set; }

        /// <summary>
        /// Gets or sets dcc
        /// </summary>
        [JsonProperty(PropertyName = "dcc")]

        public DirectCurrencyConversion Dcc { get; set; }

        /// <summary>
        /// Gets or sets threeDSecure
        /// </summary>
        [JsonProperty(PropertyName = "threeDSecure")]

        public ThreeDSecure ThreeDSecure { get; set; }

        /// <summary>
        /// Gets or sets attachments
        /// </summary>
        [JsonProperty(PropertyName = "attachments")]
        public IList<PaymentAttachment> Attachments { get; set; }

        /// <summary>
        /// Gets or sets createdDate
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]

        public System.DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets modifiedDate
        /// </summary>
        [JsonProperty(PropertyName = "modifiedDate")]

        public System.DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// Gets or sets type
        /// </summary>
        [JsonProperty(PropertyName = "type")]

        public string Type { get; set; }

        /// <summary>
        /// Gets or sets status
        /// </summary>
        [JsonProperty(PropertyName = "status")]

        public string Status { get; set; }

        /// <summary>
        /// Gets or sets transferred
        /// </summary>
        [JsonProperty(PropertyName = "transferred")]

        public bool? Transferred { get; set; }

        /// <summary>
        /// Gets or sets channelType
        /// </summary>
        [JsonProperty(PropertyName = "channelType")]

        public string ChannelType { get; set; }

        /// <summary>
        /// Gets or sets pointOfSale
        /// </summary>
        [JsonProperty(PropertyName = "pointOfSale")]

        public PointOfSale PointOfSale { get; set; }

        /// <summary>
        /// Gets or sets sourcePointOfSale
        /// </summary>
        [JsonProperty(PropertyName = "sourcePointOfSale")]

        public PointOfSale SourcePointOfSale { get; set; }

        /// <summary>
        /// Gets or sets deposit
        /// </summary>
        [JsonProperty(PropertyName = "deposit")]

        public bool? Deposit { get; set; }

        /// <summary>
        /// Gets or sets accountId
        /// </summary>
        [JsonProperty(PropertyName = "accountId")]

        public long? AccountId { get; set; }

        /// <summary>
        /// Gets or sets voucher
        /// </summary>
        [JsonProperty(PropertyName = "voucher")]

        public PaymentVoucherDetails Voucher { get; set; }

        /// <summary>
        /// Gets or sets addedToState
        /// </summary>
        [JsonProperty(PropertyName = "addedToState")]

        public bool? AddedToState { get; set; }

        /// <summary>
        /// Gets or sets createdAgentId
        /// </summary>
        [JsonProperty(PropertyName = "createdAgentId")]

        public long? CreatedAgentId { get; set; }

        /// <summary>
        /// Gets or sets modifiedAgentId
        /// </summary>
        [JsonProperty(PropertyName = "modifiedAgentId")]
        public long? ModifiedAgentId { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Checks run in this order, and the first failure throws. The exception therefore
            // names only the earliest invalid field. Code allows at most 2 characters; an empty
            // string passes.
            if (Code != null)
            {
                if (Code.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Code", 2);
                }
                if (Code.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Code", 0);
                }
            }

            // Nested objects are validated only when present. A null Details or Amounts is
            // accepted.
            if (Details != null)
            {
                Details.Validate();
            }
            if (Amounts != null)
            {
                Amounts.Validate();
            }

            // AuthorizationCode allows up to 10 characters, so 11 characters throws MaxLength 10.
            if (AuthorizationCode != null)
            {
                if (AuthorizationCode.Length > 10)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "AuthorizationCode", 10);
                }
                if (AuthorizationCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "AuthorizationCode", 0);
                }
            }

            if (Dcc != null)
            {
                Dcc.Validate();
            }
            // A null or empty list passes. Null entries inside the list are skipped rather than
            // rejected, and each non-null attachment applies its own Id rules.
            if (Attachments != null)
            {
                foreach (var element14 in Attachments)
                {
                    if (element14 != null)
                    {
                        element14.Validate();
                    }
                }
            }

            if (PointOfSale != null)
            {
                PointOfSale.Validate();
            }
            if (SourcePointOfSale != null)
            {
                SourcePointOfSale.Validate();
            }

            // AccountId must be zero or greater. Zero passes and -1 throws InclusiveMinimum 0. A
            // null AccountId is not checked.
            if (AccountId != null)
            {
                if (AccountId < 0)
                {
                    throw new ValidationException(ValidationRules.InclusiveMinimum, "AccountId", 0);
                }
            }
            if (Voucher != null)
            {
                Voucher.Validate();
            }

            // Same non-negative rule as AccountId. Zero is allowed.
            if (CreatedAgentId != null)
            {
                if (CreatedAgentId < 0)
                {
                    throw new ValidationException(ValidationRules.InclusiveMinimum, "CreatedAgentId", 0);
                }
            }

            // Same non-negative rule for the modifying agent. Zero passes and null is skipped.
            if (ModifiedAgentId != null)
            {
                if (ModifiedAgentId < 0)
                {
                    throw new ValidationException(ValidationRules.InclusiveMinimum, "ModifiedAgentId", 0);
                }
            }
        }
    }
}

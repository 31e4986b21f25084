/*
 * Holds a booking's status codes, timestamps, agent ids, owning carrier code and change flag, each
 * property bound to a camel-case JSON key by its JsonProperty attribute. An object is built either
 * empty, through the parameterless constructor, or with values, through the all-optional
 * constructor, which then calls CustomInit. Validate checks one rule only: a non-null
 * OwningCarrierCode must be two or three characters long. Every other property accepts any value,
 * including null.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using System;
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class BookingInfo
    {
        /// <summary>
        /// Initializes a new instance of the BookingInfo class.
        /// </summary>
        public BookingInfo()
        {
            // Runs InitializePoco but not CustomInit, so every property starts null. Json.NET uses
            // this public parameterless constructor when reading a payload and then sets each
            // property by its key.
            InitializePoco();
        }

        /// <summary>
        /// Initializes a new instance of the BookingInfo class.
        /// </summary>
        public BookingInfo(string status = default(string), string paidStatus = default(string), string priceStatus = default(string), string profileStatus = default(string), string bookingType = default(string), string channelType = default(string), System.DateTime? bookedDate = default(System.DateTime?), System.DateTime? createdDate = default(System.DateTime?), System.DateTime? expirationDate = default(System.DateTime?), System.DateTime? modifiedDate = default(System.DateTime?), long? modifiedAgentId = default(long?), long? createdAgentId = default(long?), string owningCarrierCode = default(string), bool? changeAllowed = default(bool?))
        {
            // Every parameter is optional, yet a call with no arguments binds to the parameterless
            // constructor instead. So this body and CustomInit run only when at least one argument
            // is passed.
            Status = status;
            PaidStatus = paidStatus;
            PriceStatus = priceStatus;
            ProfileStatus = profileStatus;
            BookingType = bookingType;
            ChannelType = channelType;
            BookedDate = bookedDate;
            CreatedDate = createdDate;
            ExpirationDate = expirationDate;
            ModifiedDate = modifiedDate;
            ModifiedAgentId = modifiedAgentId;
            CreatedAgentId = createdAgentId;
            OwningCarrierCode = owningCarrierCode;
            ChangeAllowed = changeAllowed;
            // Called after all fourteen assignments, so any value CustomInit sets overrides what
            // the caller passed.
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

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "paidStatus")]
        public string PaidStatus { get; set; }

        [JsonProperty(PropertyName = "priceStatus")]
        public string PriceStatus { get; set; }

        [JsonProperty(PropertyName = "profileStatus")]
        public string ProfileStatus { get; set; }

        [JsonProperty(PropertyName = "bookingType")]
        public string BookingType { get; set; }

        [JsonProperty(PropertyName = "channelType")]
        public string ChannelType { get; set; }

        /// <summary>
        /// The four dates and the two agent ids are nullable; null means no value was supplied, not
        /// a zero date or an id of 0.
        /// </summary>
        [JsonProperty(PropertyName = "bookedDate")]
        public System.DateTime? BookedDate { get; set; }

        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "expirationDate")]
        public System.DateTime? ExpirationDate { get; set; }

        [JsonProperty(PropertyName = "modifiedDate")]
        public System.DateTime? ModifiedDate { get; set; }

        [JsonProperty(PropertyName = "modifiedAgentId")]
        public long? ModifiedAgentId { get; set; }

        [JsonProperty(PropertyName = "createdAgentId")]
        public long? CreatedAgentId { get; set; }

        [JsonProperty(PropertyName = "owningCarrierCode")]
        public string OwningCarrierCode { get; set; }

        [JsonProperty(PropertyName = "changeAllowed")]
        public bool? ChangeAllowed { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null code passes with no checks; only a present value is length-checked.
            if (OwningCarrierCode != null)
            {
                // The maximum is checked first: "ABCD" has length 4 and throws MaxLength with
                // limit 3, while "AB" or "ABC" passes.
                if (OwningCarrierCode.Length > 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "OwningCarrierCode", 3);
                }
                // An empty string is not treated as absent: its length 0 is below 2 and throws
                // MinLength, as does a one-character code such as "A".
                if (OwningCarrierCode.Length < 2)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "OwningCarrierCode", 2);
                }
            }
        }
    }
}

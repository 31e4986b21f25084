using Microsoft.Rest;
using Newtonsoft.Json;
using System;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Voucher for a specific travel route and carrier
    /// </summary>
    public partial class VoucherMarketInformation
    {
        /// <summary>
        /// Initializes a new instance of the VoucherMarketInformation class.
        /// </summary>
        public VoucherMarketInformation()
        {
            // Deserialization uses this parameterless constructor, so required fields may still be
            // null and are caught only by Validate.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the VoucherMarketInformation class.
        /// </summary>
        /// <param name="destination">Travel Destination Code</param>
        /// <param name="origin">Travel Origin Code</param>
        /// <param name="departureDate">Travel Departure Date</param>
        /// <param name="identifier">Voucher Market Information
        /// Identifier</param>
        /// <param name="carrierCode">Carrier Code</param>
        /// <param name="opSuffix">Operation Suffix</param>
        public VoucherMarketInformation(string destination, string origin, System.DateTime departureDate, string identifier, string carrierCode, string opSuffix = default(string))
        {
            Destination = destination;
            Origin = origin;
            // DepartureDate is a non-nullable DateTime, so it always has a value and Validate has
            // no null check for it; an unset date is DateTime.MinValue.
            DepartureDate = departureDate;
            Identifier = identifier;
            CarrierCode = carrierCode;
            OpSuffix = opSuffix;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets travel Destination Code
        /// </summary>
        [JsonProperty(PropertyName = "destination")]
        public string Destination { get; set; }

        /// <summary>
        /// Gets or sets travel Origin Code
        /// </summary>
        [JsonProperty(PropertyName = "origin")]
        public string Origin { get; set; }

        /// <summary>
        /// Gets or sets travel Departure Date
        /// </summary>
        [JsonProperty(PropertyName = "departureDate")]
        public DateTime DepartureDate { get; set; }

        /// <summary>
        /// Gets or sets voucher Market Information Identifier
        /// </summary>
        [JsonProperty(PropertyName = "identifier")]
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or sets carrier Code
        /// </summary>
        [JsonProperty(PropertyName = "carrierCode")]
        public string CarrierCode { get; set; }

        /// <summary>
        /// Gets or sets operation Suffix
        /// </summary>
        [JsonProperty(PropertyName = "opSuffix")]
        public string OpSuffix { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // All four required fields are checked for null before any length, so the first
            // missing one in this order is reported.
            if (Destination == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Destination");
            }
            if (Origin == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Origin");
            }
            if (Identifier == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Identifier");
            }
            if (CarrierCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CarrierCode");
            }
            // Destination and origin each allow up to three characters; an empty string passes
            // because the minimum is zero.
            if (Destination != null)
            {
                if (Destination.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Destination", 3);
                }
                if (Destination.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Destination", 0);
                }
            }
            if (Origin != null)
            {
                if (Origin.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Origin", 3);
                }
                if (Origin.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Origin", 0);
                }
            }
            if (Identifier != null)
            {
                if (Identifier.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Identifier", 4);
                }
                if (Identifier.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Identifier", 0);
                }
            }
            // The carrier code is the only field here with a real lower bound: two or three
            // characters, so "X" and "ABCD" both throw.
            if (CarrierCode != null)
            {
                if (CarrierCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CarrierCode", 3);
                }
                if (CarrierCode.Length < 2)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CarrierCode", 2);
                }
            }
        }
    }
}

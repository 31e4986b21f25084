namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Represents an individual fee on a passenger's reservation.
    /// </summary>
    public partial class InfantFee
    {
        /// <summary>
        /// Initializes a new instance of the InfantFee class.
        /// </summary>
        public InfantFee()
        {
        }

        /// <summary>
        /// Initializes a new instance of the InfantFee class.
        /// </summary>
        public InfantFee(string code, string detail = default(string), string passengerFeeKey = default(string), bool? overrideProperty = default(bool?), string flightReference = default(string), string note = default(string), System.DateTime? createdDate = default(System.DateTime?), bool? isProtected = default(bool?), IList<ServiceCharge> serviceCharges = default(IList<ServiceCharge>))
        {
            // Code is required, but it is only checked for null and length when Validate is
            // called.
            Code = code;
            Detail = detail;
            PassengerFeeKey = passengerFeeKey;
            // The JSON name is "override", which is a C# keyword, hence the Property suffix.
            OverrideProperty = overrideProperty;
            FlightReference = flightReference;
            Note = note;
            // CreatedDate is sent in whatever DateTimeKind it holds; no conversion happens here.
            CreatedDate = createdDate;
            IsProtected = isProtected;
            ServiceCharges = serviceCharges;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets term for fee
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets detail for fee
        /// </summary>
        [JsonProperty(PropertyName = "detail")]
        public string Detail { get; set; }

        /// <summary>
        /// Gets or sets unique key for identifying the fee
        /// </summary>
        [JsonProperty(PropertyName = "passengerFeeKey")]
        public string PassengerFeeKey { get; set; }

        /// <summary>
        /// Gets or sets overrides fee if True
        /// </summary>
        [JsonProperty(PropertyName = "override")]
        public bool? OverrideProperty { get; set; }

        /// <summary>
        /// Gets or sets internal processing reference specific to the seating
        /// fee
        /// </summary>
        [JsonProperty(PropertyName = "flightReference")]
        public string FlightReference { get; set; }

        /// <summary>
        /// Gets or sets miscellaneous text notes regarding this fee
        /// </summary>
        [JsonProperty(PropertyName = "note")]
        public string Note { get; set; }

        /// <summary>
        /// Gets or sets date of fee creation
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets indicates whether the fee is protected and can not be
        /// removed
        /// </summary>
        [JsonProperty(PropertyName = "isProtected")]
        public bool? IsProtected { get; set; }

        /// <summary>
        /// Gets or sets collection of ServiceCharge to be applied to the
        /// reservation.
        /// </summary>
        [JsonProperty(PropertyName = "serviceCharges")]
        public IList<ServiceCharge> ServiceCharges { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A missing Code throws CannotBeNull before any length check runs.
            if (Code == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Code");
            }
            if (Code != null)
            {
                // Code may be at most 6 characters: "INFT" passes and "INFANTX" (7) throws
                // MaxLength.
                if (Code.Length > 6)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Code", 6);
                }
                if (Code.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Code", 0);
                }
            }
            // The optional text limits are Detail 20, FlightReference 22 and Note 128 characters.
            // Null skips each check, and the first violation in this order is the one thrown.
            if (Detail != null)
            {
                if (Detail.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Detail", 20);
                }
                if (Detail.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Detail", 0);
                }
            }
            if (FlightReference != null)
            {
                if (FlightReference.Length > 22)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "FlightReference", 22);
                }
                if (FlightReference.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "FlightReference", 0);
                }
            }
            if (Note != null)
            {
                if (Note.Length > 128)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Note", 128);
                }
                if (Note.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Note", 0);
                }
            }
            // A null list and null entries are skipped. Each service charge is validated in order,
            // and the first failure aborts the rest.
            if (ServiceCharges != null)
            {
                foreach (var element in ServiceCharges)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
        }
    }
}

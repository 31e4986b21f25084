namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// A requested seat property. Both fields are required and each is limited to 8 characters.
    /// </summary>
    public class SeatPreference
    {
        /// <summary>
        /// Initializes a new instance of the SeatPreference class.
        /// </summary>
        public SeatPreference() { }

        /// <summary>
        /// Initializes a new instance of the SeatPreference class.
        /// </summary>
        public SeatPreference(string seatMapCode, string value)
        {
            SeatMapCode = seatMapCode;
            Value = value;
        }

        /// <summary>
        /// Gets or sets seat property used in assignment
        /// </summary>
        [JsonProperty(PropertyName = "seatMapCode")]
        public string SeatMapCode { get; set; }

        /// <summary>
        /// Gets or sets value to be assigned given a seat matching the
        /// specified property
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Both null checks run before the length checks.
            if (SeatMapCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "SeatMapCode");
            }
            if (Value == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Value");
            }
            if (SeatMapCode != null)
            {
                // A code of 9 characters fails, while an empty string passes.
                if (SeatMapCode.Length > 8)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "SeatMapCode", 8);
                }
                // A string length is never negative, so this check and the one for Value below
                // never throw.
                if (SeatMapCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "SeatMapCode", 0);
                }
            }
            if (Value != null)
            {
                if (Value.Length > 8)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Value", 8);
                }
                if (Value.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Value", 0);
                }
            }
        }
    }
}

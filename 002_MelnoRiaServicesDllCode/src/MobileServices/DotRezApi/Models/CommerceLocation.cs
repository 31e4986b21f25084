namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Commerce location in which only Code is required. That requirement is enforced by Validate
    /// and not by the constructor.
    /// </summary>
    public class CommerceLocation
    {
        /// <summary>
        /// Initializes a new instance of the CommerceLocation class.
        /// </summary>
        public CommerceLocation()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CommerceLocation class.
        /// </summary>
        public CommerceLocation(string code, string parentCode = default(string), string countryCode = default(string), string cultureCode = default(string), string timeZoneCode = default(string), string description = default(string), Coordinate coordinates = default(Coordinate))
        {
            // The constructor accepts a null code. The error appears only when Validate is called.
            this.Code = code;
            this.ParentCode = parentCode;
            this.CountryCode = countryCode;
            this.CultureCode = cultureCode;
            this.TimeZoneCode = timeZoneCode;
            this.Description = description;
            this.Coordinates = coordinates;
        }

        /// <summary>
        /// Gets or sets code
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets parentCode
        /// </summary>
        [JsonProperty(PropertyName = "parentCode")]
        public string ParentCode { get; set; }

        /// <summary>
        /// Gets or sets countryCode
        /// </summary>
        [JsonProperty(PropertyName = "countryCode")]
        public string CountryCode { get; set; }

        /// <summary>
        /// Gets or sets cultureCode
        /// </summary>
        [JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }

        /// <summary>
        /// Gets or sets timeZoneCode
        /// </summary>
        [JsonProperty(PropertyName = "timeZoneCode")]
        public string TimeZoneCode { get; set; }

        /// <summary>
        /// Gets or sets description
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets coordinates
        /// </summary>
        [JsonProperty(PropertyName = "coordinates")]
        public Coordinate Coordinates { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Code must be present. An empty string passes this check because only null is tested.
            if (this.Code == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Code");
            }
            // Coordinates is optional, but when it is present it is validated as well, and its
            // exception propagates out of this method.
            if (this.Coordinates != null)
            {
                this.Coordinates.Validate();
            }
        }
    }
}

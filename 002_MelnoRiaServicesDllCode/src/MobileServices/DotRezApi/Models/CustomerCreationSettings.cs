using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// An entity holding the customer creation settings.
    /// </summary>
    public class CustomerCreationSettings
    {
        /// <summary>
        /// Initializes a new instance of the CustomerCreationSettings class.
        /// </summary>
        public CustomerCreationSettings()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CustomerCreationSettings class.
        /// </summary>
        public CustomerCreationSettings(string organization = default(string), string domain = default(string), string department = default(string), string role = default(string), string location = default(string), int? minimumAge = default(int?), bool? enableCheckDigit = default(bool?), bool? allowPropertyBagUpload = default(bool?), long? maximumPersonInfoSize = default(long?), bool? allowDuplicateCustomerName = default(bool?))
        {
            // Every setting is optional, and the constructor stores each one as given without
            // checking it.
            Organization = organization;
            this.Domain = domain;
            this.Department = department;
            Role = role;
            Location = location;
            MinimumAge = minimumAge;
            EnableCheckDigit = enableCheckDigit;
            AllowPropertyBagUpload = allowPropertyBagUpload;
            // MaximumPersonInfoSize is a long and is not validated.
            MaximumPersonInfoSize = maximumPersonInfoSize;
            AllowDuplicateCustomerName = allowDuplicateCustomerName;
        }

        /// <summary>
        /// Gets or sets organization code
        /// </summary>
        [JsonProperty(PropertyName = "organization")]
        public string Organization { get; set; }

        /// <summary>
        /// Gets or sets domain code
        /// </summary>
        [JsonProperty(PropertyName = "domain")]
        public string Domain { get; set; }

        /// <summary>
        /// Gets or sets department code
        /// </summary>
        [JsonProperty(PropertyName = "department")]
        public string Department { get; set; }

        /// <summary>
        /// Gets or sets role code
        /// </summary>
        [JsonProperty(PropertyName = "role")]
        public string Role { get; set; }

        /// <summary>
        /// Gets or sets location code
        /// </summary>
        [JsonProperty(PropertyName = "location")]
        public string Location { get; set; }

        /// <summary>
        /// Gets or sets is minimum age
        /// </summary>
        [JsonProperty(PropertyName = "minimumAge")]
        public int? MinimumAge { get; set; }

        /// <summary>
        /// Gets or sets is enable check digit
        /// </summary>
        [JsonProperty(PropertyName = "enableCheckDigit")]
        public bool? EnableCheckDigit { get; set; }

        /// <summary>
        /// Gets or sets is allow property bag upload
        /// </summary>
        [JsonProperty(PropertyName = "allowPropertyBagUpload")]
        public bool? AllowPropertyBagUpload { get; set; }

        /// <summary>
        /// Gets or sets maximum person info size
        /// </summary>
        [JsonProperty(PropertyName = "maximumPersonInfoSize")]
        public long? MaximumPersonInfoSize { get; set; }

        /// <summary>
        /// Gets or sets is allow duplicate CustomerName
        /// </summary>
        [JsonProperty(PropertyName = "allowDuplicateCustomerName")]
        public bool? AllowDuplicateCustomerName { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The code fields have different maximum lengths: Organization 10, Domain 5,
            // Department 4, Role 4 and Location 5. Null values skip their checks.
            if (Organization != null)
            {
                if (Organization.Length > 10)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Organization", 10);
                }
                if (Organization.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Organization", 0);
                }
            }
            if (this.Domain != null)
            {
                if (this.Domain.Length > 5)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Domain", 5);
                }
                if (this.Domain.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Domain", 0);
                }
            }
            if (this.Department != null)
            {
                if (this.Department.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Department", 4);
                }
                if (this.Department.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Department", 0);
                }
            }
            // Role is the only code field here where a non-null value must also be at least 1
            // character long, so an empty Role throws MinLength while an empty Domain passes.
            if (Role != null)
            {
                if (Role.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Role", 4);
                }
                if (Role.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Role", 1);
                }
            }
            if (Location != null)
            {
                if (Location.Length > 5)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Location", 5);
                }
                if (Location.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Location", 0);
                }
            }
            // MinimumAge must be between 0 and 32767 inclusive. A null age passes both checks,
            // because a lifted comparison with null yields false.
            if (MinimumAge > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "MinimumAge", 32767);
            }
            if (MinimumAge < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "MinimumAge", 0);
            }
        }
    }
}

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the AgencyCreationSettings class
    /// </summary>
    public partial class AgencyCreationSettings
    {
        public AgencyCreationSettings() { }

        public AgencyCreationSettings(string department = default(string), string role = default(string), string domainCode = default(string), string domainName = default(string), string domainLocation = default(string), string channelType = default(string), string notificationEmailAddress = default(string), string masterRole = default(string), string phoneType = default(string))
        {
            Department = department;
            Role = role;
            DomainCode = domainCode;
            DomainName = domainName;
            DomainLocation = domainLocation;
            ChannelType = channelType;
            NotificationEmailAddress = notificationEmailAddress;
            MasterRole = masterRole;
            PhoneType = phoneType;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the Department value.
        /// </summary>
        [JsonProperty(PropertyName = "department")]
        public string Department { get; set; }

        /// <summary>
        /// Gets or sets the Role value.
        /// </summary>
        [JsonProperty(PropertyName = "role")]
        public string Role { get; set; }

        /// <summary>
        /// Gets or sets the DomainCode value.
        /// </summary>
        [JsonProperty(PropertyName = "domainCode")]
        public string DomainCode { get; set; }

        /// <summary>
        /// Gets or sets the DomainName value.
        /// </summary>
        [JsonProperty(PropertyName = "domainName")]
        public string DomainName { get; set; }

        /// <summary>
        /// Gets or sets the DomainLocation value.
        /// </summary>
        [JsonProperty(PropertyName = "domainLocation")]
        public string DomainLocation { get; set; }

        /// <summary>
        /// Gets or sets the ChannelType value.
        /// </summary>
        [JsonProperty(PropertyName = "channelType")]
        public string ChannelType { get; set; }

        /// <summary>
        /// Gets or sets the NotificationEmailAddress value.
        /// </summary>
        [JsonProperty(PropertyName = "notificationEmailAddress")]
        public string NotificationEmailAddress { get; set; }

        /// <summary>
        /// Gets or sets the MasterRole value.
        /// </summary>
        [JsonProperty(PropertyName = "masterRole")]
        public string MasterRole { get; set; }

        /// <summary>
        /// Gets or sets the PhoneType value.
        /// </summary>
        [JsonProperty(PropertyName = "phoneType")]
        public string PhoneType { get; set; }

        /// <summary>
        /// Validate the object. <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        /// </summary>
        public virtual void Validate()
        {
            // Department allows zero to four characters when present, while Role requires one to
            // four, so an empty Role fails but an empty Department passes.
            if (Department != null)
            {
                if (Department.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Department", 4);
                }
                if (Department.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Department", 0);
                }
            }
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
            // DomainCode allows up to five characters; the other string settings are sent without
            // length checks.
            if (DomainCode != null)
            {
                if (DomainCode.Length > 5)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "DomainCode", 5);
                }
                if (DomainCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "DomainCode", 0);
                }
            }
        }
    }
}

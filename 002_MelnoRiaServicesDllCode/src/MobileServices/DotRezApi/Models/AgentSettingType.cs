namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the AgentSettingType class
    /// </summary>
    public partial class AgentSettingType
    {
        public AgentSettingType() { }

        public AgentSettingType(string agentSettingTypeCode = default(string), string name = default(string), bool? inActive = default(bool?), string schema = default(string))
        {
            AgentSettingTypeCode = agentSettingTypeCode;
            Name = name;
            InActive = inActive;
            Schema = schema;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the AgentSettingTypeCode value.
        /// </summary>
        [JsonProperty(PropertyName = "agentSettingTypeCode")]
        public string AgentSettingTypeCode { get; set; }

        /// <summary>
        /// Gets or sets the Name value.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the InActive value.
        /// </summary>
        [JsonProperty(PropertyName = "inActive")]
        public bool? InActive { get; set; }

        /// <summary>
        /// Gets or sets the Schema value.
        /// </summary>
        [JsonProperty(PropertyName = "schema")]
        public string Schema { get; set; }

        /// <summary>
        /// Validate the object. <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        /// </summary>
        public virtual void Validate()
        {
            // AgentSettingTypeCode allows up to 20 characters and Name up to 64; both may be null
            // or empty.
            if (AgentSettingTypeCode != null)
            {
                if (AgentSettingTypeCode.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "AgentSettingTypeCode", 20);
                }
                if (AgentSettingTypeCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "AgentSettingTypeCode", 0);
                }
            }
            if (Name != null)
            {
                if (Name.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Name", 64);
                }
                if (Name.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Name", 0);
                }
            }
            if (Schema != null)
            {
                // A string's length can never exceed int.MaxValue, so this bound never fails and
                // Schema is effectively unlimited.
                if (Schema.Length > int.MaxValue)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Schema", int.MaxValue);
                }
                if (Schema.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Schema", 0);
                }
            }
        }
    }
}

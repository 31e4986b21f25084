namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Basic information about an user setting associated with a user
    /// </summary>
    public partial class UserSetting
    {
        /// <summary>
        /// Initializes a new instance of the UserSetting class.
        /// </summary>
        public UserSetting()
        {
            // Every field is optional; a setting built here passes Validate with all values null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the UserSetting class.
        /// </summary>
        /// <param name="data">Content of the user setting</param>
        /// <param name="agentSettingTypeCode">Code of the setting type.
        /// Possible values include: 'Defaults', 'UserCommandHistory'</param>
        /// <param name="version">Version of the setting</param>
        /// <param name="name">Unique identifier of the setting</param>
        /// <param name="inActive">Flag indicating if the setting is no
        /// longer active (should not be used)</param>
        /// <param name="schema">Schema of the setting</param>
        public UserSetting(string data = default(string), string agentSettingTypeCode = default(string), int? version = default(int?), string name = default(string), bool? inActive = default(bool?), string schema = default(string))
        {
            // Version is nullable, so leaving it out sends no version rather than zero.
            Data = data;
            AgentSettingTypeCode = agentSettingTypeCode;
            Version = version;
            Name = name;
            InActive = inActive;
            Schema = schema;
            CustomInit();
        }

        /// <summary>
        /// Partial method to add custom initialization code for this
        /// class. Called at the end of the existing constructor(s).
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets content of the user setting
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public string Data { get; set; }

        /// <summary>
        /// Gets or sets code of the setting type. Possible values
        /// include: 'Defaults', 'UserCommandHistory'
        /// </summary>
        [JsonProperty(PropertyName = "agentSettingTypeCode")]
        public string AgentSettingTypeCode { get; set; }

        /// <summary>
        /// Gets or sets version of the setting
        /// </summary>
        [JsonProperty(PropertyName = "version")]
        public int? Version { get; set; }

        /// <summary>
        /// Gets or sets unique identifier of the setting
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets flag indicating if the setting is no longer
        /// active (should not be used)
        /// </summary>
        [JsonProperty(PropertyName = "inActive")]
        public bool? InActive { get; set; }

        /// <summary>
        /// Gets or sets schema of the setting
        /// </summary>
        [JsonProperty(PropertyName = "schema")]
        public string Schema { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null type code is allowed; when set, it may be at most 20 characters, so 20 passes
            // and 21 fails.
            if (AgentSettingTypeCode != null)
            {
                if (AgentSettingTypeCode.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "AgentSettingTypeCode", 20);
                }
                // Length is never negative, so this check cannot throw.
                if (AgentSettingTypeCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "AgentSettingTypeCode", 0);
                }
            }
            // Name may be null; when set, 64 characters pass and 65 fail.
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
                // A string's length can never exceed int.MaxValue, so neither Schema check can
                // throw; any non-null schema passes.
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

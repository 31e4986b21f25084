namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Connector type in which Code is required and checked only by Validate. Description and
    /// Assembly are free text without limits.
    /// </summary>
    public class ConnectorType
    {
        /// <summary>
        /// Initializes a new instance of the ConnectorType class.
        /// </summary>
        public ConnectorType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ConnectorType class.
        /// </summary>
        public ConnectorType(string code, string description = default(string), string assembly = default(string))
        {
            // A null code is accepted here and is rejected only when Validate is called.
            this.Code = code;
            this.Description = description;
            this.Assembly = assembly;
        }

        /// <summary>
        /// Gets or sets code
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets description
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets assembly
        /// </summary>
        [JsonProperty(PropertyName = "assembly")]
        public string Assembly { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // An empty Code passes, because only null is rejected.
            if (this.Code == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Code");
            }
        }
    }
}

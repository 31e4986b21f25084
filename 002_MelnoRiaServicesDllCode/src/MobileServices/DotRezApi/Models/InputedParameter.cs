namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class InputedParameter
    {
        /// <summary>
        /// Initializes a new instance of the InputedParameter class.
        /// </summary>
        public InputedParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the InputedParameter class.
        /// </summary>
        public InputedParameter(string value = default(string), string code = default(string), string description = default(string))
        {
            // There is no Validate, so all three strings are sent unchecked, including null.
            Value = value;
            Code = code;
            Description = description;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}

using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    /// <summary>
    /// All of the parameters for a particular personalization.
    /// </summary>
    public class SelectedPersonalization
    {
        /// <summary>
        /// Initializes a new instance of the SelectedPersonalization class.
        /// </summary>
        public SelectedPersonalization()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SelectedPersonalization class.
        /// </summary>
        public SelectedPersonalization(string personalizationKey, string parameterKey, int quantity, string value = default(string))
        {
            // Quantity is a non-nullable int, so it is always serialized, with 0 when unset. No
            // range is checked for it.
            PersonalizationKey = personalizationKey;
            ParameterKey = parameterKey;
            Value = value;
            Quantity = quantity;
        }

        [JsonProperty(PropertyName = "personalizationKey")]
        public string PersonalizationKey { get; set; }

        [JsonProperty(PropertyName = "parameterKey")]
        public string ParameterKey { get; set; }

        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }

        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Value may be null. Only the two keys are required.
            if (PersonalizationKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "PersonalizationKey");
            }
            if (ParameterKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ParameterKey");
            }
        }
    }
}

using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Describes the code and description of each available option in the
    /// enumeration.
    /// </summary>
    public class EnumResource
    {
        /// <summary>
        /// Initializes a new instance of the EnumResource class.
        /// </summary>
        public EnumResource()
        {
        }

        /// <summary>
        /// Initializes a new instance of the EnumResource class.
        /// </summary>
        /// <param name="code">The code associated with the option of the
        /// enumeration</param>
        /// <param name="description">The English description of the enumeration
        /// option</param>
        public EnumResource(int code, string description = default(string))
        {
            // Code is a non-nullable int, so an option is never missing its code; an unset value
            // serializes as 0.
            Code = code;
            Description = description;
        }

        /// <summary>
        /// Gets or sets the code associated with the option of the enumeration
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public int Code { get; set; }

        /// <summary>
        /// Gets or sets the English description of the enumeration option
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
        }
    }
}

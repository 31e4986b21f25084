using System;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// The object model to build dynamic parameters for travel products. This
    /// method describes the attributes of a prompt used when collecting dynamic
    /// parameters associated with travel bundles.
    /// </summary>
    public class DynamicParameter
    {
        /// <summary>
        /// Initializes a new instance of the DynamicParameter class.
        /// </summary>
        public DynamicParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DynamicParameter class.
        /// </summary>
        /// <param name="cultureCode">Culture code for string
        /// resources</param>
        /// <param name="code">The code unique to the dynamic
        /// parameter</param>
        /// <param name="promptTypeCode">The code representing the prompt
        /// type</param>
        /// <param name="description">The prompt description</param>
        /// <param name="skuStyleCode">sku classifier</param>
        /// <param name="promptText">Prompt text</param>
        /// <param name="maxCharacters">Maximum character allowed</param>
        /// <param name="required">Boolean indicating whether prompt is
        /// required or not</param>
        public DynamicParameter(string cultureCode = default(string), string code = default(string), string promptTypeCode = default(string), string description = default(string), string skuStyleCode = default(string), string promptText = default(string), int? maxCharacters = default(int?), bool? required = default(bool?))
        {
            // This model has no Validate method, so MaxCharacters and Required are not checked
            // here and may be null, zero or negative.
            CultureCode = cultureCode;
            Code = code;
            PromptTypeCode = promptTypeCode;
            Description = description;
            SkuStyleCode = skuStyleCode;
            PromptText = promptText;
            // MaxCharacters is a nullable int, so an unset limit is serialized as null, which is
            // distinct from a limit of zero.
            MaxCharacters = maxCharacters;
            Required = required;
        }

        /// <summary>
        /// Gets or sets culture code for string resources
        /// </summary>
        [JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }

        /// <summary>
        /// Gets or sets the code unique to the dynamic parameter
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the code representing the prompt type
        /// </summary>
        [JsonProperty(PropertyName = "promptTypeCode")]
        public string PromptTypeCode { get; set; }

        /// <summary>
        /// Gets or sets the prompt description
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets sku classifier
        /// </summary>
        [JsonProperty(PropertyName = "skuStyleCode")]
        public string SkuStyleCode { get; set; }

        /// <summary>
        /// Gets or sets prompt text
        /// </summary>
        [JsonProperty(PropertyName = "promptText")]
        public string PromptText { get; set; }

        /// <summary>
        /// Gets or sets maximum character allowed
        /// </summary>
        [JsonProperty(PropertyName = "maxCharacters")]
        public int? MaxCharacters { get; set; }

        /// <summary>
        /// Gets or sets boolean indicating whether prompt is required or not
        /// </summary>
        [JsonProperty(PropertyName = "required")]
        public bool? Required { get; set; }

    }
}

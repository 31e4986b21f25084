namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using Newtonsoft.Json;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;

    /// <summary>
    /// Dynamic fare prompt.
    /// </summary>
    public partial class DynamicParameter
    {
        /// <summary>
        /// Initializes a new instance of the DynamicParameter class.
        /// </summary>
        public DynamicParameter()
        {
            // CustomInit runs last in both constructors, so a partial implementation can override
            // or fill defaults after the fields are set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DynamicParameter class.
        /// </summary>
        public DynamicParameter(string cultureCode = default(string), string code = default(string), string promptTypeCode = default(string), string description = default(string), string skuStyleCode = default(string), string promptText = default(string), int? maxCharacters = default(int?), bool? required = default(bool?))
        {
            // Every field is optional and copied without checks. This class has no Validate
            // method.
            CultureCode = cultureCode;
            Code = code;
            PromptTypeCode = promptTypeCode;
            Description = description;
            SkuStyleCode = skuStyleCode;
            PromptText = promptText;
            // A null MaxCharacters means no limit was given, which is different from a limit of
            // zero.
            MaxCharacters = maxCharacters;
            Required = required;
            // Runs after all assignments, so custom defaults see the values passed in.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();


        /// <summary>
        /// Get or set the locale or culture like en-US.
        /// </summary>
        [JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }

        /// <summary>
        /// Get or set the code or name of the dynamic fare prompt field.
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Get or set the dynamic prompt type code.
        /// </summary>
        [JsonProperty(PropertyName = "promptTypeCode")]
        public string PromptTypeCode { get; set; }

        /// <summary>
        /// Get or set the name or description of the dynamic fare prompt field.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Get or set the SKU/style code that uses this prompt to collect information.
        /// </summary>
        [JsonProperty(PropertyName = "skuStyleCode")]
        public string SkuStyleCode { get; set; }

        /// <summary>
        /// Get or set the prompt text to display to the user.
        /// </summary>
        [JsonProperty(PropertyName = "promptText")]
        public string PromptText { get; set; }

        /// <summary>
        /// Get or set the maximum number of characters the user should be prompted to
        /// enter.
        /// </summary>
        [JsonProperty(PropertyName = "maxCharacters")]
        public int? MaxCharacters { get; set; }

        /// <summary>
        /// Get or set the indicator if this prompt must be supplied for a valid booking.
        /// </summary>
        [JsonProperty(PropertyName = "required")]
        public bool? Required { get; set; }
    }
}

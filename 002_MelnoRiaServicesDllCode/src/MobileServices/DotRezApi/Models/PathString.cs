namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// PathString
    /// </summary>
    public class PathString
    {
        /// <summary>
        /// Initializes a new instance of the Models.PathString class.
        /// </summary>
        public PathString() { }

        /// <summary>
        /// Initializes a new instance of the Models.PathString class.
        /// </summary>
        /// <param name="value">Value</param>
        /// <param name="hasValue">HasValue</param>
        public PathString(string value = default(string), bool? hasValue = default(bool?))
        {
            // Both setters are private, so outside this class only this constructor can set the
            // values. Newtonsoft.Json can also fill them, because the properties carry
            // JsonProperty.
            Value = value;
            HasValue = hasValue;
        }

        /// <summary>
        /// Gets or sets value
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public string Value { get; private set; }

        /// <summary>
        /// Gets or sets hasValue
        /// </summary>
        [JsonProperty(PropertyName = "hasValue")]
        public bool? HasValue { get; private set; }

    }
}

/*
 * Holds one text key and its text value, which Newtonsoft.Json reads and writes under the JSON
 * names key and value.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// A key and its text value.
    /// </summary>
    public partial class KeyValuePairStringString
    {
        /// <summary>
        /// The attribute fixes the JSON name, so renaming this property leaves the serialized form
        /// unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "key")]
        public string Key { get; set; }

        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }
    }
}

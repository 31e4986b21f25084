/*
 * Holds a reply that reports whether a call succeeded and whether a duplicate card exists.
 */
using Newtonsoft.Json;

namespace Quabevik.MelnoRia.Services
{
    public class DuplicateCardCheck
    {
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }
        [JsonProperty("hasDuplicateCard")]
        public bool hasDuplicateCard { get; set; }
    }
}

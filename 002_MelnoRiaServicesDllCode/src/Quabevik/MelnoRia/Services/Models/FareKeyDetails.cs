/*
 * Maps JSON with a fareKeys array, each item holding faresellKey and content strings, onto
 * FareKeyDetails and its list of FareDetail entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    public class FareDetail
    {
        [JsonProperty("faresellKey")]
        public string FareSellKey { get; set; }

        [JsonProperty("content")]
        public string Content { get; set; }
    }

    public class FareKeyDetails
    {
        [JsonProperty("fareKeys")]
        public List<FareDetail> FareKeys { get; set; }
    }

}

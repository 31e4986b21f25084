/*
 * Carries a note's text and description with optional created and modified timestamps, mapped to
 * camel-case JSON keys. Every field is optional and there is no Validate method, so any mix of
 * nulls is accepted.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public class OrderNote
    {
        public OrderNote()
        {
        }

        public OrderNote(string text = default(string), string description = default(string), DateTime? created = default(DateTime?), DateTime? modified = default(DateTime?))
        {
            Text = text;
            Description = description;
            Created = created;
            Modified = modified;
        }

        [JsonProperty(PropertyName = "text")]
        public string Text { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so a timestamp absent from the JSON stays null rather than reading as
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "created")]
        public DateTime? Created { get; set; }

        [JsonProperty(PropertyName = "modified")]
        public DateTime? Modified { get; set; }
    }
}

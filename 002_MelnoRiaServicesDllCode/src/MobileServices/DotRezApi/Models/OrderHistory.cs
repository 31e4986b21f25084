/*
 * Records one entry in an order's history: a code, the previous code, a note, a creation time and
 * a nullable error flag. All of these map to JSON keys and are left unchecked, since the type
 * defines no Validate method.
 */
using System;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class OrderHistory
    {
        public OrderHistory() { }

        public OrderHistory(string code = default(string), string previousCode = default(string), string note = default(string), DateTime? created = default(DateTime?), bool? hasError = default(bool?))
        {
            Code = code;
            PreviousCode = previousCode;
            Note = note;
            Created = created;
            HasError = hasError;
        }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "previousCode")]
        public string PreviousCode { get; set; }

        [JsonProperty(PropertyName = "note")]
        public string Note { get; set; }

        [JsonProperty(PropertyName = "created")]
        public DateTime? Created { get; set; }

        /// <summary>
        /// Null means the flag was not supplied, which is different from false.
        /// </summary>
        [JsonProperty(PropertyName = "hasError")]
        public bool? HasError { get; set; }
    }
}

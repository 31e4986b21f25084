/*
 * Holds a location code with its usage date and an optional description and UTC offset, mapped to
 * camel-case JSON keys by Newtonsoft.Json. Neither constructor checks anything, so Validate is the
 * only place the required Code is enforced.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public class OrderLocation
    {
        public OrderLocation()
        {
        }

        /// <summary>
        /// Code and usageDate have no defaults. UsageDate is a non-nullable DateTime, so the
        /// parameterless constructor leaves it at DateTime.MinValue, which Validate accepts.
        /// </summary>
        public OrderLocation(string code, DateTime usageDate, string description = default(string), double? utcOffset = default(double?))
        {
            Description = description;
            Code = code;
            UtcOffset = utcOffset;
            UsageDate = usageDate;
        }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "utcOffset")]
        public double? UtcOffset { get; set; }

        [JsonProperty(PropertyName = "usageDate")]
        public DateTime UsageDate { get; set; }

        public virtual void Validate()
        {
            // Only a null Code fails here; an empty string passes.
            if (Code == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Code");
            }
        }
    }
}

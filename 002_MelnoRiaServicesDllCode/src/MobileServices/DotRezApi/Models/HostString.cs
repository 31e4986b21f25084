namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class HostString
    {
        /// <summary>
        /// Initializes a new instance of the HostString class.
        /// </summary>
        public HostString()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HostString class.
        /// </summary>
        public HostString(string value = default(string), bool? hasValue = default(bool?), string host = default(string), int? port = default(int?))
        {
            // Every property has a private setter, so values come only from this constructor or
            // from deserialization.
            Value = value;
            HasValue = hasValue;
            Host = host;
            Port = port;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Value, HasValue, Host and Port are stored independently; nothing keeps them consistent
        /// with one another.
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public string Value { get; private set; }

        [JsonProperty(PropertyName = "hasValue")]
        public bool? HasValue { get; private set; }

        [JsonProperty(PropertyName = "host")]
        public string Host { get; private set; }

        [JsonProperty(PropertyName = "port")]
        public int? Port { get; private set; }

    }
}

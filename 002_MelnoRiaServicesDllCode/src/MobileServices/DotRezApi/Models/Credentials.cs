using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// An entity holding the attributes to identify yourself to .Rez
    /// </summary>
    public class Credentials
    {
        /// <summary>
        /// Initializes a new instance of the Credentials class.
        /// </summary>
        public Credentials()
        {
        }

      
        /// <summary>
        /// Initializes a new instance of the Credentials class.
        /// </summary>
        public Credentials(string username = default(string), string alternateIdentifier = default(string), string password = default(string), string domain = default(string), string location = default(string), string channelType = default(string))
        {
            // Every field is optional and the class has no Validate method, so an incomplete set
            // of credentials is not rejected on the client.
            Username = username;
            AlternateIdentifier = alternateIdentifier;
            // Password is serialized as plain text under the "password" JSON field, like the other
            // properties.
            Password = password;
            this.Domain = domain;
            Location = location;
            ChannelType = channelType;
        }

        /// <summary>
        /// Gets or sets username matching the format expected by .Rez
        /// </summary>
        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets alternate identifier
        /// </summary>
        [JsonProperty(PropertyName = "alternateIdentifier")]
        public string AlternateIdentifier { get; set; }

        /// <summary>
        /// Gets or sets password
        /// </summary>
        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets domain code
        /// </summary>
        [JsonProperty(PropertyName = "domain")]
        public string Domain { get; set; }

        /// <summary>
        /// Gets or sets location code (should match the first descendant
        /// of the Domain hierarchy - a location or a station).
        /// </summary>
        [JsonProperty(PropertyName = "location")]
        public string Location { get; set; }

        /// <summary>
        /// Gets or sets channel type code
        /// </summary>
        [JsonProperty(PropertyName = "channelType")]
        public string ChannelType { get; set; }

    }
}

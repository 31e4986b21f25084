namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A cached list of participant types, shaped like the other ResourceEntries classes with
    /// Expiration, Values and ETag.
    /// </summary>
    public class ResourceEntriesParticipantType
    {
        /// <summary>
        /// Initializes a new instance of the ResourceEntriesParticipantType
        /// class.
        /// </summary>
        public ResourceEntriesParticipantType() { }

        /// <summary>
        /// Initializes a new instance of the ResourceEntriesParticipantType
        /// class.
        /// </summary>
        public ResourceEntriesParticipantType(DateTime? expiration = default(DateTime?), IList<ParticipantType> values = default(IList<ParticipantType>), string eTag = default(string))
        {
            Expiration = expiration;
            // The list is stored by reference and is not copied.
            Values = values;
            ETag = eTag;
        }

        /// <summary>
        /// Gets or sets unique, DateTime the requested record expires. A
        /// cached copy can be used if it has not yet expired.
        /// </summary>
        [JsonProperty(PropertyName = "expiration")]
        public DateTime? Expiration { get; set; }

        /// <summary>
        /// Gets or sets a record of the resource value being retrieved.
        /// </summary>
        [JsonProperty(PropertyName = "values")]
        public IList<ParticipantType> Values { get; set; }

        /// <summary>
        /// Gets or sets unique, content identifier that can be used for cache
        /// negotiation.
        /// </summary>
        [JsonProperty(PropertyName = "eTag")]
        public string ETag { get; set; }
    }
}

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A cached list of commerce locations. Expiration says how long the list may be reused, and
    /// ETag allows a conditional refetch.
    /// </summary>
    public class ResourceEntriesCommerceLocation
    {
        /// <summary>
        /// Initializes a new instance of the ResourceEntriesCommerceLocation
        /// class.
        /// </summary>
        public ResourceEntriesCommerceLocation() { }

        /// <summary>
        /// Initializes a new instance of the ResourceEntriesCommerceLocation
        /// class.
        /// </summary>
        public ResourceEntriesCommerceLocation(DateTime? expiration = default(DateTime?), IList<CommerceLocation> values = default(IList<CommerceLocation>), string eTag = default(string))
        {
            Expiration = expiration;
            // The list is stored by reference, so changes the caller makes to it afterwards also
            // show up here.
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
        public IList<CommerceLocation> Values { get; set; }

        /// <summary>
        /// Gets or sets unique, content identifier that can be used for cache
        /// negotiation.
        /// </summary>
        [JsonProperty(PropertyName = "eTag")]
        public string ETag { get; set; }
    }
}

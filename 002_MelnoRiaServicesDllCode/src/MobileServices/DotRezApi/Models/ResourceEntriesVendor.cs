namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A cached list of vendors, using the same Expiration, Values and ETag shape as the other
    /// ResourceEntries classes.
    /// </summary>
    public class ResourceEntriesVendor
    {
        /// <summary>
        /// Initializes a new instance of the ResourceEntriesVendor class.
        /// </summary>
        public ResourceEntriesVendor() { }

        /// <summary>
        /// Initializes a new instance of the ResourceEntriesVendor class.
        /// </summary>
        public ResourceEntriesVendor(DateTime? expiration = default(DateTime?), IList<Vendor> values = default(IList<Vendor>), string eTag = default(string))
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
        public IList<Vendor> Values { get; set; }

        /// <summary>
        /// Gets or sets unique, content identifier that can be used for cache
        /// negotiation.
        /// </summary>
        [JsonProperty(PropertyName = "eTag")]
        public string ETag { get; set; }
    }
}

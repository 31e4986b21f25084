using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    /// <summary>
    /// Resource entries
    /// </summary>
    public class ResourceEntriesDynamicParameter
    {
        /// <summary>
        /// Initializes a new instance of the ResourceEntriesDynamicParameter
        /// class.
        /// </summary>
        public ResourceEntriesDynamicParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ResourceEntriesDynamicParameter
        /// class.
        /// </summary>
        public ResourceEntriesDynamicParameter(DateTime? expiration = default(DateTime?), IList<DynamicParameter> values = default(IList<DynamicParameter>), string eTag = default(string))
        {
            // This class has no Validate method. The values list and its entries are sent
            // unchecked.
            Expiration = expiration;
            Values = values;
            ETag = eTag;
        }

        /// <summary>
        /// Gets or sets the Expiration for the resource.
        /// </summary>
        [JsonProperty(PropertyName = "expiration")]
        public DateTime? Expiration { get; set; }

        /// <summary>
        /// Gets or sets DynamicParameter values
        /// </summary>
        [JsonProperty(PropertyName = "values")]
        public IList<DynamicParameter> Values { get; set; }

        /// <summary>
        /// Gets or sets resource original ETag value
        /// </summary>
        [JsonProperty(PropertyName = "eTag")]
        public string ETag { get; set; }
    }
}

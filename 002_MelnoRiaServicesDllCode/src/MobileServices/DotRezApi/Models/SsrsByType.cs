namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.Http;

    /// <summary>
    /// One SSR type for one market together with its per-passenger items. All three fields are
    /// required.
    /// </summary>
    public class SsrsByType
    {
        /// <summary>
        /// Initializes a new instance of the SsrsByType class.
        /// </summary>
        public SsrsByType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SsrsByType class.
        /// </summary>
        public SsrsByType(string type, MarketInformation market, IList<SsrRequest> items)
        {
            Type = type;
            Market = market;
            Items = items;
        }

        /// <summary>
        /// Gets or sets type of SSRs
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets market information
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "market")]
        public MarketInformation Market { get; set; }

        /// <summary>
        /// Gets or sets the list of SSRs to add, as per current journey and
        /// passenger information
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "items")]
        public IList<SsrRequest> Items { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // All three null checks run before any nested validation. A missing field is therefore
            // reported before an error inside Market or Items.
            if (Type == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "Type");
            }
            if (Market == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "Market");
            }
            if (Items == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "Items");
            }
            if (Market != null)
            {
                Market.Validate();
            }
            if (Items != null)
            {
                // An empty Items list passes. Null elements are skipped instead of being rejected.
                foreach (var element in Items)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
        }
    }
}

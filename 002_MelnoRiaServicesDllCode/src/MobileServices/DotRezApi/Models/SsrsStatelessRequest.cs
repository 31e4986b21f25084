namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.Http;

    /// <summary>
    /// SSR request that carries its own market and passenger types. Market is the only required
    /// field.
    /// </summary>
    public class SsrsStatelessRequest
    {
        /// <summary>
        /// Initializes a new instance of the SsrsStatelessRequest class.
        /// </summary>
        public SsrsStatelessRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SsrsStatelessRequest class.
        /// </summary>
        public SsrsStatelessRequest(MarketInformation market, IList<SsrRequestByPassengerType> items = default(IList<SsrRequestByPassengerType>))
        {
            Market = market;
            Items = items;
        }

        /// <summary>
        /// Gets or sets market
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "market")]
        public MarketInformation Market { get; set; }

        /// <summary>
        /// Gets or sets the ssrs by passenger type
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "items")]
        public IList<SsrRequestByPassengerType> Items { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Market is required and is validated before any item.
            if (Market == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "Market");
            }
            if (Market != null)
            {
                Market.Validate();
            }
            // Items may be null. Null entries are skipped, and all other entries run their own
            // checks.
            if (Items != null)
            {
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

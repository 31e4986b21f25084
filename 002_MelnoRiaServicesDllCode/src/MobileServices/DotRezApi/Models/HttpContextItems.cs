namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a key/value object used to represent items.
    /// </summary>
    public partial class HttpContextItems
    {
        /// <summary>
        /// Initializes a new instance of the HttpContextItems class.
        /// </summary>
        public HttpContextItems()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HttpContextItems class.
        /// </summary>
        /// <param name="asterisk">Represents a key/value pair</param>
        public HttpContextItems(object asterisk = default(object))
        {
            // The constructor stores the value as given and then runs the CustomInit hook.
            Asterisk = asterisk;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();
        
        /// <summary>
        /// Gets or sets represents a key/value pair
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public object Asterisk { get; set; }

    }
}

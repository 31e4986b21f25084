namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using Newtonsoft.Json;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;

    /// <summary>
    /// Defines a custom Asterisk parameter class (*) for the <see cref="HotelRequest" />
    /// class.
    /// </summary>
    public partial class HotelRequestParameters
    {
        /// <summary>
        /// Initializes a new instance of the HotelRequestParameters class.
        /// </summary>
        public HotelRequestParameters()
        {
            // Asterisk stays null unless set. Its name in JSON is the literal "*".
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the HotelRequestParameters class.
        /// </summary>
        public HotelRequestParameters(string asterisk = default(string))
        {
            // Stored as given. This class has no validation.
            Asterisk = asterisk;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();


        /// <summary>
        /// Get or set the Asterisk custom property value.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public string Asterisk { get; set; }
    }
}

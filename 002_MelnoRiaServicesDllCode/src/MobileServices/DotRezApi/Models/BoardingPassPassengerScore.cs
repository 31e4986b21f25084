namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Passenger score.
    /// </summary>
    public partial class BoardingPassPassengerScore
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BoardingPassPassengerScore class.
        /// </summary>
        public BoardingPassPassengerScore()
        {
            // Name and Code stay null unless they are set later. This class has no Validate
            // method, so neither value is checked before a request is sent.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BoardingPassPassengerScore class.
        /// </summary>
        public BoardingPassPassengerScore(string name = default(string), string code = default(string))
        {
            Name = name;
            Code = code;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the passenger score name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the passenger score code.
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

    }
}

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class IIdentity
    {
        /// <summary>
        /// Initializes a new instance of the IIdentity class.
        /// </summary>
        public IIdentity()
        {
        }

        /// <summary>
        /// Initializes a new instance of the IIdentity class.
        /// </summary>
        public IIdentity(string name = default(string), string authenticationType = default(string), bool? isAuthenticated = default(bool?))
        {
            // Despite the leading I, this is a concrete class. All three properties are read-only
            // outside the constructor and deserialization.
            Name = name;
            AuthenticationType = authenticationType;
            IsAuthenticated = isAuthenticated;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "name")]
        public string Name { get; private set; }

        [JsonProperty(PropertyName = "authenticationType")]
        public string AuthenticationType { get; private set; }

        /// <summary>
        /// IsAuthenticated is nullable, so an absent value stays null rather than false.
        /// </summary>
        [JsonProperty(PropertyName = "isAuthenticated")]
        public bool? IsAuthenticated { get; private set; }

    }
}

using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Model state entries of an action context.
    /// </summary>
    public class ActionContextModelState
    {
        /// <summary>
        /// Initializes a new instance of the ActionContextModelState class.
        /// </summary>
        public ActionContextModelState()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ActionContextModelState class.
        /// </summary>
        public ActionContextModelState(ModelStateEntry asterisk = default(ModelStateEntry))
        {
            // The entry is held under the JSON key "*", which is not a C# identifier, hence the
            // Asterisk name.
            Asterisk = asterisk;
        }

        [JsonProperty(PropertyName = "*")]
        public ModelStateEntry Asterisk { get; set; }
    }
}

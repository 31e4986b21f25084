using Newtonsoft.Json;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// WebSocketManager
    /// </summary>
    public partial class WebSocketManager
    {
        /// <summary>
        /// Initializes a new instance of the WebSocketManager class.
        /// </summary>
        public WebSocketManager()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the WebSocketManager class.
        /// </summary>
        public WebSocketManager(bool? isWebSocketRequest = default(bool?), System.Collections.Generic.IList<string> webSocketRequestedProtocols = default(System.Collections.Generic.IList<string>))
        {
            // Both properties have private setters, so after construction only this constructor or
            // JSON deserialization can set them.
            IsWebSocketRequest = isWebSocketRequest;
            WebSocketRequestedProtocols = webSocketRequestedProtocols;
            // A null protocol list is kept as null rather than replaced with an empty list.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or private sets isWebSocketRequest
        /// </summary>
        [JsonProperty(PropertyName = "isWebSocketRequest")]
        public bool? IsWebSocketRequest { get; private set; }

        /// <summary>
        /// Gets or private sets webSocketRequestedProtocols
        /// </summary>
        [JsonProperty(PropertyName = "webSocketRequestedProtocols")]
        public System.Collections.Generic.IList<string> WebSocketRequestedProtocols { get; private set; }

    }
}

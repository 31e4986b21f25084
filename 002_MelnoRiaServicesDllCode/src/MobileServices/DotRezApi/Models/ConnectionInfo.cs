namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Connection endpoint details. The ports are nullable integers and are not range-checked, so a
    /// value outside 0 to 65535 is kept as is.
    /// </summary>
    public class ConnectionInfo
    {
        /// <summary>
        /// Initializes a new instance of the ConnectionInfo class.
        /// </summary>
        public ConnectionInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ConnectionInfo class.
        /// </summary>
        public ConnectionInfo(IPAddress remoteIpAddress = default(IPAddress), int? remotePort = default(int?), IPAddress localIpAddress = default(IPAddress), int? localPort = default(int?), object clientCertificate = default(object))
        {
            // The address objects and the client certificate are stored by reference. The
            // certificate is typed as object, so its JSON shape depends on the runtime value.
            this.RemoteIpAddress = remoteIpAddress;
            this.RemotePort = remotePort;
            this.LocalIpAddress = localIpAddress;
            this.LocalPort = localPort;
            this.ClientCertificate = clientCertificate;
        }

        /// <summary>
        /// Gets or sets remoteIpAddress
        /// </summary>
        [JsonProperty(PropertyName = "remoteIpAddress")]
        public IPAddress RemoteIpAddress { get; set; }

        /// <summary>
        /// Gets or sets remotePort
        /// </summary>
        [JsonProperty(PropertyName = "remotePort")]
        public int? RemotePort { get; set; }

        /// <summary>
        /// Gets or sets localIpAddress
        /// </summary>
        [JsonProperty(PropertyName = "localIpAddress")]
        public IPAddress LocalIpAddress { get; set; }

        /// <summary>
        /// Gets or sets localPort
        /// </summary>
        [JsonProperty(PropertyName = "localPort")]
        public int? LocalPort { get; set; }

        /// <summary>
        /// Gets or sets clientCertificate
        /// </summary>
        [JsonProperty(PropertyName = "clientCertificate")]
        public object ClientCertificate { get; set; }
    }
}

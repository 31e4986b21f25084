namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using System.Linq;
    using System.Net.Http;

    /// <summary>
    /// ThreeD secure fraud protection information for card based payments.
    /// </summary>
    public class ThreeDSecure
    {
        /// <summary>
        /// Initializes a new instance of the ThreeDSecure class.
        /// </summary>
        public ThreeDSecure()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ThreeDSecure class.
        /// </summary>
        public ThreeDSecure(string browserUserAgent = default(string), string browserAccept = default(string), string remoteIpAddress = default(string), string termUrl = default(string), string paReq = default(string), string acsUrl = default(string), string paRes = default(string), string authResult = default(string), string cavv = default(string), string cavvAlgorithm = default(string), string eci = default(string), string xid = default(string), bool? applicable = default(bool?), bool? successful = default(bool?))
        {
            // ThreeDSecure has no Validate method. No field is required or length-checked before
            // sending.
            BrowserUserAgent = browserUserAgent;
            BrowserAccept = browserAccept;
            RemoteIpAddress = remoteIpAddress;
            TermUrl = termUrl;
            PaReq = paReq;
            AcsUrl = acsUrl;
            PaRes = paRes;
            AuthResult = authResult;
            Cavv = cavv;
            CavvAlgorithm = cavvAlgorithm;
            Eci = eci;
            Xid = xid;
            // Applicable and Successful are bool?, so null is a third state that is distinct from
            // false.
            Applicable = applicable;
            Successful = successful;
        }

        /// <summary>
        /// Gets or sets user agent for customer issuer authentication
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "browserUserAgent")]
        public string BrowserUserAgent { get; set; }

        /// <summary>
        /// Gets or sets accepted content types from customer browser for
        /// issuer authentication
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "browserAccept")]
        public string BrowserAccept { get; set; }

        /// <summary>
        /// Gets or sets the IP address for the customer
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "remoteIpAddress")]
        public string RemoteIpAddress { get; set; }

        /// <summary>
        /// Gets or sets URL for the merchant response notification after
        /// authentication
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "termUrl")]
        public string TermUrl { get; set; }

        /// <summary>
        /// Gets or sets indicated authentication is required
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "paReq")]
        public string PaReq { get; set; }

        /// <summary>
        /// Gets or sets system URL for the authentication
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "acsUrl")]
        public string AcsUrl { get; set; }

        /// <summary>
        /// Gets or sets payment authentication
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "paRes")]
        public string PaRes { get; set; }

        /// <summary>
        /// Gets or sets authentication result
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "authResult")]
        public string AuthResult { get; set; }

        /// <summary>
        /// Gets or sets collison control
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "cavv")]
        public string Cavv { get; set; }

        /// <summary>
        /// Gets or sets algorithm generating CAVV
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "cavvAlgorithm")]
        public string CavvAlgorithm { get; set; }

        /// <summary>
        /// Gets or sets electronic signature
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "eci")]
        public string Eci { get; set; }

        /// <summary>
        /// Gets or sets payment ExternalTransactionId
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "xid")]
        public string Xid { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the 3D secure authentication
        /// is applicable
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "applicable")]
        public bool? Applicable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the 3d secure authentication
        /// has been a success
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "successful")]
        public bool? Successful { get; set; }
    }
}

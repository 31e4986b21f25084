namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    public partial class BoardingPassFilterRequest
    {
        /// <summary>
        /// Initializes a new instance of the BoardingPassFilterRequest class.
        /// </summary>
        public BoardingPassFilterRequest() { }
    
        /// <summary>
        /// Initializes a new instance of the BoardingPassFilterRequest class.
        /// </summary>
        public BoardingPassFilterRequest(System.Collections.Generic.IList<string> segmentKeys = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<string> passengerKeys = default(System.Collections.Generic.IList<string>))
        {
            // Both key lists are optional and unchecked. A null list and an empty list serialize
            // differently: null versus [].
            SegmentKeys = segmentKeys;
            PassengerKeys = passengerKeys;
        }
    
        [JsonProperty(PropertyName = "segmentKeys")]
        public System.Collections.Generic.IList<string> SegmentKeys { get; set; }
        
        [JsonProperty(PropertyName = "passengerKeys")]
        public System.Collections.Generic.IList<string> PassengerKeys { get; set; }
    }
}

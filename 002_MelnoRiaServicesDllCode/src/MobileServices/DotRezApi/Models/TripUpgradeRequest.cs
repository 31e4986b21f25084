namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Request to upgrade segments of the booking in state.
    /// </summary>
    public partial class TripUpgradeRequest
    {
        [JsonProperty(PropertyName = "upgradeKeys")]
        public IList<string> UpgradeKeys { get; set; }
    }
}

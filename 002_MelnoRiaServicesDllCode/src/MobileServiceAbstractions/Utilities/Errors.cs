using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities
{
    /// <summary>
    /// The errors of a reservation system answer.
    /// </summary>
    public class Errors
    {
        [JsonProperty("errors")]
        public List<Result> ErrorList { get; set; }
    }
}

using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A member's past or future trips as the airline API lists them.
    /// </summary>
    public class Tripdata
    {
        public List<PastFutureTripDetailsData> data { get; set; }

        public bool isSuccess { get; set; }
    }
}

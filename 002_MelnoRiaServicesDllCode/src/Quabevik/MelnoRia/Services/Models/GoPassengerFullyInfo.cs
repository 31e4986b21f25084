using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The full passengers of the last retrieved booking, keyed by passenger key.
    /// </summary>
    public class GoPassengerFullyInfo
    {
        private static GoPassengerFullyInfo _instance;

        public static GoPassengerFullyInfo Instance => _instance ?? (_instance = new GoPassengerFullyInfo());

        public Dictionary<string, GoPassengerService> Passengers { get; set; } = new Dictionary<string, GoPassengerService>();
    }
}

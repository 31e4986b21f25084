using System;

namespace MelnoRia.Services.Models
{
    /// <summary>
    /// Logged when the passenger is sent to the travel health declaration page for a booking.
    /// </summary>
    public class PreCovidModel
    {
        public string RecordLocator { get; set; }

        public string EmailAddress { get; set; }

        public string MobileNumber { get; set; }

        public DateTime RedirectionDate { get; set; }

        public string RouteInfo { get; set; }

        public bool IsLiveEnv { get; set; }
    }
}

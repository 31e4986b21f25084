using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Settings
{
    /// <summary>
    /// Check-in settings of the booking: when check-in opens and closes before departure, and its SSR codes.
    /// The SSR code lists are filled from the answer's code strings by the resource helper.
    /// </summary>
    public class BookingCheckInSettings
    {
        public TimeSpan? CheckedInOpenOffset { get; set; }
        public TimeSpan? CheckedInCloseOffset { get; set; }
        [SQLite.Ignore, Newtonsoft.Json.JsonIgnore]
        public List<AllowedSsrCode> AllowedSsrCodes { get; set; } = new List<AllowedSsrCode>();
        [SQLite.Ignore, Newtonsoft.Json.JsonIgnore]
        public List<RequiredSsrCode> RequiredSsrCodes { get; set; } = new List<RequiredSsrCode>();
        [SQLite.Ignore, Newtonsoft.Json.JsonIgnore]
        public List<RestrictedSsrCode> RestrictedSsrCodes { get; set; } = new List<RestrictedSsrCode>();
    }
}

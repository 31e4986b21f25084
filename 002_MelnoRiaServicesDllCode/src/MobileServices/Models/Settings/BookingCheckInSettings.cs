using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Settings
{
    /// <summary>
    /// Check-in settings of the booking: when check-in opens and closes before departure, and its SSR codes.
    /// </summary>
    public class BookingCheckInSettings
    {
        public TimeSpan? CheckedInOpenOffset { get; set; }
        public TimeSpan? CheckedInCloseOffset { get; set; }
        [SQLite.Ignore]
        public List<AllowedSsrCode> AllowedSsrCodes { get; set; } = new List<AllowedSsrCode>();
        [SQLite.Ignore]
        public List<RequiredSsrCode> RequiredSsrCodes { get; set; } = new List<RequiredSsrCode>();
        [SQLite.Ignore]
        public List<RestrictedSsrCode> RestrictedSsrCodes { get; set; } = new List<RestrictedSsrCode>();
    }
}

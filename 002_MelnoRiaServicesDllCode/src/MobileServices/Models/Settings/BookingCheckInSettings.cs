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
        public List<SsrCode> AllowedSsrCodes { get; set; } = new List<SsrCode>();
        public List<SsrCode> RequiredSsrCodes { get; set; } = new List<SsrCode>();
        public List<SsrCode> RestrictedSsrCodes { get; set; } = new List<SsrCode>();
    }
}

using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A time zone resource.
    /// </summary>
    public class TimeZone
    {
        [SQLite.PrimaryKey]
        public string TimeZoneCode { get; set; }

        /// <summary>
        /// Minutes from UTC outside daylight saving.
        /// </summary>
        public int StandardVariation { get; set; }
    }
}

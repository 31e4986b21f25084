using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A time zone variation kept on the device.
    /// </summary>
    public class TimeZoneVariation
    {
        [SQLite.PrimaryKey]
        public string TimeZoneCode { get; set; }
    }
}

using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A time zone resource.
    /// </summary>
    public class TimeZone
    {
        public string TimeZoneCode { get; set; }
    }
}

using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Resources
{
    /// <summary>
    /// A market resource: the stations reached from a station.
    /// </summary>
    public class Market
    {
        public string IATACode { get; set; }
    }
}

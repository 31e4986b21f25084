using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// What the server told of itself.
    /// </summary>
    public class ServerInfo
    {
        public DateTime ServerTimeUtc { get; set; }
    }
}

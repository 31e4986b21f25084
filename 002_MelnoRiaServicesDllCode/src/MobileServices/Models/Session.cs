using System;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The stored API session: its token and when it was created (UTC).
    /// </summary>
    public class Session
    {
        public string Token { get; set; }
        public DateTime? CreationDate { get; set; }
    }
}

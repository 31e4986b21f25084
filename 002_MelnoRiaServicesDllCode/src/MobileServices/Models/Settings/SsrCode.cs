using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Settings
{
    /// <summary>
    /// An SSR code of a setting.
    /// </summary>
    public class SsrCode
    {
        public string Code { get; set; }
    }
}

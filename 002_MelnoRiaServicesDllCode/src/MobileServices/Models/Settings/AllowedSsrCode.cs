using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Settings
{
    /// <summary>
    /// An SSR code allowed at check-in.
    /// </summary>
    public class AllowedSsrCode : SsrCode
    {

    }
}

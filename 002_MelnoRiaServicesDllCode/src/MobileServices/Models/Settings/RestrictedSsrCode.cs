using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Settings
{
    /// <summary>
    /// An SSR code that stops check-in.
    /// </summary>
    public class RestrictedSsrCode : SsrCode
    {

    }
}

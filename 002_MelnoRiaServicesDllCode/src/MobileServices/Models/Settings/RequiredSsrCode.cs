using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Settings
{
    /// <summary>
    /// An SSR code required at check-in.
    /// </summary>
    public class RequiredSsrCode : SsrCode
    {

    }
}

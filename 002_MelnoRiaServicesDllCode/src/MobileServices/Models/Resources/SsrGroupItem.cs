using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Resources
{
    /// <summary>
    /// An SSR of an SSR group.
    /// </summary>
    public class SsrGroupItem
    {
        public string SsrCode { get; set; }
    }
}

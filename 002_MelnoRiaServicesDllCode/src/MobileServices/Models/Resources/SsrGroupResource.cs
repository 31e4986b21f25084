using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Resources
{
    /// <summary>
    /// An SSR group and its SSRs.
    /// </summary>
    public class SsrGroupResource
    {
        public string SsrGroupCode { get; set; }
        public List<SsrGroupItem> Ssrs { get; set; }
    }
}

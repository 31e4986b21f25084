using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// The SSRs offered on a leg.
    /// </summary>
    public class LegSsrs
    {
        public List<LegSsr> Items { get; set; }
    }
}

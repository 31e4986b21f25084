using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// The classes of a leg nest.
    /// </summary>
    public class LegClasses
    {
        public List<LegClass> Items { get; set; }
    }
}

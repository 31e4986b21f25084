using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// The fares offered on a segment.
    /// </summary>
    public class Fares
    {
        public List<Fare> Items { get; set; } = new List<Fare>();
    }
}

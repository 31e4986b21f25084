using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A metropolitan area code and the stations it groups.
    /// </summary>
    public class MacList
    {
        public string macCode { get; set; }

        public List<string> macStations { get; set; }
    }
}

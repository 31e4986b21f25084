using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Cabin upgrade settings of the airline, read from its settings XML.
    /// </summary>
    public class GoCabinUpgradeSettings
    {
        public List<string> UpgradeSsrs { get; set; }
    }
}

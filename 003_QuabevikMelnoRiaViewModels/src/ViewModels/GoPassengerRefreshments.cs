using System.Collections.Generic;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Models;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// A passenger with the refreshment preferences saved for them.
    /// </summary>
    public class GoPassengerRefreshments
    {
        public GoPassenger GoPassenger { get; set; }
        public List<Preference> PSSRlist { get; set; }
    }

    /// <summary>
    /// Refreshment preferences grouped by the person they belong to.
    /// </summary>
    public class GoPassengerRefreshmentGroup
    {
        public long PersonID { get; set; }
        public List<Preference> Preferences { get; set; }
    }
}

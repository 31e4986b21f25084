using MelnoRia.Services.DllCode.MobileAbstractions.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities
{
    /// <summary>
    /// The shared constants, with those of the view models' local database.
    /// </summary>
    public class Constants : MobileAbstractions.Utilities.Constants
    {
        /// <summary>
        /// The schema version the tables are created for.
        /// </summary>
        public static readonly Version RequiredDBVersion = new Version { Number = 1 };
    }
}

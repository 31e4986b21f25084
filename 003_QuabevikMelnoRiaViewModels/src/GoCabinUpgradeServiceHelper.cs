/*
 * Supplies a cabin upgrade helper that adds nothing to its base class and only declares
 * ICabinUpgradeServiceHelper on it.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;

namespace Quabevik.MelnoRia.ViewModels
{
    public class GoCabinUpgradeServiceHelper : CabinUpgradeServiceHelper, ICabinUpgradeServiceHelper
    {
        public GoCabinUpgradeServiceHelper():base()
        {

        }
    }
}

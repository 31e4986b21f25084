/*
 * Picks the cabin-upgrade view model for the flow held by BookingManager's singleton: Manage gets
 * the upgrade page model and CheckIn gets the check-in variant.
 */
using Quabevik.MelnoRia.ViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

using MelnoRia.Services.DllCode.MobileViewModels.Factories;


using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Factories;

namespace Quabevik.MelnoRia.ViewModels.Factories
{
    public class GoCabinUpgradeViewModelFactory : CabinUpgradeViewModelFactory, ICabinUpgradeViewModelFactory
    {
        public override ICabinUpgradeViewModel CreateCabinUpgradeViewModel()
        {
            if (BookingManager.Instance.Flow == BookingManager.Flows.Manage)
                return new GoUpgradeCabinPageViewModel();
            else if (BookingManager.Instance.Flow == BookingManager.Flows.CheckIn)
                return new GoCheckInUpgradeCabinViewModel();

            // Every other flow, Booking included, gets null, so callers must handle a null view
            // model.
            return null;
        }
    }
}

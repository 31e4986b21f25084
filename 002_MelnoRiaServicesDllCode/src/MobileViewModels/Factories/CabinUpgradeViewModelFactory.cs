/*
 * Creates cabin upgrade view models by resolving ICabinUpgradeViewModel from the Xamarin.Forms
 * DependencyService.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Factories;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.Factories
{
    public class CabinUpgradeViewModelFactory : ICabinUpgradeViewModelFactory
    {
        public virtual ICabinUpgradeViewModel CreateCabinUpgradeViewModel()
        {

            // NewInstance gives a new object on each call; with no registered implementation the
            // result is null.
            return DependencyService.Get<ICabinUpgradeViewModel>(DependencyFetchTarget.NewInstance);
        }
    }
}

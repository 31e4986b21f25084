/*
 * Creates cabin upgrade view models, returned through the ICabinUpgradeViewModel interface.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Factories
{
    public interface ICabinUpgradeViewModelFactory
    {
        ICabinUpgradeViewModel CreateCabinUpgradeViewModel();
    }
}

/*
 * Creates page view models behind interfaces. Seat map needs journey and segment indexes, bags
 * needs a journey index, and the others take no arguments.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Factories
{
    public interface IViewModelFactory
    {
        IShoppingCartViewModel CreateShoppingCartPageViewModel();

        IPaymentViewModel CreatePaymentPageViewModel();

        ISeatMapViewModel CreateSeatMapPageViewModel(int journeyIndex, int segmentIndex);

        IHubViewModel CreateHubViewModel();

        IBagsViewModel CreateBagViewModel(int journeyIndex);
    }
}

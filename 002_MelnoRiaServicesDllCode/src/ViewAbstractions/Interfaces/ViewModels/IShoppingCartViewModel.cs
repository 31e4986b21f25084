/*
 * Declares the contract for the cart's flight component. ShouldShow methods decide whether the
 * outbound, return and passenger sections appear, and BuildView and Unsubscribe complete it.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IShoppingCartViewModel
    {
        bool IsRoundTrip { get; set; }
        MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.IShoppingCartFlightComponent View { get; set; }
        
        bool ShouldShowOutBoundJourney();
        bool ShouldShowPassengers();
        bool ShouldShowReturnJourney();
        void BuildView();
        void Unsubscribe();
    }
}

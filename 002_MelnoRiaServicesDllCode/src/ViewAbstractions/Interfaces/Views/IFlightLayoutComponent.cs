/*
 * Declares the contract for one flight row: standard and business fare buttons with a visibility
 * flag, an info tap recognizer, a selection command and navigation to info.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IFlightLayoutComponent : IContentComponentBase
    {
        bool AreFareButtonsVisible { get; set; }
        Button BusinessFareButton { get; }
        TapGestureRecognizer InfoButtonGestureRecognizer { get; }
        Command SelectedFlightCommand { get; set; }
        Button StandardFareButton { get; }
        
        void NavigateToInfo();
    }
}

/*
 * Flight status layout contract. It exposes the standard and business fare buttons with a flag for
 * their visibility. It also exposes the info-button tap recognizer, the flight-selection command
 * and NavigateToInfo.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Interfaces.Components
{
    public interface IFlightStatusLayoutComponent : IContentComponentBase
    {
        bool AreFareButtonsVisible { get; set; }
        Button BusinessFareButton { get; }
        TapGestureRecognizer InfoButtonGestureRecognizer { get; }
        Command SelectedFlightCommand { get; set; }
        Button StandardFareButton { get; }

        void NavigateToInfo();
    }
}

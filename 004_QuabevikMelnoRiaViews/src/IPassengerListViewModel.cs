/*
 * View-model contract for the passenger list. It exposes delete and edit commands for list rows
 * and Init, and PageInit receives the form's pickers and root layout. AddPassenger starts the add
 * action.
 */
using Quabevik.MelnoRia.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;
using System.Windows.Input;
using Quabevik.MelnoRia.Services.Helpers;
using Newtonsoft.Json;

namespace Quabevik.MelnoRia.Views
{
    public interface IPassengerListViewModel
    {
        ICommand DeletePassengerCommand { get; set; }
        ICommand EditPassengerCommand { get; set; }
        IPassengerListPage View { get; set; }
        void Init();
        void PageInit(
            ICustomPicker countryPicker,
            ICustomPicker titlePicker,
            ICustomPicker genderPicker,
            Xamarin.Forms.StackLayout rootStack);
        void AddPassenger();
    }
}

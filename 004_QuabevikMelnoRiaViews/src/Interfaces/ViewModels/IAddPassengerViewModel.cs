/*
 * View-model contract for adding a passenger. It holds the GoPassenger being edited and the list
 * of passengers. PageInit receives the country, title and gender pickers and the root layout, and
 * AddPassenger finishes the entry.
 */
using System.Collections.Generic;
using Quabevik.MelnoRia.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Helpers;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Behaviours;

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IAddPassengerViewModel
    {
        IAddPassengerPage View { get; set; }
        GoPassenger Passenger { get; set; }
        List<GoPassenger> Passengers { get; set; }
        void Init();

        void PageInit(
            ICustomPicker countryPicker,
            ICustomPicker titlePicker,
            ICustomPicker genderPicker,
            Xamarin.Forms.StackLayout rootStack);

        void AddPassenger();
    }
}

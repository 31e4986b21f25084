using MelnoRia.Services.DllCode.MobileServices.Helpers;
using MelnoRia.Services.DllCode.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Services;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.MobileServices.Models.Enums;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileServices.Models.Timers;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Events;

namespace Quabevik.MelnoRia.Views.Interfaces.Components
{
    /// <summary>
    /// Stored cards screen; BuildCards rebuilds the card list, and DeleteCardCommand removes one
    /// card.
    /// </summary>
    public interface IGoStoredPaymentsViewModel : global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IStoredPaymentsViewModel
    {
        ICommand DeleteCardCommand { get; set; }
        IVaultPage View { get; set; }
        void BuildCards();
    }

}

/*
 * Extends the shared stored-payments view-model contract. It adds a command for deleting a saved
 * card, a typed reference to the vault page, and BuildCards, which produces the card views for
 * that page.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Services;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Helpers;
using System.Windows.Input;
using Quabevik.MelnoRia.Views.Interfaces.Views;

namespace Quabevik.MelnoRia.Views.Interfaces.Components
{
    public interface IGoStoredPaymentsViewModel : global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IStoredPaymentsViewModel
    {
        ICommand DeleteCardCommand { get; set; }
        IVaultPage View { get; set; }
        void BuildCards();
    }

}

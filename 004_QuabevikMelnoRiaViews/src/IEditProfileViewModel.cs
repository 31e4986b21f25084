/*
 * View-model contract for the edit-profile page. It keeps a typed reference back to its page and
 * takes the page's controls in two init calls. PageInit receives the country and title pickers and
 * the root layout, and GenderPickerInit receives the gender picker on its own. The interface sets
 * no order between the two.
 */
using Quabevik.MelnoRia.Services.Services;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Xamarin.Forms;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Views.Pages;
using Rg.Plugins.Popup.Extensions;

namespace Quabevik.MelnoRia.Views
{
    public interface IEditProfileViewModel
    {
        IEditProfilePage View { get; set; }

        void PageInit(
            ICustomPicker countryPicker,
            ICustomPicker titlePicker,
            Xamarin.Forms.StackLayout rootStack);

        void GenderPickerInit(ICustomPicker genderPicker);
    }
}

/*
 * Popup page that takes a fresh view model from the dependency service, links the view model back
 * to the page, passes it a non-empty passenger list and binds to it.
 */
using Quabevik.MelnoRia.Views.Interfaces;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Rg.Plugins.Popup.Pages;
using Quabevik.MelnoRia.Services.Models;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NationalityPopup : PopupPage,INationalityPopup
    {
        private INationalityPopupViewModel _vm;
       
        public NationalityPopup(List<NationalityPassenger> NationalityPassengersList)
        {
            InitializeComponent();
            // NewInstance gives each popup its own view model rather than a shared one.
            _vm = DependencyService.Get<INationalityPopupViewModel>(DependencyFetchTarget.NewInstance);
            _vm.View = this;
            // A null or empty list leaves the view model's own list unchanged.
            if (NationalityPassengersList?.Count>0)
            {
                _vm.NationalityPassengersList = NationalityPassengersList;
            }
            // The binding is set last, after the list has been assigned.
            BindingContext = _vm;

        }
        

    }
}

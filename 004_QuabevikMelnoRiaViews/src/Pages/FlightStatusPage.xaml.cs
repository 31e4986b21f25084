/*
 * Hosts the flight-status search form. The constructor inflates the XAML and marks the SearchType
 * switch's first button as selected using the app's shared style. It then binds a newly fetched
 * search view model that holds a reference back to this page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using System.Runtime.CompilerServices;
using Quabevik.MelnoRia.Views.Components;
using Quabevik.MelnoRia.Services.Helpers;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class FlightStatusPage : BaseContentPage, global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.IFlightStatusPage
    {
        private IFlightStatusSearchViewModel _vm;

        public FlightStatusPage() : base(false)
        {
            InitializeComponent();
            SearchType.ButtonAStyle = (Xamarin.Forms.Style)Application.Current.Resources["SwitchButtonStyleSelected"];
            _vm = DependencyService.Get<IFlightStatusSearchViewModel>(DependencyFetchTarget.NewInstance);
            _vm.View = this;
            BindingContext = _vm;
        }

        /// <summary>
        /// The check button's handler only awaits CheckFlightStatus. Being async void, any
        /// exception it throws goes to the synchronization context rather than to the caller.
        /// </summary>
        public async void OnBtnCheckFlightStatus(object o, EventArgs e)
        {
            await _vm.CheckFlightStatus();
        }


    }

}

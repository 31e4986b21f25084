/*
 * Flight schedule page built from XAML; it derives from ContentPage directly and passes the
 * schedule check to a new view model linked back to the page.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{    
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class FlightSchedulePage : ContentPage, IFlightSchedulePage
    {
        private IFlightScheduleViewModel _vm;

        public FlightSchedulePage()
        {
            InitializeComponent();

            _vm = DependencyService.Get<IFlightScheduleViewModel>(DependencyFetchTarget.NewInstance);
            _vm.View = this;
            BindingContext = _vm;
        }

        /// <summary>
        /// Always null, so this page offers no shopping cart command.
        /// </summary>
        public Command ShowShoppingCartCommand => null;


        public void OnCleanUp()
        {
        }

        /// <summary>
        /// Awaits the view model's check; the page itself keeps no result.
        /// </summary>
        public async void OnBtnCheckFlightSchedule(object o, System.EventArgs e)
        {
            await _vm.CheckFlightSchedule();
        }

        protected override void OnAppearing()
        {
            // Lays out the scroll view and the grid again at one unit taller than their current
            // height, forcing a fresh layout pass each time the page appears.
            PageScroll.Layout(new Rectangle(PageScroll.X, PageScroll.Y, PageScroll.Width, PageScroll.Height + 1));
            PageGrid.Layout(new Rectangle(PageGrid.X, PageGrid.Y, PageGrid.Width, PageGrid.Height + 1));
            
        }
    }
}

/*
 * Lists a member's journeys. Init loads the XAML and, when a user is logged in, refreshes bookings
 * through UserManager. It then takes the shared view model, points it at this page, passes it the
 * list flag and subscribes it to member navigation events, which OnCleanUp removes. Init is async
 * void, so the constructor returns before the booking fetch finishes and while _vm is still null.
 * Any exception during Init is sent to GoAppCenter instead of being thrown.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class JourneysPage : BaseContentPage, IJourneysPage
    {
        private string _journeyListFlag;
        IJourneysViewModel _vm;

        /// <summary>
        /// This constructor leaves the XAML unloaded and _vm null until Init is called.
        /// </summary>
        public JourneysPage() : base(false)
        {
        }
        public JourneysPage(string journeyListFlag) : base(false)
        {
            Init(journeyListFlag);
        }

        public async void Init(string journeyListFlag)
        {
            try
            {
                InitializeComponent();
                // This is false when Instance is null, so the fetch is skipped.
                if (UserManager.Instance?.IsLoggedIn ?? false)
                {
                    var memberBookingResponse = await getMemberBookings();
                    // The flag is cleared once the fetch returns, whatever its outcome.
                    GoResourceManager.GoInstance.UpdateBooking = false;
                }

                _journeyListFlag = journeyListFlag;
                // Without a fetch target, DependencyService returns its global instance, so every
                // JourneysPage shares this view model.
                _vm = DependencyService.Get<IJourneysViewModel>();
                _vm.View = this;
                _vm.UpdateView(journeyListFlag);
                BindingContext = _vm;
                // Clearing the selection right away lets the same row be tapped again. Taps
                // themselves are handled in OnItemTapped.
                journeyList.ItemSelected += (sender, e) => ((ListView)sender).SelectedItem = null;
                _vm.SubscribeToMemberNavigationEvents();
            }
            catch (System.Exception exception)
            {
                GoAppCenter.Instance.SendException(exception);
            }
        }


        async System.Threading.Tasks.Task<Result> getMemberBookings()
        {
            // IsBusy stays true only while FetchBookings is awaited. The result is passed back to
            // Init unchanged.
            IsBusy = true;
            var bookingFetchResult = await UserManager.Instance.FetchBookings();
            var success = bookingFetchResult.DidSucceed;
            IsBusy = false;
            return bookingFetchResult;
        }

        public void OnHomeButtonClicked(object o, EventArgs e)
        {
            try
            {
                // Any exception from navigation is ignored here.
                _vm.NavigateToHomePage();
            }
            catch
            { }
        }

        public async void OnItemTapped(object o, ItemTappedEventArgs e)
        {
            await _vm.ItemTapped(e);
        }

        public override void OnCleanUp()
        {
            base.OnCleanUp();
            // The null check covers a page whose Init never reached the view model assignment.
            _vm?.UnSubscribeToMemberNavigationEvents();
        }
    }
}

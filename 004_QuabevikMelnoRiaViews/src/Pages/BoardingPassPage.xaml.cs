/*
 * Boarding pass page that fills a carousel of passenger passes from a freshly created view model.
 * During construction it may push an alert popup, depending on whether the whole trip is
 * international and on the passengers' codes. FetchPassengerDiscountCode scans BookingManager's
 * passengers for one of a fixed set of discount codes and falls back to UMNR fees.
 * ShowPopupMessage uses that result to pick the popup variant. Back presses run the home button's
 * command instead of the default navigation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quabevik.MelnoRia.Views.Components;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class BoardingPassPage : BaseContentPage, IBoardingPassPage
    {
        IBoardingPassViewModel _vm;
        
        public BoardingPassPage() : base(false)
        {
            NavigationPage.SetHasBackButton(this, false);
            NavigationPage.SetHasNavigationBar(this, true);
            InitializeComponent();
            // NewInstance gives each page its own view model instead of a shared one.
            _vm = DependencyService.Get<IBoardingPassViewModel>(DependencyFetchTarget.NewInstance);
            BindingContext = _vm;
            ConstructBoardingPassCarousel();
            // ShowPopupMessage is async void, so the constructor does not wait for the popup to be
            // pushed.
            ShowPopupMessage();
        }

        private void ConstructBoardingPassCarousel()
        {
            BoardingPassesCarousel.ItemTemplate = new DataTemplate(typeof(PassengerBoardingPassComponent));
            // Each item of CurrentSegment is rendered as a PassengerBoardingPassComponent. The
            // two-way SelectedItem binding writes the pass that is swiped to back into
            // CurrentBoardingPass.
            BoardingPassesCarousel.SetBinding(CarouselLayout.ItemsSourceProperty, "CurrentSegment");
            BoardingPassesCarousel.SetBinding(CarouselLayout.SelectedItemProperty, "CurrentBoardingPass", BindingMode.TwoWay);
        }

        protected override bool OnBackButtonPressed()
        {
            BtnHome.Command.Execute(null);
            // Returning true marks the press as handled, so the default back navigation does not
            // run.
            return true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs every time the page appears, not only the first time.
            _vm.SetInitialSegment();
        }
        
        public async void ShowPopupMessage()
        {
            bool IsInternational = GoHelper.CheckIsInternationalEntireTrip();
            string code = FetchPassengerDiscountCode();

            // Example: with code UMNR the UMNR variant is shown. On a domestic trip, code STU
            // shows the general popup, and no code shows nothing.
            if (!string.IsNullOrEmpty(code) && code == "UMNR")
            {
                PopupPage page = new AlertPopup("Your documents need to be verified. Please contact Skyway Air airport staff for assistance.", true, IsInternational);
                // The cast assumes the app's main page is a MasterDetailPage, and the popup goes
                // on its Detail navigation.
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushPopupAsync(page);
            }
            else if (IsInternational || !string.IsNullOrEmpty(code))
            {
                PopupPage page = new AlertPopup("Your documents need to be verified. Please contact Skyway Air airport staff for assistance.", false);
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushPopupAsync(page);
            }
        }

        public string FetchPassengerDiscountCode()
        {
            string result = string.Empty;
            try
            {
                List<string> DiscountCode = new List<string>()
                {
                    "DEF",
                    "STU",
                    "SNR",
                    "UMNR"
                };

                // Codes are compared upper-cased, so a passenger with "snr" matches and "SNR" is
                // returned. The first matching passenger in collection order wins.
                if (BookingManager.Instance.Passengers.Any(x => DiscountCode.Contains(x.Value?.DiscountCode?.ToUpper())))
                {
                    var val = BookingManager.Instance.Passengers.FirstOrDefault(x => DiscountCode.Contains(x.Value?.DiscountCode?.ToUpper()));
                    return val.Value.DiscountCode?.ToUpper();
                }
                
                else if (BookingManager.Instance.Passengers.Any(x => x.Value?.Fees?.Any(y => y.SsrCode?.ToUpper() == "UMNR") == true))
                {
                    // Reached only when no passenger holds a listed discount code but some
                    // passenger has a fee whose SSR code is UMNR in any casing.
                    return "UMNR";
                }
            }
            catch(Exception ex)
            {
                // On any exception the method returns an empty string, which ShowPopupMessage
                // treats as having no code.
                GoAppCenter.Instance.SendException(ex);
            }
            return result;
        }
    }
}

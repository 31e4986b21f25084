/*
 * Runs the home screen, which binds to its own view model and responds to the view model's
 * property changes. A new SubBannerMessage fades the sub-banner in, and a new JourneyViewModels
 * list switches the layout between the booking and no-booking states. On appearing, the page
 * applies the themed colours and festival background, either from resource settings that are
 * already loaded or after fetching them. On disappearing, it resets opacities, clears the
 * background, unsubscribes the view model's navigation events and restores the brand colours. Both
 * transitions post "MenuColorUpdate" right after changing IsHomePage.
 */
#region

using System;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Services;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

#endregion

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class HomePage : BaseContentPage,
        IHomePage
    {
        IHomeViewModel _vm;
        /// <summary>
        /// These two flags record which component set is shown. The page starts in the no-booking
        /// state.
        /// </summary>
        bool showingBookingComponents;
        bool showingNoBookignComponents = true;

        public Button BookAFlightButton => bookAFlightButton;

        public HomePage() : base(false)
        {
            // NewInstance gives each page its own view model, so the handler and navigation
            // subscriptions below belong to this page alone.
            _vm = DependencyService.Get<IHomeViewModel>(DependencyFetchTarget.NewInstance);

            _vm.View = this;
            // BindingContext is set before InitializeComponent, so the XAML bindings resolve
            // against the view model as soon as the elements are created.
            BindingContext = _vm;

            InitializeComponent();

            // On iOS only, the page uses a light grey background and shows the background image at
            // full opacity.
            if (Device.RuntimePlatform == "iOS")
            {
                this.BackgroundColor = (Color)Application.Current.Resources["ReallyLightGrey"];
                this.BackgroundImageComponent.Opacity = 1;
            }

            // This has to come after InitializeComponent, because the named carousel and pager
            // exist only once the XAML is loaded.
            InitBookingsCarsouel();

            _vm.PropertyChanged += (sender, e) =>
            {
                // Property names are matched as literal strings, so they must equal the view
                // model's property names exactly.
                if (e.PropertyName == "SubBannerMessage")
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // Opacity is reset to 0 first, so every message change replays the 1000 ms
                        // fade from invisible.
                        this.SubBanner.Opacity = 0;

                        this.SubBanner.FadeTo(1, 1000, Easing.CubicInOut);
                    });
                }

                if (e.PropertyName == "JourneyViewModels")
                {
                    // UpdateUI picks the layout from LoggedIn, not from whether any journeys
                    // exist.
                    UpdateUI();
                }
            };
        }

        public void UpdateUI()
        {
            if (_vm.LoggedIn)
            {
                // Each branch hides the other state before showing its own, so the flags are
                // updated in order inside one main-thread callback.
                Device.BeginInvokeOnMainThread(async () => {

                    MyBookingsButton.IsVisible = true;
                    ManageBookingsButton.IsVisible = false;
                    // HideNoBookingComponents only clears its flag while booking components are
                    // not already shown.
                    await HideNoBookingComponents();

                    await ShowBookingComponents();

                });


            }
            else
            {
                
                Device.BeginInvokeOnMainThread(async () => {

                    MyBookingsButton.IsVisible = false;
                    ManageBookingsButton.IsVisible = true;
                    // This unsubscribes only if booking components were showing. Afterwards the
                    // flag is false, so ShowNoBookingComponents goes on to restore the rows.
                    await HideBookingComponents();

                    await ShowNoBookingComponents();

                });

            }
        }



        /// <summary>
        /// The base clean-up runs first, then the view model's own clean-up, then the navigation
        /// events are dropped.
        /// </summary>
        public override void OnCleanUp()
        {
            base.OnCleanUp();
            _vm.OnCleanUp();
            _vm.UnSubscribeToMemberNavigationEvents();
        }

        /// <summary>
        /// Neither fade is awaited. The task completes after roughly 100 ms, while both banners are
        /// still animating.
        /// </summary>
        public async Task AnimateBanner()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                Banner.FadeTo(1, 1000, Easing.CubicInOut);
            });

            await Task.Delay(100);

            SubBanner.FadeTo(1, 1100, Easing.CubicInOut);
        }

        /// <summary>
        /// The fade and translation to the panel are posted to the main thread. The method returns
        /// true after about 100 ms without waiting for the 500 ms animations.
        /// </summary>
        public async Task<bool> AnimateButtonPanel()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                var originalY = ButtonPanel.Y;
                ButtonPanel.TranslationY = 100;

                ButtonPanel.TranslateTo(ButtonPanel.X, originalY, 500, Easing.CubicInOut);
                ButtonPanel.FadeTo(1, 500, Easing.CubicInOut);
            });

            await Task.Delay(100);

            return true;
        }

        public void BtnBookAFlightClicked(object o, EventArgs e)
        {
            // The button handler only records a metric.
            _vm.AddMetric();
        }

        /// <summary>
        /// Failures inside the try go to the crash reporter instead of escaping the async void.
        /// _vm.Appearing runs afterwards in every case, even after a failed fetch.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                GoResourceManager.GoInstance.GrayAPPInstance.IsHomePage = true;
                var goResourceService = DependencyService.Get<IGoResourceService>();

                // If festival effects are already loaded with a type, they are applied
                // immediately. Otherwise all settings are fetched and applied only on success, so
                // a failed fetch leaves the earlier colours and background in place.
                if (GoResourceManager.GoInstance?.FestivalEffects != null && !string.IsNullOrEmpty(GoResourceManager.GoInstance?.FestivalEffects?.EffectType))
                {
                    ShowAnimation();
                }
                else
                {
                    var resourceOut = await goResourceService.GetGoResourceSettings(ResourceSettingType.All);
                    if (resourceOut?.DidSucceed ?? false)
                    {
                        ShowAnimation();
                    }
                }

                MessagingCenter.Send(this, "MenuColorUpdate");
            }
            catch (Exception x)
            {
                GoAppCenter.Instance.SendException(x);
            }

            _vm.Appearing();
        }

        /// <summary>
        /// This acts only while booking components are hidden: it shows the top button stack and
        /// sets the rows to 120 and 110.
        /// </summary>
        async Task ShowNoBookingComponents()
        {
            if (showingBookingComponents == false)
            {
                showingNoBookignComponents = true;

                TopButtonStack.IsVisible = true;
                NoBookingsRowDefinition.Height = 120;
                TopButtonStackRowDefinition.Height = 110;
            }
        }


        /// <summary>
        /// Only the flag changes here; the layout is left as it is.
        /// </summary>
        async Task HideNoBookingComponents()
        {
            if (showingBookingComponents == false)
            {
                showingNoBookignComponents = false;
            }
        }

        async Task ShowBookingComponents()
        {
            // Subscribing runs on every call; the view model's own flag keeps repeat calls from
            // adding its handlers again.
            if (showingBookingComponents == false)
            {
                showingBookingComponents = true;
            }

            _vm.SubscribeToMemberNavigationEvents();
        }

        async Task HideBookingComponents()
        {
            // The unsubscribe happens only on a true-to-false change, so repeated logged-out
            // updates make no extra calls.
            if (showingBookingComponents == true)
            {
                showingBookingComponents = false;

                _vm.UnSubscribeToMemberNavigationEvents();
            }
        }

        void InitBookingsCarsouel()
        {
            BookingCarousel.ItemTemplate = new DataTemplate(typeof(Components.HomePageBookingComponent));
            // The carousel and the dot pager share the same list and the same two-way
            // CurrentJourney, so moving either one updates the other.
            BookingCarousel.SetBinding(global::MelnoRia.Services.DllCode.ViewAbstractions.Components.CarouselLayout.ItemsSourceProperty, "JourneyViewModels");
            BookingCarousel.SetBinding(global::MelnoRia.Services.DllCode.ViewAbstractions.Components.CarouselLayout.SelectedItemProperty, "CurrentJourney", BindingMode.TwoWay);
            CarouselPager.SetBinding(global::MelnoRia.Services.DllCode.ViewAbstractions.Components.PagerIndicatorDots.ItemsSourceProperty, "JourneyViewModels");
            CarouselPager.SetBinding(global::MelnoRia.Services.DllCode.ViewAbstractions.Components.PagerIndicatorDots.SelectedItemProperty, "CurrentJourney", BindingMode.TwoWay);
        }


        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Opacities return to 0 so that AnimateBanner and AnimateButtonPanel fade these
            // elements in from invisible next time.
            ButtonPanel.Opacity = 0;
            Banner.Opacity = 0;
            // The background is dropped here and set again by ShowAnimation on the next
            // appearance.
            BackgroundImageComponent.Source = null;
            _vm.UnSubscribeToMemberNavigationEvents();
            GoResourceManager.GoInstance.GrayAPPInstance.IsHomePage = false;
            MessagingCenter.Send(this, "MenuColorUpdate");
            GoHelper.NavPage.BarBackgroundColor = GoHelper.BrandColor;
            _vm.PageColor = GoHelper.BrandColor;
        }

        async void DisplayLoginPage()
        {
            try
            {
                // The login page is pushed modally inside its own navigation page. Failures are
                // reported, not rethrown.
                await Navigation.PushModalAsync(new BaseNavigationPage(new LoginPage(), true, true));
            }
            catch (Exception x)
            {
                GoAppCenter.Instance.SendException(x);
            }
        }

        void DisplayUpdatePopup()
        {
            var page = new UpdatePopUpPage(false);
            // The popup goes through the view model's View, which is this page, and the push is
            // not awaited.
            _vm.View.Navigation.PushPopupAsync(page);
        }

        /// <summary>
        /// This works in two stages: colour theme, then background image. Any exception falls back
        /// to page.png and is reported.
        /// </summary>
        public void ShowAnimation()
        {
            try
            {
                // A missing resource instance counts as gray mode disabled, so brand colours and
                // the normal logo are used.
                if (GoResourceManager.GoInstance?.GrayAPPInstance?.Enable??false)
            {
                GoHelper.NavPage.BarBackgroundColor = GoResourceManager.GoInstance.GrayAPPInstance.ColorCode;
                _vm.PageColor = GoResourceManager.GoInstance.GrayAPPInstance.ColorCode;
                Banner.Source = "goairlogogray.png";
            }
            else
            {
                GoHelper.NavPage.BarBackgroundColor = GoHelper.BrandColor;
                _vm.PageColor = GoHelper.BrandColor;
                Banner.Source = "goairlogo.png";
            }

            var festivalEffect = GoResourceManager.GoInstance?.FestivalEffects;
            var currentDate = DateTime.Now.Date;
            // The window is inclusive and compares dates only. With a start on day 10 and an end
            // on day 12, the effect shows throughout days 10, 11 and 12.
            if (festivalEffect != null && festivalEffect?.Enable == true && (festivalEffect.Start.Date <= currentDate && currentDate <= festivalEffect.End.Date))
            {
                // The effect type is matched against the enum names without regard to case. An
                // unknown type, or the URL type with an empty URL, falls back to page.png.
                var effectType = festivalEffect.EffectType.ToLower();
                if (effectType == FestiveEffects.Dusshera.ToString().ToLower()) BackgroundImageComponent.Source = "Dushhera.gif";
                else if (effectType == FestiveEffects.Snow.ToString().ToLower()) BackgroundImageComponent.Source = "Snow.gif";
                else if (effectType == FestiveEffects.Anniversary.ToString().ToLower()) BackgroundImageComponent.Source = "Anniversary.gif";
                else if (effectType == FestiveEffects.URL.ToString().ToLower()) BackgroundImageComponent.Source = !string.IsNullOrEmpty(festivalEffect?.URL) ? festivalEffect.URL : "page.png";
                else BackgroundImageComponent.Source = "page.png";
            }
            else
            {
                BackgroundImageComponent.Source = "page.png";
            }
            }
            catch (Exception ex) { 
                this.BackgroundImageComponent.Source = "page.png";
                GoAppCenter.Instance.SendException(ex);
            }

        }
    }
}

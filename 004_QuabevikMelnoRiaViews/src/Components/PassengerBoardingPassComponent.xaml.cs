/*
 * Shows a promotional banner image on the boarding pass and opens the banner's link when the
 * banner is tapped. Each call reads the shared journey boarding pass and the banner settings, and
 * chooses the international or the domestic banner from the journey's origin and destination. The
 * constructor calls BoardingPassBanner(true) to load the image, and BannerClicked calls it with
 * false to open the redirect link. The banner collapses when the settings are disabled, when there
 * is no boarding pass, or when the chosen image URL is empty. Two more handlers open fixed URLs
 * taken from the application resources.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PassengerBoardingPassComponent : ContentView
    {
        /// <summary>
        /// Resolved with DependencyFetchTarget.NewInstance, so each component gets its own view
        /// model instead of a shared one.
        /// </summary>
        global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IPassengerBoardingPassComponentViewModel vm;
        public PassengerBoardingPassComponent()
        {
            this.InitializeComponent();
            vm = DependencyService.Get<global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IPassengerBoardingPassComponentViewModel>(DependencyFetchTarget.NewInstance);
            // The call is async void and is not awaited, so the constructor returns before the
            // image has arrived.
            BoardingPassBanner(true);
        }
        /// <summary>
        /// Reuses the banner routine in redirect mode, so a tap follows the same international or
        /// domestic choice as the image.
        /// </summary>
        void BannerClicked(object sender, EventArgs e)
        {
            try
            {
                BoardingPassBanner(false);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// IsURl true loads the banner image and false opens the redirect link. Because the method
        /// is async void, callers cannot await it, so errors are caught and reported inside it.
        /// </summary>
        public async void BoardingPassBanner(bool IsURl)
        {
            try
            {
                JourneyBoardingPass journeyBoardingPass = BoardingPassManager.Instance.JourneyBoardingPass;
                MelnoRiaBoardingPassBannerModel bannerModel = GoResourceManager.GoInstance.BoardingPassBannerSettings;
                // The comparison with true treats missing settings (null) the same as disabled.
                if (bannerModel?.MobileEnabled == true)
                {
                    if (journeyBoardingPass != null)
                    {
                        // A missing origin or destination becomes an empty string before the
                        // international check.
                        string origin = journeyBoardingPass?.Origin ?? string.Empty;
                        string destination = journeyBoardingPass?.Destination ?? string.Empty;
                        if (GoHelper.CheckIsInternational(origin, destination))
                        {
                            if (IsURl)
                            {
                                if (!string.IsNullOrEmpty(bannerModel.MobileInternationalBanner.URl))
                                {
                                    BannerImg.Source = await GoHelper.FetchImageFromUrl(bannerModel.MobileInternationalBanner.URl);
                                    // Returning here leaves the banner visible and showing the
                                    // loaded image.
                                    return;
                                }
                                else
                                {
                                    // A height of 0 together with hiding makes the banner take no
                                    // layout space and ignore taps.
                                    BannerImg.HeightRequest = 0;
                                    BannerImg.IsVisible = false;
                                    BannerImg.IsEnabled = false;
                                }
                            }
                            else
                            {
                                // A tap does nothing unless the banner is marked clickable and has
                                // a redirect URL.
                                if (bannerModel.MobileInternationalBanner.Clickable && !string.IsNullOrEmpty(bannerModel.MobileInternationalBanner.RedirectUrl))
                                {
                                    // External launch mode opens the link in the system browser,
                                    // not inside the app.
                                    await Browser.OpenAsync(bannerModel.MobileInternationalBanner.RedirectUrl, BrowserLaunchMode.External);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            if (IsURl)
                            {
                                if (!string.IsNullOrEmpty(bannerModel.MobileDomesticBanner.URl))
                                {
                                    BannerImg.Source = await GoHelper.FetchImageFromUrl(bannerModel.MobileDomesticBanner.URl);
                                    return;
                                }
                                else
                                {
                                    BannerImg.HeightRequest = 0;
                                    BannerImg.IsVisible = false;
                                    BannerImg.IsEnabled = false;
                                }
                            }
                            else
                            {
                                if (bannerModel.MobileDomesticBanner.Clickable && !string.IsNullOrEmpty(bannerModel.MobileDomesticBanner.RedirectUrl))
                                {
                                    await Browser.OpenAsync(bannerModel.MobileDomesticBanner.RedirectUrl, BrowserLaunchMode.External);
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no boarding pass there is nothing to choose a banner by, so it is
                        // collapsed.
                        BannerImg.HeightRequest = 0;
                        BannerImg.IsVisible = false;
                        BannerImg.IsEnabled = false;
                    }
                }
                else
                {
                    BannerImg.HeightRequest = 0;
                    BannerImg.IsEnabled = false;
                    BannerImg.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                // Failures from image loading and from opening the browser are both reported here.
                GoAppCenter.Instance.SendException(ex);
            }
        }

        async void InFlightClicked(object sender, EventArgs e)
        {
            try
            {
                // Unlike the banner handlers, this handler catches errors without reporting them,
                // and an empty or missing URL opens nothing.
                string url=(string)Application.Current.Resources["InFlightUrl"] ?? string.Empty;
                if (!string.IsNullOrEmpty(url))
                {
                    await Browser.OpenAsync(url, BrowserLaunchMode.External);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Follows the same pattern as the in-flight handler, using the AirSewaUrl resource.
        /// </summary>
        async void AirSewaClicked(object sender, EventArgs e)
        {
            try
            {
                string url=(string)Application.Current.Resources["AirSewaUrl"] ?? string.Empty;
                if (!string.IsNullOrEmpty(url))
                {
                    await Browser.OpenAsync(url, BrowserLaunchMode.External);
                }
            }
            catch
            {
            }
        }
    }
}

/*
 * Shows one web address in an embedded browser and sends every other link to the system browser.
 * The constructor sets IsBusy, and BrowserNavigated clears it when a load finishes.
 * BrowserNavigating filters each request against PageUrl with a per-platform rule.
 * BackClickedMethod returns home through the shared navigation command.
 */
using System;
using System.Windows.Input;

using static MelnoRia.Services.DllCode.MobileViewModels.Utilities.Commands;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Views.Interfaces.ViewModels;
using MelnoRia.Views.Interfaces.Views;

using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using GoConstants = Quabevik.MelnoRia.Services.GoConstants;

using Xamarin.Essentials;
using Xamarin.Forms;

namespace MelnoRia.ViewModels.ViewModels
{
    public class GoStateWiseGuidelinesViewModel: BaseViewModel, IGoStateWiseGuidelinesViewModel
    {
        #region Fields
        /// <summary>
        /// Guard for BackClickedMethod; true means a back request may run.
        /// </summary>
        bool clicked = true;
        /// <summary>
        /// BrowserNavigating compares every requested URL against this value.
        /// </summary>
        string _PageUrl = GoConstants.GoUrls.StateWiseGuidelines;

        #endregion

        #region Properties
        public IGoStateWiseGuidelines View { get; set; }
        #endregion

        #region Commands
        public ICommand BackClicked { get; set; }
        #endregion

        #region ObservableProperties
        public string PageUrl
        {
            get { return _PageUrl; }
            set { SetObservableProperty(ref _PageUrl, value); }
        }
        #endregion

        #region Constructors

        public GoStateWiseGuidelinesViewModel() : base(false, false)
        {
            BackClicked = new Command(BackClickedMethod); IsBusy = true;
        }
        #endregion

        #region Methods

        public void BackClickedMethod()
        {
            try
            {
                // The flag is cleared before the command runs and set again after it, so a nested
                // call made during Execute is ignored.
                if (clicked)
                {
                    clicked = false;
                    NavigateHomeCommand.Execute(null);
                    clicked = true;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        public void BrowserNavigated(object sender, WebNavigatedEventArgs e)
        {
            IsBusy = false;
        }

        public void BrowserNavigating(object sender, WebNavigatingEventArgs e)
        {
            try
            {
                // Only the exact PageUrl and PageUrl with one trailing slash stay in the view.
                // With PageUrl P, both P and P/ load here, while P?a goes on to the platform
                // rules. The match is case-sensitive.
                if (e.Url != PageUrl && e.Url != PageUrl + "/")
                {
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        Browser.OpenAsync(e.Url, BrowserLaunchMode.External);

                        // Cancelling stops the view from also loading the address it just handed
                        // to the system browser. On platforms other than Android and iOS nothing
                        // is cancelled.
                        e.Cancel = true;
                    }
                    else if (Device.RuntimePlatform == Device.iOS)
                    {
                        // Here the URL is lower-cased, so the fragment checks ignore case. A URL
                        // containing any listed fragment, or exactly about:blank, still loads
                        // inside the view.
                        if (!e.Url.ToLower().Contains("doubleclick.net")
                        && !e.Url.ToLower().Contains("adservice.google.c")
                        && !e.Url.ToLower().Contains("firebaseapp.com")
                        &&e.Url.ToLower() != "about:blank" )
                        {
                            Browser.OpenAsync(e.Url, BrowserLaunchMode.External);

                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
        #endregion
    }
}

/*
 * Holds the state for a page that keeps the GoXtras address inside an embedded browser and hands
 * other links to the system browser. IsBusy is true from construction until the first finished
 * navigation reaches BrowserNavigated. BrowserNavigating decides per request whether to load in
 * place or cancel, and the back command navigates home.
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
    public class GoXtrasWebViewModel : BaseViewModel, IGoXtrasWebViewModel
    {
        #region Fields
        /// <summary>
        /// Re-entry guard; BackClickedMethod acts only while this is true.
        /// </summary>
        bool clicked = true;
        /// <summary>
        /// The one address, besides the same address with a trailing slash, that BrowserNavigating
        /// lets load inside the view.
        /// </summary>
        string _PageUrl = GoConstants.GoUrls.GoXtras;

        #endregion

        #region Properties
        public IGoXtrasWeb View { get; set; }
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

        public GoXtrasWebViewModel() : base(false, false)
        {
            BackClicked = new Command(BackClickedMethod); IsBusy = true;
        }
        #endregion

        #region Methods

        public void BackClickedMethod()
        {
            try
            {
                // Clearing the flag before Execute and restoring it after means a second back
                // request made while the home navigation runs does nothing. Any exception goes to
                // GoAppCenter instead of the caller.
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
                // The check is an exact, case-sensitive string match: with PageUrl P, the
                // addresses P and P/ pass, while P#top is treated as a foreign link.
                if (e.Url != PageUrl && e.Url != PageUrl + "/")
                {
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        Browser.OpenAsync(e.Url, BrowserLaunchMode.External);

                        // On Android every foreign address opens externally and its in-view load
                        // is cancelled.
                        e.Cancel = true;
                    }
                    else if (Device.RuntimePlatform == Device.iOS)
                    {
                        // On iOS the listed fragments, matched in lower case, and about:blank are
                        // let through to load in the view. Any other address is opened externally
                        // and cancelled.
                        if (!e.Url.ToLower().Contains("doubleclick.net")
                        && !e.Url.ToLower().Contains("adservice.google.c")
                        && !e.Url.ToLower().Contains("firebaseapp.com")
                        && e.Url.ToLower() != "about:blank")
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

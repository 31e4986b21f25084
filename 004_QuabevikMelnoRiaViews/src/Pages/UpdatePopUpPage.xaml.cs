/*
 * Popup that offers an app update with cancel and download actions. A critical update disables and
 * hides the cancel stack, centres the update stack across both columns and makes the back button
 * be consumed. Download opens the platform's store address from the settings in the external
 * browser and uses a fixed store link when that setting is empty. Any failure while opening the
 * browser is swallowed.
 */
using System;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Quabevik.MelnoRia.Services.Services;
using Xamarin.Essentials;
using Quabevik.MelnoRia.Services.Helpers;

namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdatePopUpPage : PopupPage
    {
        bool CriticalUpdate;
        public UpdatePopUpPage(bool criticalUpdate = false)
        {
            InitializeComponent();
            CriticalUpdate = criticalUpdate;
            if (CriticalUpdate)
            {
                CanelStack.IsEnabled = false;
                CanelStack.IsVisible = false;
                // Spanning two columns lets the update stack take the grid space left by the
                // hidden cancel stack.
                Grid.SetColumnSpan(UpdateStack, 2);
                UpdateStack.HorizontalOptions = LayoutOptions.Center;

                UpdateStack.WidthRequest = 100;
            }
        }
        /// <summary>
        /// tap blocks a second cancel tap while one is being handled; it is set back to true on
        /// both the success path and the error path.
        /// </summary>
        bool tap = true;
        private void Cancel_Button_Clicked(object sender, EventArgs e)
        {
            if (tap)
            {
                tap = false;
                try
                {
                    Navigation.PopPopupAsync(false);
                    GoResourceManager.GoInstance.GrayAPPInstance.IsMandatoryPopupShowed = false;
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                    tap = true;
                }
                tap = true;
            }
        }

        /// <summary>
        /// Returning true consumes the back press, so a critical popup stays open; for a
        /// non-critical one the press goes on and the mandatory-popup flag is cleared.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            GoResourceManager.GoInstance.GrayAPPInstance.IsMandatoryPopupShowed = CriticalUpdate;
            return CriticalUpdate;
        }
        private async void download_Button_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Any platform other than Android takes the iOS store address.
                if (Device.RuntimePlatform == Device.Android)                                          
                    await Browser.OpenAsync(new System.Uri(!string.IsNullOrEmpty(GoResourceManager.GoInstance?.MelnoRiaStoreURLSettingsUrls?.Android ?? string.Empty) ? GoResourceManager.GoInstance?.MelnoRiaStoreURLSettingsUrls?.Android : "https://play.google.com/store/apps/details?id=com.example.app&hl=en_IN"), BrowserLaunchMode.External);
                else                                                                                   
                    await Browser.OpenAsync(new System.Uri(!string.IsNullOrEmpty(GoResourceManager.GoInstance?.MelnoRiaStoreURLSettingsUrls?.IOS ?? string.Empty) ? GoResourceManager.GoInstance?.MelnoRiaStoreURLSettingsUrls?.IOS : "https://apps.apple.com/us/app/example-app/id0000000000"), BrowserLaunchMode.External);
            }          
            catch
            {
            }
        }
    }
}

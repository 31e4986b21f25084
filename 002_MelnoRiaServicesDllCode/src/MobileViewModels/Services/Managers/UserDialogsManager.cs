/*
 * Tracks one blocking loading dialog with the IsShowing flag, shows and hides it on the main
 * thread, and asks for a non-blocking network indicator by messaging.
 */
using Acr.UserDialogs;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Managers
{
    public class UserDialogsManager
    {
        private static UserDialogsManager _instance;

        public static UserDialogsManager Instance =>  _instance ?? (_instance = new UserDialogsManager());

        public virtual bool IsShowing { get; set; }

        public virtual void ShowLoadingDialog(string loadingText = "Loading")
        {
            // Hiding first means two Show calls leave one dialog. IsShowing is set before the
            // main-thread work runs, so it reflects the request rather than the screen; on
            // platforms other than iOS and Android nothing is shown, yet the flag still becomes
            // true.
            if (IsShowing)
                HideLoadingDialog();

            IsShowing = true;

            Device.BeginInvokeOnMainThread(() =>
            {
                if (Device.iOS == Device.RuntimePlatform)
                {
                    UserDialogs.Instance.ShowLoading(loadingText, MaskType.Clear);
                }
                else if (Device.Android == Device.RuntimePlatform)
                {
                    UserDialogs.Instance.ShowLoading(loadingText, MaskType.None);
                }
            });
        }

        public virtual void HideLoadingDialog()
        {
            if (IsShowing)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    UserDialogs.Instance.HideLoading();
                });
                IsShowing = false;
            }
        }

        public virtual void ShowNonBlockingIndicator() 
        {
            MessagingCenterWrapper.SendOnMainThread(this, "Show_Network_Indicator");
        }

        public virtual void HideNonBlockingIndicator()
        {
            MessagingCenterWrapper.SendOnMainThread(this, "Hide_Network_Indicator");
        }
    }
}

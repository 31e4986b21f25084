/*
 * Drives the forgot-password screen: the constructor binds ForgotPasswordCommand to a routine that
 * validates the user name and sends a reset request with a fixed domain code through UserManager.
 * Failures are reported here as toasts. Success is not handled in that routine; it arrives as a
 * "ForgotPassword_Successful" message from UserManagerService. Once SubscribeToEvents has been
 * called, that message shows an alert and then closes the modal page, and
 * UnSubscribeForgotPassword removes the listener.
 */
using System;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Xamarin.Forms;
using System.Windows.Input;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User;
using Plugin.Toasts;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class ForgotPasswordViewModel : BaseViewModel, IForgotPasswordViewModel
    {
        #region Constructor
        public ForgotPasswordViewModel() : base()
        {
            this.ForgotPasswordCommand = new Command(this.forgotPassword);
            this.Title = AppResources.ForgotPasswordHeaderText;
        }
        #endregion

        #region Class Members
        public virtual ICommand ForgotPasswordCommand { get; private set; }
        string _userName;
        public virtual string UserName
        {
            get
            {
                return this._userName;
            }
            set
            {
                SetObservableProperty(ref _userName, value);

            }
        }

        public virtual void SubscribeToEvents(IBaseContentPage page, INavigation navigation)
        {
            // The subscriber is this view model and the sender type is UserManagerService, which
            // is the same pair UnSubscribeForgotPassword uses to remove the listener.
            MessagingCenter.Subscribe<UserManagerService>(this, "ForgotPassword_Successful", (args) =>
            {
                this.DisplayForgotMessageAndTransition(page, navigation);

            }); 
        }
        public virtual void UnSubscribeForgotPassword()
        {
            MessagingCenter.Unsubscribe<UserManagerService>(this, "ForgotPassword_Successful");
        }
        /// <summary>
        /// Runs as async void from the command, so exceptions from the awaited call are not
        /// returned to the caller. IsBusy is set for the whole call and cleared on both the
        /// validated path and the invalid path.
        /// </summary>
        async void forgotPassword()
        {
            IsBusy = true;
            if (this.ValidateViewModel())
            {
                {
                    var resForgotPasswordResponse = await UserManager.Instance.ForgotPassword(new ForgotPasswordPayload
                    {
                        UserName = this.UserName,
                        DomainCode = "WWW"
                    });
                    if (!resForgotPasswordResponse.DidSucceed)
                    {
                        if (!string.IsNullOrEmpty(resForgotPasswordResponse.ErrorMessage))
                        {
                            string transformedErrorCode;
                            // The server's error text is turned into a resource key by replacing
                            // '-' and ':' with '_'; for example, "A-B:C" becomes "A_B_C". If no
                            // resource string exists for that key, the raw message is shown
                            // instead.
                            transformedErrorCode = DependencyService.Get<IResources>().GetString(
                                resForgotPasswordResponse.ErrorMessage.Replace("-", "_").Replace(":", "_"));
                            if (string.IsNullOrEmpty(transformedErrorCode))
                            {
                                transformedErrorCode = resForgotPasswordResponse.ErrorMessage;
                            }
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                
                                Type = ToastNotificationType.Error,
                                Title = AppResources.Error,
                                Description = transformedErrorCode
                            });
                        }
                        else
                        {
                            // Used when the request fails without any error text.
                            ToastManager.Instance.ShowToast(new Toast
                            {

                                Type = ToastNotificationType.Error,
                                Title = AppResources.Error,
                                Description = AppResources.GenericRequestError
                            });
                        }
                    }
                }
                this.IsBusy = false;
                return;
            }
            this.IsBusy = false;
            // Reached only when ValidateViewModel fails, because the validated path returns
            // earlier.
            ToastManager.Instance.ShowToast(new Toast
            {

                Type = ToastNotificationType.Warning,
                Title = AppResources.RequiredFields,
                Description = AppResources.RequiredLoginFieldsError
            });
        }
        public virtual void DisplayForgotMessageAndTransition(IBaseContentPage page, INavigation navigation)
        {
            // The continuation runs when the alert task completes, which may be on a background
            // thread. The modal pop is therefore moved back to the main thread before any
            // navigation happens.
            page.DisplayAlert(AppResources.ForgotPasswordSuccessful, AppResources.ForgotPasswordSuccessMessage, AppResources.OKText).ContinueWith((action) =>
            {

                Device.BeginInvokeOnMainThread(async () =>
                {
                    // Guards against an empty modal stack so that nothing is popped when the page
                    // was not shown modally.
                    if (navigation.ModalStack.Count > 0)
                    {
                        await navigation.PopModalAsync();

                    }
                });

            });
        }

        #endregion

    }
}

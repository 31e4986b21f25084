/*
 * Handles the login form. ValidateViewModel requires both Username and Password. ValidateAndSubmit
 * copies them onto the shared UserManager profile, calls UserManager.LoginUser and reports the
 * outcome with a toast. LoginUser wraps ValidateAndSubmit for the page. On failure it either
 * offers the forgot-password page or shows the account-blocked toast, depending on the
 * failed-attempt count against the domain limit. IsBusy stays raised for the whole of
 * ValidateAndSubmit and is lowered on both of its exit paths.
 */
using System;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.ViewAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;

using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
	public class LoginViewModel : BaseViewModel, ILoginViewModel
	{
		/// <summary>
		/// Backs Username; ValidateAndSubmit reads this field directly rather than going through
		/// the property.
		/// </summary>
		private string _emailAddress;

		virtual public string Username
		{
			get { return _emailAddress; }
			set { SetObservableProperty(ref _emailAddress, value); }
		}

		private string _password;
		virtual public string Password
		{
			get { return _password; }
			set { SetObservableProperty(ref _password, value); }
		}

		public LoginViewModel()
			:base(false)
		{
			Title = AppResources.LoginHeaderText;
		}

		public override void Init()
		{
			base.Init();

			SubscribeToMemberChangeEvents();
		}

		/// <summary>
		/// Both fields must be non-null and non-empty; whitespace-only input passes, since only
		/// IsNullOrEmpty is checked.
		/// </summary>
		public override bool ValidateViewModel()
		{
			bool result = true;

			if (string.IsNullOrEmpty(Username))
			{
				result = false;
			}

			if (string.IsNullOrEmpty(Password))
			{
				result = false;
			}

			return result;
		}

		virtual public async Task LoginUser(INavigation Navigation, ContentPage page)
		{
			var result = await ValidateAndSubmit();
			if (!result.DidSucceed)
			{

				var domainSettings = ResourcesManager.Instance.DomainSettings;

				// With a limit of 3, a count of 2 takes the forgot-password path, while a count of
				// 3 or more shows the account-blocked toast; the count is only read here.
				if (UserManager.Instance.FailedLoginAttempts < domainSettings.MaxFailedLoginAttempts)
				{

					if (UserManager.Instance.ForgotPasswordOffer)
					{
						UserManager.Instance.ForgotPasswordOffer = true;
						var response = await page.DisplayAlert(AppResources.Warning, AppResources.LoginWarningMessage, AppResources.BtnConfirm, AppResources.CancelText);

						// DisplayAlert returns true when the confirm button is chosen and false
						// for cancel.
						if (response == true) // Navigate to Forgot Password
						{
							// NewInstance gives a fresh page on each request rather than a shared
							// one.
							var page2 =
								DependencyService.Get<IForgotPasswordPage>(DependencyFetchTarget.NewInstance);
							await Navigation.PushAsync(page2 as Page);
						}
					}
				}
				else
				{
					ToastManager.Instance.ShowToast(new Toast()
					{
						Type = Plugin.Toasts.ToastNotificationType.Error,
						Title = AppResources.Error,
						Description = AppResources.AccountBlockMessage
					});
				}
			}
		}

		virtual public async Task<Result> ValidateAndSubmit()
		{
			IsBusy = true;

			if (ValidateViewModel())
			{
				// LoginUser takes no arguments, so the credentials are placed on the shared
				// profile before it is called.
				UserManager.Instance.Profile.User.Username = _emailAddress;
				UserManager.Instance.Profile.Password = _password;

				var result = await UserManager.Instance.LoginUser();

				if (result.DidSucceed)
				{
					ToastManager.Instance.ShowToast(new Toast()
					{
						Type = Plugin.Toasts.ToastNotificationType.Info,
						Title = AppResources.LoginSuccessfulHeader,
						Description = AppResources.LoginSuccessful
					});
				}
				else if (!string.IsNullOrEmpty(result.ErrorMessage))
				{
					// The server message is used as a resource key after replacing '-' and ':'
					// with '_', so "a-b:c" looks up "a_b_c"; a missing resources service or key
					// falls back to the raw message below.
					var errorMessage = DependencyService.Get<IResources>(DependencyFetchTarget.NewInstance)?.GetString(result.ErrorMessage.Replace("-", "_").Replace(":", "_")) ?? string.Empty;

					if (string.IsNullOrEmpty(errorMessage))
					{
						errorMessage = result.ErrorMessage;
					}

					ToastManager.Instance.ShowToast(new Toast()
					{
						Type = Plugin.Toasts.ToastNotificationType.Error,
						Title = AppResources.Error,
						Description = errorMessage
					});
				}
				else
				{
					ToastManager.Instance.ShowToast(new Toast()
					{
						Type = Plugin.Toasts.ToastNotificationType.Error,
						Title = AppResources.Error,
						Description = AppResources.GenericRequestError
					});
				}

				IsBusy = false;

				return result;

			}

			// Validation failed: the returned Result has DidSucceed false and no ErrorMessage, so
			// LoginUser still runs its failed-login branch.
			IsBusy = false;

			ToastManager.Instance.ShowToast(new Toast()
			{
				Type = Plugin.Toasts.ToastNotificationType.Warning,
				Title = AppResources.RequiredFields,
				Description = AppResources.RequiredLoginFieldsError
			});

			return new Result()
			{
				DidSucceed = false
			};
		}
	}
}

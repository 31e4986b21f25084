/*
 * Keeps a toolbar item's text and command in step with login state. Four UserManagerServiceHelper
 * messages each trigger UpdateMemberToolBarItem, which switches the view between its login and
 * logout commands on the main thread. LogoutUser asks for confirmation, shows a loading dialog
 * around UserManager.LogoutUser and shows a toast on success. View must be set before any of these
 * run.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using System;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class MemberToolBarItemViewModel : IMemberToolBarItemViewModel
    {
		virtual public IMemberToolbarItem View { get; set; }

		/// <summary>
		/// Each subscription is keyed by this instance and the message name, matching the four
		/// Unsubscribe calls below.
		/// </summary>
		virtual public void SubscribeToMemberChangeEvents()
		{
			MessagingCenter.Subscribe<UserManagerServiceHelper>(this, "Login_Successful", (args) => 
			{
				UpdateMemberToolBarItem();
			});

			MessagingCenter.Subscribe<UserManagerServiceHelper>(this, "Logout_Successful", (args) =>
			{
				UpdateMemberToolBarItem();
			});

			MessagingCenter.Subscribe<UserManagerServiceHelper>(this, "Register_Successful", (args) =>
			{
				UpdateMemberToolBarItem();
			});

			MessagingCenter.Subscribe<UserManagerServiceHelper>(this, "Restore_Login_Successful", (args) =>
			{
				UpdateMemberToolBarItem();
			});
		}

		virtual public async void LogoutUser()
		{
			var response = await View.ParentPage.DisplayAlert(AppResources.ConfirmLogoutHeader, AppResources.ConfirmLogoutText, AppResources.Yes, AppResources.No);

			if (response == true)
			{
				UserDialogsManager.Instance.ShowLoadingDialog("Loading");
				// The loading dialog is hidden whether or not LogoutUser completes without throwing.
				try
				{
					await UserManager.Instance.LogoutUser();
				}
				catch (Exception)
				{
					// A failed logout ends here, so no success toast is shown.
					return;
				}
				finally
				{
					UserDialogsManager.Instance.HideLoadingDialog();
				}

				ToastManager.Instance.ShowToast(new Toast()
				{
					Type = Plugin.Toasts.ToastNotificationType.Info,
					Title = AppResources.LogoutSuccessfulHeader,
					Description = AppResources.LogoutSuccessful
				});
			}
		}

		virtual public void UpdateMemberToolBarItem()
		{
			// Only the text and command differ between the two states; both use the same icon.
			Action update = () =>
			{
				if (UserManager.Instance.IsLoggedIn)
				{
					View.Text = AppResources.BtnLogOut;
					View.Icon = "loginicon.png";
					View.Command = View.LogoutCommand;
				}
				else
				{
					View.Text = AppResources.BtnLoginRegister;
					View.Icon = "loginicon.png";
					View.Command = View.LoginCommand;
				}
			};

			// Runs at once when already on the main thread; otherwise the update is queued there,
			// so the view is only changed from the main thread.
			if (ThreadHelper.IsOnMainThread)
			{
				update();
			}
			else
			{
				Device.BeginInvokeOnMainThread(update);
			}
		}

		/// <summary>
		/// Removes the four subscriptions; until this runs, the handlers keep firing for this
		/// instance.
		/// </summary>
		virtual public void UnSubscribeToMemberChangeEvents()
		{
			MessagingCenter.Unsubscribe<UserManagerServiceHelper>(this, "Login_Successful");
			MessagingCenter.Unsubscribe<UserManagerServiceHelper>(this, "Logout_Successful");
			MessagingCenter.Unsubscribe<UserManagerServiceHelper>(this, "Register_Successful");
			MessagingCenter.Unsubscribe<UserManagerServiceHelper>(this, "Restore_Login_Successful");
		}
    }
}

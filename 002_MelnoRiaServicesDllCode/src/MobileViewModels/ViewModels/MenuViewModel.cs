/*
 * Builds and maintains the app's side menu: a list of menu item view models, a header showing
 * guest text or the member's full name, and platform version strings. Init must run first. It
 * builds the list with PopulateMenu, reads the versions, adjusts the profile item for the login
 * state, and subscribes once to MessagingCenter messages that refresh the count on the MyPasses
 * item. OnMemberChanged repeats the login adjustments after a login or logout, and OnCleanUp drops
 * the count subscriptions. The Logout item sends Confirm_Logout, which SubscribeToEvents routes to
 * the page's ConfirmLogout.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.PageControllers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.DataStore;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Plugin.Toasts;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using Log = Quabevik.MelnoRia.Services.Helpers.GoLog;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
	public class MenuViewModel : BaseViewModel, IMenuViewModel
	{
		public virtual INavigation Navigation { get; set; }
		/// <summary>
		/// Reads the UserManager singleton on every get; the setter is empty, so assigning this
		/// property changes nothing.
		/// </summary>
		public virtual bool IsLoggedIn { get { return UserManager.Instance.IsLoggedIn; } 
			private set { } }

		#region Private variables, Observable properties
		private string _headerText;
		private ObservableCollection<IMenuItemViewModel> _menuListItems;
		/// <summary>
		/// Becomes true after the first SubscribeToUIEvents call, so a second Init on the same
		/// instance does not register the count handlers twice.
		/// </summary>
		private bool _subscriptionsEnabled;

        private string majorVersion;
		private string minorVersion;
		private string mode;

		// Define icon font values
		private readonly int _homeIconFont = DynamicResourceHelper.GetIntFromHexString("HomeIconFont");
		private readonly int _bookFlightIconFont = DynamicResourceHelper.GetIntFromHexString("BookFlightIconFont");
		private readonly int _checkInIconFont = DynamicResourceHelper.GetIntFromHexString("CheckInIconFont");
		private readonly int _boardingPassIconFont = DynamicResourceHelper.GetIntFromHexString("BoardingPassIconFont");
		private readonly int _manageIconFont = DynamicResourceHelper.GetIntFromHexString("ManageIconFont");
		private readonly int _flightStatusIconFont = DynamicResourceHelper.GetIntFromHexString("FlightStatusIconFont");
		private readonly int _contactUsIconFont = DynamicResourceHelper.GetIntFromHexString("ContactUsIconFont");
		private readonly int _loginIconFont = DynamicResourceHelper.GetIntFromHexString("LoginIconFont");
		private readonly int _logoutIconFont = DynamicResourceHelper.GetIntFromHexString("LogoutIconFont");
		private readonly int _profileIconFont = DynamicResourceHelper.GetIntFromHexString("ProfileIconFont");

		public virtual string HeaderText { get { return _headerText; } set { SetObservableProperty(ref _headerText, value, "HeaderText"); } }
		public virtual ObservableCollection<IMenuItemViewModel> MenuListItems { get { return _menuListItems; } set { SetObservableProperty(ref _menuListItems, value, "MenuListItems"); } }
		public virtual string MajorVersion { get { return majorVersion; } set { SetObservableProperty(ref majorVersion, value, "MajorVersion"); } }
		public virtual string MinorVersion { get { return minorVersion; } set { SetObservableProperty(ref minorVersion, value, "MinorVersion"); } }
		public virtual string Mode { get { return mode; } set { SetObservableProperty(ref mode, value, "Mode"); } }
		/// <summary>
		/// Read straight from the logger on every get and never raises a change notification, so a
		/// binding shows the value from when it last read it.
		/// </summary>
		public virtual string LogID { get { return Log.LogID; } }

		#endregion Private variables, Observable properties

		/// <summary>
		/// Only the title is set here; MenuListItems stays null until Init runs, and members that
		/// search the list fail before then.
		/// </summary>
		public MenuViewModel() : base()
		{
			Title = AppResources.MenuHeader;
		}

		#region "--- Functions ---"

		public override void Init()
		{
			// The list has to exist before UpdateLoginDependentControls and the subscriptions
			// below, because both search it for items by Id.
			MenuListItems = PopulateMenu();

			//Set version number 
			var PlatformVersioning = DependencyService.Get<IPlatformVersioning>();
			MajorVersion = PlatformVersioning.GetMajorVersion();
			MinorVersion = PlatformVersioning.GetMinorVersion();
			Mode = PlatformVersioning.GetMode();

			UpdateLoginDependentControls();
			SubscribeToMemberChangeEvents();
			SubscribeToUIEvents();
		}

		public override void OnMemberChanged(string action)
		{
			base.OnMemberChanged(action);

			// Refreshes the header and adds or removes the profile item to match the new login
			// state.
			UpdateLoginDependentControls();

			// Zeroes the MyPasses count so the badge drops the signed-out member's number. Find
			// cannot return null here because PopulateMenu always adds a MyPasses item and nothing
			// shown removes it.
			if (action == "Logout_Successful")
			{
				var myPassesBtn = MenuListItems.ToList().Find(x => x.Id == MenuOptions.MyPasses);
				myPassesBtn.Count = 0;
			}
		}

		public override void OnCleanUp()
		{
			base.OnCleanUp();

			// MessagingCenter matches a subscription by sender type plus message name, so these
			// four pairs must stay in step with the ones registered in SubscribeToUIEvents.
			MessagingCenter.Unsubscribe<UserManagerServiceHelper>(this, "Update_Member_Boarding_Pass_Count");
			MessagingCenter.Unsubscribe<BoardingPassManager>(this, "Update_Anon_Boarding_Pass_Count");

			MessagingCenter.Unsubscribe<MasterDetailRootPageViewModel>(this, "Update_Member_Boarding_Pass_Count");
			MessagingCenter.Unsubscribe<MasterDetailRootPageViewModel>(this, "Update_Anon_Boarding_Pass_Count");
		}

		//For iOS. Call Logout from ShowActionSheetToConfirmLogout().
		public virtual async void LogoutUser()
		{
			// The finally block clears IsBusy whether logout succeeds or throws. Because the
			// method is async void, callers cannot observe an exception, so it has to be caught
			// here.
			IsBusy = true;
			try
			{
				await UserManager.Instance.LogoutUser();
				ToastManager.Instance.ShowToast(new Toast
				{
					Type = ToastNotificationType.Info,
					Title = AppResources.LogoutSuccessfulHeader,
					Description = AppResources.LogoutSuccessful
				});
			}
			catch (System.Exception)
			{
				// Logout did not complete; the user stays signed in and can try again.
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// The handler keeps a reference to menuPage. The message comes from the Logout menu item's
		/// action, which sends it with this view model as the sender.
		/// </summary>
		public virtual void SubscribeToEvents(IMenuPage menuPage)
		{
			MessagingCenter.Subscribe<MenuViewModel>(this, "Confirm_Logout", (vm) =>
			{
				menuPage.ConfirmLogout();
			});
		}
		#endregion

		#region "--- Private Functions ---"
		protected virtual void SubscribeToUIEvents()
		{
			if (!_subscriptionsEnabled)
			{
				//Update boarding pass count
				MessagingCenter.Subscribe<UserManagerServiceHelper>(this, "Update_Member_Boarding_Pass_Count", (args) =>
				{
					// The member count is taken from the BoardingPassManager singleton. The
					// anonymous handler below asks the sending manager instance instead.
					MenuListItems.ToList().Find(x => x.Id == MenuOptions.MyPasses).Count = BoardingPassManager.Instance.CountMemberBoardingPasses();
				});
				MessagingCenter.Subscribe<BoardingPassManager>(this, "Update_Anon_Boarding_Pass_Count", (args) =>
				{
					MenuListItems.ToList().Find(x => x.Id == MenuOptions.MyPasses).Count = args.CountAnonBoardingPasses();
				});

				// Due to an iOS bug, it doesn't like UserManagerServiceHelper as an argument so I am using a generic one.
				MessagingCenter.Subscribe<MasterDetailRootPageViewModel>(this, "Update_Member_Boarding_Pass_Count", (args) =>
				{
					// Same message names under a different sender type count as separate
					// subscriptions; these receive the messages that MasterDetailRootPageViewModel
					// sends.
					MenuListItems.ToList().Find(x => x.Id == MenuOptions.MyPasses).Count = BoardingPassManager.Instance.CountMemberBoardingPasses();
				});
				MessagingCenter.Subscribe<MasterDetailRootPageViewModel>(this, "Update_Anon_Boarding_Pass_Count", (args) =>
				{
					MenuListItems.ToList().Find(x => x.Id == MenuOptions.MyPasses).Count = BoardingPassManager.Instance.CountAnonBoardingPasses();
				});

				_subscriptionsEnabled = true;
			}
		}

		protected virtual void UpdateLoginDependentControls()
		{
			//set sider menu name and button visibility
			if (!UserManager.Instance.IsLoggedIn)
			{
				HeaderText = AppResources.GuestHeader;
			}
			else
			{
				// For a member, the header shows the full name from UserManagerService instead of
				// the guest text.
				HeaderText = UserManagerService.Instance.GetFullName();
			}

			// Need to invoke on the main thread because a different thread gets spawned in log in view model when getting notified that login is successful.
			Device.BeginInvokeOnMainThread(() =>
			{
				// The queued block runs later on the UI thread, so it reads the login state at
				// that moment, not the state when it was queued.
				if (UserManager.Instance.IsLoggedIn)
				{
					// If button hasn't been added, Insert to second to last as per form requirements.
					if (MenuListItems.Count(m => m.Id == MenuOptions.MyProfile) == 0)
					{
						// A profile item is inserted only if none exists by Id or by name, which
						// keeps repeated calls from adding duplicates.
						if (MenuListItems.All(p => p.Name != AppResources.BtnMyProfile))
						{
							// this is needed because 'Contact Us' is a menu item that members see, so needs to pick that spot to insert before
							int insertSpot = MenuListItems.IndexOf(MenuListItems.FirstOrDefault(m => m.Id == MenuOptions.ContactUs));
							// With the list from PopulateMenu, ContactUs sits at index 6 (Home,
							// BookAFlight, CheckIn, MyPasses, MyBookings, FlightStatus, ContactUs,
							// Logout). Profile goes in at 6, ContactUs moves to 7 and the logout
							// item stays last at 8. Without ContactUs, Count - 1 places the
							// profile just before the last item.
							if (insertSpot < 0)
							{
								insertSpot = MenuListItems.Count - 1; //  if not any ole menu item requires this, try inserting us at the end
							}
							// The wrapper holds a single item, and its factory builds a new
							// profile page each time it is called.
							MenuListItems.Insert(insertSpot, new MemberMenuItemViewModel(new MenuItemViewModel(
																				MenuOptions.MyProfile,
																				AppResources.BtnMyProfile,
																				_profileIconFont,
																				false,
																				0,
																				new System.Func<PageImplementation>(() => new PageImplementation((ContentPage)DependencyService.Get<IProfilePage>(DependencyFetchTarget.NewInstance), false, null))
																				)
																		)
												);
						}
					}
				}
				else
				{
					// For a guest, the profile item is removed if present; when it is absent
					// nothing changes.
					var profileBtn = MenuListItems.FirstOrDefault(m => m.Id == MenuOptions.MyProfile);
					if (profileBtn != null)
					{
						MenuListItems.Remove(profileBtn);
					}
				}
			});
		}

		/// <summary>
		/// Returns a new list on every call. Each page is built lazily by a factory, which fetches
		/// a new instance from DependencyService when it is invoked. In each
		/// MemberMenuItemViewModel pair, the first item opens the member page (Member_Check_In,
		/// Member_Boarding_Pass, Member_Bookings, Logout) and the second opens the non-member one
		/// (Check_In, Boarding_Pass, Manage_Booking, Login/Register).
		/// </summary>
		public virtual ObservableCollection<IMenuItemViewModel> PopulateMenu()
		{
			var items = new ObservableCollection<IMenuItemViewModel>()
			{
				new MenuItemViewModel(MenuOptions.Home, AppResources.BtnHome, _homeIconFont, true, 0, () => new PageImplementation((ContentPage)DependencyService.Get<IHomePage>(DependencyFetchTarget.NewInstance), false, null)),
				new MenuItemViewModel(MenuOptions.BookAFlight, AppResources.BtnBookAFlightSmall, _bookFlightIconFont, true, 0, () => new PageImplementation((ContentPage)DependencyService.Get<ISearchPage>(DependencyFetchTarget.NewInstance), false, null))
			};

			items.Add(new MemberMenuItemViewModel(
							new MenuItemViewModel(MenuOptions.CheckIn, AppResources.BtnCheckIn, _checkInIconFont, false, 0, () =>
							{
								IJourneysPage page = DependencyService.Get<IJourneysPage>(DependencyFetchTarget.NewInstance);
								// The string passed to Init selects what the shared journeys page
								// loads; the MyPasses and MyBookings items reuse the same page
								// type with other strings.
								page.Init("Member_Check_In");
								return new PageImplementation((ContentPage)page, false, null);
							}),
							new MenuItemViewModel(MenuOptions.CheckIn, AppResources.BtnCheckIn, _checkInIconFont, false, 0, () =>
							{
								IBookingRetrievalPage page = DependencyService.Get<IBookingRetrievalPage>(DependencyFetchTarget.NewInstance);
								page.Init("Check_In");
								return new PageImplementation((ContentPage)page, false, null);
							})
			));

			items.Add(new MemberMenuItemViewModel(
							new MenuItemViewModel(MenuOptions.MyPasses, AppResources.BtnMyPasses, _boardingPassIconFont, false, 0, () =>
							{
								IJourneysPage page = DependencyService.Get<IJourneysPage>(DependencyFetchTarget.NewInstance);
								page.Init("Member_Boarding_Pass");
								return new PageImplementation((ContentPage)page, false, null);
							}),
							new MenuItemViewModel(MenuOptions.MyPasses, AppResources.BtnMyPasses, _boardingPassIconFont, false, 0, () =>
							{
								IJourneysPage page = DependencyService.Get<IJourneysPage>(DependencyFetchTarget.NewInstance);
								page.Init("Boarding_Pass");
								return new PageImplementation((ContentPage)page, false, null);
							}) { Count = 0 }
			));

			items.Add(new MemberMenuItemViewModel(
							new MenuItemViewModel(MenuOptions.MyBookings, AppResources.BtnMyBookings, _manageIconFont, false, 0, () =>
							{
								IJourneysPage page = DependencyService.Get<IJourneysPage>(DependencyFetchTarget.NewInstance);
								page.Init("Member_Bookings");
								return new PageImplementation((ContentPage)page, false, null);
							}),
							new MenuItemViewModel(MenuOptions.Manage, AppResources.BtnManage, _manageIconFont, false, 0, () =>
							{
								IBookingRetrievalPage page = DependencyService.Get<IBookingRetrievalPage>(DependencyFetchTarget.NewInstance);
								page.Init("Manage_Booking");
								return new PageImplementation((ContentPage)page, false, null);
							})
			));

			items.Add(new MenuItemViewModel(MenuOptions.FlightStatus, AppResources.BtnFlightStatus, _flightStatusIconFont, false, 0, () => new PageImplementation((ContentPage)DependencyService.Get<IFlightStatusPage>(DependencyFetchTarget.NewInstance), false, null)));
			items.Add(new MenuItemViewModel(MenuOptions.ContactUs, AppResources.BtnContactUs, _contactUsIconFont, true, 0, () => new PageImplementation((ContentPage)DependencyService.Get<IContactUsPage>(DependencyFetchTarget.NewInstance), false, null)));
			// The Logout item passes no page, only an action that sends Confirm_Logout on the main
			// thread. The login item passes a page and true as the second PageImplementation
			// argument.
			items.Add(new MemberMenuItemViewModel(
							new MenuItemViewModel(MenuOptions.Logout, AppResources.BtnLogOut, _logoutIconFont, true, 0, () => new PageImplementation(null, false,
								() => {
									// Send message that will be recieved by the MasterDetailPageRootViewPage
									MessagingCenterWrapper.SendOnMainThread<MenuViewModel>(this, "Confirm_Logout");
								}
							)),
							new MenuItemViewModel(MenuOptions.LoginRegister, AppResources.BtnLoginRegister, _loginIconFont, true, 0, () => new PageImplementation((ContentPage)DependencyService.Get<ILoginPage>(DependencyFetchTarget.NewInstance), true, null))
						)
			);

			return items;
		}

		/// <summary>
		/// Left empty; subclasses can override it to react when the menu appears.
		/// </summary>
		public virtual void Appearing()
		{ }
		#endregion
	}
}

/*
 * Builds the app's side menu and reshapes it whenever the login state changes. PopulateMenu
 * creates the starting list. Each entry carries an Action that, when run, resolves a fresh page
 * from DependencyService or builds a page-less PageImplementation around a callback. Several
 * entries are MemberMenuItemViewModel pairs holding two alternative items. Init resolves
 * resources, runs the base initialisation and then UpdateLoginDependentControls, which sets the
 * header and, on the main thread, finds entries by Id and removes and re-inserts them.
 * PopulateMenu, UpdateLoginDependentControls, GoLogoutUser and Appearing catch exceptions and
 * report them to GoAppCenter instead of rethrowing.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using static MelnoRia.Services.DllCode.MobileViewModels.Utilities.Commands;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.DataStore;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Views.Interfaces.Views;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.Views;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Quabevik.MelnoRia.Views.Pages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using PageImplementation = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.PageImplementation;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// Menu view model that supplies its own item list, header text, background colour and logout
    /// handling on top of the shared MenuViewModel.
    /// </summary>
    public class GoMenuViewModel : global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.MenuViewModel
    {
        /// <summary>
        /// Backing field for MenuBGColor; Appearing and the MenuColorUpdate handlers write it.
        /// </summary>
        private Color _MenuBGColor;

        /// <summary>
        /// Used as both the Id and the title of the travel certificate entries, so changing it
        /// before PopulateMenu runs changes how those entries are identified.
        /// </summary>
        public string TravelCertName = "Travel Certificate";

        /// <summary>
        /// Id and title of the contact-update entries; like TravelCertName, this is a public
        /// mutable field that PopulateMenu reads.
        /// </summary>
        public string UpdateContact = "Update PNR Contact";

        /// <summary>
        /// Id and title of the GoXtras entries.
        /// </summary>
        public string GoXtras = "GoXtras";

        public Color MenuBGColor
        {
            get => _MenuBGColor;
            set => SetObservableProperty(ref _MenuBGColor, value);
        }
        /// <summary>
        /// Resource lookup that PopulateMenu and UpdateLoginDependentControls call GetString on; it
        /// stays null until Init runs.
        /// </summary>
        IResources _goResources;

        /// <summary>
        /// Backing store for MenuListItems; UpdateLoginDependentControls changes this collection in
        /// place rather than replacing it.
        /// </summary>
        ObservableCollection<IMenuItemViewModel> _menuListItems;

        public GoMenuViewModel()
        {
        }

        public override void Init()
        {
            // Resolved before anything else because the menu builders dereference it. Left null,
            // the first GetString call (the RegisterLogin title in the second Add) throws, and
            // PopulateMenu's catch returns a list holding only the Home entry.
            _goResources = DependencyService.Get<IResources>();
            base.Init();
            // Runs after base.Init so the login-dependent reshuffle acts on whatever list is in
            // MenuListItems at that point.
            UpdateLoginDependentControls();
        }

        /// <summary>
        /// Overridden so the collection lives in this class's own field; the setter goes through
        /// SetObservableProperty like MenuBGColor.
        /// </summary>
        public override ObservableCollection<IMenuItemViewModel> MenuListItems
        {
            get
            {
                return _menuListItems;
            }
            set
            {
                SetObservableProperty(ref _menuListItems, value);
            }
        }

        public ICommand ShareCommand { get; set; }

        public override ObservableCollection<IMenuItemViewModel> PopulateMenu()
        {
            // Built fresh on each call, so every item, Action and count reflects the state at the
            // time of the call.
            ObservableCollection<IMenuItemViewModel> items = new ObservableCollection<IMenuItemViewModel>();
            // Any exception stops further Adds; the catch reports it, and the entries added so far
            // are still returned. Fully built, the list has 14 entries, with Home at index 0.
            try
            {
                // Each Action only runs when the entry is chosen;
                // DependencyFetchTarget.NewInstance gives every visit its own page instance.
                items.Add(
                    new MenuItemViewModel(
                        MenuOptions.Home,
                        AppResources.BtnHome,
                        DynamicResourceHelper.GetIntFromHexString("HomeIconFont"),
                        true, 0,
                Action: () => new PageImplementation(DependencyService.Get<IHomePage>(DependencyFetchTarget.NewInstance) as ContentPage)));
                // First entry of a MemberMenuItemViewModel pair: a logout callback with no page.
                // Second entry: the login/register page. MemberMenuItemViewModel decides which of
                // the two is used.
                items.Add(
                     new MemberMenuItemViewModel(
                        new MenuItemViewModel(
                        MenuOptions.Logout,
                        AppResources.BtnLogOut,
                        DynamicResourceHelper.GetIntFromHexString("LogoutIconFont"),
                        true, 0,
                Action: () =>
                new PageImplementation(
                null, false, () => {
                    // Logout sequence: sign out, report the logout to analytics, reset the fare
                    // type codes to an empty list, then navigate home.
                    GoLogoutUser();
                    DependencyService.Get<INetCoreAnalytics>().Logout(string.Empty);
                    // A new empty list replaces the previous codes, so anything still holding the
                    // old list keeps its contents.
                    GoFareTypeCode.Instance.FareTypeCode = new List<string>();
                    NavigateHomeCommand.Execute(null);
                })),
                    new MenuItemViewModel( MenuOptions.LoginRegister,
                _goResources.GetString("RegisterLogin")
                , DynamicResourceHelper.GetIntFromHexString("LoginIconFont"),
                        true, 0,
                        Action: () => new PageImplementation(DependencyService.Get<ILoginPage>(DependencyFetchTarget.NewInstance) as ContentPage, true))));
                // Both boarding-pass items share the MyPasses Id. The first opens the journeys
                // page in "Member_Boarding_Pass" mode; the second opens it in "Boarding_Pass"
                // mode.
                items.Add(
                    new MemberMenuItemViewModel(
                new MenuItemViewModel(
                        MenuOptions.MyPasses,
                _goResources.GetString("MyBoardingPassesText"),
                DynamicResourceHelper.GetIntFromHexString("BoardingPassIconFont"),
                false, 0,
                Action: () =>
                {
                    // The booking flow is set to Anonymous before the page is created, so the page
                    // sees that flow from its Init call onward.
                    BookingManager.Instance.Flow = BookingManager.Flows.Anonymous;
                    IJourneysPage page = DependencyService.Get<IJourneysPage>(DependencyFetchTarget.NewInstance);
                    page.Init("Member_Boarding_Pass");
                    return new PageImplementation(page as ContentPage);
                }),
                        new MenuItemViewModel(
                        MenuOptions.MyPasses,
                _goResources.GetString("MyBoardingPassesText"),
                DynamicResourceHelper.GetIntFromHexString("BoardingPassIconFont"),
                false, 0,
                Action: () =>
                {
                    BookingManager.Instance.Flow = BookingManager.Flows.Anonymous;
                    IJourneysPage page = DependencyService.Get<IJourneysPage>(DependencyFetchTarget.NewInstance);
                    page.Init("Boarding_Pass");
                    return new PageImplementation(page as ContentPage);
                })
                {
                    // Anonymous boarding passes are counted once, when the menu is built; the
                    // badge keeps that number until PopulateMenu runs again.
                    Count = BoardingPassManager.Instance.CountAnonBoardingPasses()
                }));


                items.Add(
                    new MenuItemViewModel(MenuOptions.BookAFlight,
                         AppResources.BtnBookAFlightSmall,
                        DynamicResourceHelper.GetIntFromHexString("BookFlightIconFont"),
                        true, 0,
                Action: () => new PageImplementation(DependencyService.Get<ISearchPage>(DependencyFetchTarget.NewInstance) as ContentPage)));

                // Pairs the journeys page in "Member_Bookings" mode with the booking retrieval
                // page in "Manage_Booking" mode. The two items have different Ids (MyBookings and
                // Manage), and UpdateLoginDependentControls searches for them separately.
                items.Add(
                new MemberMenuItemViewModel(
                            new MenuItemViewModel(
                        MenuOptions.MyBookings,
                        AppResources.BtnMyBookings,
                        DynamicResourceHelper.GetIntFromHexString("ManageIconFont"),
                        false, 0,
                Action: () =>
                {
                    IJourneysPage page = DependencyService.Get<IJourneysPage>(DependencyFetchTarget.NewInstance);
                    page.Init("Member_Bookings");
                    return new PageImplementation(page as ContentPage);
                }),

                        new MenuItemViewModel(
                        MenuOptions.Manage,
                        AppResources.BtnManage,
                        DynamicResourceHelper.GetIntFromHexString("ManageIconFont"),
                        false, 0,
                Action: () =>
                {
                    IBookingRetrievalPage page = DependencyService.Get<IBookingRetrievalPage>(DependencyFetchTarget.NewInstance);
                    page.Init("Manage_Booking");
                    return new PageImplementation(page as ContentPage);
                }))
                );
                // Both check-in items share the CheckIn Id. One opens the journeys page in
                // "Member_Check_In" mode; the other asks for a booking through the retrieval page
                // in "Check_In" mode.
                items.Add(
                      new MemberMenuItemViewModel(
                            new MenuItemViewModel(
                        MenuOptions.CheckIn,
                        AppResources.BtnCheckIn,
                DynamicResourceHelper.GetIntFromHexString("CheckInIconFont"),
                        false, 0,
                Action: () =>
                {
                    IJourneysPage page = DependencyService.Get<IJourneysPage>(DependencyFetchTarget.NewInstance);
                    page.Init("Member_Check_In");
                    return new PageImplementation(page as ContentPage);
                }),

                        new MenuItemViewModel(
                        MenuOptions.CheckIn,
                        AppResources.BtnCheckIn,
                DynamicResourceHelper.GetIntFromHexString("CheckInIconFont"),
                        false, 0,
                Action: () =>
                {
                    IBookingRetrievalPage page = DependencyService.Get<IBookingRetrievalPage>(DependencyFetchTarget.NewInstance);
                    page.Init("Check_In");
                    return new PageImplementation(page as ContentPage);
                }))
                );
                // Both variants set the shared GoResourceManager flags and title before opening
                // the past-trips page. The only difference between them is the final value of
                // IsGuestTravelCertVisible.
                items.Add(
                         new MemberMenuItemViewModel(
                 new MenuItemViewModel(
                    TravelCertName,
                        TravelCertName,
                DynamicResourceHelper.GetIntFromHexString("TravelCertificateIcon"),
                        false, 0,
                Action: () =>
                {
                    GoResourceManager.GoInstance.IsTravelPageVisible = true;
                    GoResourceManager.GoInstance.IsPastTripViewlVisible = false;
                    GoResourceManager.GoInstance.IsGuestTravelCertVisible = false;
                    GoResourceManager.GoInstance.PageTitle = "Travel Certificate";
                    return new PageImplementation(DependencyService.Get<IPastTripsPage>(DependencyFetchTarget.NewInstance) as ContentPage);
                }),

                        new MenuItemViewModel(
                    TravelCertName,
                        TravelCertName,
                DynamicResourceHelper.GetIntFromHexString("TravelCertificateIcon"),
                        false, 0,
                Action: () =>
                {
                    GoResourceManager.GoInstance.IsTravelPageVisible = true;
                    GoResourceManager.GoInstance.IsPastTripViewlVisible = false;
                    GoResourceManager.GoInstance.IsGuestTravelCertVisible = false;
                    // The last of the two writes decides the value, so this variant opens the
                    // past-trips page with IsGuestTravelCertVisible true; the other variant leaves
                    // it false.
                    GoResourceManager.GoInstance.IsGuestTravelCertVisible = true;
                    GoResourceManager.GoInstance.PageTitle = "Travel Certificate";
                    return new PageImplementation(DependencyService.Get<IPastTripsPage>(DependencyFetchTarget.NewInstance) as ContentPage);
                }))
                );
                // The Id is the localised string itself, so this entry's Id changes with the app's
                // language.
                items.Add(
                            new MenuItemViewModel(
                    _goResources.GetString("StateWiseGuidelines"),
                    _goResources.GetString("StateWiseGuidelines"),
                DynamicResourceHelper.GetIntFromHexString("StateWiseGuidelines"),
                        false, 0,
                Action: () =>
                {
                    return new PageImplementation(DependencyService.Get<IGoStateWiseGuidelines>(DependencyFetchTarget.NewInstance) as ContentPage);
                }));
                // Both items of this pair open the same GoXtras page, so login state affects
                // nothing here beyond which item object is used.
                items.Add(
                         new MemberMenuItemViewModel(
                new MenuItemViewModel(
                    GoXtras,
                        GoXtras,
                DynamicResourceHelper.GetIntFromHexString("GoXtras"),
                        false, 0,
                Action: () => new PageImplementation(DependencyService.Get<IGoXtrasWeb>(DependencyFetchTarget.NewInstance) as ContentPage)),
                    new MenuItemViewModel(
                    GoXtras,
                        GoXtras,
                DynamicResourceHelper.GetIntFromHexString("GoXtras"),
                        false, 0,
                Action: () => new PageImplementation(DependencyService.Get<IGoXtrasWeb>(DependencyFetchTarget.NewInstance) as ContentPage)))
                );
                // Both variants open the contact-update page in the same way.
                items.Add(
                  new MemberMenuItemViewModel(
                 new MenuItemViewModel(
                    UpdateContact,
                        UpdateContact,
                DynamicResourceHelper.GetIntFromHexString("UpdateContact"),
                        false, 0,
                Action: () => new PageImplementation(DependencyService.Get<IPNRUpdateContactPage>(DependencyFetchTarget.NewInstance) as ContentPage)),

                        new MenuItemViewModel(
                    UpdateContact,
                        UpdateContact,
                DynamicResourceHelper.GetIntFromHexString("UpdateContact"),
                        false, 0,
                Action: () => new PageImplementation(DependencyService.Get<IPNRUpdateContactPage>(DependencyFetchTarget.NewInstance) as ContentPage)))
                );
                items.Add(
                    new MenuItemViewModel(MenuOptions.FlightStatus,
                         AppResources.BtnFlightStatus,
                        DynamicResourceHelper.GetIntFromHexString("FlightStatusIconFont"),
                        true, 0,
                Action: () => new PageImplementation(DependencyService.Get<IFlightStatusPage>(DependencyFetchTarget.NewInstance) as ContentPage)));
                // Like the state guidelines entry, this is identified by its localised title.
                items.Add(
                  new MenuItemViewModel(
                                _goResources.GetString("FlightScheduleText"),
                                _goResources.GetString("FlightScheduleText"),
                DynamicResourceHelper.GetIntFromHexString("FlightSchedule"),
                        false, 0,
                Action: () => new PageImplementation(DependencyService.Get<IFlightSchedulePage>(DependencyFetchTarget.NewInstance) as ContentPage)));
                items.Add(
                        new MenuItemViewModel(MenuOptions.ContactUs,
                         AppResources.BtnContactUs,
                        DynamicResourceHelper.GetIntFromHexString("ContactUsIconFont"),
                        true, 0,
                Action: () => new PageImplementation(DependencyService.Get<IContactUsPage>(DependencyFetchTarget.NewInstance) as ContentPage)));

                // Built with no page and a callback: choosing it runs OpenURLCommand with the
                // privacy policy address instead of pushing a page.
                items.Add(
                                        new MenuItemViewModel(
                                _goResources.GetString("PrivacyPolicyText"),
                                _goResources.GetString("PrivacyPolicyText"),
                                DynamicResourceHelper.GetIntFromHexString("PrivacyPolicyIconFont"),
                                false, 0,
                                Action: () =>
                new PageImplementation(
                null, true, () => {
                    OpenURLCommand.Execute("https://www.airline.example/privacy-policy");

                })));
            }
            catch (Exception ex)
            {
                // Reports the failure and falls through, so the caller still gets the partly built
                // list.
                GoAppCenter.Instance.SendException(ex);
            }

            return items;
        }

        /// <summary>
        /// Subscribes this instance to "Confirm_Logout" sent by any GoMenuViewModel; each message
        /// calls ConfirmLogout on the menu page passed here.
        /// </summary>
        public override void SubscribeToEvents(IMenuPage menuPage)
        {
            MessagingCenter.Subscribe<GoMenuViewModel>(this, "Confirm_Logout", (vm) =>
            {
                menuPage.ConfirmLogout();
            });
        }

        /// <summary>
        /// Sets the header and rebuilds the login-dependent entries. The entries are found by Id,
        /// so the rebuild relies on the Ids PopulateMenu gave them.
        /// </summary>
        protected override void UpdateLoginDependentControls()
        {
            // Guests get the fixed guest header; members get their full name from
            // UserManagerService.
            if (!UserManager.Instance.IsLoggedIn)
            {
                HeaderText = AppResources.GuestHeader;
            }
            else
            {
                HeaderText = UserManagerService.Instance.GetFullName();
            }

            // The collection changes run on the main thread, as needed for a collection bound to
            // the UI. Because they are queued, they happen after this method returns, and
            // IsLoggedIn is read again inside the callback.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (UserManager.Instance.IsLoggedIn)
                {
                    try
                    {
                        // A profile entry is added only when none exists by Id and none is titled
                        // BtnMyProfile, so repeated calls while logged in do not stack profile
                        // entries.
                        if (MenuListItems.Count(m => m.Id == MenuOptions.MyProfile) == 0)
                        {
                            if (MenuListItems.All(p => p.Name != AppResources.BtnMyProfile))
                            {
                                // The profile entry goes in front of Home, which is index 0 in a
                                // freshly populated list. If Home is missing, the index falls back
                                // to Count - 1, so with 14 entries it is inserted at 13, before
                                // the last entry and not appended.
                                int index = MenuListItems.IndexOf(MenuListItems.FirstOrDefault(m => m.Id == MenuOptions.Home));

                                if (index < 0)
                                {
                                    index = MenuListItems.Count - 1;
                                }

                                // The pair's second item is null, so this entry has no alternative
                                // item.
                                MenuListItems.Insert(index,
                                new MemberMenuItemViewModel(
                                new MenuItemViewModel(
                                MenuOptions.MyProfile,
                                "Hi, " + UserManager.Instance.Profile?.Person?.Name?.Name?.FirstName,
                                DynamicResourceHelper.GetIntFromHexString("ProfileIconFont"),
                                true, 0,
                                Action: () =>
                                {
                                    return new PageImplementation(DependencyService.Get<IMyProfilePage>(DependencyFetchTarget.NewInstance) as ContentPage);
                                }), null));
                            }
                        }

                        // If no entry has the MyBookings Id, IndexOf returns -1 and RemoveAt
                        // throws ArgumentOutOfRangeException. The catch below then skips the
                        // remaining steps of this branch, leaving the list half rebuilt.
                        MenuListItems.RemoveAt(MenuListItems.IndexOf(MenuListItems.FirstOrDefault(m => m.Id == MenuOptions.MyBookings)));

                        MenuListItems.RemoveAt(MenuListItems.IndexOf(MenuListItems.FirstOrDefault(m => m.Id == MenuOptions.Logout)));

                        // The MyBookings/Manage pair is re-created just before the MyPasses entry.
                        // If MyPasses is missing, Insert(-1) throws into the same catch.
                        var sep1Index = MenuListItems.IndexOf(MenuListItems.FirstOrDefault(m => m.Id == MenuOptions.MyPasses));
                        MenuListItems.Insert(sep1Index,
                            new MemberMenuItemViewModel(
                            new MenuItemViewModel(
                                MenuOptions.MyBookings,
                                AppResources.BtnMyBookings,
                                DynamicResourceHelper.GetIntFromHexString("ManageIconFont"),
                                false, 0,
                        Action: () =>
                        {
                            IJourneysPage page = DependencyService.Get<IJourneysPage>(DependencyFetchTarget.NewInstance);
                            page.Init("Member_Bookings");
                            return new PageImplementation(page as ContentPage);
                        }),
                                new MenuItemViewModel(
                                MenuOptions.Manage,
                                AppResources.BtnManage,
                                DynamicResourceHelper.GetIntFromHexString("ManageIconFont"),
                                false, 0,
                        Action: () =>
                        {
                            IBookingRetrievalPage page = DependencyService.Get<IBookingRetrievalPage>(DependencyFetchTarget.NewInstance);
                            page.Init("Manage_Booking");
                            return new PageImplementation(page as ContentPage);
                        })
                        )
                               );

                        // The Logout/LoginRegister pair is re-added at the very end of the list,
                        // unlike the logged-out branch, which places it before MyPasses.
                        MenuListItems.Add(
                      new MemberMenuItemViewModel(
                        new MenuItemViewModel(
                        MenuOptions.Logout,
                        AppResources.BtnLogOut,
                        DynamicResourceHelper.GetIntFromHexString("LogoutIconFont"),
                        true, 0,
                Action: () =>
                new PageImplementation(
                null, false, () => {
                    // This copy of the logout sequence catches and reports its own failures; the
                    // copies built in PopulateMenu and in the logged-out branch do not.
                    try
                    {
                        GoLogoutUser();
                        DependencyService.Get<INetCoreAnalytics>().Logout(string.Empty);
                        GoFareTypeCode.Instance.FareTypeCode = new List<string>();
                        NavigateHomeCommand.Execute(null);
                    }
                    catch (Exception ex) { GoAppCenter.Instance.SendException(ex); }
                })),
                    new MenuItemViewModel(
                    MenuOptions.LoginRegister,
                _goResources.GetString("RegisterLogin"),
                DynamicResourceHelper.GetIntFromHexString("LoginIconFont"),
                        true, 0,
                        Action: () => new PageImplementation(DependencyService.Get<ILoginPage>(DependencyFetchTarget.NewInstance) as ContentPage, true)))
                        );
                    }
                    catch (Exception ex)
                    {
                        GoAppCenter.Instance.SendException(ex);
                    }
                }
                else
                {
                    try
                    {
                        // Removal by reference is used here, so a missing profile entry is simply
                        // skipped instead of throwing.
                        var profileViewModel = MenuListItems.FirstOrDefault(m => m.Id == MenuOptions.MyProfile);

                        if (profileViewModel != null)
                        {
                            MenuListItems.Remove(profileViewModel);

                        }

                        // As in the logged-in branch, a missing Manage or LoginRegister entry
                        // gives -1 and throws. The catch then abandons the rest of the reshuffle.
                        MenuListItems.RemoveAt(MenuListItems.IndexOf(MenuListItems.FirstOrDefault(m => m.Id == MenuOptions.Manage)));

                        MenuListItems.RemoveAt(MenuListItems.IndexOf(MenuListItems.FirstOrDefault(m => m.Id == MenuOptions.LoginRegister)));

                        // The Logout/LoginRegister pair goes directly before MyPasses, which
                        // matches its position in PopulateMenu's order.
                        var sep2Index = MenuListItems.IndexOf(MenuListItems.FirstOrDefault(m => m.Id == MenuOptions.MyPasses));
                        MenuListItems.Insert(sep2Index,
                            new MemberMenuItemViewModel(
                                new MenuItemViewModel(
                                MenuOptions.Logout,
                            AppResources.BtnLogOut,
                DynamicResourceHelper.GetIntFromHexString("LogoutIconFont"),
                        true, 0,
                Action: () =>
                new PageImplementation(
                null, false, () => {
                    GoLogoutUser();
                    DependencyService.Get<INetCoreAnalytics>().Logout(string.Empty);
                    GoFareTypeCode.Instance.FareTypeCode = new List<string>();
                    NavigateHomeCommand.Execute(null);
                })),
                        new MenuItemViewModel(
                        MenuOptions.LoginRegister,
                _goResources.GetString("RegisterLogin"),
                DynamicResourceHelper.GetIntFromHexString("LoginIconFont"),
                        true, 0,
                Action: () => new PageImplementation(DependencyService.Get<ILoginPage>(DependencyFetchTarget.NewInstance) as ContentPage, true)))
                          );

                        // The MyBookings/Manage pair is placed just before the CheckIn entry.
                        // Because the Logout/LoginRegister pair was inserted first, positions are
                        // looked up again here.
                        var checkInPosition = MenuListItems.IndexOf(MenuListItems.FirstOrDefault(m => m.Id == MenuOptions.CheckIn));
                        MenuListItems.Insert(checkInPosition,
                             new MemberMenuItemViewModel(
                            new MenuItemViewModel(
                                MenuOptions.MyBookings,
                                AppResources.BtnMyBookings,
                                DynamicResourceHelper.GetIntFromHexString("ManageIconFont"),
                                false, 0,
                        Action: () =>
                        {
                            IJourneysPage page = DependencyService.Get<IJourneysPage>(DependencyFetchTarget.NewInstance);
                            page.Init("Member_Bookings");
                            return new PageImplementation(page as ContentPage);
                        }),
                                new MenuItemViewModel(
                                MenuOptions.Manage,
                                AppResources.BtnManage,
                                DynamicResourceHelper.GetIntFromHexString("ManageIconFont"),
                                false, 0,
                        Action: () =>
                        {
                            IBookingRetrievalPage page = DependencyService.Get<IBookingRetrievalPage>(DependencyFetchTarget.NewInstance);
                            page.Init("Manage_Booking");
                            return new PageImplementation(page as ContentPage);
                        })
                        )
                               );
                    }
                    catch (Exception ex)
                    {
                        GoAppCenter.Instance.SendException(ex);
                    }
                }
            });
        }

        /// <summary>
        /// Signs the user out through GoHelper and keeps IsBusy true for the duration; it also
        /// sends its own analytics logout before GoHelper.LogoutUser.
        /// </summary>
        public void GoLogoutUser()
        {
            try
            {
                IsBusy = true;
                DependencyService.Get<INetCoreAnalytics>().Logout(string.Empty);
                GoHelper.LogoutUser();
                IsBusy = false;
            }
            catch (Exception ex)
            {
                // IsBusy is reset on the failure path too, because there is no finally block.
                IsBusy = false;
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Runs each time the menu appears: it re-registers the colour listeners and applies the
        /// colour straight away.
        /// </summary>
        public override void Appearing()
        {
            try
            {
                // Unsubscribing before subscribing keeps a single "MenuColorUpdate" handler per
                // sender type, however many times Appearing runs.
                MessagingCenter.Unsubscribe<GoHomeViewModel>(this, "MenuColorUpdate");
                MessagingCenter.Subscribe<GoHomeViewModel>(this, "MenuColorUpdate", (sender) =>
                {
                    MenuBGColor = GoHelper.GetGrayColorCode();
                });

                // The same message from HomePage is handled the same way, so either sender
                // refreshes the colour.
                MessagingCenter.Unsubscribe<HomePage>(this, "MenuColorUpdate");
                MessagingCenter.Subscribe<HomePage>(this, "MenuColorUpdate", (sender) =>
                {
                    MenuBGColor = GoHelper.GetGrayColorCode();
                });

                // Applied directly as well, so the colour is correct even if no MenuColorUpdate
                // message arrives.
                MenuBGColor = GoHelper.GetGrayColorCode();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}

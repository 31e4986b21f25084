/*
 * Drives the home screen. It turns the signed-in member's bookings into a short, time-ordered
 * carousel of upcoming journeys and sets the banner and toolbar text for the login state. Init
 * wires the commands and subscribes to booking-update and refresh messages, and OnCleanUp removes
 * those subscriptions. Member changes arrive through OnMemberChanged, which re-reads
 * UserManager.Instance and, after a login, polls until the background booking fetch ends. Bookings
 * is the single entry point for data: assigning it rebuilds JourneyViewModels and picks
 * CurrentJourney, which NextFlight and PreviousFlight then step through. Navigation requests
 * raised by journey cards are handled only between SubscribeToMemberNavigationEvents and
 * UnSubscribeToMemberNavigationEvents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class HomeViewModel : BaseViewModel, IHomeViewModel
    {
        /// <summary>
        /// Backing value for LoginIcon, starting at this glyph code until something assigns
        /// LoginIcon.
        /// </summary>
        private string _sortIcon = "E020";

        private bool _hasJourneys;
        private bool _loggedIn;
        private string _toolbarText;
        private BookingDataModel bookings;
        private JourneyViewModel currentJourney;
        private bool fetchingBookings;
        private List<JourneyViewModel> journeyViewModels;
        private string subBannerMessage;
        /// <summary>
        /// Guards SubscribeToMemberNavigationEvents so that repeated calls do not register the same
        /// handlers twice. UnSubscribeToMemberNavigationEvents resets it.
        /// </summary>
        private bool subscribedToMemberNavigationEvents;
        
        /// <summary>
        /// Resolved once in the constructor and used only to turn segment legs into ILegViewModel
        /// items for the flight information page.
        /// </summary>
        private IClassMapping mapper;

        #region Commands

        public virtual ICommand ProceedToManageBookingCommand { get; protected set; }
        public virtual ICommand ProceedToMyBookingsCommand { get; protected set; }
        public virtual ICommand ProceedToCheckInCommand { get; protected set; }
        public virtual ICommand ProceedToFlightStatusCommand { get; protected set; }
        public virtual ICommand ProceedToPreviousFlightCommand { get; protected set; }
        public virtual ICommand ProceedToNextFlightCommand { get; protected set; }

        #endregion  
        
        #region Properties

        public virtual IHomePage View { get; set; }

        public virtual bool FetchingBookings
        {
            get => fetchingBookings;
            set => SetObservableProperty(ref fetchingBookings, value);
        }

        public virtual string LoginIcon
        {
            get => _sortIcon;
            set => SetObservableProperty(ref _sortIcon, value);
        }

        public virtual string ToolbarText
        {
            get => _toolbarText;
            set => SetObservableProperty(ref _toolbarText, value);
        }

        public virtual BookingDataModel Bookings
        {
            get => bookings;
            // The rebuild runs in the callback passed to SetObservableProperty, so it reads the
            // newly stored bookings field. Each check-in journey of each booking gets its own
            // freshly created JourneyViewModel.
            set => SetObservableProperty(ref (bookings), value, () =>
            {
                if (bookings.BookingData != null)
                {
                    var journeyViewModelList = new List<JourneyViewModel>();
                    foreach (var bookingDetail in Bookings.BookingData)
                    {
                        foreach (var checkInJourney in bookingDetail.CheckInJourneys)
                        {
                            JourneyViewModel vm = (JourneyViewModel)DependencyService.Get<IJourneyViewModel>(DependencyFetchTarget.NewInstance);
                            
                            vm.BookingDetail = bookingDetail;
                            vm.CheckInJourney = checkInJourney;
                            journeyViewModelList.Add(vm);
                        }
                    }
                    
                    // Sorting comes before filtering and Take(6), so the carousel holds the six
                    // earliest upcoming departures and not an arbitrary six.
                    journeyViewModelList.Sort((x, y) => x.StandardTimeOfDeparture.CompareTo(y.StandardTimeOfDeparture));

                    // When the server's UTC time equals default(DateTime), a journey stays if its
                    // arrival converted to local time is later than the device clock. Otherwise
                    // its arrival is converted to UTC using the destination station's time zone
                    // and compared with the server's UTC time.
                    journeyViewModelList = BookingManager.Instance.ServerInfo?.ServerTimeUtc == default(DateTime) ? journeyViewModelList.Where(x => x.StandardTimeOfArrival.ToLocalTime() > DateTime.Now).ToList() : journeyViewModelList.Where(x =>
                        TimeZoneHelper.ConvertToUtcByStationCode(x.StandardTimeOfArrival, x.Destination) >
                        BookingManager.Instance.ServerInfo?.ServerTimeUtc).ToList();
            
                    journeyViewModelList = journeyViewModelList.Take(6).ToList();
            
                    JourneyViewModels = journeyViewModelList;
                    // A journey the member last worked with is restored if it is still in the
                    // list, matched by SellKey and record locator. Otherwise the first journey is
                    // used. With an empty list and no remembered journey, CurrentJourney keeps its
                    // previous value.
                    if (UserManager.Instance.RecentlyInteractedMemberJourney != null)
                    {
                        CurrentJourney = JourneyViewModels.Find(j => j.Journey.SellKey == UserManager.Instance.RecentlyInteractedMemberJourney.SellKey && j.ReservationNumber == UserManager.Instance.RecentlyInteractedMemberJourney.RecordLocator);
                        if (CurrentJourney == null && JourneyViewModels.Count > 0)
                        {
                            CurrentJourney = JourneyViewModels[0];
                        }
                    }
                    else if (JourneyViewModels.Count > 0)
                    {
                        CurrentJourney = JourneyViewModels[0];
                    }
                }
                else
                {
                    // No booking data gives an empty list rather than null, so the
                    // JourneyViewModels setter can read Count and HasJourneys becomes false.
                    var list = new List<JourneyViewModel>();
                    JourneyViewModels = list;
                }
            });
        }
        
        public virtual bool HasJourneys
        {
            get => _hasJourneys;
            set => SetObservableProperty(ref _hasJourneys, value);
        }

        public virtual List<JourneyViewModel> JourneyViewModels
        {
            get => journeyViewModels;
            set
            {
                // HasJourneys is derived here before the list is stored. The value must not be
                // null because Count is read. DetermineMessage relies on HasJourneys being up to
                // date.
                HasJourneys = value.Count > 0;
                SetObservableProperty(ref (journeyViewModels), value);
            }
        }

        public virtual bool LoggedIn
        {
            get => _loggedIn;
            protected set => SetObservableProperty(ref (_loggedIn), value);
        }

        public virtual MemberProfile Profile => UserManager.Instance.Profile;

        public virtual string SubBannerMessage
        {
            get => subBannerMessage;
            set => SetObservableProperty(ref subBannerMessage, value);
        }

        public virtual JourneyViewModel CurrentJourney
        {
            get => currentJourney;
            set => SetObservableProperty(ref currentJourney, value);
        }

        public virtual Color PageColor { get; set; }
        #endregion

        /// <summary>
        /// Only the mapper is resolved here. Commands, subscriptions and initial data wait until
        /// Init.
        /// </summary>
        public HomeViewModel() : base(false, false)
        {
            mapper = DependencyService.Get<IClassMapping>();
        }
        
        public override void Init()
        {
            Title = AppResources.HomePageHeader;
            
            ProceedToFlightStatusCommand = Commands.NavigateFlightStatusCommand;
            // LoggedIn is set before the commands are used and before DetermineMessage and the
            // bookings check below, both of which read it.
            LoggedIn = UserManager.Instance.IsLoggedIn;
            ProceedToManageBookingCommand = Commands.NavigateManageBookingCommand;
            ProceedToMyBookingsCommand = Commands.NavigateMyBookingsCommand;
            ProceedToCheckInCommand = Commands.NavigateCheckInCommand;
            ProceedToFlightStatusCommand = Commands.NavigateFlightStatusCommand;
            ProceedToNextFlightCommand = new Command((() => NextFlight()));
            ProceedToPreviousFlightCommand = new Command((() => PreviousFlight()));
            
            UpdateToolbarText();
            SubscribeToMemberChangeEvents();
            
            DetermineMessage();
            
            // Bookings are copied only when no fetch is running, so a half-finished result is not
            // shown. The Bookings_Updated message below delivers the data once the fetch
            // completes.
            if (LoggedIn && !UserManager.Instance.IsFetchingBookings)
            {
                Bookings = UserManager.Instance.Bookings;
            }
            
            // Message names are the nameof strings of UserManager and CheckInProcessManager
            // members, so OnCleanUp must unsubscribe with the same sender types and names.
            MessagingCenter.Subscribe<UserManagerServiceHelper>(this, nameof(UserManager.Instance.Bookings_Updated),
                (sender) =>
                {
                    Bookings = UserManager.Instance.Bookings;
                    DetermineMessage();
                });

            // The same refresh message is handled from two sender types. Each handler awaits a
            // fresh fetch before re-reading Bookings, so the banner reflects the new data.
            MessagingCenter.Subscribe<CheckInServiceHelper>(this, nameof(CheckInProcessManager.Instance.Bookings_Refresh_Required), async (sender) =>
            {
                await CheckForNewBookings();

                Bookings = UserManager.Instance.Bookings;
                DetermineMessage();
            });
            
            MessagingCenter.Subscribe<UserManagerServiceHelper>(this, nameof(CheckInProcessManager.Instance.Bookings_Refresh_Required), async (sender) =>
            {
                await CheckForNewBookings();

                Bookings = UserManager.Instance.Bookings;
                DetermineMessage();
            });
        }

        /// <summary>
        /// Finds CurrentJourney by linear search with Equals and moves one step forward. Example:
        /// with three journeys and the current one at index 2, nothing changes. Nothing changes
        /// either if CurrentJourney is not in the list.
        /// </summary>
        public virtual void NextFlight()
        {
            if (JourneyViewModels != null)
            {
                for (var i = 0; i < JourneyViewModels.Count; i++)
                {
                    if (JourneyViewModels[i].Equals(CurrentJourney))
                    {
                        if (i < JourneyViewModels.Count - 1)
                        {
                            CurrentJourney = JourneyViewModels[i + 1];
                        }
                        
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of NextFlight: it moves one step back and stays put when the current journey is
        /// at index 0 or not found.
        /// </summary>
        public virtual void PreviousFlight()
        {
            if (JourneyViewModels != null)
            {
                for (var i = 0; i < JourneyViewModels.Count; i++)
                {
                    if (JourneyViewModels[i].Equals(CurrentJourney))
                    {
                        if (i > 0 )
                        {
                            CurrentJourney = JourneyViewModels[i - 1];
                        }
                        
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Removes the three subscriptions made in Init. The navigation subscriptions are handled
        /// separately by UnSubscribeToMemberNavigationEvents.
        /// </summary>
        public override void OnCleanUp()
        {
            base.OnCleanUp();
                    
            MessagingCenter.Unsubscribe<UserManagerServiceHelper>(this,
                nameof(UserManager.Instance.Bookings_Updated));

            MessagingCenter.Unsubscribe<UserManagerServiceHelper>(this,
                nameof(UserManager.Instance.Bookings_Refresh_Required));

            MessagingCenter.Unsubscribe<CheckInServiceHelper>(this,
                nameof(CheckInProcessManager.Instance.Bookings_Refresh_Required));
        }

        public override void OnMemberChanged(string action)
        {
            base.OnMemberChanged(action);

            // LoggedIn is refreshed only for login and logout actions. Every action still re-reads
            // Bookings and redraws the toolbar text and banner.
            if (action == nameof(UserManager.Instance.Login_Successful) ||
                action == nameof(UserManager.Instance.Logout_Successful))
            {
                LoggedIn = UserManager.Instance.IsLoggedIn;
            }

            Bookings = UserManager.Instance.Bookings;
            UpdateToolbarText();
            DetermineMessage();

            if (action == nameof(UserManager.Instance.Login_Successful) ||
                action == nameof(UserManager.Instance.Register_Successful) ||
                action == nameof(UserManager.Instance.Restore_Login_Successful))
            {
                // FetchBookings is started without awaiting it. The loop below on a background
                // task polls UserManagerService.Instance.IsBookingFetchRunning every 100 ms, after
                // a first 100 ms wait.
                FetchingBookings = true;
                UserManager.Instance.FetchBookings();

                Task.Run(async () =>
                {
                    await Task.Delay(100);
                    do
                    {
                        // While the fetch runs, the banner shows the fetching text. The first poll
                        // that finds it stopped clears FetchingBookings, which ends the loop, and
                        // recomputes the banner.
                        if (UserManagerService.Instance.IsBookingFetchRunning)
                        {
                            FetchingBookings = true;
                            SubBannerMessage = AppResources.FetchingYourJourneysTxt;
                        }
                        else
                        {
                            FetchingBookings = false;
                            DetermineMessage();
                        }
                        
                        await Task.Delay(100);
                    } while (FetchingBookings);
                });
            }
        }

        public virtual void Appearing()
        {
            // Refreshes the view, then starts a booking fetch whose completion is ignored. The
            // Bookings_Updated subscription picks up the result.
            View.UpdateUI();

            _ = UserManager.Instance.FetchBookings().ContinueWith(_ =>
            {
            });

            // The bounce of BookAFlightButton is chained to run after the button panel animation
            // finishes. The banner animation runs alongside without being awaited.
            _ = View.AnimateButtonPanel().ContinueWith(d => UIHelper.BounceViewComponent(View.BookAFlightButton));
            View.AnimateBanner().Forget();
        }

        public virtual void AddMetric()
        {
            // Despite the method name, this only posts the "NavigateTo_SearchView" message on the
            // main thread to the master-detail topic.
            MessagingCenterWrapper.SendOnMainThread(new Message("NavigateTo_SearchView"), Constants.Topics.MASTERDETAIL);
        }

        public virtual void SubscribeToMemberNavigationEvents()
        {
            if (!subscribedToMemberNavigationEvents)
            {
                // Each handler creates a new page instance through DependencyService. Only the
                // check-in details page is given the sender's journey. The itinerary and boarding
                // pass pages are opened modally without it.
                MessagingCenter.Subscribe<JourneyViewModel>(this, "NavigateTo_CheckInDetails", async (args) =>
                {
                    var page = DependencyService.Get<ICheckInDetailsPage>(DependencyFetchTarget.NewInstance);
                    
                    page.Init(args.CheckInJourney.Journey);

                    await View.Navigation.PushAsync((Page) page);
                });
                
                MessagingCenter.Subscribe<JourneyViewModel>(this, "NavigateTo_Itinerary", async (args) =>
                {
                    var itineraryPage = DependencyService.Get<IItineraryPage>(DependencyFetchTarget.NewInstance);
                    
                    await View.Navigation.PushModalAsync(new BaseNavigationPage((Page) itineraryPage, true, true));                        
                });
                
                MessagingCenter.Subscribe<JourneyViewModel>(this, "NavigateTo_BoardingPass", async (args) =>
                {
                    var itineraryPage = DependencyService.Get<IBoardingPassPage>(DependencyFetchTarget.NewInstance);
                    
                    await View.Navigation.PushModalAsync(new BaseNavigationPage((Page) itineraryPage, true, true));                        
                });
                
                // The hub page is pushed onto the current navigation stack rather than shown
                // modally.
                MessagingCenter.Subscribe<JourneyViewModel>(this, "NavigateTo_Hub", async (args) =>
                {
                    var hubPage = DependencyService.Get<IHubPage>(DependencyFetchTarget.NewInstance);
                    
                    await View.Navigation.PushAsync((Page) hubPage);                        
                });
                
                MessagingCenter.Subscribe<JourneyViewModel>(this, "NavigateTo_FlightInformation", async (args) =>
                {
                    // The page opens only when the journey has at least one segment. A null
                    // journey or empty segment list shows a toast instead.
                    if (args?.Journey?.Segments?.Items.Count > 0)
                    {
                        var legViewModel = new List<ILegViewModel>();

                        // Legs are collected segment by segment in their stored order, so a
                        // two-segment journey with one and two legs yields three leg view models
                        // in travel order.
                        foreach (var segment in args.Journey.Segments.Items)
                        {
                            foreach (var leg in segment.LegItems.Items)
                            {
                                legViewModel.Add(mapper.Map<ILegViewModel>(leg));
                            }
                        }

                        var flightInfoPage = DependencyService.Get<IFlightInfoPage>(DependencyFetchTarget.NewInstance);
                        
                        flightInfoPage.Init(legViewModel);
                        
                        await View.Navigation.PushModalAsync(new BaseNavigationPage((Page) flightInfoPage, true, true));
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Title = AppResources.FlightInfoTxt,
                            Description = AppResources.UnableToShowFlightInfoMsg
                        });
                    }
                });

                subscribedToMemberNavigationEvents = true;
            }
        }

        public virtual void UnSubscribeToMemberNavigationEvents()
        {
            if (subscribedToMemberNavigationEvents)
            {
                // Any exception during unsubscribing is reported through GoAppCenter and not
                // rethrown. The flag is reset either way, so a later subscribe call registers the
                // handlers again.
                try
                {
                    MessagingCenter.Unsubscribe<JourneyViewModel>(this, "NavigateTo_CheckInDetails");
                    MessagingCenter.Unsubscribe<JourneyViewModel>(this, "NavigateTo_Itinerary");
                    MessagingCenter.Unsubscribe<JourneyViewModel>(this, "NavigateTo_BoardingPass");
                    MessagingCenter.Unsubscribe<JourneyViewModel>(this, "NavigateTo_Hub");
                    MessagingCenter.Unsubscribe<JourneyViewModel>(this, "NavigateTo_FlightInformation");
                }
                catch(Exception e)
                {
                    GoAppCenter.Instance.SendException(e);
                }
                subscribedToMemberNavigationEvents = false;
            }
        }
        
        #region Methods

        /// <summary>
        /// Awaits the shared UserManager fetch. The callers read UserManager.Instance.Bookings
        /// afterwards and assign it themselves.
        /// </summary>
        protected virtual async Task CheckForNewBookings()
        {
            await UserManager.Instance.FetchBookings();
        }

        /// <summary>
        /// Branch order matters: a logged-in member with a profile but no upcoming journeys gets
        /// the no-journeys greeting even if booking data exists. Otherwise the count shown is of
        /// bookings, not journeys. Example: two bookings with upcoming journeys give the "you have"
        /// text followed by 2 and the bookings label.
        /// </summary>
        protected virtual void DetermineMessage()
        {
            if (LoggedIn && Profile != null && !HasJourneys)
            {
                // Profile.Person.Name.Name must be populated whenever Profile is non-null, because
                // FirstName is read without null checks.
                SubBannerMessage = AppResources.WelcomeTxt + " " + Profile.Person.Name.Name.FirstName +
                                   AppResources.YouHaveNoJourneys;
            }
            else if (LoggedIn && Profile != null && Bookings != null)
            {
                if (Bookings.BookingData?.Count > 0)
                {
                    SubBannerMessage = AppResources.YouHaveConcat + " " + Bookings.BookingData.Count + " " +
                                       AppResources.BookingsTxt;
                }
                else
                {
                    SubBannerMessage = AppResources.WelcomeTxt;
                }
            }
            else
            {
                SubBannerMessage = AppResources.WelcomeTxt;
            }
        }

        /// <summary>
        /// Reads UserManager.Instance.IsLoggedIn directly rather than the LoggedIn property, so it
        /// reflects the current state even for actions that do not update LoggedIn.
        /// </summary>
        protected virtual void UpdateToolbarText()
        {
            if (UserManager.Instance.IsLoggedIn)
            {
                ToolbarText = AppResources.BtnLogOut;
            }
            else
            {
                ToolbarText = AppResources.BtnLoginRegister;
            }
        }
        #endregion
    }
}

/*
 * Backs a page that lists a traveller's journeys in one of five modes, picked by a flag string:
 * "Check_In", "Boarding_Pass", "Member_Check_In", "Member_Boarding_Pass" and "Member_Bookings".
 * UpdateView sets the title and texts for the flag and then calls populateJourneyList. That method
 * fills JourneyViewModels from one of three sources: the booking held by BookingManager, the
 * boarding passes stored in the database, or the member's fetched bookings through
 * getMemberJourneyViewModels. ItemTapped switches on the same flag. It may first retrieve a
 * booking or a boarding pass, then either pushes a page itself or sends a MessagingCenter message
 * that SubscribeToMemberNavigationEvents turns into navigation. State shared with other code lives
 * in manager singletons, which these methods clear and refill before they navigate, and View must
 * be assigned before any navigation runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Quabevik.MelnoRia.Services.Services;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using static MelnoRia.Services.DllCode.MobileViewModels.Utilities.Commands;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Plugin.Toasts;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Extensions;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    /// <summary>
    /// The list contents and the tap behaviour both depend on JourneyListFlag, so the flag must be
    /// set, through UpdateView, before items are shown or tapped.
    /// </summary>
    public class JourneysViewModel : BaseViewModel, IJourneysViewModel
    {
        public virtual string SelectJourneyText
        {
            get =>
                _selectJourneyText;
            set =>
                SetObservableProperty(ref _selectJourneyText, value, nameof(SelectJourneyText));
        }

        public virtual string NoBookingsText
        {
            get =>
                _noBookingsText;
            set =>
                SetObservableProperty(ref _noBookingsText, value, nameof(NoBookingsText));
        }


        /// <summary>
        /// The setter reads value.Count before it stores anything, so assigning null throws.
        /// </summary>
        public virtual List<JourneyViewModel> JourneyViewModels
        {
            get =>
                this._journeyViewModels;
            set
            {
                // HasJourneys is assigned from the incoming list before the field changes, so its
                // setter shows or hides the loading dialog according to the new contents.
                HasJourneys = value.Count > 0 ? true : false;
                SetObservableProperty(ref _journeyViewModels, value, nameof(JourneyViewModels));
            }
        }

        /// <summary>
        /// Builds a new ordered list on every read; the stored list keeps its own order.
        /// </summary>
        public virtual List<JourneyViewModel> JourneyViewModelsSorted
        {
            get
            {

                return this._journeyViewModels.OrderBy(o => o.Journey?.DepartureDate).ToList();
            }
        }

        

        /// <summary>
        /// The getter ignores the stored value and recounts the current list, so it is true exactly
        /// when JourneyViewModels holds at least one item.
        /// </summary>
        public virtual bool HasJourneys
        {
            get
            {
                _hasJourneys = JourneyViewModels.Count > 0 ? true : false;
                return _hasJourneys;
            }
            // The setter also drives the loading dialog. True, or no fetch in progress, hides it;
            // false while UserManager is still fetching shows it. For example, an empty list
            // assigned mid-fetch shows the dialog, and a later assignment hides it.
            set
            {
                SetObservableProperty(ref _hasJourneys, value, nameof(HasJourneys));
                if (value == true ||
                    UserManager.Instance.IsFetchingBookings == false)
                {
                    UserDialogsManager.Instance.HideLoadingDialog();
                }
                else if (UserManager.Instance.IsFetchingBookings == true)
                {
                    UserDialogsManager.Instance.ShowLoadingDialog(nameof(AppResources.Loading));
                }
            }
        }

        /// <summary>
        /// Written only by populateJourneyList. OnCleanUp and ItemTapped both read it to decide
        /// what to unsubscribe from and what a tap does.
        /// </summary>
        public virtual string JourneyListFlag
        {
            get => this._journeyListFlag;
            private set => SetObservableProperty(ref this._journeyListFlag, value, nameof(JourneyListFlag));
        }

        private bool _hasJourneys;

        private string _journeyListFlag;

        private List<JourneyViewModel> _journeyViewModels;

        private string _noBookingsText;

        private string _selectJourneyText;

        /// <summary>
        /// Keeps SubscribeToMemberNavigationEvents and UnSubscribeToMemberNavigationEvents paired,
        /// so repeated calls neither register the handlers twice nor remove them twice.
        /// </summary>
        private bool _subscribedToMemberNavigationEvents;

        /// <inheritdoc />
        public virtual IJourneysPage View { get; set; }

   
        /// <inheritdoc />
        public override void OnCleanUp()
        {
            base.OnCleanUp();

            // Only the three member flags subscribe to "Bookings_Updated" in populateJourneyList,
            // so only they unsubscribe here. The navigation subscriptions are left to
            // UnSubscribeToMemberNavigationEvents.
            if (JourneyListFlag == "Member_Check_In" ||
                JourneyListFlag == "Member_Boarding_Pass" ||
                JourneyListFlag == "Member_Bookings")
            {
                MessagingCenter.Unsubscribe<UserManagerServiceHelper>(
                    this,
                    "Bookings_Updated"
                );
            }
        }

        /// <summary>
        /// Retrieves the "outstate" booking for the <paramref name="reservationNumber"/>.
        /// Then finds and passes the <see cref="CheckInJourney.Journey">journey</see> for the <paramref name="sellKey"/> to the <see cref="CheckInDetailsViewModel"/>.
        /// </summary>
        public virtual async void RetrieveAndCheckIn(string reservationNumber, string sellKey) //async because the return value isn't being captured
        {
            // RetrieveMemberBooking sets IsBusy to false itself before it returns, so the flag is
            // already false while the matching journeys are handled below.
            IsBusy = true;

            var result = await RetrieveMemberBooking(reservationNumber);

            if (result.DidSucceed)
            {
                // CheckInManager is cleared only after the booking has been retrieved, and before
                // any check-in navigation message is sent.
                CheckInManager.Instance.Clear();

                // Walks the booking that BookingManager now holds. The loop does not stop at a
                // match: each journey whose SellKey equals sellKey sends its own message or toast.
                // When nothing matches, nothing is shown.
                foreach (var checkInJourney in BookingManager.Instance.BookingDetail.CheckInJourneys)
                {
                    if (checkInJourney.Journey.SellKey == sellKey)
                    {
                        if (checkInJourney.CanCheckIn)
                        {
                            // Handled by the JourneysViewModel-and-Journey subscription in
                            // SubscribeToMemberNavigationEvents. Without that subscription, no
                            // page is pushed.
                            MessagingCenterWrapper.SendOnMainThread<JourneysViewModel, Journey>(
                                this,
                                "NavigateTo_CheckInDetails",
                                checkInJourney.Journey
                            );
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(
                                new Toast
                                {
                                    Title = AppResources.Error,
                                    Description = AppResources.NoAvailableCheckInJourney
                                }
                            );
                        }
                    }
                }


            }

            IsBusy = false;
        }

        /// <summary>
        /// Populates the <see cref="BoardingPassManager"/> with the <see cref="Models.CheckIn.JourneyBoardingPass"/>
        /// and <see cref="CheckIn.PassengerSegmentBoardingPass">passenger boarding passes</see> objects
        /// from the database.
        /// </summary>
        public virtual void PopulateBoardingPassManagerFromDb(string recordLocatorSellKey)
        {
            // Clears the manager first so that no pass from an earlier journey remains. Both parts
            // are then loaded with the same recordLocatorSellKey, from two different database
            // managers.
            BoardingPassManager.Instance.Clear();
            BoardingPassManager.Instance.JourneyBoardingPass = DatabaseManager.Instance.GetJourneyBoardingPass(recordLocatorSellKey);
            BoardingPassManager.Instance.PassengerSegmentBoardingPasses = GoDatabaseManager.GoInstance.GetPassengerSegmentBoardingPasses(recordLocatorSellKey);
        }

        /// <summary>
        /// Subscribes the <see cref="JourneysViewModel"/> to any navigation that is caused by responses to member-related events.
        /// <para>
        /// If a view model is navigating somewhere independently of a navigation-related event,
        /// then don't add it here. For example, you won't find a MessagingCenter subscription in
        /// here for navigation to any check-in related pages from within the <see cref="JourneysViewModel"/>,
        /// because that type of navigation has nothing to do with a response to a member-related event.
        /// </para>
        /// <para>
        /// Try to add any navigation subscriptions for member sub-features here, instead of member-level pages.
        /// </para>
        /// </summary>
        public virtual void SubscribeToMemberNavigationEvents()
        {
            // Every handler below uses View.Navigation, so View must be assigned before any of
            // these messages arrive.
            if (!_subscribedToMemberNavigationEvents)
            {
                // Matches the message sent by RetrieveAndCheckIn, which carries the Journey as the
                // argument.
                MessagingCenter.Subscribe<JourneysViewModel, Journey>(
                    this,
                    "NavigateTo_CheckInDetails",
                    async (
                        JourneysViewModel args,
                        Journey journey
                    ) =>
                    {
                        // Each navigation gets a new page instance, and Init receives the journey
                        // before the page is pushed.
                        var page = DependencyService.Get<ICheckInDetailsPage>(DependencyFetchTarget.NewInstance);
                        page.Init(journey);
                        await View.Navigation.PushAsync((ContentPage)page);
                    }
                );

                // Matches the message RetrieveBoardingPass sends once BoardingPassManager holds
                // the retrieved pass.
                MessagingCenter.Subscribe<JourneysViewModel>(
                    this,
                    "NavigateTo_BoardingPass",
                    async (
                        args
                    ) =>
                    {
                        var page = DependencyService.Get<IBoardingPassPage>(DependencyFetchTarget.NewInstance);
                        await View.Navigation.PushAsync((ContentPage)page);
                    }
                );

                // A listed journey's own buttons (check in, itinerary, manage, boarding pass) send
                // these, as they do on the home page.
                MessagingCenter.Subscribe<JourneyViewModel>(this, "NavigateTo_CheckInDetails", async args =>
                {
                    // The journey comes from the tapped item's own CheckInJourney rather than from
                    // BookingManager.
                    var page = DependencyService.Get<ICheckInDetailsPage>(DependencyFetchTarget.NewInstance);
                    page.Init(args.CheckInJourney.Journey);
                    await View.Navigation.PushAsync((Page)page);
                });

                // The itinerary is shown modally inside a BaseNavigationPage, not pushed onto the
                // current stack.
                MessagingCenter.Subscribe<JourneyViewModel>(this, "NavigateTo_Itinerary", async args =>
                    await View.Navigation.PushModalAsync(new BaseNavigationPage((Page)DependencyService.Get<IItineraryPage>(DependencyFetchTarget.NewInstance), true, true)));

                MessagingCenter.Subscribe<JourneyViewModel>(this, "NavigateTo_BoardingPass", async args =>
                    await View.Navigation.PushModalAsync(new BaseNavigationPage((Page)DependencyService.Get<IBoardingPassPage>(DependencyFetchTarget.NewInstance), true, true)));

                // The hub page is pushed onto the current navigation stack, the same page
                // ItemTapped opens for "Member_Bookings".
                MessagingCenter.Subscribe<JourneyViewModel>(this, "NavigateTo_Hub", async args =>
                    await View.Navigation.PushAsync((Page)DependencyService.Get<IHubPage>(DependencyFetchTarget.NewInstance)));

                // Set only after every handler is registered, which is what the guard above and
                // the unsubscribe method test.
                _subscribedToMemberNavigationEvents = true;
            }
        }

        /// <summary>
        /// Un-subscribes the <see cref="JourneysViewModel"/> from any navigation that is caused by responses to member-related events.
        /// </summary>
        public virtual void UnSubscribeToMemberNavigationEvents()
        {
            if (_subscribedToMemberNavigationEvents)
            {
                // Subscriptions are keyed by sender type as well as message name.
                // "NavigateTo_CheckInDetails" and "NavigateTo_BoardingPass" are therefore removed
                // once for JourneysViewModel here and again for JourneyViewModel in the loop.
                MessagingCenter.Unsubscribe<JourneysViewModel, Journey>(
                    this,
                    "NavigateTo_CheckInDetails"
                );

                MessagingCenter.Unsubscribe<JourneysViewModel>(
                    this,
                    "NavigateTo_BoardingPass"
                );

                // The same four messages that SubscribeToMemberNavigationEvents registers for
                // JourneyViewModel senders.
                foreach (var message in new[] { "NavigateTo_CheckInDetails", "NavigateTo_Itinerary", "NavigateTo_BoardingPass", "NavigateTo_Hub" })
                {
                    MessagingCenter.Unsubscribe<JourneyViewModel>(this, message);
                }

                _subscribedToMemberNavigationEvents = false;
            }
        }

        public virtual void NavigateToHomePage()
        {
            NavigateHomeCommand.Execute(null);
        }

        /// <summary>
        /// What to do after a <see cref="JourneyViewModel"/> in the list is tapped.
        /// </summary>
        /// <param name="e"></param>
        public virtual async Task ItemTapped(ItemTappedEventArgs e)
        {
           
            // Items are expected to be JourneyViewModel instances; any other item yields null here
            // and the member accesses below throw.
            var journeyViewModel = e.Item as JourneyViewModel;

            // A flag that matches no case makes a tap do nothing.
            switch (JourneyListFlag)
            {
                case "Member_Bookings":
                    // Departed journeys get an info toast instead of a retrieval.
                    if (!journeyViewModel.CheckInJourney.Journey.HasDepartedFlight)
                    {
                        // The hub opens only when retrieval succeeds; a failure has already shown
                        // its own toast inside RetrieveMemberBooking.
                        var result = await RetrieveMemberBooking(journeyViewModel.ReservationNumber);
                        if (result.DidSucceed)
                        {
                            // Runs after the retrieval, because the index is looked up in the
                            // booking BookingManager holds at that point.
                            SetSelectedJourneyIndex(journeyViewModel.Journey);
                            // With ManageWholeBooking off, the manage flow relies on the journey
                            // index set just above.
                            BookingManager.Instance.ManageWholeBooking = false;
                            BookingManager.Instance.Flow = BookingManager.Flows.Manage;
                            var hubPage = DependencyService.Get<IHubPage>(DependencyFetchTarget.NewInstance);
                            await View.Navigation.PushAsync((ContentPage)hubPage);
                        }
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(
                            new Toast
                            {
                                Type = ToastNotificationType.Info,
                                Title = AppResources.DepartedFlightsHeader,
                                Description = AppResources.HasDepartedFlights
                            });
                    }

                    break;

                case "Check_In":
                    // This non-member flow pushes the page directly rather than through a
                    // MessagingCenter message, and only when the journey allows check-in.
                    if (journeyViewModel.CheckInJourney.CanCheckIn)
                    {
                        var page = DependencyService.Get<ICheckInDetailsPage>(DependencyFetchTarget.NewInstance);
                        page.Init(journeyViewModel.CheckInJourney.Journey);
                        await View.Navigation.PushAsync((ContentPage)page);
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(
                            new Toast
                            {
                                Title = AppResources.Error,
                                Description = AppResources.SelectAvailableJourney
                            }
                        );
                    }

                    break;

                case "Member_Check_In":
                    // RetrieveAndCheckIn is async void, so ItemTapped completes before the
                    // retrieval and any navigation finish.
                    RetrieveAndCheckIn(journeyViewModel.ReservationNumber, journeyViewModel.CheckInJourney.Journey.SellKey);
                    break;

                case "Boarding_Pass":
                    // The passes are loaded synchronously from the database before the page is
                    // pushed, so the page finds BoardingPassManager already filled.
                    PopulateBoardingPassManagerFromDb(journeyViewModel.RecordLocatorSellKey);
                    var page1 = DependencyService.Get<IBoardingPassPage>(DependencyFetchTarget.NewInstance);
                    await View.Navigation.PushAsync((ContentPage)page1);
                    break;

                case "Member_Boarding_Pass":
                    // Also async void; navigation follows later through the
                    // "NavigateTo_BoardingPass" message if retrieval succeeds.
                    RetrieveBoardingPass(journeyViewModel);
                    break;
            }
          
        }

        public override void OnMemberChanged(string action)
        {
            base.OnMemberChanged(action);

            // Any other action only runs the base handling.
            if (action == "Logout_Successful")
            {
                NavigateHomeCommand.Execute(null);
            }
        }

        // populates the JourneyViewModels list depending on the journeyListFlag parameter
        private async void populateJourneyList(string journeyListFlag)
        {
            try
            {
                // Stored first so that OnCleanUp and ItemTapped see the flag even if building the
                // list fails.
                JourneyListFlag = journeyListFlag;

                // A new empty list is assigned, so HasJourneys is recalculated as false. The
                // "Check_In" and "Boarding_Pass" branches then add to this list in place and
                // assign a copy of it when done.
                JourneyViewModels = new List<JourneyViewModel>();

                // Builds one item for each check-in journey of the booking BookingManager holds.
                if (journeyListFlag == "Check_In")
                {
                    foreach (var checkInJourney in BookingManager.Instance.BookingDetail.CheckInJourneys)
                    {
                        var viewModel =
                            (CheckInJourneyViewModel) DependencyService.Get<ICheckInJourneyViewModel>(DependencyFetchTarget.NewInstance);
                        viewModel.CheckInJourney = checkInJourney;
                        viewModel.IsStatusBannerVisible = true;
                        JourneyViewModels.Add(viewModel);
                    }
                    // Adding in place bypasses the setter. Assigning a new list runs it again, so
                    // HasJourneys and the change notification reflect the filled list.
                    JourneyViewModels = new List<JourneyViewModel>(JourneyViewModels);
                }
                else if (journeyListFlag == "Boarding_Pass")
                {
                    // A pass is kept while server UTC time is before its arrival plus 24 hours,
                    // converted to UTC by the destination station code. For example, an arrival at
                    // 10:00 local time stays listed until 10:00 the next day at the destination.
                    foreach (var boardingPass in DatabaseManager.Instance.GetJourneyBoardingPasses()
                        .Where(w => BookingManager.Instance.ServerInfo.ServerTimeUtc <
                                    TimeZoneHelper.ConvertToUtcByStationCode(
                                        w.StandardTimeOfArrival.TryParseToDateTime().AddHours(24), w.Destination)))
                    {
                        // Rebuilds a Journey from the stored pass strings. STD and
                        // StandardTimeOfDeparture are parsed from the same value, and so are STA
                        // and StandardTimeOfArrival.
                        var journey = new Journey
                        {
                            DepartureStation = boardingPass.Origin,
                            ArrivalStation = boardingPass.Destination,
                            STD = boardingPass.StandardTimeOfDeparture.TryParseToDateTime(),
                            STA = boardingPass.StandardTimeOfArrival.TryParseToDateTime(),
                            JourneyFlightType = boardingPass.JourneyFlightType,
                            SellKey = boardingPass.SellKey,
                            RecordLocator = boardingPass.RecordLocator,
                            StandardTimeOfDeparture =
                                    boardingPass.StandardTimeOfDeparture.TryParseToDateTime(),
                            StandardTimeOfArrival =
                                    boardingPass.StandardTimeOfArrival.TryParseToDateTime()
                        };

                        var journeyViewModel = (JourneyViewModel) DependencyService.Get<IJourneyViewModel>(DependencyFetchTarget.NewInstance);
                        journeyViewModel.IsStatusBannerVisible = false;
                        journeyViewModel.Journey = journey;
                        journeyViewModel.FlightDesignators =
                            boardingPass.FlightDesignators;
                        // The record locator doubles as the reservation number these items carry.
                        journeyViewModel.ReservationNumber = boardingPass.RecordLocator;
                        JourneyViewModels.Add(journeyViewModel);
                    }
                    JourneyViewModels = new List<JourneyViewModel>(JourneyViewModels);
                }
                else if (journeyListFlag == "Member_Check_In" ||
                         journeyListFlag == "Member_Boarding_Pass" ||
                         journeyListFlag == "Member_Bookings")
                {
                    // The list is rebuilt whenever "Bookings_Updated" arrives; the handler
                    // captures the flag passed in.
                    MessagingCenter.Subscribe<UserManagerServiceHelper>(
                        this,
                        "Bookings_Updated",
                        x =>
                        {
                            JourneyViewModels =
                                    getMemberJourneyViewModels(journeyListFlag);
                        }
                    );

                    // Builds the list at once from whatever bookings UserManager already holds; a
                    // later update replaces it.
                    JourneyViewModels = getMemberJourneyViewModels(journeyListFlag);
                }
            }
            catch
            {
            }
        }


        private async Task<Result> getMemberBookings()
        {
            // IsBusy is reset on both the failure and the success path.
            IsBusy = true;

            var result = await UserManager.Instance.FetchBookings();

            if (!result.DidSucceed)
            {
                // The toast shows the error message returned by the fetch, and the result is
                // returned unchanged either way.
                ToastManager.Instance.ShowToast(
                    new Toast
                    {
                        Title = AppResources.Error,
                        Description = result.ErrorMessage,
                        Type = ToastNotificationType.Error
                    }
                );
                IsBusy = false;
                return result;
            }

            IsBusy = false;
            return result;
        }


        private List<JourneyViewModel> getMemberJourneyViewModels(string journeyListFlag)
        {
            // True only for "Member_Check_In", and it is assigned to IsStatusBannerVisible, so
            // only that flag shows the banner.
            bool hideStatusBanner = journeyListFlag == "Member_Check_In";

            List<JourneyViewModel> result = new List<JourneyViewModel>();

            // With no bookings or no booking data, the result is an empty list.
            if (UserManager.Instance.Bookings != null &&
                UserManager.Instance.Bookings.BookingData != null)
            {
                foreach (var bookingDetail in UserManager.Instance.Bookings.BookingData)
                {
                    var validCheckInJourneys = new List<CheckInJourney>();

                    if (journeyListFlag == "Member_Boarding_Pass")
                    {
                        // For boarding passes a journey qualifies only if all passengers are
                        // checked in, it has segments, and at least one passenger segment has a
                        // seat.
                        foreach (var checkInJourney in bookingDetail.CheckInJourneys.Where(x => x.AllPassengersCheckedIn).ToList())
                        {
                            if (checkInJourney?.Journey?.Segments?.Items.Count > 0)
                            {
                                var passengerSegments = checkInJourney.Journey.Segments.Items.SelectMany(x => x.PassengerSegments).ToList();

                                if (passengerSegments?.Any(x => x.Seats.Count() > 0) ?? false)
                                {
                                    validCheckInJourneys.Add(checkInJourney);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The other member flags take every check-in journey of the booking.
                        validCheckInJourneys = bookingDetail.CheckInJourneys;
                    }


                    foreach (var checkInJourney in validCheckInJourneys)
                    {
                        var viewModel =
                            (CheckInJourneyViewModel) DependencyService.Get<ICheckInJourneyViewModel>(DependencyFetchTarget.NewInstance);
                        viewModel.CheckInJourney = checkInJourney;
                        viewModel.IsStatusBannerVisible = hideStatusBanner;
                        // Each item records its booking's record locator. ItemTapped later passes
                        // it to RetrieveMemberBooking or RetrieveBoardingPass.
                        viewModel.ReservationNumber = bookingDetail.RecordLocator;
                        result.Add(viewModel);
                    }
                }
            }

            //filtering out already departed journeys
            result.Sort((x, y) => x.StandardTimeOfDeparture.CompareTo(y.StandardTimeOfDeparture));

            // Keeps journeys whose arrival, in local time, is still in the future. A flight that
            // has departed but not landed stays listed, and the sorted order is kept.
            result = result.Where(x => x.StandardTimeOfArrival.ToLocalTime() > DateTime.Now).ToList();

            return result;
        }

        /// <summary>
        /// Retrieves a member's booking from the memberBookings list and calls the Retrieve API method
        /// </summary>
        public virtual async Task<Result> RetrieveMemberBooking(string reservationNumber)
        {
            IsBusy = true;

            // The manager is cleared before the reservation number is set, so no name from an
            // earlier retrieval remains.
            BookingRetrievalManager.Instance.Clear();

            BookingRetrievalManager.Instance.ReservationNumber = reservationNumber;

            // UserManager's bookings must already be loaded. Names come from the booking contact,
            // otherwise from the first passenger. If no booking matches, only the reservation
            // number is set.
            foreach (var bookingDetail in UserManager.Instance.Bookings.BookingData)
            {
                if (bookingDetail.RecordLocator == reservationNumber)
                {
                    BookingRetrievalManager.Instance.FirstName = bookingDetail.BookingContact?.FirstName ?? bookingDetail.Passengers?.FirstOrDefault()?.FirstName;
                    BookingRetrievalManager.Instance.LastName = bookingDetail.BookingContact?.LastName ?? bookingDetail.Passengers?.FirstOrDefault()?.LastName;
                    break;
                }
            }

            // The call takes no arguments and runs after the manager has been filled above.
            var result = await BookingService.Instance.RetrieveOutStateBooking();

            if (!result.DidSucceed)
            {
                // Failure shows a standard error toast; the result is returned to the caller
                // either way.
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
            }

            IsBusy = false;

            return result;
        }

        /// <summary>
        /// Retrieves the <see cref="BoardingPassManager.Instance.JourneyBoardingPass"/>
        /// and <see cref="BoardingPassManager.Instance.PassengerSegmentBoardingPasses">passenger boarding passes</see>.
        /// Then navigates to the <see cref="IBoardingPassPage"/>.
        /// </summary>
        public async virtual void RetrieveBoardingPass(JourneyViewModel journeyViewModel)
        {
            // The reservation number and the journey are both taken from the tapped item.
            var reservationNumber = journeyViewModel.ReservationNumber;

            IsBusy = true;

            var result =
                await BoardingPassManager.Instance.RetrieveBoardingPass(reservationNumber,
                    journeyViewModel.Journey);

            IsBusy = false;

            // On failure nothing is shown here and no navigation message is sent.
            if (result.DidSucceed)
            {
                MessagingCenterWrapper.SendOnMainThread<JourneysViewModel>(
                    this,
                    "NavigateTo_BoardingPass"
                );
            }
        }

        /// <summary>
        /// Set <see cref="BookingManager.ManageBookingJourneyIndex"/> to the index of the tapped journey
        /// </summary>
        /// <param name="journey">Selected journey</param>
        public virtual void SetSelectedJourneyIndex(Journey journey)
        {
            // FindIndex gives -1 when no journey has the same SellKey, and that value is stored as
            // is.
            var selectedIndex = BookingManager.Instance.BookingDetail.CheckInJourneys.FindIndex(j => j.Journey.SellKey == journey.SellKey);
            BookingManager.Instance.ManageBookingJourneyIndex = selectedIndex;
        }

        public JourneysViewModel()
            : base(
                false,
                false
            )
        {
        }

        /// <summary>
        /// View is still unset during construction, so UpdateView cannot write a title here; only
        /// the texts and the list are set.
        /// </summary>
        public JourneysViewModel(string journeyListFlag)
            : base(
                false,
                false
            )
        {
            UpdateView(journeyListFlag);
        }

        /// <summary>
        /// Each recognised flag writes View.Title when View is assigned.
        /// An unrecognised flag leaves the texts unchanged but still stores the flag and an empty
        /// list.
        /// </summary>
        public virtual void UpdateView(string journeyListFlag
        )
        {
            // The member and non-member variants of each mode share the same title and texts.
            if (journeyListFlag == "Check_In" ||
                journeyListFlag == "Member_Check_In")
            {
                if (View != null) View.Title = AppResources.LblCheckIn;
                SelectJourneyText = AppResources.SelectJourneyCheckinText;
                NoBookingsText =
                    AppResources.NoBookingsToCheckIn;
            }
            else if (journeyListFlag == "Boarding_Pass" ||
                     journeyListFlag == "Member_Boarding_Pass")
            {
                if (View != null) View.Title = AppResources.LblBoardingPasses;
                SelectJourneyText = AppResources.SelectJourneyBoardingPassText;
                NoBookingsText =
                    AppResources.NoBoardingPasses;
            }
            else if (journeyListFlag == "Member_Bookings")
            {
                if (View != null) View.Title = AppResources.LblMyBookings;
                SelectJourneyText = AppResources.SelectJourneyManageText;
                NoBookingsText = AppResources.NoBookingsToManage;
            }

            // Runs for every flag, including an unrecognised one, which ends with an empty list.
            populateJourneyList(journeyListFlag);
        }
    }
}

/*
 * Backs the flight search screen: it holds the chosen origin and destination stations, travel
 * dates, trip type and passenger counts, and copies most of them into the shared
 * BookingManager.Instance.Booking as they are set. When the page appears, SearchPageAppearing
 * adjusts the dates once and calls Init, which reloads the fields from the booking and starts the
 * passenger limit calculation on a worker task. SearchFlights copies the dates into the booking,
 * calls PerformSearch (station check, search service call, recent search storage) and on success
 * opens the availability page. CreateAnimatedDateSelectors needs View to be set and laid out
 * before it is called.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Linq;
using Plugin.Toasts;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.MobileAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileServices;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    /// <summary>
    /// View model of the search page; View must be assigned before calling any member that touches
    /// the page or its navigation.
    /// </summary>
    public class SearchViewModel : BaseViewModel, ISearchViewModel
    {
        int _adultCount;
        int _childCount;
        int _infantCount;
        /// <summary>
        /// Set while the recent searches page is being pushed, so repeated taps during the push
        /// open only one page.
        /// </summary>
        bool _isRecentSearchOpen;
        int _maxAdultCount;
        int _maxChildCount;
        int _maxInfantCount;
        int _minAdultCount;
        int _minChildCount;
        DateTime _minimumAllowedSearchDepartureDate;
        /// <summary>
        /// Becomes true after the first SearchPageAppearing, so the date reset there runs once per
        /// instance.
        /// </summary>
        bool _hasSetInitialDates;
        DateTime _minimumAllowedSearchReturnDate;
        int _minInfantCount;
        List<PassengerLimit> _passengerLimits;
        DateTime _searchDepartureDate;
        DateTime _searchReturnDate;
        IStationViewModel _selectedDestinationStation;
        Action<IStationViewModel> _selectedDestinationStationSetter;
        IStationViewModel _selectedOriginStation;
        Action<IStationViewModel> _selectedOriginStationSetter;
        /// <summary>
        /// Backing field handed to SetObservableProperty by the IsRoundTrip setter; the getter
        /// ignores it and reads the booking.
        /// </summary>
        bool isRoundTrip;
        private readonly IErrorMessageService _errorMessageService;
        public virtual ICommand HandleTripTypeSelectionCommand { get; private set; }
        public virtual ICommand CalculatePassengerLimitsCommand { get; private set; }

        public virtual List<PassengerLimit> PassengerLimits
        {
            get { return _passengerLimits; }
            set { SetObservableProperty(ref _passengerLimits, value); }
        }

        public virtual Action<IStationViewModel> SelectedOriginStationSetter
        {
            get { return _selectedOriginStationSetter; }
            set { SetObservableProperty(ref _selectedOriginStationSetter, value); }
        }

        public virtual Action<IStationViewModel> SelectedDestinationStationSetter
        {
            get { return _selectedDestinationStationSetter; }
            set { SetObservableProperty(ref _selectedDestinationStationSetter, value); }
        }

        public virtual ISearchPage View { get; set; }

        public virtual bool IsRoundTrip
        {
            // Reads the booking each time, so a trip type set on the booking elsewhere shows here
            // without a setter call.
            get { return BookingManager.Instance.Booking.IsRoundTrip; }
            set
            {
                SetObservableProperty(ref isRoundTrip, value, nameof(IsRoundTrip), () =>
                {
                    BookingManager.Instance.Booking.IsRoundTrip = value;
                });
            }
        }
        public virtual IStationViewModel SelectedOriginStation
        {
            get { return _selectedOriginStation; }
            set { SetObservableProperty(ref _selectedOriginStation, value); }
        }

        public virtual IStationViewModel SelectedDestinationStation
        {
            get { return _selectedDestinationStation; }
            set { SetObservableProperty(ref _selectedDestinationStation, value); }
        }

        public virtual DateTime SearchDepartureDate
        {
            get { return _searchDepartureDate; }
            set
            {
                // The change callback writes the date into the booking and moves the return date
                // floor to the new departure date.
                SetObservableProperty(ref _searchDepartureDate, value, "", () =>
                 {
                    BookingManager.Instance.Booking.SearchDepartureDate = value;
                    MinimumAllowedSearchReturnDate = value;
                 });
            }
        }

        public virtual DateTime SearchReturnDate
        {
            get { return _searchReturnDate; }
            set
            {
                SetObservableProperty(ref _searchReturnDate, value, "", () =>
                {
                    BookingManager.Instance.Booking.SearchReturnDate = value;
                });
            }
        }



        public virtual int MinAdultCount
        {
            get { return _minAdultCount; }
            set { SetObservableProperty(ref _minAdultCount, value); }
        }

        public virtual int MaxAdultCount
        {
            get { return _maxAdultCount; }
            set { SetObservableProperty(ref _maxAdultCount, value); }
        }

        public virtual int MinChildCount
        {
            get { return _minChildCount; }
            set { SetObservableProperty(ref _minChildCount, value); }
        }

        public virtual int MaxChildCount
        {
            get { return _maxChildCount; }
            set { SetObservableProperty(ref _maxChildCount, value); }
        }

        public virtual int MinInfantCount
        {
            get { return _minInfantCount; }
            set { SetObservableProperty(ref _minInfantCount, value); }
        }

        public virtual int MaxInfantCount
        {
            get { return _maxInfantCount; }
            set { SetObservableProperty(ref _maxInfantCount, value); }
        }

        public virtual int AdultCount
        {
            get { return _adultCount; }
            set
            {
                // Each passenger count setter mirrors its value into the booking in the change
                // callback; the limits are recalculated only through
                // CalculatePassengerLimitsCommand or Init.
                SetObservableProperty(ref _adultCount, value, "", () =>
                {
                    BookingManager.Instance.Booking.AdultCount = value;
                });
            }
        }

        public virtual int ChildCount
        {
            get { return _childCount; }
            set
            {
                SetObservableProperty(ref _childCount, value, "", () =>
                {
                    BookingManager.Instance.Booking.ChildCount = value;
                });
            }
        }

        public virtual int InfantCount
        {
            get { return _infantCount; }
            set
            {
                SetObservableProperty(ref _infantCount, value, "", () =>
                {
                    BookingManager.Instance.Booking.InfantCount = value;
                });
            }
        }

        public virtual DateTime MinimumAllowedSearchDepartureDate
        {
            get { return _minimumAllowedSearchDepartureDate; }
            set { SetObservableProperty(ref _minimumAllowedSearchDepartureDate, value); }
        }

        public virtual DateTime MinimumAllowedSearchReturnDate
        {
            get { return _minimumAllowedSearchReturnDate; }
            set { SetObservableProperty(ref _minimumAllowedSearchReturnDate, value); }
        }

        /// <summary>
        /// Both base flags are passed as false; the constructor wires the commands and the two
        /// station setters and then runs the settings hook.
        /// </summary>
        public SearchViewModel()
            : base(false, false)
        {
            _errorMessageService = MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers.IOCHelper.Instance.Resolve<IErrorMessageService>();
            Title = AppResources.BookAFlightHeader;
            CalculatePassengerLimitsCommand = new Command(() => calculatePassengerLimits());
            // The command parameter goes to handleTripTypeSelection, which acts only on strings.
            HandleTripTypeSelectionCommand = new Command((object o) => handleTripTypeSelection(o));
            var dataMapper = DependencyService.Get<IClassMapping>();

            // Called when the user picks an origin: the booking gets the mapped Station first,
            // then the view model property, then the booking dates are reset against today in the
            // origin's time zone. These date writes go to the booking only, not to
            // SearchDepartureDate or SearchReturnDate.
            SelectedOriginStationSetter = new Action<IStationViewModel>((station) =>
            {
                BookingManager.Instance.SetSelectedOriginStation(dataMapper.Map<Station>(station), true);
                SelectedOriginStation = station;
                // Today is taken for the station just stored in the booking; with no origin the
                // code falls back to an empty string.
                var currentDate = TimeZoneHelper.GetDateToday(BookingManager.Instance?.Booking?.SelectedOriginStation?.IATACode ?? string.Empty);
                BookingManager.Instance.Booking.SearchDepartureDate = currentDate;
                var earliestReturnDate = BookingManager.Instance.Booking.SearchReturnDate.Date;
                // Keeps the return date after the departure date: with today the 10th, a return on
                // the 10th or earlier becomes the 11th, while a return on the 12th stays.
                if (earliestReturnDate.Date <= currentDate.Date)
                {
                    BookingManager.Instance.Booking.SearchReturnDate = currentDate.AddDays(1);
                }
            });

            // Unlike the origin setter, this one updates the view model first and leaves the
            // booking dates alone.
            SelectedDestinationStationSetter = new Action<IStationViewModel>((station) =>
            {
                SelectedDestinationStation = station;
                BookingManager.Instance.SetSelectedDestinationStation(dataMapper.Map<Station>(station));
            });

            // Being virtual, an override runs from this base constructor before a derived class's
            // own constructor body has run.
            GetControlOfficeIdAndCorpCodeAsync();
        }

        /// <summary>
        /// Loads the settings the searches of this screen need; the base needs none.
        /// </summary>
        protected virtual async void GetControlOfficeIdAndCorpCodeAsync()
        {
        }

        /// <summary>
        /// Reloads every screen field from the booking. The origin is resolved from the view model,
        /// the booking or the device location; then the dates, minimum dates, counts and trip type
        /// follow, and the limits are computed last.
        /// </summary>
        public override void Init()
        {
            var today = TimeZoneHelper.GetDateToday(BookingManager.Instance?.Booking?.SelectedOriginStation?.IATACode ?? string.Empty);
            // The booking dates are read before the origin is stored in the booking below, and
            // these values are what the date properties receive.
            var selectedDepartDate = BookingManager.Instance.Booking.SearchDepartureDate;
            var selectedReturnDate = BookingManager.Instance.Booking.SearchReturnDate;
            var dataMapper = DependencyService.Get<IClassMapping>();

            // With no origin on the view model, the booking's origin is used; the nearest station
            // from LocationManager is taken only when the booking has none, and it is also written
            // into the booking.
            if (SelectedOriginStation == null)
            {
                SelectedOriginStation = dataMapper.Map<IStationViewModel>(BookingManager.Instance?.Booking?.SelectedOriginStation);
                Station nearestStation = LocationManager.Instance?.GetNearestStation();
                if (nearestStation != null && SelectedOriginStation == null)
                {
                    SelectedOriginStation = dataMapper.Map<IStationViewModel>(nearestStation);
                    BookingManager.Instance?.SetSelectedOriginStation(nearestStation, true);
                }
            }
            else
            {
                // With an origin already on the view model, the booking's origin replaces it when
                // present, and the result is written back to the booking with false as the second
                // argument.
                var originStation = dataMapper.Map<IStationViewModel>(BookingManager.Instance?.Booking?.SelectedOriginStation);
                if (originStation != null)
                {
                    SelectedOriginStation = originStation;
                }
                BookingManager.Instance?.SetSelectedOriginStation(dataMapper.Map<Station>(SelectedOriginStation), false);
            }

            SelectedDestinationStation = dataMapper.Map<IStationViewModel>(BookingManager.Instance?.Booking?.SelectedDestinationStation);
            SearchDepartureDate = selectedDepartDate;
            SearchReturnDate = selectedReturnDate;
            MinimumAllowedSearchDepartureDate = today;
            // The return floor is the later of the departure date and today: departure the 15th
            // with today the 10th gives the 15th; departure the 8th gives the 10th.
            MinimumAllowedSearchReturnDate = SearchDepartureDate > today ? SearchDepartureDate : today;
            AdultCount = BookingManager.Instance.Booking.AdultCount;
            ChildCount = BookingManager.Instance.Booking.ChildCount;
            InfantCount = BookingManager.Instance.Booking.InfantCount;
            IsRoundTrip = BookingManager.Instance.Booking.IsRoundTrip;
            // Limits are loaded and computed on a thread-pool task, so the Min and Max count
            // properties may change after Init has returned.
            Task.Run(() =>
            {
                PassengerLimits = ResourcesManager.Instance.PassengerLimits;
                calculatePassengerLimits();
            });
        }

        /// <summary>
        /// Only the two stations are required; dates and passenger counts are not checked here.
        /// </summary>
        public override bool ValidateViewModel()
        {
            bool isValid = true;
            if (SelectedOriginStation == null)
            {
                isValid = false;
            }
            if (SelectedDestinationStation == null)
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// A booking waiting for an immediate search is kept so SearchPageAppearing can replay it;
        /// the flow is set to booking in both cases.
        /// </summary>
        public virtual void ClearBookingManager()
        {
            if (!BookingManager.Instance.Booking.PerformImmediateSearch)
            {
                BookingManager.Instance.Clear();
            }
            BookingManager.Instance.Flow = BookingManager.Flows.Booking;
        }

        /// <summary>
        /// Stores the depart selector's position as it is at call time and adds a handler that
        /// animates the selectors whenever IsRoundTrip changes. Each call adds one more handler.
        /// </summary>
        public virtual void CreateAnimatedDateSelectors()
        {
            var screenWidth = View.Width;
            double origX = View.DepartDateComponent.X;
            double origY = View.DepartDateComponent.Y;
            double origWidth = 0;
            double maxWidth = 0;
            PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(async (sender, e) =>
            {
                if (e.PropertyName == nameof(IsRoundTrip))
                {
                    // Switching trip type pushes a return date that is not after the departure to
                    // the day after departure: departure the 10th and return the 10th gives a
                    // return on the 11th.
                    if (SearchDepartureDate.Date >= SearchReturnDate.Date)
                    {
                        SearchReturnDate = SearchDepartureDate.AddDays(1);
                    }

                    // Shift that centres the depart selector: screen width 400 and selector width
                    // 150 give -(200 - 75) = -125.
                    double offsetToMiddle = -((screenWidth / 2) - (View.DepartDateComponent.Width / 2));
                    // The original width is captured on the first toggle only, so later toggles
                    // restore or widen from that same size; the widened size is 50 more.
                    if (origWidth == 0)
                    {
                        origWidth =  View.DepartDateComponent.Width;
                        maxWidth = origWidth + 50;
                    }

                    // Round trip: the selector shrinks back and slides to its stored position, and
                    // the return selector fades in only after the slide has finished.
                    if (IsRoundTrip)
                    {
                       View.DepartDateComponent.LayoutTo(new Rectangle(new Point(View.DepartDateComponent.Bounds.X, View.DepartDateComponent.Bounds.Y),
                               new Size(origWidth, View.DepartDateComponent.Bounds.Height)), length: 250).Forget();
                        await View.DepartDateComponent.TranslateTo(IsRoundTrip ? origX  : offsetToMiddle, origY, 250, Easing.CubicInOut);
                        View.ReturnDateComponent.FadeTo(IsRoundTrip ? 1 : 0, 250, Easing.CubicInOut).Forget();
                    }
                    else
                    {

                        // One way: the return selector fades out at once while the depart selector
                        // widens and slides to the centre shift minus 25, half of the extra 50
                        // width.
                        View.ReturnDateComponent.FadeTo(IsRoundTrip ? 1 : 0, 250, Easing.CubicInOut).Forget();
                        View.DepartDateComponent.LayoutTo(new Rectangle(new Point(View.DepartDateComponent.Bounds.X, View.DepartDateComponent.Bounds.Y),
                                 new Size(maxWidth, View.DepartDateComponent.Bounds.Height)), length: 250).Forget();
                        await View.DepartDateComponent.TranslateTo(IsRoundTrip ? origX : offsetToMiddle - 25, origY, 250, Easing.CubicInOut);
                    }
                }
            });
        }

        /// <summary>
        /// Entry point when the page appears. It runs Init on every path and clamps the departure
        /// date at the end; a pending immediate search is also sent through the view straight away.
        /// </summary>
        public virtual void SearchPageAppearing()
        {
            if (!_hasSetInitialDates)
            {
                // On first appearance each stored date is replaced by the default date unless it
                // falls on that same day, and the return date gets one day more.
                SearchDepartureDate = compareToServerTime(BookingManager.Instance.Booking.SearchDepartureDate);
                SearchReturnDate = compareToServerTime(BookingManager.Instance.Booking.SearchReturnDate, true);

                _hasSetInitialDates = true;
            }
            if (BookingManager.Instance.Booking.PerformImmediateSearch)
            {
                Booking recentSearch = BookingManager.Instance.Booking;
                if (recentSearch.SelectedOriginStation != null && !string.IsNullOrEmpty(recentSearch.SelectedOriginStation.IATACode) &&
                    recentSearch.SelectedDestinationStation != null && !string.IsNullOrEmpty(recentSearch.SelectedDestinationStation.IATACode))
                {
                    // The recent search's stations are swapped for the matching entries in
                    // ResourcesManager.Instance.Stations by IATA code; a code with no match leaves
                    // null in the booking.
                    BookingManager.Instance.Booking.SelectedOriginStation = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == recentSearch.SelectedOriginStation.IATACode);
                    BookingManager.Instance.Booking.SelectedDestinationStation = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == recentSearch.SelectedDestinationStation.IATACode);
                }
                else
                {
                    // Without both station codes, the immediate search is dropped and the booking
                    // cleared.
                    BookingManager.Instance.Booking.PerformImmediateSearch = false;
                    BookingManager.Instance.Clear();
                }
                // The flag is cleared before Init and the search button handler run, so they see
                // no pending immediate search.
                BookingManager.Instance.Booking.PerformImmediateSearch = false;
                Init();
                View.OnBtnSearchFlights(null, null);
            }
            else
            {
                Init();
            }
            reEvaluateSearchDates();
        }

        /// <summary>
        /// Full search from the button: shows the loading dialog, copies the search dates into the
        /// booking, searches and opens the availability page. On success the dialog is hidden after
        /// navigation; on failure it is hidden here before the toast.
        /// </summary>
        public virtual async Task SearchFlights()
        {
            UserDialogsManager.Instance.ShowLoadingDialog("Loading");
            BookingManager.Instance.Booking.DepartureDate = SearchDepartureDate;
            // The return date is copied only for a round trip, so a one-way search leaves any
            // earlier ReturnDate in the booking.
            if (IsRoundTrip)
            {
                BookingManager.Instance.Booking.ReturnDate = SearchReturnDate;
            }
            BookingManager.Instance.Booking.ShouldFetchMultiDayView = true;
            // IsBusy stays untouched because the loading dialog already covers the wait.
            Result response = await PerformSearch(setIsBusy: false);
            if (response.DidSucceed)
            {
                BookingManager.Instance.Booking.Direction = Constants.Direction.OUTBOUND;
                await NavigateToNextPage();
            }
            else
            {
                UserDialogsManager.Instance.HideLoadingDialog();
                // A "NotFound" error shows the route codes from the booking; any other failure
                // uses the error message service text.
                if (response.ErrorCode == "NotFound")
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Title = AppResources.FlightSearchTitle,
                        Description = string.Format(AppResources.NoAvailableFlights,
                            BookingManager.Instance.Booking.SelectedOriginStation.IATACode,
                            BookingManager.Instance.Booking.SelectedDestinationStation.IATACode),
                        Type = ToastNotificationType.Warning
                    });
                }
                else
                {
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(_errorMessageService.GetMessageAsResult(response)));
                }
            }
        }

        /// <summary>
        /// Step taken after a successful search; the base only opens the availability page.
        /// </summary>
        protected virtual async Task NavigateToNextPage()
        {
            await SearchAvailabilities();
        }

        /// <summary>
        /// Opens the availability page of the search that has just succeeded.
        /// </summary>
        public virtual async Task SearchAvailabilities()
        {
            // A new page instance is fetched for each search and set up for the outbound leg
            // before it is pushed.
            IAvailabilityPage availabilityPage = DependencyService.Get<IAvailabilityPage>(DependencyFetchTarget.NewInstance);
            availabilityPage.Init(Constants.Direction.OUTBOUND);

            // IsCompleted is true for a finished, faulted or cancelled push, so the dialog is
            // hidden in each of these cases.
            await View.Navigation.PushAsync((Page)availabilityPage).ContinueWith((Task a) =>
            {
                if (a.IsCompleted)
                {
                    UserDialogsManager.Instance.HideLoadingDialog();
                }
            });
        }

        /// <summary>
        /// Toggles the promo code area and the button text, then scrolls so the change is in view.
        /// The actions given to Device.OnPlatform are iOS, Android, Windows Phone and default, and
        /// the last two do nothing.
        /// </summary>
        public virtual void ShowMoreOptions()
        {
            if (View.PromoCodeComponent.IsVisible)
            {
                View.PromoCodeComponent.IsVisible = false;
                View.ShowMoreOptionsButton.Text = AppResources.BtnShowMoreOptions;
                Device.OnPlatform(
                    () =>
                    {
                        View.ScrollView.ScrollToAsync(0, 100, true);
                    },
                    () =>
                    {
                        // The scroll calls are not awaited, so the method returns before scrolling
                        // ends.
                        View.ScrollView.ScrollToAsync(0, View.Bounds.Height - (View.PromoCodeComponent.Bounds.Height - View.ScrollView.Height), true);
                    },
                    () => { },
                    () => { });
            }
            else
            {
                View.PromoCodeComponent.IsVisible = true;
                View.ShowMoreOptionsButton.Text = AppResources.BtnHideMoreOptions;
                Device.OnPlatform(
                    () =>
                    {
                        View.ScrollView.ScrollToAsync(0, View.Bounds.Bottom - (View.Bounds.Height - 100), true);
                    },
                    () =>
                    {
                        View.ScrollView.ScrollToAsync(0, View.Bounds.Height - View.PromoCodeComponent.Height, true);
                    },
                    () => { },
                    () => { });
            }
        }

        /// <summary>
        /// Resets the origin from the booking first; when a station with the given IATA code
        /// exists, it becomes the origin through SelectedOriginStationSetter, which also resets the
        /// booking dates.
        /// </summary>
        public virtual void SetDefaultStation(string iataCode = "")
        {
            var dataMapper = DependencyService.Get<IClassMapping>();
            SelectedOriginStation = dataMapper.Map<IStationViewModel>(BookingManager.Instance?.Booking?.SelectedOriginStation);
            Station defaultStation = ResourcesManager.Instance?.Stations?.FirstOrDefault(x => x.IATACode == iataCode);

            if (defaultStation != null)
            {
                SelectedOriginStation = dataMapper.Map<IStationViewModel>(defaultStation);
                SelectedOriginStationSetter?.Invoke(SelectedOriginStation);
            }
        }

        /// <summary>
        /// The flag is cleared when PushAsync completes, not when the recent searches page is
        /// closed.
        /// </summary>
        public virtual async Task RecentSearches()
        {
            if (!_isRecentSearchOpen)
            {
                _isRecentSearchOpen = true;
                IRecentSearchesPage recentSearchesPage = DependencyService.Get<IRecentSearchesPage>(DependencyFetchTarget.NewInstance);
                await View.Navigation.PushAsync((Page)recentSearchesPage);
                _isRecentSearchOpen = false;
            }
        }

        /// <summary>
        /// The string "0" selects a round trip and any other string selects one way; other
        /// parameter types change nothing.
        /// </summary>
        void handleTripTypeSelection(object o)
        {
            if (o is string)
            {
                if (o.ToString() == "0")
                {
                    IsRoundTrip = true;
                }
                else
                {
                    IsRoundTrip = false;
                }
            }
        }

        /// <summary>
        /// Derives the Min and Max passenger counts from the current counts and the keyed limits. A
        /// missing or unparsable key falls back to its default: true, 9, 1, 4 and 4 in the order
        /// read. A null or empty list leaves the counts as they were.
        /// </summary>
        private void calculatePassengerLimits()
        {
            if (PassengerLimits != null && PassengerLimits.Any())
            {
                bool adultsMustAccompanyChildren;
                adultsMustAccompanyChildren = bool.TryParse(PassengerLimits.FirstOrDefault(s => s.Key == "adultMustAccompanyChild")?.Value, out adultsMustAccompanyChildren) ? adultsMustAccompanyChildren : true;
                int passengerMaxCount;
                passengerMaxCount = int.TryParse(PassengerLimits.FirstOrDefault(s => s.Key == "passengerMaxCount")?.Value, out passengerMaxCount) ? passengerMaxCount : 9;
                int infantPerAdultMaxCount;
                infantPerAdultMaxCount = int.TryParse(PassengerLimits.FirstOrDefault(s => s.Key == "infantPerAdultMaxCount")?.Value, out infantPerAdultMaxCount) ? infantPerAdultMaxCount : 1;
                int CHDMaxCount;
                CHDMaxCount = int.TryParse(PassengerLimits.FirstOrDefault(s => s.Key == "CHDMaxCount")?.Value, out CHDMaxCount) ? CHDMaxCount : 4;
                int INFTMaxCount;
                INFTMaxCount = int.TryParse(PassengerLimits.FirstOrDefault(s => s.Key == "INFTMaxCount")?.Value, out INFTMaxCount) ? INFTMaxCount : 4;
                // When infants equal adults, the adult minimum is raised to the infant count: 2
                // adults and 2 infants give a minimum of 2.
                if (InfantCount == AdultCount)
                {
                    MinAdultCount = InfantCount;
                }
                else
                {
                    MinAdultCount = adultsMustAccompanyChildren ? 1 : 0;
                }
                // With the defaults, 2 adults, 1 child and 1 infant give: adult min 1, adult max 9
                // - 1 = 8, child max 4 because 9 - 2 = 7 exceeds 4, and infant max 2 because 2 × 1
                // is below 4.
                MaxAdultCount = passengerMaxCount - ChildCount;
                MinChildCount = 0;
                if (passengerMaxCount - AdultCount > CHDMaxCount)
                {
                    MaxChildCount = CHDMaxCount;
                }
                else
                {
                    MaxChildCount = passengerMaxCount - AdultCount;
                }
                MinInfantCount = 0;
                // Infants are capped by the per-adult allowance and by the overall infant maximum,
                // whichever is lower; with 5 adults and the defaults that gives 4.
                if (AdultCount * infantPerAdultMaxCount < INFTMaxCount)
                {
                    MaxInfantCount = AdultCount * infantPerAdultMaxCount;
                }
                else
                {
                    MaxInfantCount = INFTMaxCount;
                }
            }
        }

        /// <summary>
        /// Runs the search for the booking once both stations are set. The previous availability
        /// and fare selections are cleared first; on success the search is saved as a recent search
        /// and indexed. setIsBusy chooses whether IsBusy is raised around the call.
        /// </summary>
        public async virtual Task<Result> PerformSearch(bool setIsBusy = true)
        {
            if (ValidateViewModel())
            {
                if (setIsBusy)
                {
                    IsBusy = true;
                }
                BookingManager.Instance.Availability = null;
                BookingManager.Instance.Booking.FlightFares = new Dictionary<int, FlightFareSelection>();
                Result response = await SearchService.Instance.Search();
                if (response.DidSucceed)
                {
                    // The Id joins origin code, destination code and trip type, so a repeat of the
                    // same route and type has the same Id as the stored entry.
                    RecentSearch newSearch = new RecentSearch
                    {
                        Id = string.Format("{0}{1}{2}",
                        BookingManager.Instance.Booking.SelectedOriginStation.IATACode,
                        BookingManager.Instance.Booking.SelectedDestinationStation.IATACode,
                        BookingManager.Instance.Booking.IsRoundTrip ? Constants.TripTypes.ROUNDTRIP : Constants.TripTypes.ONEWAY),
                        Origin = BookingManager.Instance.Booking.SelectedOriginStation.IATACode,
                        Destination = BookingManager.Instance.Booking.SelectedDestinationStation.IATACode,
                        OriginStationName = BookingManager.Instance.Booking.SelectedOriginStation.Name,
                        DestinationStationName = BookingManager.Instance.Booking.SelectedDestinationStation.Name,
                        AdultCount = BookingManager.Instance.Booking.AdultCount,
                        ChildCount = BookingManager.Instance.Booking.ChildCount,
                        InfantCount = BookingManager.Instance.Booking.InfantCount,
                        IsRoundTrip = BookingManager.Instance.Booking.IsRoundTrip,
                        TripTypeIconFont = BookingManager.Instance.Booking.IsRoundTrip ? (string)Application.Current.Resources["RoundTripIconFont"] :
                        (string)Application.Current.Resources["OneWayIconFont"],
                        SearchDateTime = DateTime.Now,
                        DepartureDate = BookingManager.Instance.Booking.SearchDepartureDate,
                        ArrivalDate = BookingManager.Instance.Booking.SearchReturnDate
                    };

                    // Old entries are trimmed before the new search is stored.
                    deleteRecentSearchOverflows(newSearch.Id);
                    DatabaseManager.Instance.SetRecentSearch(newSearch);
                    // Indexing runs on a background task that is not awaited; if no
                    // ISearchIndexing service is registered it does nothing, and the result
                    // returned does not depend on it.
                    Task.Run(() =>
                    {
                        ISearchIndexing searchIndexing = DependencyService.Get<ISearchIndexing>();
                        if (searchIndexing != null)
                        {
                            searchIndexing.DeleteAllRecentSearchIndexes();
                            searchIndexing.AddRecentSearch(newSearch);
                        }
                    }).Forget();

                    if (setIsBusy)
                    {
                        IsBusy = false;
                    }
                    return response;
                }
                else
                {
                    if (setIsBusy)
                    {
                        IsBusy = false;
                    }
                    return response;
                }
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = ToastNotificationType.Warning,
                    Title = AppResources.RequiredFields,
                    Description = AppResources.RequiredFieldsErrorText
                });
                // ErrorCode is not set on this result, so SearchFlights follows its generic error
                // path after this warning.
                return new Result() { DidSucceed = false };
            }
        }

        /// <summary>
        /// Moves a departure date in the past forward to today in the origin's time zone; the
        /// return date is not changed. The property change is raised even when the date stays the
        /// same.
        /// </summary>
        private void reEvaluateSearchDates()
        {
            if (BookingManager.Instance.Booking.SelectedOriginStation != null)
            {
                var today = TimeZoneHelper.GetDateToday(BookingManager.Instance.Booking?.SelectedOriginStation?.IATACode ?? string.Empty);
                SearchDepartureDate = SearchDepartureDate < today ? today : SearchDepartureDate;
                OnPropertyChanged(nameof(SearchDepartureDate));
            }
        }

        /// <summary>
        /// If the Id is already stored, nothing is deleted. Otherwise the oldest entries by
        /// SearchDateTime are removed until fewer than 10 remain: with 10 stored, one is removed,
        /// leaving 9.
        /// </summary>
        private void deleteRecentSearchOverflows(string Id)
        {
            var existingSearch = DatabaseManager.Instance.GetRecentSearches().Find(o => o.Id == Id);
            if (existingSearch == null)
            {
                while (DatabaseManager.Instance.GetRecentSearches().Count >= 10)
                {
                    RecentSearch oldestSearch = DatabaseManager.Instance.GetRecentSearches().OrderBy(o => o.SearchDateTime).First();
                    DatabaseManager.Instance.DeleteRecentSearch(oldestSearch);
                }
            }
        }

        /// <summary>
        /// Keeps passedDate only when it falls on the same day as the default date; otherwise the
        /// default date is used. Return dates add a day: default the 10th and passed the 15th give
        /// the 10th, or the 11th for a return.
        /// </summary>
        private DateTime compareToServerTime(DateTime passedDate, bool isReturn = false)
        {
            DateTime deviceTime = TimeZoneHelper.GetDefaultDate();
            int addDays = isReturn ? 1 : 0;
            DateTime dateToUse = passedDate.Date != deviceTime.Date ? deviceTime : passedDate;
            return dateToUse.AddDays(addDays);
        }
    }
}

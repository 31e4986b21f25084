/*
 * View model for the flight results screen of one trip direction, backed by the shared
 * BookingManager.Instance booking, availability and server time. Init sets the direction and
 * title, builds one day page per low-fare entry, and enables proceeding when a Fare_Selected
 * booking message arrives. It also watches its own CurrentPage changes so that picking a day with
 * no flights runs a search for that date. The page calls InitSortOptions, CreatePage and
 * PageAppearing; CreatePage has to run first, because SetDayAndFare does nothing until _tabs is
 * set. Selling a flight either posts the trip or opens the next direction's availability through
 * MessagingCenter topics subscribed in PageAppearing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;
using Booking = MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
	public class AvailabilityViewModel : BaseViewModel, IAvailabilityViewModel
	{
		/// <summary>
		/// Also used as an index into Availability.Trips, so its value selects which trip's flight
		/// dates this screen reads.
		/// </summary>
		private int _direction;

		private IDayViewModel _currentPage;

		private List<IDayViewModel> _pages;

		private bool _proceedEnabled;

		private string _sortIcon = "sort_active.png";

		private readonly IClassMapping _dataMapper;

		/// <summary>
		/// Assigned only by CreatePage; SetDayAndFare returns early while it is null.
		/// </summary>
		private IPagerIndicatorTabs _tabs { get; set; }

		#region VM-to-Page Bindable Members

		public virtual int Direction
		{
			get => _direction;
			// Writes through to the shared booking before raising the change, so the booking's
			// direction always matches the last value set here.
			set
			{
				BookingManager.Instance.Booking.Direction = value;
				SetObservableProperty(ref _direction, value);
			}
		}

		public virtual bool ProceedEnabled
		{
			get => _proceedEnabled;
			set => SetObservableProperty(ref _proceedEnabled, value);
		}

		public virtual string SortIcon
		{
			get => _sortIcon;
			set => SetObservableProperty(ref _sortIcon, value);
		}
		
		public virtual ICommand SellFlight { get; private set; }
		public virtual ICommand CanSortFlights { get; private set; }

		#endregion
		
		#region Form-Required Members

		public virtual List<IDayViewModel> Pages
		{
			get => _pages;
			set => SetObservableProperty(ref _pages, value);
		}

		public virtual IDayViewModel CurrentPage
		{
			get => _currentPage;
			// After storing the value, clears IsSelected on every page and sets it only on the
			// matching one. Pages must already be set, since the loop iterates it.
			set
			{
				SetObservableProperty(ref _currentPage, value);
				foreach (var d in Pages)
				{
					d.IsSelected = false;

					if (d == _currentPage)
					{
						d.IsSelected = true;
					}
				}
			}
		}
		
		public virtual IAvailabilityPage View { get; set; }

		#endregion

		#region Event Topics

		public virtual event EventHandler<SortingEventArgs> SortOptionsReady;

		#endregion

		#region Function Topics

		/// <summary>
		/// Shows the sort action sheet and returns on cancel. Otherwise it shows a loading dialog,
		/// sorts on a pool thread and hides the dialog in the continuation.
		/// </summary>
		public virtual async void ShowSortingOptions(string[] actionSheetOptions, ContentPage availabilityPage)
		{
			string userOption = await availabilityPage.DisplayActionSheet("Sort flights by:", AppResources.CancelText,
				null, actionSheetOptions);

			if (userOption == AppResources.CancelText) return;

			UserDialogsManager.Instance.ShowLoadingDialog(AppResources.SortingFlights);

			// Yields once so the loading dialog can render before the sorting work starts.
			await Task.Yield();

			await Task.Run(() => { SortFlights(userOption); })
				.ContinueWith(async a =>
				{
					if (a.IsCompleted)
					{
						await Task.Yield();
						UserDialogsManager.Instance.HideLoadingDialog();
					}
				});
		}
		
		/// <summary>
		/// Empty hook, called at the end of each CurrentPage change handled in Init.
		/// </summary>
		protected virtual void OnCurrentPageChanged(IDayViewModel currentPage) {}

		#endregion
		
		#region Constructors

		/// <summary>
		/// Does not call Init, so the commands stay null and Pages stays empty until
		/// Init(direction) is called.
		/// </summary>
		public AvailabilityViewModel() : base(false)
		{
			_dataMapper = DependencyService.Get<IClassMapping>(DependencyFetchTarget.GlobalInstance);
		}

		public AvailabilityViewModel(int direction) : base(false)
		{
			_dataMapper = DependencyService.Get<IClassMapping>(DependencyFetchTarget.GlobalInstance);
			Init(direction);
		}

		#endregion
		
		public virtual void Init(int direction)
		{
			Direction = direction;

			// An outbound leg of a round trip gets the outbound title and a return leg gets the
			// return title. Anything else, such as a one-way outbound, gets the generic results
			// title.
			if (Direction == Constants.Direction.OUTBOUND && BookingManager.Instance.Booking.IsRoundTrip)
				Title = AppResources.ResultsOutboundTxt;
			else if (Direction == Constants.Direction.RETURN)
				Title = AppResources.ResultsReturnTxt;
			else
				Title = AppResources.ResultsTxt;

			PopulateDays();

			MessagingCenter.Subscribe<Message>(this, Constants.Topics.BOOKING, (args) =>
			{
				if (args.Flag == "Fare_Selected")
					ProceedEnabled = true;
			});

			CanSortFlights = new Command(() => canSortFlightsAction());
			SellFlight = new Command(parameter => SellFlightAction(parameter));

			// Lazily loads a day's flights the first time it becomes current. It stores the day's
			// date as the booking's departure or return date, searches, then maps the matching
			// flight date from Trips[direction], using the Init argument. HasAttemptedSearch is
			// set only when a matching date is found, so a failed search or a search with no match
			// is retried the next time that day is selected.
			PropertyChanged += async (sender, e) =>
			{
				if (e.PropertyName == nameof(CurrentPage))
				{
					var page = CurrentPage;

					if (page != null && !page.HasFlightDate && !page.HasAttemptedSearch)
					{
						IsBusy = true;

						if (Direction == Constants.Direction.OUTBOUND)
							BookingManager.Instance.Booking.DepartureDate = page.Date;
						else
							BookingManager.Instance.Booking.ReturnDate = page.Date;

						BookingManager.Instance.Booking.ShouldFetchMultiDayView = false;

						var results = await SearchService.Instance.Search();

						if (results.DidSucceed)
						{
							foreach (var d in Pages)
							{
								if (d.Date.Date == page.Date.Date)
								{
									foreach (var i in BookingManager.Instance.Availability.Trips[direction].FlightDates)
									{
										if (i.DepartureDate.Date == page.Date.Date)
										{
											d.FlightDate =
												_dataMapper.Map<IFlightDateViewModel>(i);
											
											d.HasAttemptedSearch = true;
										}
									}
								}
							}
						}

						IsBusy = false;
					}
					
					// Runs on every CurrentPage change, whether or not a search ran.
					SetSortFlightsIcon();

					OnCurrentPageChanged(page);
				}
			};
		}

		/// <summary>
		/// Active only with more than one flight. A null page or flight date makes the lifted
		/// comparison false, so the icon is inactive; for example, 1 flight gives
		/// sort_inactive.png.
		/// </summary>
		public virtual void SetSortFlightsIcon() => 
			SortIcon = CurrentPage?.FlightDate?.Flights.Count > 1 ? "sort_active.png" : "sort_inactive.png";

		public virtual void OnSortingOptionsReady(string[] actionSheetOptions)
		{
			// Raising does nothing when no handler is attached, for example before
			// InitSortOptions.
			if (SortOptionsReady != null)
			{
				var args = new SortingEventArgs(actionSheetOptions);
				SortOptionsReady(this, args);
			}
		}

		/// <summary>
		/// CurrentPage must be set. The category strings must match those offered by
		/// canSortFlightsAction exactly; any other value maps to null, and the flights are left
		/// unchanged.
		/// </summary>
		public virtual void SortFlights(string sortCategory)
		{
			var dayViewModel = CurrentPage;

			if (dayViewModel.FlightDate == null || dayViewModel.FlightDate.Flights.Count <= 0) return;

			var sortedFlights = sortCategory switch
			{
				"Fare"                  => SortByFare(dayViewModel.FlightDate.Flights),
				"Departure Time/Day"    => SortByDepartureTime(dayViewModel.FlightDate.Flights),
				"Arrival Time/Day"      => SortByArrivalTime(dayViewModel.FlightDate.Flights),
				_                       => default
			};

			if (sortedFlights != null)
				ApplySort(dayViewModel, sortedFlights);
		}

		public virtual List<IFlightViewModel> SortByFare(List<IFlightViewModel> flightViewModels)
		{
			// Keys on the first passenger fare amount. A null anywhere in the chain gives a null
			// key, which OrderBy places before all values, and equal keys keep their original
			// order because OrderBy is stable.
			return flightViewModels.OrderBy(o => o?.StandardFare?.Fare?.PassengerFares[0]?.FareAmount).ToList();
		}

		public virtual List<IFlightViewModel> SortByDepartureTime(List<IFlightViewModel> flightViewModels)
		{
			// Flights with a null departure time sort first.
			return flightViewModels.OrderBy(o => o?.StandardTimeOfDeparture).ToList();
		}

		public virtual List<IFlightViewModel> SortByArrivalTime(List<IFlightViewModel> flightViewModels)
		{
			return flightViewModels.OrderBy(o => o?.StandardTimeOfArrival).ToList();
		}

		/// <summary>
		/// Replaces the day's flight list, then reselects a fare on CurrentPage. From SortFlights
		/// this is the same day that was sorted.
		/// </summary>
		public virtual void ApplySort(IDayViewModel dayViewModel, List<IFlightViewModel> sortedViewModels)
		{
			dayViewModel.FlightDate.Flights = sortedViewModels;
			CurrentPage.SelectFirstFareOrSelectedFare();
		}

		/// <summary>
		/// Returns at most maxLength leading characters; for example, ("Wednesday", 3) gives "Wed"
		/// and ("Mon", 5) gives "Mon".
		/// </summary>
		public virtual string TruncateLongString(string str, int maxLength) => str.Substring(0, Math.Min(str.Length, maxLength));

		#region Used by AvailabilityPage

		/// <summary>
		/// Each call attaches one more handler, so every call adds another action sheet per sort
		/// request.
		/// </summary>
		public virtual void InitSortOptions(ContentPage page)
		{
			SortOptionsReady += (sender, args) =>
            {
                ShowSortingOptions(args.ActionSheetOptions, page);
            };
		}

		/// <summary>
		/// Subscribes to navigation topics, then selects the initial day: directly on iOS, on
		/// Android after a 5 ms delay posted back to the main thread, and not at all on other
		/// platforms.
		/// </summary>
		public virtual void PageAppearing(INavigation navigation) {

			SubscribeToNavigationEventsVM(navigation);
			View.SubscribeToNavigationEvents();

			Device.OnPlatform(
				iOS: () => SetDayAndFare(),
				Android: () => Task.Delay(5).ContinueWith(d => Device.BeginInvokeOnMainThread(SetDayAndFare)),
				WinPhone: null,
				Default: null
			);
		}

		/// <summary>
		/// Stacks the tabs (50 high) on top, the selection button (70 high) at the bottom and the
		/// carousel between them. With a parent height of 700, the carousel starts at y 50 and is
		/// 700 - 50 - 70 = 580 high, and the button starts at y 630. It also sets _tabs, which
		/// SetDayAndFare depends on.
		/// </summary>
		public virtual RelativeLayout CreatePage(IList<ToolbarItem> toolbarItems) {
			const int tabsHeight = 50;
			const int buttonHeight = 70;

			CreateSortToolbarItem(toolbarItems);

			var layout = new RelativeLayout { HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill};
			
            var carouselView = View.CreatePagesCarousel();

			_tabs = View.CreateTabs();

			layout.Children.Add(_tabs,
				xConstraint: Constraint.Constant(0),
				yConstraint: Constraint.RelativeToParent(parent => 0),
				widthConstraint: Constraint.RelativeToParent(parent => parent.Width),
				heightConstraint: Constraint.Constant(tabsHeight));

			layout.Children.Add(carouselView,
				xConstraint: Constraint.RelativeToParent(parent => parent.X),
				yConstraint: Constraint.RelativeToParent(parent => tabsHeight),
				widthConstraint: Constraint.RelativeToParent(parent => parent.Width),
				heightConstraint: Constraint.RelativeToView(_tabs, (parent, sibling) => parent.Height - sibling.Height - buttonHeight));

			layout.Children.Add(CreateSelectFlightButton(),
				xConstraint: Constraint.Constant(0),
				yConstraint: Constraint.RelativeToParent(parent => parent.Height - buttonHeight),
				widthConstraint: Constraint.RelativeToParent(parent => parent.Width),
				heightConstraint: Constraint.Constant(buttonHeight));

			return layout;
		}

		/// <summary>
		/// Removes both topics added by SubscribeToNavigationEventsVM.
		/// </summary>
		public virtual void UnSubscribeToNavigationEvents() {
			MessagingCenter.Unsubscribe<AvailabilityViewModel>(this, "NavigateTo_ReviewAndConfirm");
			MessagingCenter.Unsubscribe<AvailabilityViewModel>(this, "NavigateTo_Availability");
		}
		
		#endregion

		/// <summary>
		/// Uses low-fare list 0 for outbound and list 1 for return, but only when that list exists;
		/// otherwise no pages are built.
		/// </summary>
		public virtual void PopulateDays()
		{
			var availability = BookingManager.Instance.Availability;
			var lowFareItemViewModels = new List<ILowFareItemViewModel>();

			if (Direction == Constants.Direction.OUTBOUND && availability != null && availability.LowFareAvailability?.Count > 0)
				lowFareItemViewModels = _dataMapper.Map<List<ILowFareItemViewModel>>(availability.LowFareAvailability.ElementAt(0));

			if (Direction == Constants.Direction.RETURN && availability != null && availability.LowFareAvailability?.Count > 1)
				lowFareItemViewModels = _dataMapper.Map<List<ILowFareItemViewModel>>(availability.LowFareAvailability.ElementAt(1));

            Pages = new List<IDayViewModel>();
			foreach (var item in lowFareItemViewModels)
			{
                int direction = Direction;
				// The default carries only the departure date. It is replaced when the trips cover
				// this direction, and then it becomes null if no trip date matches the day.
				var flightDate = new FlightDate
                {
                    DepartureDate = item.DepartureDate
                };

				if (BookingManager.Instance.Availability?.Trips?.Count > Direction)
				{
					flightDate = BookingManager.Instance.Availability.Trips.ElementAt(Direction).FlightDates
						.FirstOrDefault(fd => fd.DepartureDate.Date == item.DepartureDate.Date);

					// Drops flights whose departure, converted to UTC by origin station, is not
					// later than the server's UTC time. The filtered list is written back onto the
					// FlightDate object held in the shared availability.
					if (flightDate?.Flights?.Count > 0)
						flightDate.Flights = flightDate.Flights.Where(f => TimeZoneHelper.ConvertToUtcByStationCode(
							                                              f.StandardTimeOfDeparture,
							                                              f.Origin) >
						                                              BookingManager.Instance.ServerInfo.ServerTimeUtc)
							.ToList();
				}

				Pages.Add(CreateDayViewModel(item, flightDate, direction));
			}
		}

		/// <summary>
		/// Gets a new IDayViewModel for each day and maps a clone of flightDate rather than the
		/// availability's own instance. Setup runs last, after title, date and flight date are set.
		/// </summary>
		public virtual IDayViewModel CreateDayViewModel(ILowFareItemViewModel item, FlightDate flightDate, int direction)
		{
			var page = DependencyService.Get<IDayViewModel>(DependencyFetchTarget.NewInstance);
			page.Title = GetTitleFromLowFareItem(item);
			page.Date = item.DepartureDate;
			page.FlightDate = flightDate == null ? null : _dataMapper.Map<IFlightDateViewModel>(flightDate.Clone());
			page.Setup(direction);
			return page;
		}

		/// <summary>
		/// Produces a two-line tab title: the formatted date, then the price.
		/// </summary>
		public virtual string GetTitleFromLowFareItem(ILowFareItemViewModel item) =>
			GetFormattedDepartureDate(item) + "\n" + GetFareAndCurrency(item);

		/// <summary>
		/// Price is fare plus taxes and fees, followed by the booking currency code; for example,
		/// 100 and 25 give "125" and then the code.
		/// </summary>
		public virtual string GetFareAndCurrency(ILowFareItemViewModel item) =>
			(item.FareAmount + item.TaxesAndFeesAmount).ToString() + " " + BookingManager.Instance.Availability.BookingCurrencyCode;

		public virtual string GetFare(ILowFareItemViewModel item) =>
			(item.FareAmount + item.TaxesAndFeesAmount).ToString() ?? "";

		/// <summary>
		/// The month name follows the current culture, but the day uses the DayOfWeek enum name,
		/// which is always English. A Wednesday 5 March under an English culture gives "Wed Mar 5".
		/// </summary>
		public virtual string GetFormattedDepartureDate(ILowFareItemViewModel item) {
			var month = TruncateLongString(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(item.DepartureDate.Month), 3);

			return TruncateLongString(item.DepartureDate.DayOfWeek.ToString(), 3) + " " + month + " " + item.DepartureDate.Day;
		}

		#region Private Sub Functions
		
		/// <summary>
		/// On a round-trip return leg it needs exactly 2 selected fares; it posts the trip,
		/// refreshes journeys, clears fare rules and opens review. On a round-trip outbound leg it
		/// needs at least 1 fare and only opens the return availability. A one-way booking needs at
		/// least 1 fare and posts. Failures show a toast.
		/// </summary>
		private async void SellFlightAction(object o)
		{
			IsBusy = true;
			// Proceeding stays disabled until a Fare_Selected message arrives or the review
			// navigation handler runs.
			ProceedEnabled = false;

			if (BookingManager.Instance.Booking.IsRoundTrip)
			{
				if (Direction == Constants.Direction.RETURN)
				{
					if (BookingManager.Instance.Booking.FlightFares.Count == 2)
					{
						var result = await TripService.Instance.Post();

						if (result.DidSucceed)
						{
							await BookingService.Instance.RetrieveAndUseInStateJourneys();
							BookingManager.Instance.FareRules = new List<FareRule>();
							MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_ReviewAndConfirm");
						}
						else
							ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
					}
					else
						ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(
							new Result
							{
								ErrorMessage = AppResources.SelectAllFaresErrorMsg,
								ErrorCode = AppResources.UnableToProceedErrorMsg
							}));
				}
				else
				{
					if (BookingManager.Instance.Booking.FlightFares.Count >= 1)
					{
						MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Availability");
					}
					else
						ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(
							new Result
							{
								ErrorMessage = AppResources.NoFareSelectedErrorMsg,
								ErrorCode = AppResources.UnableToProceedErrorMsg
							}));
				}
			}
			else
			{
				if (BookingManager.Instance.Booking.FlightFares.Count >= 1)
				{
					var result = await TripService.Instance.Post();

					if (result.DidSucceed)
					{
						await BookingService.Instance.RetrieveAndUseInStateJourneys();
						BookingManager.Instance.FareRules = new List<FareRule>();
						MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_ReviewAndConfirm");
					}
					else
						ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
				}
				else
					ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(
						new Result
						{
							ErrorMessage = AppResources.NoFareSelectedErrorMsg,
							ErrorCode = AppResources.UnableToProceedErrorMsg
						}));
			}

			IsBusy = false;
		}
		
		private void canSortFlightsAction()
		{
			// Sorting is offered only when the current page is a concrete DayViewModel with at
			// least 2 flights.
			if (!(CurrentPage is DayViewModel DayViewModel) || DayViewModel.FlightDate?.Flights == null || DayViewModel.FlightDate.Flights.Count < 2) return;

			var sortOptions = new[] { "Fare", "Departure Time/Day", "Arrival Time/Day" };

			OnSortingOptionsReady(sortOptions);
		}

		/// <summary>
		/// Binds by property name, so renaming SortIcon or CanSortFlights breaks the binding
		/// without a compile error, and the item's binding context must be this view model.
		/// </summary>
		public virtual void CreateSortToolbarItem(IList<ToolbarItem> ToolbarItems)
		{
			var item = new ToolbarItem { Order = ToolbarItemOrder.Primary };
			item.SetBinding(MenuItem.IconProperty, "SortIcon");
			item.SetBinding(MenuItem.CommandProperty, "CanSortFlights");
			ToolbarItems.Add(item);
		}

		/// <summary>
		/// Binds by name to SellFlight and ProceedEnabled. The PrimaryButtonStyle and
		/// ReallyLightGrey keys must exist in the application's resources.
		/// </summary>
		private StackLayout CreateSelectFlightButton()
		{
			var button = new Button {Text = AppResources.SelectFlightBtnTxt};
			button.SetBinding(Button.CommandProperty, "SellFlight");
			button.SetBinding(VisualElement.IsEnabledProperty, "ProceedEnabled");
			button.Style = (Style) Application.Current.Resources["PrimaryButtonStyle"];
			var container = new StackLayout{ Padding =  new Thickness(10, 10, 10, 10)};
			container.Children.Add(button);
			container.BackgroundColor = (Color) Application.Current.Resources["ReallyLightGrey"];
			return container;
		}

		/// <summary>
		/// Wraps a newly created tabs view; unlike CreatePage, it leaves _tabs unchanged.
		/// </summary>
		private View CreateTabsContainer()
		{
			var container = new StackLayout();
			container.Children.Add(View.CreateTabs());
			return container;
		}

		/// <summary>
		/// These handle the messages sent by SellFlightAction. Review pushes a new review page and
		/// re-enables proceeding; availability pushes a new availability page initialised with the
		/// sender's Direction + 1.
		/// </summary>
		private void SubscribeToNavigationEventsVM(INavigation Navigation)
		{
			MessagingCenter.Subscribe<AvailabilityViewModel>(this, "NavigateTo_ReviewAndConfirm", (vm) =>
			{
				var newPage = DependencyService.Get<IReviewAndConfirmPage>(DependencyFetchTarget.NewInstance);
				Navigation.PushAsync((Page)newPage);
				ProceedEnabled = true;
			});

			MessagingCenter.Subscribe<AvailabilityViewModel>(this, "NavigateTo_Availability", vm =>
			{
				var newPage = DependencyService.Get<IAvailabilityPage>(DependencyFetchTarget.NewInstance);
				newPage.Init(vm.Direction + 1);
				Navigation.PushAsync((Page)newPage);
			});
		}


        /// <summary>
        /// Selects the page dated on the booking's departure or return date for this direction;
        /// with no match, CurrentPage becomes null. Setting CurrentPage runs the Init handler,
        /// which may start a search for that day.
        /// </summary>
        public virtual void SetDayAndFare()
		{
			if (_tabs == null) return;

            if (Direction == Constants.Direction.OUTBOUND)
			{
				var startDay = Pages.FirstOrDefault(p => p.Date.Date == BookingManager.Instance.Booking.DepartureDate.Date);
                CurrentPage = startDay;
			}
            else if (Direction == Constants.Direction.RETURN)
			{
				var returnDay = Pages.FirstOrDefault(p => p.Date.Date == BookingManager.Instance.Booking.ReturnDate.Date);
                CurrentPage = returnDay;
			}

            if (CurrentPage != null)
			{
                SetSortFlightsIcon();
			}
		}

		#endregion
	}
}

/*
 * Drives one day's tab of flight availability for a single travel direction, and records the fare
 * the user picks into the booking. Setup must be called first: it sets Direction, creates
 * SelectedFareCommand and resolves the mapper that setSelectedFlightAndFare uses. Assigning
 * FlightDate removes flights without fares and, for later legs, flights that leave too soon after
 * the first leg arrives; when none remain, it sets a no-flights title and a zero low fare.
 * UpdateView shows either the list from CreateListView or a no-flights message. The list selects a
 * fare automatically once it has loaded, and every selection is stored in the booking's
 * FlightFares by direction and announced with a "Fare_Selected" message on the booking topic.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class DayViewModel : BaseViewModel, ITabProvider, IDayViewModel
    {
        private Style _currentStyle;
        private int _direction;
        private IFlightDateViewModel _flightDateViewModel;
        private IClassMapping _dataMapper;
        private string _lowFareCost;
        private string _lowFareDate;
        /// <summary>
        /// Setting the title also raises a change for LowFareCost, so views bound to the fare
        /// refresh together with the title.
        /// </summary>
        public override string Title
        {
            get => base.Title;
            set
            {
                base.Title = value;
                OnPropertyChanged("LowFareCost");
            }
        }
        public virtual Color Background { get; set; }
        public virtual DateTime Date { get; set; }
        public virtual string ImageSource { get; set; }
        public virtual bool HasAttemptedSearch { get; set; }
        public virtual int Direction
        {
            get { return _direction; }
            set { SetObservableProperty(ref _direction, value); }
        }

        private bool _isSelected = true;

        public virtual bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // The label style comes from application resources. The field starts as true but
                // no style is applied until the setter runs; Init sets it to false.
                SetObservableProperty(ref _isSelected, value, nameof(IsSelected), () =>
                {
                    if (_isSelected)
                        CurrentStyle = (Style)Application.Current.Resources["LowFareLabelStyleSelected"];
                    else
                        CurrentStyle = (Style)Application.Current.Resources["LowFareLabelStyleUnSelected"];
                });
            }
        }

        public virtual Style CurrentStyle
        {
            get { return _currentStyle; }
            set { SetObservableProperty(ref _currentStyle, value); }
        }

        public virtual ICommand SelectedFareCommand { get; private set; }

        public virtual IFlightDateViewModel FlightDate
        {
            get => _flightDateViewModel;
            set
            {
                SetObservableProperty(ref _flightDateViewModel, value, "FlightDate", () =>
                {
                    if (_flightDateViewModel == null)
                        return;

                    // Iterates over a copy so that flights can be removed from the live collection
                    // inside the loop.
                    foreach (var flight in _flightDateViewModel.Flights.ToList())
                    {
                        if (flight.Fares == null || flight.Fares.Count == 0)
                        {
                            _flightDateViewModel.Flights.Remove(flight);
                        }
                    }

                    //Added for connecting flights
                    if (BookingManager.Instance.Booking.Direction > 0)
                    {
                        // FirstOrDefault on the dictionary's pairs gives a default pair with a
                        // null Value when no first-leg selection exists. The null check below then
                        // skips the time filter.
                        var flight0 = BookingManager.Instance.Booking.FlightFares.Where(x => x.Key == 0).FirstOrDefault().Value;
                        foreach (var flight in _flightDateViewModel.Flights.ToList())
                        {
                            if(flight0 != null)
                            {
                                var arrival = flight0.Flight.StandardTimeOfArrival.ToLocalTime();
                                var departure = flight.StandardTimeOfDeparture.ToLocalTime();

                                // Both times are converted to local time before comparing. A
                                // flight that departs before the first leg arrives gives a
                                // negative gap and is also removed.
                                if ((departure.Subtract(arrival).TotalMinutes < Constants.AvailabilityConnectionTimeRestriction))
                                {
                                    _flightDateViewModel.Flights.Remove(flight);
                                }
                            }
                            
                        }
                    }

                    if (_flightDateViewModel.Flights.Count == 0)
                    {
                        String sMonthName = TruncateLongString(
                            System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(_flightDateViewModel.DepartureDate.Month), 3);


                        // Builds a three-letter weekday, a comma, a three-letter month name and
                        // the day number. This becomes the first line of the title above the
                        // no-flights text.
                        var dateString = TruncateLongString(_flightDateViewModel.DepartureDate.DayOfWeek.ToString(), 3) + ", " + sMonthName + " " + _flightDateViewModel.DepartureDate.Day.ToString();

                        Title = dateString + "\n"
                                + AppResources.NoFlights;
                        LowFareCost = "0";
                    }



                });
            }
        }

        public virtual bool HasFlightDate => FlightDate?.Flights?.Any() ?? false;
        public virtual string LowFareCost
        {
            get => _lowFareCost;
            set
            {
                SetObservableProperty(ref _lowFareCost, value);
                OnPropertyChanged(nameof(LowFareCostWholeNumber));
            }
        }

        /// <summary>
        /// Convert.ToDecimal treats a null string as 0, but throws on text that is not a number.
        /// Truncation drops the cents: "1234.56" becomes 1234, shown as "1,234" with the current
        /// culture's group separator. Zero is handled separately because "#,#" formats zero as an
        /// empty string.
        /// </summary>
        public virtual string LowFareCostWholeNumber
        {
            get
            {
                var lowFare = Math.Truncate(Convert.ToDecimal(_lowFareCost));
                return lowFare == 0 ? "0" : $"{lowFare:#,#}";
            }
        }

        public virtual string LowFareCurrency => BookingManager.Instance.Availability.BookingCurrencyCode;

        public virtual string LowFareDate
        {
            get => _lowFareDate;
            set => SetObservableProperty(ref _lowFareDate, value);
        }

        public DayViewModel() : base(false, false)
        {
        }

        /// <summary>
        /// Call this before the command or any fare selection is used. Until it runs,
        /// SelectedFareCommand and _dataMapper are null.
        /// </summary>
        public void Setup(int direction)
        {
            Direction = direction;

            SelectedFareCommand = new Command(parameter =>
            {
                this.setSelectedFlightAndFare(parameter);
            });
            
            _dataMapper = DependencyService.Get<IClassMapping>();
        }

        public override void Init()
        {
            IsSelected = false;
        }

        /// <summary>
        /// If the booking already holds a selection for this direction, that selection is applied
        /// again. Otherwise the first flight's standard fare is selected, or its business fare when
        /// there is no standard fare. Nothing happens when there are no flights.
        /// </summary>
        public virtual void SelectFirstFareOrSelectedFare()
        {
            if (FlightDate != null && FlightDate.Flights != null && FlightDate.Flights.Count > 0)
            {

                if (!BookingManager.Instance.Booking.FlightFares.TryGetValue(Direction,
                    out FlightFareSelection flightFareSelection))
                {
                    if (FlightDate.Flights[0].StandardFare != null)
                    {
                        this.setSelectedFlightAndFare(FlightDate.Flights[0].StandardFare);
                    }
                    else if (FlightDate.Flights[0].BusinessFare != null)
                    {
                        this.setSelectedFlightAndFare(FlightDate.Flights[0].BusinessFare);
                    }
                }
                else
                {
                    this.setSelectedFlightAndFare(flightFareSelection);
                }
            }
        } 

        public virtual string TruncateLongString(string str, int maxLength)
        {
            // Math.Min stops Substring from reading past the end of strings shorter than
            // maxLength. A null string throws.
            return str.Substring(0, Math.Min(str.Length, maxLength));
        }

        public virtual void UpdateView(IDayView dayView)
        {
            if(dayView == null)
            {
                return;
            }
            Device.BeginInvokeOnMainThread(() =>
            {
                // The list is created only when the view is empty or still shows the Grid
                // placeholder, so a list already on screen is not rebuilt.
                if (FlightDate != null && FlightDate.Flights.Count > 0)
                {
                    if (dayView.Content == null || dayView.Content is Grid)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            dayView.Content = CreateListView();
                        });
                    }
                }
                else if (IsSelected)
                {
                    //update to show no flights available on this day
                    var label = new Label { Text = "Sorry! No flights available on this day" };
                    label.HorizontalOptions = LayoutOptions.CenterAndExpand;
                    label.VerticalOptions = LayoutOptions.CenterAndExpand;
                    label.FontAttributes = FontAttributes.Bold;
                    Grid grid = new Grid();
                    grid.Children.Add(label, 0, 0);
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        dayView.Content = grid;
                    });


                }
            });
        }

        public virtual View CreateListView()
        {
            // Each call gets fresh component instances. Every flight cell shares
            // SelectedFareCommand, so any fare tap ends up in setSelectedFlightAndFare.
            var itemsView = DependencyService.Get<ICustomScrollView>(DependencyFetchTarget.NewInstance);
            itemsView.ItemTemplate = new DataTemplate(() =>
            {
                var flightView = DependencyService.Get<IFlightLayoutComponent>(DependencyFetchTarget.NewInstance);
                flightView.AreFareButtonsVisible = true;
                flightView.SelectedFlightCommand = (Command)SelectedFareCommand;

                return new ViewCell
                {
                    View = (View)flightView
                };
            });


            itemsView.Padding = new Thickness(10.0);
            itemsView.SetItemSourceBinding("FlightDate.Flights");
            // Once the items have loaded, a fare is selected automatically, so a tab never appears
            // with nothing selected.
            itemsView.OnLoadItemsFinished += ((s, e) => SelectFirstFareOrSelectedFare());

            return (View)itemsView;
        }

        /// <summary>
        /// Stores the selection for this direction, replacing any earlier one, and copies the
        /// flight's departure time into the booking's departure or return date. A null selection,
        /// one of another type or one without a flight is ignored.
        /// </summary>
        async private void setSelectedFlightAndFare(object o)
        {
            if (o != null)
            {
                if (o is IFlightFareSelectionViewModel)
                {

                    var selection = o as IFlightFareSelectionViewModel;

                    if (selection.Flight != null)
                    {
                        var flightFareSelection =
                            _dataMapper.Map<FlightFareSelection>(selection);

                        flightFareSelection.Flight = _dataMapper.Map<Flight>(selection.Flight);

                        if (BookingManager.Instance.Booking.FlightFares.ContainsKey(Direction))
                            BookingManager.Instance.Booking.FlightFares[Direction] = flightFareSelection;
                        else
                            BookingManager.Instance.Booking.FlightFares.Add(Direction, flightFareSelection);

                        if (selection != null)
                        {
                            // The departure time is copied into the booking date only for the
                            // outbound and return direction constants. Any other direction stores
                            // only the selection.
                            if (Direction == Constants.Direction.OUTBOUND)
                            {
                                BookingManager.Instance.Booking.DepartureDate = selection.Flight.StandardTimeOfDeparture;
                            }
                            else if (Direction == Constants.Direction.RETURN)
                            {
                                BookingManager.Instance.Booking.ReturnDate = selection.Flight.StandardTimeOfDeparture;
                            }
                        }

                        // The method is async void, so the caller continues at this await, and the
                        // message is sent after the short delay.
                        await Task.Delay(5);
                        MessagingCenterWrapper.SendOnMainThread(new Message("Fare_Selected", selection),
                            Constants.Topics.BOOKING);
                    }
                }
            }
        }

        /// <summary>
        /// Lets outside code raise change notifications, for example for computed properties such
        /// as HasFlightDate that have no setter.
        /// </summary>
        public virtual void FirePropertyChangedEvent(string propertyName)
        {
            this.OnPropertyChanged(propertyName);
        }
    }
}

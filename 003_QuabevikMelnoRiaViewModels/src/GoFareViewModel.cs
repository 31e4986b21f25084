/*
 * Presents one fare option of a flight in an availability list and carries out the booking steps
 * that follow when the user picks it. Display properties (text, row heights, colours) are worked
 * out on each read from ProductClass, RemainingSeats, IsSoldOut and IsSelected, with the product
 * class looked up in ResourcesManager.Instance.ProductClasses. The constructor loads fare rules in
 * the background to fill RefundableText and SaleImage, and subscribes to the "Fare_Selected"
 * message so that only one fare per Direction stays selected. FareSelectedCommand runs
 * FareSelected, which checks seats, records the fare in
 * BookingManager.Instance.Booking.FlightFares under Direction and updates trip dates.
 * sellFlightAndFare then opens the next journey or sells the trip through TripService, the SSR
 * services and the ancillary manager before opening review. State is shared through these
 * singletons and Application.Current.Properties["SelectedTrip"].
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.ViewModels.Utilities;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.ViewModels.ViewModels.ShoppingCart;
using Plugin.Toasts;
using Plugin.Vibrate;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels
{
    public partial class GoFareViewModel : FareViewModel
    {
        /// <summary>
        /// Turns the selection view model and FlightViewModel into FlightFareSelection and Flight
        /// models in FareSelected.
        /// </summary>
        private readonly IClassMapping _dataMapper;
        private bool _isSelected;
        /// <summary>
        /// Resolved from IOCHelper. sellAndNavigate uses it to turn a failed sell result into the
        /// toast it shows.
        /// </summary>
        private IErrorMessageService _errorMessageService;
        /// <summary>
        /// A new instance per fare view model. Only SetFareRules uses it, to fetch the fare rules.
        /// </summary>
        private IGoResourceService _goResourceService;
        /// <summary>
        /// Empty when more than 5 seats remain. Below 2 the wording is singular. For example, 3
        /// gives "3 Seats Available", 1 gives "1 Seat Available" and 6 gives "".
        /// </summary>
        public string RemainingSeatsText
        {
            get
            {
                var plural = RemainingSeats < 2 ? RemainingSeats + " Seat Available" : RemainingSeats + " Seats Available";
                if (RemainingSeats > 5)
                {
                    return "";
                }
                else
                {


                   
                    
                    return plural;
                }
            }
        }
        /// <summary>
        /// Returns "(Only Hand Baggage Fare)" for a known GL class. Any other known class gets
        /// RemainingSeatsText, which may be empty. An unknown or missing class gets "".
        /// </summary>
        public string handBaggageText
        {
            get
            {

            // Picks the first resource entry whose code equals ProductClass, or null when there is
            // none.
            ProductClass productClass = ResourcesManager.Instance.ProductClasses.FirstOrDefault(arg => arg.ProductClassCode == ProductClass);
            if (productClass == null)
            {
                return "";
            }

            if (productClass.ProductClassCode != "GL" && RemainingSeatsText == "")
            {
                    return "";
            }
            else
            if (productClass.ProductClassCode == "GL")
            {
                return "(Only Hand Baggage Fare)";
            }
            else
            {
                return RemainingSeatsText;
            }
            }
        }

        /// <summary>
        /// For a known GL class it returns the seats text plus a trailing space. Other known
        /// classes get "" when the seats text is empty and a single space otherwise. An unknown
        /// class also gets a single space.
        /// </summary>
        public string RemainingSeatsText2
        {
            get
            {

            ProductClass productClass = ResourcesManager.Instance.ProductClasses.FirstOrDefault(arg => arg.ProductClassCode == ProductClass);
            if (productClass == null)
            {
                    return " ";
            }

            if (productClass.ProductClassCode != "GL" && RemainingSeatsText == "")
            {
                    return "";
            }
            else
            if (productClass.ProductClassCode == "GL")
            {
                    return RemainingSeatsText + " ";
                }
            else
            {
                    return " ";
                }
            }
        }

        /// <summary>
        /// Backing value that the getter returns only while the fare is sold out.
        /// </summary>
        private string _FareWholeNumber = string.Empty;
        /// <summary>
        /// Formats the fare amount minus the fee with grouping and up to two decimals, using
        /// invariant culture. For example, FareCost 4599.50 with CFEECost 150 gives 4449.5, shown
        /// as "4,449.5".
        /// </summary>
        public string FareWholeNumber
        {
            get
            {
                if (IsSoldOut)
                {
                    return _FareWholeNumber;
                }
                decimal amount = decimal.Zero;
                string data = "0";
                // Starts from the amount in ConvenienceFeeDetails, or zero when that or its amount
                // is missing.
                decimal CFEECost = GoShoppingCartViewModel.ConvenienceFeeDetails?.AmountDecimal ?? decimal.Zero;
                try
                {
                    // GetSelectedDate returns 1 Jan 1970 when no date can be found. In that case
                    // the waiver check below is skipped and the fee stays.
                    DateTime selectedDate = GetSelectedDate();
                    if (selectedDate != new DateTime(1970, 1, 1))
                    {
                        // When CheckCFEENotAvailable matches the origin, destination, round-trip
                        // flag, direction and date against the waiver list, no fee is taken off.
                        if (GoShoppingCartViewModel.CFEEMode.CheckCFEENotAvailable(GoShoppingCartViewModel.CFEEMode.CFeeWavierAvaliableList, BookingManager.Instance.Booking.SelectedOriginStation.IATACode,
                        BookingManager.Instance.Booking.SelectedDestinationStation.IATACode, BookingManager.Instance.Booking.IsRoundTrip, Direction, selectedDate.Date))
                        {
                            CFEECost = 0;
                        }
                    }
                    // A value is only produced when ConvenienceFeeDetails exists and the fare is
                    // strictly greater than the fee. Otherwise the result stays "0". For example,
                    // FareCost 100 with CFEECost 100 gives "0".
                    if (GoShoppingCartViewModel.ConvenienceFeeDetails != null && FareCost >= CFEECost && FareCost - CFEECost > 0)
                    {
                        amount = FareCost - CFEECost;
                        data = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:#,##0.##}", amount) ?? "";
                    }
                }
                catch
                {
                }


                // Any exception in the steps above is swallowed, so the result falls back to "0".
                return data;
            }
            // Stores the value that is shown only while IsSoldOut is true.
            set { SetObservableProperty(ref _FareWholeNumber, value); }
        }

        /// <summary>
        /// When the booking's DiscountCode is "UMNR", the fare shown is the first passenger fare of
        /// type CHD, or null when there is none. Otherwise the base fare is used.
        /// </summary>
        public override IPassengerFareViewModel Fare
        {
            get
            {
                if (BookingManager.Instance.Booking.DiscountCode == "UMNR")
                {
                    var child = PassengerFares?.FirstOrDefault(x => x.PassengerType == "CHD");

                    return child;
                }
                return base.Fare;
            }
        }

        /// <summary>
        /// Zero when Fare is null, for example under "UMNR" with no CHD passenger fare.
        /// </summary>
        public decimal FareCost => Fare == null ? 0 : Convert.ToDecimal(Fare.FareAmount);


        /// <summary>
        /// Only the fractional part, formatted in the current culture with two digits after the
        /// separator and no integer digits. For example, FareCost 4599.50 gives 0.50, which prints
        /// as ".50".
        /// </summary>
        public string FareDecimal => string.Format("{0:.#0}", this.FareCost - Math.Floor(this.FareCost));



        /// <summary>
        /// Currency code of the selected origin station. It is empty when the fare is sold out, or
        /// when reading the station throws, for example because no origin station is set.
        /// </summary>
        public string FareCurrency
        {
            get
            {
                if (IsSoldOut)
                {
                    return string.Empty;
                }
                try
                {
                    return BookingManager.Instance.Booking.SelectedOriginStation.CurrencyCode;
                }
                catch
                {
                    return string.Empty;
                }
            }
        }



        /// <summary>
        /// Each read creates a new selection view model through DependencyService and points its
        /// Fare at this instance. Flight is not set here.
        /// </summary>
        public IFlightFareSelectionViewModel FlightFareSelectionViewModel
        {
            get
            {
                var result = DependencyService.Get<IFlightFareSelectionViewModel>(DependencyFetchTarget.NewInstance);
                result.Fare = this;
                return result;
            }
        }
        
        /// <summary>
        /// Row height: 45 when sold out, 0 when the product class is empty or unknown, 50 for GL,
        /// and 45 for every other known class.
        /// </summary>
        public int rowHeightFare
        { 
            get
            {
                if (IsSoldOut)
                {
                    return 45;
                }
                if (string.IsNullOrEmpty(ProductClass))
                {
                    return 0;
                }
                ProductClass productClass = ResourcesManager.Instance.ProductClasses.FirstOrDefault(arg => arg.ProductClassCode == ProductClass);
                if (productClass == null)
                {
                    return 0;
                }

                if (productClass.ProductClassCode != "GL" && RemainingSeatsText == "")
                {
                    return 45;
                }
                else
                if (productClass.ProductClassCode == "GL")
                {
                    return 50;
                }
                else
                    return 45;
            }
        }
        /// <summary>
        /// Set once in the constructor from RemainingSeats. The setter raises its own change
        /// notification.
        /// </summary>
        public int RemainingSeatsRowHeight
        {
            get { return _remainingSeatsRowHeight; }
            set
            {
                _remainingSeatsRowHeight = value;
                OnPropertyChanged(nameof(RemainingSeatsRowHeight));
            }
        }
        /// <summary>
        /// 18 when RefundableText has content, else 0. IsSelected raises a change for this property
        /// so the row can be measured again.
        /// </summary>
        public int RefundableTextRowHeight
        {
            get
            {
                if (String.IsNullOrEmpty(RefundableText))
                {
                    return 0;
                }
                else
                {
                    return 18;
                }
            }
        }
        /// <summary>
        /// True only for a known GL class on a fare that is not sold out. It matches the "(Only
        /// Hand Baggage Fare)" text.
        /// </summary>
        public bool handBaggageVisible
        {
            get
            {
                if (IsSoldOut)
                {
                    return false;
                }
                if (string.IsNullOrEmpty(ProductClass))
                {
                    return false;
                }

                ProductClass productClass = ResourcesManager.Instance.ProductClasses.FirstOrDefault(arg => arg.ProductClassCode == ProductClass);
                if (productClass == null)
                {
                    return false;
                }

                if (productClass.ProductClassCode == "GL")
                {
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// FareName with every space removed.
        /// </summary>
        public string FareNameDisplay
        {
            get
            {
                return FareName.Replace(" ", string.Empty);
            }
        }

        /// <summary>
        /// Backing value that FareName returns only while the fare is sold out.
        /// </summary>
        public string _FareName = string.Empty;
        /// <summary>
        /// Returns the name of the matching product class. It is "" when ProductClass is empty or
        /// unknown.
        /// </summary>
        public string FareName
        {
            get
            {
                if (IsSoldOut)
                {
                    return _FareName;
                }
                if (string.IsNullOrEmpty(ProductClass))
                {
                    return "";
                }
                ProductClass productClass = ResourcesManager.Instance.ProductClasses.FirstOrDefault(arg => arg.ProductClassCode == ProductClass);
                if (productClass == null)
                {
                    return "";
                }

                if (productClass.ProductClassCode == "GL")
                {
                    return productClass.Name;
                }
                else
                    return productClass.Name;
            }
            set { SetObservableProperty(ref _FareName, value); }
        }
        public string SaleImage
        {
            get { return _saleImage; }
            set
            {
                _saleImage = value;
                OnPropertyChanged(nameof(SaleImage));
            }
        }
        /// <summary>
        /// A non-empty value switches TitlesVerticalAlignment to "StartAndExpand". Setting an empty
        /// value afterwards leaves the alignment as it was.
        /// </summary>
        public string RefundableText
        {
            get { return _refundableText; }
            set
            {
                _refundableText = value;
                OnPropertyChanged(nameof(RefundableText));
                if (!string.IsNullOrEmpty(_refundableText))
                {
                    TitlesVerticalAlignment = "StartAndExpand";
                }
            }
        }
        /// <summary>
        /// Holds a layout option name as a string and starts as "CenterAndExpand".
        /// </summary>
        private string _titlesVerticalAlignment = "CenterAndExpand";
        public string TitlesVerticalAlignment
        {
            get { return _titlesVerticalAlignment; }
            set
            {
                _titlesVerticalAlignment = value;
                OnPropertyChanged(nameof(TitlesVerticalAlignment));
            }
        }


        /// <summary>
        /// The callback raises change notifications for every appearance property that reads
        /// IsSelected, so bindings refresh colours, tick box and row heights together.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                SetObservableProperty(ref _isSelected, value, () =>
                {
                    OnPropertyChanged(nameof(BackgroundColor));
                    OnPropertyChanged(nameof(Radius));
                    OnPropertyChanged(nameof(FareTextColor));
                    OnPropertyChanged(nameof(FareCostTextColor));
                    OnPropertyChanged(nameof(SeatsAvailableTextColor));
                    OnPropertyChanged(nameof(TickBoxColumnWidth));
                    OnPropertyChanged(nameof(TickBoxIsVisible));
                    OnPropertyChanged(nameof(RefundableTextRowHeight));
                    OnPropertyChanged(nameof(RefundableText));
                    OnPropertyChanged(nameof(RemainingSeatsRowHeight));
                });
            }
        }

        public ICommand FareSelectedCommand { get; set; }
        public IFlightViewModel FlightViewModel { get; set; }

        /// <summary>
        /// Direction is the key into Booking.FlightFares and is compared with
        /// Constants.Direction.OUTBOUND and RETURN. In multi-city trips it is the index into
        /// ListofMultiCity. Fares sharing a Direction deselect one another through "Fare_Selected".
        /// </summary>
        public int Direction { get; set; }



        /// <summary>
        /// When sold out the colour is the light grey resource. GB uses light grey when not
        /// selected and BrandTertiary when selected. Other classes use BrandPrimary when not
        /// selected and BrandTertiary when selected. Equals is called on ProductClass, so it must
        /// be set unless the fare is sold out.
        /// </summary>
        public Color BackgroundColor
        {
            get
            {
                if (IsSoldOut)
                {
                    return (Color)Application.Current.Resources["MelnoRiaLightGrey"];
                }
                if (ProductClass.Equals("GB"))
                {
                    if (!IsSelected)
                    {
                        return (Color)Application.Current.Resources["MelnoRiaLightGrey"];
                    }
                    else
                    {
                        return (Color)Application.Current.Resources["BrandTertiary"];
                    }
                }
                else
                {
                    if (!IsSelected)
                    {
                        return (Color)Application.Current.Resources["BrandPrimary"];
                    }
                    else
                    {
                        return (Color)Application.Current.Resources["BrandTertiary"];
                    }
                }


            }
        }
        /// <summary>
        /// Black when sold out. GB always uses BrandPrimary. Other classes are white when not
        /// selected and BrandPrimary when selected.
        /// </summary>
        public Color FareTextColor
        {
            get
            {
                if (IsSoldOut)
                {
                    return Color.Black;
                }
                if (ProductClass.Equals("GB"))
                {

                    return (Color)Application.Current.Resources["BrandPrimary"];
                }
                else
                {
                    if (!IsSelected)
                    {
                        return Color.White;
                    }
                    else
                    {
                        return (Color)Application.Current.Resources["BrandPrimary"];
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same rules as FareTextColor.
        /// </summary>
        public Color FareCostTextColor
        {
            get
            {
                if (IsSoldOut)
                {
                    return Color.Black;
                }
                if (ProductClass.Equals("GB"))
                {
                    return (Color)Application.Current.Resources["BrandPrimary"];
                }
                else
                {
                    if (!IsSelected)
                    {
                        return Color.White;
                    }
                    else
                    {
                        return (Color)Application.Current.Resources["BrandPrimary"];
                    }
                }
            }
        }
        /// <summary>
        /// Transparent when sold out, which hides the seats text. GB always uses BrandPrimary.
        /// Other classes use BrandTertiary when not selected and BrandPrimary when selected.
        /// </summary>
        public Color SeatsAvailableTextColor
        {
            get
            {
                if (IsSoldOut)
                {
                    return Color.Transparent;
                }
                if (ProductClass.Equals("GB"))
                {
                    return (Color)Application.Current.Resources["BrandPrimary"];
                }
                else
                {
                    if (!IsSelected)
                    {
                        return (Color)Application.Current.Resources["BrandTertiary"];
                    }
                    else
                    {
                        return (Color)Application.Current.Resources["BrandPrimary"];
                    }
                }
            }
        }

        /// <summary>
        /// The tick column is 25 wide only while selected and collapses to 0 otherwise.
        /// </summary>
        public int TickBoxColumnWidth
        {
            get
            {

                if (!IsSelected)
                {
                    return 0;
                }
                else
                {
                    return 25;
                }
            }

        }
        public bool TickBoxIsVisible
        {
            get
            {
                return IsSelected;
            }
        }


        public int Radius => 8;
        /// <summary>
        /// The callback raises a change for BackgroundColor when the sold-out state changes.
        /// </summary>
        public bool IsSoldOut

        {
            get { return _IsSoldOut; }
            set
            {
                SetObservableProperty(ref _IsSoldOut, value, () =>
                {
                    OnPropertyChanged(nameof(BackgroundColor));
                });
            }
        }
        #region Constructor


        /// <summary>
        /// Backing field for IsSoldOut.
        /// </summary>
        private bool _IsSoldOut;

        /// <summary>
        /// Backing field for RemainingSeatsRowHeight.
        /// </summary>
        private int _remainingSeatsRowHeight;

        /// <summary>
        /// SetFareRules is async void. It runs until its first await and then returns, so the
        /// rule-based RefundableText and SaleImage are set once GetFareRules completes. The row
        /// height uses RemainingSeats as it stands now: 18 when 5 or fewer, else 0. The final
        /// RefundableText assignment goes through the setter and raises its change; an empty value
        /// leaves the alignment unchanged.
        /// </summary>
        public GoFareViewModel()
        {
            _goResourceService = DependencyService.Get<IGoResourceService>(DependencyFetchTarget.NewInstance);
            _errorMessageService= IOCHelper.Instance.Resolve<IErrorMessageService>("");
            _dataMapper = DependencyService.Get<IClassMapping>();
            FareSelectedCommand = new Command(FareSelected);
            #region Subscriptions
            subscribe();
            #endregion
            SetFareRules();
            RemainingSeatsRowHeight = RemainingSeats <= 5 ? 18 : 0;
            RefundableText = string.Empty;
        }
        #endregion


        #region Subscriptions

        /// <summary>
        /// Every fare view model listens for "Fare_Selected" from any other. When the sender has
        /// the same Direction, it clears its own IsSelected. The sender receives its own message as
        /// well, which is why FareSelected sets IsSelected to true after sending.
        /// </summary>
        private void subscribe()
        {
            MessagingCenter.Subscribe<GoFareViewModel>(this, "Fare_Selected", (x) =>
            {

                if (Direction == x.Direction)
                {
                    this.IsSelected = false;
                }
            });
        }
        #endregion

        #region Methods

        /// <summary>
        /// Bound to FareSelectedCommand and does nothing for a sold-out fare. It is async void, so
        /// callers cannot await it. Any exception is reported and IsBusy is reset.
        /// </summary>
        public async void FareSelected()
        {

            try
            {
                if (!IsSoldOut)
                {
                    IsBusy = true;
                    
                    var flightFareSelection = DependencyService.Get<IFlightFareSelectionViewModel>(DependencyFetchTarget.NewInstance);
                    flightFareSelection.Fare = this;
                    flightFareSelection.Flight = this.FlightViewModel;
                    // The Flight part is mapped separately from FlightViewModel and replaces what
                    // the first mapping produced.
                    var fareProductSelected = _dataMapper.Map<FlightFareSelection>(flightFareSelection);
                    fareProductSelected.Flight = _dataMapper.Map<Flight>(FlightViewModel);
                        // Stops with an error toast, before anything is stored, when fewer seats
                        // remain than adults plus children. For example, 2 seats with 2 adults and
                        // 1 child gives 2 < 3, so the choice is blocked. If Booking is null the
                        // sum is null, the comparison is false, and the check passes.
                        if (flightFareSelection?.Fare?.RemainingSeats < (BookingManager.Instance.Booking?.AdultCount + BookingManager.Instance.Booking?.ChildCount))
                        {
                        var resourceObject = DependencyService.Get<IResources>();
                        ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = GoHelper.GetResourceString("UnableToProceedErrorMsg"), Description = resourceObject.GetString("SeatsNotEnoughErrorMessage")
                          });
                            IsBusy = false; return;
                        }
                        // The broadcast deselects every fare in this Direction, this one included.
                        // The queued main-thread action then marks this fare as selected.
                        MessagingCenterWrapper.SendOnMainThread(this, "Fare_Selected");
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                        {
                            IsSelected = true;

                        });
                        //Update Fare
                        if (BookingManager.Instance.Booking.FlightFares.ContainsKey(Direction))
                        {
                            // Replaces any earlier choice for the same Direction, so FlightFares
                            // holds at most one fare per direction. sellFlightAndFare relies on
                            // its Count.
                            BookingManager.Instance.Booking.FlightFares[Direction] = fareProductSelected;
                        }
                        else
                        {
                            BookingManager.Instance.Booking.FlightFares.Add(Direction, fareProductSelected);
                        }
                        //update Depart/Return date
                        if (flightFareSelection != null)
                        {
                            // Reading the "SelectedTrip" key through the dictionary indexer throws
                            // when the key is absent, which ends in the catch below.
                            if (((IDictionary<string, object>)Application.Current.Properties)["SelectedTrip"] as string == "MultiCity")
                            {
                                // In multi-city mode, Direction is the index of the leg whose
                                // departure date is updated. There is no vibration in this branch.
                                GoBookingModel.Instance.ListofMultiCity[Direction].DepartureDate = flightFareSelection.Flight.StandardTimeOfDeparture;
                            }
                            else if (Direction == Constants.Direction.OUTBOUND)
                            {
                                // A 70 ms vibration as feedback, only for outbound and return
                                // picks.
                                CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));
                                BookingManager.Instance.Booking.DepartureDate = flightFareSelection.Flight.StandardTimeOfDeparture;
                            }
                            else if (Direction == Constants.Direction.RETURN)
                            {
                                CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));
                                BookingManager.Instance.Booking.ReturnDate = flightFareSelection.Flight.StandardTimeOfDeparture;
                            }
                        }
                    // IsBusy stays true until the whole sell or navigation step has finished.
                    await sellFlightAndFare();
                    IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                IsBusy = false;
            }
        }
        /// <summary>
        /// Uses the product class name from resources when the code is known. Otherwise it falls
        /// back to fixed names for GB and GS and a third name for any other code. Errors are
        /// reported, not thrown.
        /// </summary>
        public void SendNetCoreAnalytics(string travelclass, string from, string to, DateTime? departureDate)
        {
            try
            {
                string TravelClassName = string.Empty;
                var productClass = ResourcesManager.Instance.ProductClasses.FirstOrDefault(arg => arg.ProductClassCode == travelclass);
                if (productClass != null)
                {
                    TravelClassName = productClass.Name;
                }
                else
                {
                    TravelClassName = travelclass == "GB"?"GoBusiness": travelclass == "GS" ? "GoSmart" : "GoFlex" ;
                }
                var analytics = DependencyService.Get<INetCoreAnalytics>();
                analytics.FlightResult(TravelClassName, from, to,departureDate);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Opens the availability page of the following journey.
        /// </summary>
        private async void NavigateToNextJourney()
        {
            // Opens the availability page for the Direction after this one, for example the return
            // leg after the outbound leg.
            var page = DependencyService.Get<IAvailabilityPage>(DependencyFetchTarget.NewInstance);
            page.Init(Direction + 1);
            // Expects MainPage to be a MasterDetailPage and pushes the new page onto its Detail
            // navigation stack. Being async void, callers continue without waiting for the push.
            await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushAsync((Page)page);
        }

        private async void navigateToReviewAndConfirm()
        {
            var page = DependencyService.Get<IReviewAndConfirmPage>(DependencyFetchTarget.NewInstance);
            await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushAsync((Page)page);
        }

        /// <summary>
        /// Runs the shared flight-search command with no parameter; sellAndNavigate uses it to
        /// restart after a failure.
        /// </summary>
        private void navigateToSearch() => GoCommands.NavigateFlightSearch.Execute(null);

        /// <summary>
        /// Decides the next step from the trip type and how many fares are stored. In multi-city,
        /// fewer fares than legs opens the next journey, an equal count sells, and more shows an
        /// error. In a round trip, picking the return needs exactly 2 fares to sell, while picking
        /// any other direction needs at least 1 to open the next journey. A one-way trip sells once
        /// at least 1 fare exists. For example, a round trip with outbound picked has count 1, so
        /// the return page opens.
        /// </summary>
        private async Task sellFlightAndFare()
        {
        
            if (((IDictionary<string, object>)Application.Current.Properties)["SelectedTrip"] as string == "MultiCity")
            {
                if (BookingManager.Instance.Booking.FlightFares.Count < GoBookingModel.Instance.ListofMultiCity.Count)
                {
                    NavigateToNextJourney();
                }
                else if (BookingManager.Instance.Booking.FlightFares.Count == GoBookingModel.Instance.ListofMultiCity.Count)
                {
                    await sellAndNavigate();
                }
                else
                {
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(
                        new Result
                        {
                            ErrorMessage = GoHelper.GetResourceString("NoFareSelectedErrorMsg"),
                            ErrorCode = GoHelper.GetResourceString("UnableToProceedErrorMsg")
                        }));
                }
            }
            else if (BookingManager.Instance.Booking.IsRoundTrip)
            {
                if (Direction == Constants.Direction.RETURN)
                {
                    if (BookingManager.Instance.Booking.FlightFares.Count == 2)
                    {
                        await sellAndNavigate();
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(
                           new Result
                           {
                               ErrorMessage = GoHelper.GetResourceString("SelectAllFaresErrorMsg"),
                               ErrorCode = GoHelper.GetResourceString("UnableToProceedErrorMsg")
                           }));
                    }
                }
                else
                {
                    if (BookingManager.Instance.Booking.FlightFares.Count >= 1)
                    {
                        NavigateToNextJourney();
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(
                      new Result
                      {
                          ErrorMessage = GoHelper.GetResourceString("NoFareSelectedErrorMsg"),
                          ErrorCode = GoHelper.GetResourceString("UnableToProceedErrorMsg")
                      }));
                    }
                }
            }
            else if (BookingManager.Instance.Booking.FlightFares.Count >= 1)
            {
                await sellAndNavigate();
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(
                        new Result
                        {
                            ErrorMessage = GoHelper.GetResourceString("NoFareSelectedErrorMsg"),
                            ErrorCode = GoHelper.GetResourceString("UnableToProceedErrorMsg")
                        }));
            }
        }

        /// <summary>
        /// Runs the promotion-code step, sells the journeys, applies bundles and SSRs, refreshes
        /// the booking and ancillaries, and finally opens the review page. Any failed sell step
        /// shows a toast and returns before the review page opens.
        /// </summary>
        private async Task sellAndNavigate()
        {

            try
            {
                // This step runs only when CheckNullString reports true for the price summary's
                // promotion code.
                if (BookingManager.Instance?.PriceSummary?.PromotionCode.CheckNullString() == true)
                {
              
                    // Continues only if the code matches some MainCode in BinPromoCodes. The
                    // comparison is case-insensitive through ToLower.
                    if (GoResourceManager.GoInstance?.BinPromoCodes?.PromoCodesList?.Count > 0
                        && GoResourceManager.GoInstance?.BinPromoCodes?.PromoCodesList.Any(x => x.MainCode?.ToLower() == BookingManager.Instance.PriceSummary.PromotionCode?.ToLower()) == true)
                    {
                            // Gathers the passenger fares of every selected fare across all
                            // directions.
                            var listPaxFare = BookingManager.Instance.Booking.FlightFares?.SelectMany(Fare => Fare.Value?.Fare?.PassengerFares)?.ToList();

                            if(listPaxFare?.Count > 0)
                            {
                            // Base fare totals the BaseFare charges of ADT fares times AdultCount,
                            // plus those of CHD fares times ChildCount. For example, ADT base
                            // charges of 3000 outbound and 2500 return with 2 adults give 11000.
                            var adultBaseFareCharge = listPaxFare.Where(ad => ad.PassengerType == "ADT").SelectMany(pax => pax.ServiceCharges).ToList().Where(cha => cha.Type == ChargeType.BaseFare).ToList();

                            var childBaseFareCharge = listPaxFare.Where(ad => ad.PassengerType == "CHD").SelectMany(pax => pax.ServiceCharges).ToList().Where(cha => cha.Type == ChargeType.BaseFare).ToList();

                            decimal baseFare = 0;

                            if (adultBaseFareCharge?.Count > 0)
                            {
                                baseFare += adultBaseFareCharge.Sum(x => x.Amount) * BookingManager.Instance.Booking.AdultCount;
                            }

                            if (childBaseFareCharge?.Count > 0)
                            {
                                baseFare += childBaseFareCharge.Sum(x => x.Amount) * BookingManager.Instance.Booking.ChildCount;
                            }

                                var businessPromo = GoResourceManager.GoInstance?.BinPromoCodes?.PromoCodesList?.FirstOrDefault(x => x.MainCode.ToLower() == BookingManager.Instance.PriceSummary.PromotionCode.ToLower());

                                // When MinBaseFare is at most the base fare, the code switches to
                                // SubCode if 10% of the base fare exceeds FlatAmount. For example,
                                // 11000 gives 1100, which beats a FlatAmount of 1000 but not 1500.
                                // Otherwise the promo's FailedMessage is shown and nothing is
                                // sold.
                                if (businessPromo != null && businessPromo != null && businessPromo.MinBaseFare <= baseFare)
                                {
                                    if ((baseFare * 0.1m) > businessPromo.FlatAmount)
                                    {
                                        BookingManager.Instance.PriceSummary.PromotionCode = businessPromo.SubCode;
                                    }

                                    // Checks the code again, possibly now the SubCode, before
                                    // marking the BIN-based promotion as applied.
                                    if (BookingManager.Instance?.PriceSummary?.PromotionCode.CheckNullString() == true)
                                    {
                                        GoResourceManager.GoInstance.IsBinBasedApplied = true;
                                    }
                                }
                                else
                                {
                                    ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Description = businessPromo.FailedMessage, Title = "Validation Error", Duration = 6 });
                                    return;

                                }
                        }

                    }

              

                }
            }
            catch (Exception ex)
            {
                // Errors in the promotion step are reported and the sell still goes ahead.
                GoAppCenter.Instance.SendException(ex);
            }
            // Sells the selected journeys. On failure the error service turns the result into a
            // toast and the flow stops without navigating.
            var sellResult = await TripService.Instance.Post();
            if (!sellResult.DidSucceed)
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(_errorMessageService.GetMessageAsResult(sellResult)));
                return;
            }

            // Applies bundles, then reloads the journeys held in state before the SSR checks read
            // FlightFares.
            await TripService.Instance.CheckandApplyBundle();
            var _goSsrService = DependencyService.Get<IGoSsrService>();
            var _bookingService = DependencyService.Get<IBookingService>();
            await BookingService.Instance.RetrieveAndUseInStateJourneys();
            bool fetchedSsrsSuccesfully = false;
            // Fetches all SSRs only when some selected fare's product class is a key in one of the
            // four bundle SSR tables. The outcome is passed on so the special-passenger step does
            // not fetch a second time.
            if (BookingManager.Instance.Booking.FlightFares.Any(ff => GoSsrService.BundleSegmentSsrs.ContainsKey(ff.Value.Fare.ProductClass)
                                                                   || GoSsrService.BundleSegmentSsrsWithin12Hours.ContainsKey(ff.Value.Fare.ProductClass)
                                                                   || GoSsrService.BundleLegSsrs.ContainsKey(ff.Value.Fare.ProductClass)
                                                                   || GoSsrService.BundleLegSsrsWithin12Hours.ContainsKey(ff.Value.Fare.ProductClass)))
            {
                fetchedSsrsSuccesfully = (await _goSsrService.FetchAllSSRS()).DidSucceed;
            }
            // fetch and sell IN/UM
            var result = await fetchAndSellSpecialPaxTypeSsrs(fetchedSsrsSuccesfully);
            // A failed special-passenger sale shows a toast and sends the user back to flight
            // search.
            if (!result.DidSucceed)
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
                navigateToSearch();
                return;
            }

            // Sell For Round Trip Bundles
            var isRoundTripThere = false;
            // Sells bundle SSRs for each check-in journey. Any single success marks that bundles
            // were added.
            var bookingDetail = BookingManager.Instance.BookingDetail?.CheckInJourneys;
            if (bookingDetail != null)
            {
                foreach (var item in bookingDetail)
                {
                    var sellForBundle = await _goSsrService.SellBundleSsrsAsync(item.Journey);
                    if (sellForBundle.DidSucceed) isRoundTripThere = true;
                }
            }
            // When bundle SSRs were sold, the booking is fetched again and priority check-ins and
            // meals are set up as bought from a bundle.
            await _bookingService.RetrieveInStateBooking();
            if (isRoundTripThere)
            {
                await _bookingService.RetrieveInStateBooking();
                GoAncillaryManager.Instance.SetUpPriorityCheckIns(true);
                GoAncillaryManager.Instance.UpdateAddedPriorityCheckIns(SsrBoughtFrom.Bundle);
                GoAncillaryManager.Instance.SetUpMeals(true, SsrBoughtFrom.Bundle);
                GoAncillaryManager.Instance.UpdateAddedMeals();
            }
            //navigate
            navigateToReviewAndConfirm();
        }

        /// <summary>
        /// Returns success at once when the booking's DiscountCode is not in
        /// PassengerDiscountCode.AllCodes. Otherwise it fetches SSRs unless that was already done,
        /// then sells the special passenger type. A failure in either step returns the
        /// "DiscountNotAvailable" result.
        /// </summary>
        private async Task<Result> fetchAndSellSpecialPaxTypeSsrs(bool alreadyFetchedSsrs)
        {
            var resourceObject = DependencyService.Get<IResources>();
            var _goSsrService = DependencyService.Get<IGoSsrService>();

            var successResult = new Result
            {
                DidSucceed = true,
            };
            var failureResult = new Result
            {
                DidSucceed = false,
                ErrorMessage = resourceObject.GetString("DiscountNotAvailable"),
                ErrorCode = GoHelper.GetResourceString("UnableToProceedErrorMsg")
            };

            if (!PassengerDiscountCode.AllCodes.Contains(BookingManager.Instance.Booking.DiscountCode))
            {
                return successResult;
            }

            if (!alreadyFetchedSsrs && !(await _goSsrService.FetchAllSSRS()).DidSucceed)
            {
                return failureResult;
            }

            if ((await _goSsrService.SellSpecialPaxTypeAsync()).DidSucceed)
            {
                return successResult;
            }

            return failureResult;
        }

        /// <summary>
        /// Async void, started from the constructor. It keeps only the fare groups whose role codes
        /// contain the app's "MobileRoleCode" resource. An ignored product class clears both texts.
        /// A fare class found in a group sets refundability, where NonRefundable wins over
        /// Refundable. A Sale tag picks the white image for GS and the blue one otherwise. Other
        /// fare classes leave both properties unchanged, and errors are reported.
        /// </summary>
        private async void SetFareRules()
        {
            try
            {
            var fareRulesResult = await _goResourceService.GetFareRules();
            if (fareRulesResult != null && fareRulesResult.ResponseObject != null)
            {
                var fareGroups = fareRulesResult.ResponseObject.FareGroups.Items;
                if (fareGroups != null)
                {
                    // The role code comes from the application resource dictionary, so it must be
                    // defined there.
                    var rolecode = Application.Current.Resources["MobileRoleCode"].ToString();
                    var roledFareGroups = fareGroups.Where(x => x.RoleCodes.Items
                   .Contains(rolecode)).ToList();
                    if (roledFareGroups == null) return;

                    if (roledFareGroups.Any(x => x.ProductClassesToIgnore.Items.Contains(ProductClass)))
                    {
                        RefundableText = string.Empty;
                        SaleImage = string.Empty;
                    }
                    else if (roledFareGroups.Any(x => x.FareClasses.Items.Contains(FareClassOfService)))
                    {
                        if (roledFareGroups.Any(x => x.FareClasses.Items.Contains(FareClassOfService) && x.FareTags.Items.Contains("NonRefundable")))
                        {
                            RefundableText = "Non Refundable";
                        }
                        else if (roledFareGroups.Any(x => x.FareClasses.Items.Contains(FareClassOfService) && x.FareTags.Items.Contains("Refundable")))
                        {
                            RefundableText = "Refundable";
                        }
                        if (roledFareGroups.Any(x => x.FareClasses.Items.Contains(FareClassOfService) && x.FareTags.Items.Contains("Sale")))
                        {
                            if (ProductClass == "GS")
                            {
                                SaleImage = "saleswhite.png";
                            }
                            else
                            {
                                SaleImage = "salesblue.png";
                            }
                        }
                    }
                }
            }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        #endregion
        /// <summary>
        /// Returns the departure time of FlightViewModel for OUTBOUND or RETURN. For any other
        /// Direction, or when reading it throws, it returns 1 Jan 1970, which FareWholeNumber
        /// treats as "no date".
        /// </summary>
        public DateTime GetSelectedDate()
        {
            try
            {
                var flightFareSelection = DependencyService.Get<IFlightFareSelectionViewModel>(DependencyFetchTarget.NewInstance);

                flightFareSelection.Fare = this;
                flightFareSelection.Flight = this.FlightViewModel;
                if (flightFareSelection != null)
                {
                    if (Direction == Constants.Direction.OUTBOUND)
                    {
                        return flightFareSelection.Flight.StandardTimeOfDeparture;
                    }
                    else if (Direction == Constants.Direction.RETURN)
                    {
                        return flightFareSelection.Flight.StandardTimeOfDeparture;
                    }
                }
            }
            catch
            {

            }
            return new DateTime(1970, 1, 1);
        }
        /// <summary>
        /// Backing field for RefundableText. It is null until the constructor sets it to empty.
        /// </summary>
        private string _refundableText;

        /// <summary>
        /// Backing field for SaleImage, set only through the SaleImage setter.
        /// </summary>
        private string _saleImage;

    }
}

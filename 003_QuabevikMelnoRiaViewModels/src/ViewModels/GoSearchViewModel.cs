/*
 * Backs a travel search screen: it holds passenger counts, the discount passenger type, currency
 * and multi-city state, and it pre-fills a search from values kept on the shared
 * GoResourceManager. PageInit prepares the page, and the passenger grid and currency picker must
 * be passed in before pageload runs. Passenger selection goes through a popup: OnPaxSelectMethod
 * sends the enabled flags over MessagingCenter, opens PaxSelectPopUpPage, and paxSelectCount
 * subscribes to the popup's count messages and rebuilds the summary text. Picking a discount type
 * replaces DiscountPassengerViewModel, and its CurrentPAXType changes reset the counts and enabled
 * flags. State is shared through the BookingManager, GoResourceManager and GoDatabaseManager
 * singletons.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using static MelnoRia.Services.DllCode.MobileViewModels.Utilities.Commands;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Services.Models;
using System.Net.Http;
using Quabevik.MelnoRia.Services.GoConstants;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Quabevik.MelnoRia.ViewModels.Models;
using Quabevik.MelnoRia.Views.Components;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Pages;
using Quabevik.MelnoRia.Services.Interfaces;
using Plugin.Toasts;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.Extensions;
using Newtonsoft.Json;

namespace Quabevik.MelnoRia.ViewModels.ViewModels

{
    public partial class GoSearchViewModel : SearchViewModel, IGoSearchViewModel
    {
        private string _showMoreOptionsButtonText;
        private DiscountPassengerComponentViewModel _discountPassengerViewModel;
        /// <summary>
        /// Backing list for MacItems, which InitializeMacList clears and refills; assigning
        /// MacItems swaps the whole collection and raises change notification.
        /// </summary>
        protected ObservableCollection<string> _macItems = new ObservableCollection<string>();
        public bool _showChildren;
        public bool ShowChildren
        {
            get => _showChildren;
            set => SetObservableProperty(ref _showChildren, value);
        }


        /// <summary>
        /// Starts as an empty Grid and is replaced by the passenger grid that PageInit receives.
        /// </summary>
        private Grid _paxSelectView = new Grid();
        public bool _canAddMore = true;


        /// <summary>
        /// Discount counts start at one adult and no children or infants.
        /// </summary>
        private int _discountAdultCount = 1;
        private int _discountChildCount;
        private int _discountInfantCount;
        private bool _isDiscountTypeVisible;


        private bool _channelChoice;
        public bool channelChoice
        {
            get => _channelChoice;
            set => SetObservableProperty(ref _channelChoice, value, nameof(channelChoice));

        }
        /// <summary>
        /// Guards OnPaxSelectMethod against opening a second popup. PaxPopup is async void, so
        /// control returns and this is set back to true as soon as PaxPopup reaches its first
        /// await, not when the popup closes.
        /// </summary>
        public bool paxTap = true;

        public bool _isMultiCitySelect;

        public bool IsMultiCitySelect
        {
            get => _isMultiCitySelect;
            set => SetObservableProperty(ref _isMultiCitySelect, value, nameof(IsMultiCitySelect), () =>
            { });
        }
        public ObservableCollection<string> MacItems
        {
            get => _macItems;
            set => SetObservableProperty(ref _macItems, value);
        }

        #region properties

        public bool CanAddMore
        {
            get => _canAddMore;
            set => SetObservableProperty(ref _canAddMore, value);
        }

        private bool _isAdultEnabled;
        private bool _isChildEnabled;
        private bool _isInfantEnabled;
        private Color _adultBackgroundColor;
        private Color _childBackgroundColor;
        private Color _applyBackgroundColor;



        /// <summary>
        /// Resolved through DependencyService in the constructor and used to look up the
        /// description text shown when a discount type is chosen.
        /// </summary>
        private readonly IResources _goResource;
        private string _action;
        private int _selectedCurrencyIndex;
        private string _currencycode;
        private bool _iscurrencyVisible;
        /// <summary>
        /// CheckSectorDBVersion and GetAndSaveAliasesFromServer call through this field, so it has
        /// to be assigned before either of them runs.
        /// </summary>
        private IGoResourceService _goResourceService;
        private readonly IErrorMessageService _errorMessageService;
        private string _defaultCurrency;
        private string _adultString;
        private string _childString;
        private string _infantString;
        #endregion
        /// <summary>
        /// Calls clearRecentInstance on the shared GoResourceManager before anything else, sets
        /// RotateICons to a command that does nothing, and resolves its two services from two
        /// different containers: DependencyService and IOCHelper.
        /// </summary>
        public GoSearchViewModel()
            :base()
        {
            FirstTimeCall = true;
            GoResourceManager.GoInstance.clearRecentInstance();

            RotateICons = new Command(() =>
            {
            });

            _goResource = DependencyService.Get<IResources>();
            _errorMessageService = IOCHelper.Instance.Resolve<IErrorMessageService>();
        }

        private string _adultText;
        private string _paxSelectedText;

        private bool FirstTimeCall = true;


        public ICommand OnPaxSelectCommand
        {
            get;
            set;
        }

        public ICommand CalculatePaxLimitsCommand
        {
            get;
            set;
        }
        public ICommand AddRouteCommand
        {
            get;
            set;
        }
        public ICommand DeleteRouteCommand
        {
            get;
            set;
        }
        public ObservableCollection<MultiCitySourceModel> MultiCitySourceV
        {
            get;
            set;
        }

        /// <summary>
        /// Adds up X and Y up the parent chain until it reaches a parent that is the Application or
        /// is not a VisualElement. For example, a view at X=10, Y=20 with Height=30 inside a parent
        /// at X=5, Y=100 whose parent is the Application gives XP=15, YP=150, with Width left
        /// unchanged.
        /// </summary>
        public static PositionsPoints GetScreenCoordinates(VisualElement view)
        {
            PositionsPoints value = new PositionsPoints();
            value.XP = view.X;
            // Starting from Y plus Height makes the result the view's bottom edge rather than its
            // top.
            value.YP = view.Y + view.Height; // Height gives missing height
            value.Width = view.Width;
            // A view placed directly under the Application gets no parent offsets added.
            if (view.Parent.GetType() != typeof(Application))
            {
                var parentView = (VisualElement)view.Parent;
                while (parentView != null)
                {
                    value.XP += parentView.X;
                    value.YP += parentView.Y;
                    if (parentView.Parent.GetType() == typeof(Application))
                    {
                        parentView = null;
                    }
                    else if (parentView.Parent is VisualElement)
                    {
                        parentView = (VisualElement)parentView.Parent;
                    }
                    else
                    {
                        parentView = null;
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Turns all MacList entries into one flat list of station strings, kept in source order
        /// and with duplicates kept. A MacList whose macStations is null is skipped, and if there
        /// are no lists MacItems is left empty after the Clear.
        /// </summary>
        public void InitializeMacList()
        {
            MacItems.Clear();
            List<MacList> macLists = GoResourceManager.GoInstance.MacListss;
            if (macLists.Any())
            {
                foreach (MacList macList in macLists)
                {
                    List<string> macStations = macList.macStations;
                    if (macStations != null)
                        foreach (string macStation in macStations)
                        {
                            MacItems.Add(macStation);
                        }
                }
            }
        }

        /// <summary>
        /// When child or infant is disabled, its count is set to zero before the popup opens, so a
        /// disabled type never carries a stale count. The matching boolean goes out on
        /// "ChildCountSend" or "InfantCountSend".
        /// </summary>
        public void OnPaxSelectMethod()
        {
            try
            {
                if (!IsChildEnabled)
                {
                    ChildCount = 0;
                    MessagingCenter.Send<GoSearchViewModel, Boolean>(this, "ChildCountSend", false);
                }
                else
                 if (IsChildEnabled)
                {
                    MessagingCenter.Send<GoSearchViewModel, Boolean>(this, "ChildCountSend", true);
                }

                if (!IsInfantEnabled)
                {
                    InfantCount = 0;
                    MessagingCenter.Send<GoSearchViewModel, Boolean>(this, "InfantCountSend", false);
                }
                else
                 if (IsInfantEnabled)
                {
                    MessagingCenter.Send<GoSearchViewModel, Boolean>(this, "InfantCountSend", true);
                }

                if (paxTap)
                {
                    paxTap = false;
                    PaxPopup(IsChildEnabled, IsInfantEnabled, IsAdultEnabled);
                    paxTap = true;
                }

                // PaxPopup is not awaited, so this builds the summary from the counts as they are
                // before the user picks anything. The subscriptions it registers then update the
                // counts as the popup sends values.
                paxSelectCount();

            }
            catch (Exception ex)
            {
                // Any exception, including one thrown while sending a message, is reported to
                // GoAppCenter and not rethrown.
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Pushes the popup onto the Detail navigation of the main page. The cast needs
        /// Application.Current.MainPage to be a MasterDetailPage; if it is not, the cast throws and
        /// the exception is reported to GoAppCenter.
        /// </summary>
        public async void PaxPopup(bool IsChildEnabled, bool IsInfantEnabled, bool IsAdultEnabled)
        {
            try
            {
                PaxSelectPopUpPage _paxPopUp = new PaxSelectPopUpPage(IsChildEnabled, IsInfantEnabled, IsAdultEnabled);
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushPopupAsync(_paxPopUp);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Fills origin, destination, dates, discount code and promotion code from the fields on
        /// GoResourceManager.GoInstance.
        /// </summary>
        private void DeepLink()
        {
            this.SetOriginStation(GoResourceManager.GoInstance.o1);
            SetDesitnationStation(GoResourceManager.GoInstance.d1);
            this.SearchDepartureDate = GoResourceManager.GoInstance.dd1;
            this.SearchReturnDate = GoResourceManager.GoInstance.dd2;
            if (!string.IsNullOrEmpty(GoResourceManager.GoInstance?.DC))
            {
                DiscountPassengerViewModel.CurrentPAXType = GoResourceManager.GoInstance?.DC;
            }
            PromotionCode = GoResourceManager.GoInstance?.P;
            // A search is only started when the departure date is today or later and both booking
            // stations resolved to a value.
            if (GoResourceManager.GoInstance.dd1.Date >= DateTime.Today.Date
                    && BookingManager.Instance.Booking.SelectedOriginStation != null
                    && BookingManager.Instance.Booking.SelectedDestinationStation != null)
            {
                // Counts as a round trip when the return date is the same as or after departure. A
                // return on the 10th with departure on the 10th is a round trip; a return on the
                // 9th is one-way.
                this.IsRoundTrip = GoResourceManager.GoInstance.dd2.Date >= GoResourceManager.GoInstance.dd1.Date;
                // The flow is set to Fare before the search starts.
                BookingManager.Instance.Flow = BookingManager.Flows.Fare;
                #pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
                // Starts the search without waiting for it, so DeepLink returns while
                // SearchFlights is still running.
                SearchFlights()
                    .ConfigureAwait(true);
                #pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
            }
            // Set whether or not a search was started.
            _hasSetInitialDates = true;
        }

        /// <summary>
        /// Compares the server's sector version with the local one and decides whether to download
        /// sectors, only store the new version, or go back home. For example, local 3 and server 5
        /// triggers UpdateSectors, and on success stores 5 with DBUpdateTime set to twelve hours
        /// from now.
        /// </summary>
        public async Task CheckSectorDBVersion(GoDBSector version)
        {
            bool status = false;
            Result<GoDBSector> checkVersion = await _goResourceService.GetDBSectorVersion();
            if (checkVersion?.DidSucceed == true)
            {
                // When ResponseObject is null, the lifted comparison is false, so the code falls
                // through to the next check.
                if (checkVersion.ResponseObject?.DBSector > version.DBSector)
                {
                    try
                    {
                        Result updateStations = await _goResourceService.UpdateSectors(GoUrls.GetSectorResourceUrls);
                        if (updateStations?.DidSucceed == true)
                        {
                            GoDatabaseManager.GoInstance.UpdateDBSector(new GoDBSector
                            {
                                DBSector = checkVersion.ResponseObject.DBSector,
                                DBUpdateTime = DateTime.Now.AddHours(12)
                            });
                            status = true;
                        }
                        else if (updateStations?.IsNetworkProblem == true)
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Type = ToastNotificationType.Warning,
                                Title = AppResources.ThereIsNoActiveNetwork
                            });
                            status = false;
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Type = ToastNotificationType.Error,
                                Title = "Error",
                                Description = "Sorry couldn't process your request. Please try again."
                            });
                            status = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        GoAppCenter.Instance.SendException(ex);
                        status = false;
                    }
                }
                else if (checkVersion.ResponseObject?.DBSector > 1)
                {
                    GoDatabaseManager.GoInstance.UpdateDBSector(new GoDBSector
                    {
                        DBSector = checkVersion.ResponseObject.DBSector,
                        DBUpdateTime = DateTime.Now.AddHours(12)
                    });
                    status = true;
                }
            }
            else if (checkVersion?.IsNetworkProblem == true)
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = ToastNotificationType.Warning,
                    Title = AppResources.ThereIsNoActiveNetwork
                });
                status = false;
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = ToastNotificationType.Error,
                    Title = "Error",
                    Description = "Sorry couldn't process your request. Please try again."
                });
                status = false;
            }
            // Every path that leaves status false ends with navigation home, including a
            // successful version check that stores nothing.
            if (!status)
                NavigateHomeCommand.Execute(null);
        }

        /// <summary>
        /// Only contacts the server when the local alias table is empty. The response object's
        /// string form is read as a JSON list of StationAliasModel and saved. An unsuccessful
        /// result saves nothing, so the table stays empty and the next call asks again.
        /// </summary>
        private async void GetAndSaveAliasesFromServer()
        {
            try
            {
                if (GoDatabaseManager.GoInstance.GetStationAliasList().Count == 0)
                {
                    Result result = await _goResourceService.RetriveStationAliases();
                    if (result?.DidSucceed == true)
                    {
                        List<StationAliasModel> stationAliasModels = Newtonsoft.Json.JsonConvert.DeserializeObject<List<StationAliasModel>>(result.ResponseObject.ToString());
                        GoDatabaseManager.GoInstance.SaveStationAlias(stationAliasModels);
                    }
                    GoDatabaseManager.GoInstance.GetStationAliasList();
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Copies the booking's origin first and then overrides it with a station from
        /// ResourcesManager whose IATACode matches, ignoring case. SelectedOriginStationSetter is
        /// only invoked when a match is found.
        /// </summary>
        public void SetOriginStation(string iataCode = "")
        {
            var MapHelper = DependencyService.Get<IClassMapping>();
            SelectedOriginStation = MapHelper.Map<IStationViewModel>(BookingManager.Instance?.Booking?.SelectedOriginStation);
            var selectedStation = ResourcesManager.Instance?.Stations?.FirstOrDefault(x => x.IATACode.ToUpper() == iataCode?.ToUpper());
            if (selectedStation != null)
            {
                SelectedOriginStation = MapHelper.Map<IStationViewModel>(selectedStation);
                this.SelectedOriginStationSetter?.Invoke(this.SelectedOriginStation);
            }
        }

        /// <summary>
        /// Works the same way as SetOriginStation but for the destination. It copies the booking's
        /// destination first, and SelectedDestinationStationSetter is only invoked when a station's
        /// IATACode matches, ignoring case.
        /// </summary>
        public void SetDesitnationStation(string iataCode = "")
        {
            var MapHelper = DependencyService.Get<IClassMapping>();
            SelectedDestinationStation = MapHelper.Map<IStationViewModel>(BookingManager.Instance?.Booking?.SelectedDestinationStation);
            var selectedStation = ResourcesManager.Instance?.Stations?.FirstOrDefault(x => x.IATACode?.ToUpper() == iataCode?.ToUpper());
            if (selectedStation != null)
            {
                SelectedDestinationStation = MapHelper.Map<IStationViewModel>(selectedStation);
                this.SelectedDestinationStationSetter?.Invoke(SelectedDestinationStation);
            }
        }

        /// <summary>
        /// Reacts only to CurrentPAXType changes. It copies the code to the booking, then sets the
        /// enabled flags, counts and button colours for that code, rebuilds the summary text, and
        /// waits for a description alert. The alert needs View to be an IBaseContentPage.
        /// </summary>
        private async void PromoCodeViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentPAXType")
            {
                BookingManager.Instance.Booking.DiscountCode = DiscountPassengerViewModel.CurrentPAXType;
                switch (DiscountPassengerViewModel.CurrentPAXType)
                {
                    // "STU" and "SNR" allow exactly one adult, disable child and infant, and send
                    // 0 on "ChildInfantCountDisable" so the popup drops those rows.
                    case "STU":
                        AdultText = AppResources.AdultsText;
                        IsChildEnabled = false;
                        IsInfantEnabled = false;
                        IsAdultEnabled = true;
                        AdultCount = 1;
                        ChildCount = 0;
                        InfantCount = 0;
                        MessagingCenter.Send<GoSearchViewModel, int>(this, "ChildInfantCountDisable", 0);
                        paxSelectCount();
                        ApplyBackgroundColor = Color.Silver;
                        ChildBackgroundColor = Color.Silver;
                        AdultBackgroundColor = Color.White;
                        await ((IBaseContentPage)View).DisplayAlert("", _goResource.GetString("StudentDescription"), "OK");
                        break;
                    case "SNR":
                        AdultText = AppResources.AdultsText;
                        IsAdultEnabled = true;
                        IsChildEnabled = false;
                        IsInfantEnabled = false;
                        AdultCount = 1;
                        ChildCount = 0;
                        InfantCount = 0;
                        MessagingCenter.Send<GoSearchViewModel, int>(this, "ChildInfantCountDisable", 0);
                        paxSelectCount();
                        ApplyBackgroundColor = Color.Silver;
                        ChildBackgroundColor = Color.Silver;
                        AdultBackgroundColor = Color.White;
                        await ((IBaseContentPage)View).DisplayAlert("", _goResource.GetString("SeniorCitizenDescription"), "OK");
                        break;
                    // "DEF" keeps all three types enabled and resets to one adult. Unlike "STU"
                    // and "SNR", it sends no disable message.
                    case "DEF":
                        AdultText = AppResources.AdultsText;
                        AdultCount = 1;
                        IsAdultEnabled = true;
                        IsChildEnabled = true;
                        IsInfantEnabled = true;
                        ChildCount = 0;
                        InfantCount = 0;
                        paxSelectCount();
                        ApplyBackgroundColor = Color.White;
                        ChildBackgroundColor = Color.White;
                        AdultBackgroundColor = Color.White;
                        await ((IBaseContentPage)View).DisplayAlert("", _goResource.GetString("DefenceDescription"), "OK");
                        break;
                    // "UMNR" disables adults and infants and limits children to between 1 and 4.
                    // The summary becomes "1 Child ", unless IsRecentflow is set, in which case
                    // the child count is taken from GoResourceManager.GoInstance.CHD.
                    case "UMNR":
                        AdultText = AppResources.AdultsText;
                        IsAdultEnabled = false;
                        IsChildEnabled = true;
                        IsInfantEnabled = false;
                        AdultCount = 0;
                        ChildCount = 1;
                        InfantCount = 0;
                        MinChildCount = 1;
                        MaxChildCount = 4;
                        if (GoResourceManager.GoInstance.IsRecentflow)
                        {
                            AdultCount = 0;
                            ChildCount = GoResourceManager.GoInstance.CHD;
                            InfantCount = 0;
                        }
                        paxSelectCount();
                        ApplyBackgroundColor = Color.Silver;
                        ChildBackgroundColor = Color.White;
                        AdultBackgroundColor = Color.Silver;
                        await ((IBaseContentPage)View).DisplayAlert("", _goResource.GetString("MinorDescription"), "OK");
                        break;
                    // Any other code, including an empty one, restores one adult with every type
                    // enabled and shows no alert.
                    default:
                        AdultText = AppResources.AdultsText;
                        AdultCount = 1;
                        ChildCount = 0;
                        InfantCount = 0;
                        IsAdultEnabled = true;
                        IsChildEnabled = true;
                        IsInfantEnabled = true;
                        paxSelectCount();
                        ApplyBackgroundColor = Color.White;
                        ChildBackgroundColor = Color.White;
                        AdultBackgroundColor = Color.White;
                        break;
                }
            }
        }

        /// <summary>
        /// Works as a toggle. Hiding clears the option indexes and returns at once. Showing builds
        /// a new discount component each time through FilterInterNationalDiscounts.
        /// </summary>
        public override void ShowMoreOptions()
        {
            if (IsDiscountTypeVisible)
            {
                ClearShowMoreOptionsIndexes();
                IsDiscountTypeVisible = false;
                ShowMoreOptionsButtonText = AppResources.BtnShowMoreOptions;
                return;
            }
            IsDiscountTypeVisible = true;
            ShowMoreOptionsButtonText = AppResources.BtnHideMoreOptions;
            FilterInterNationalDiscounts();
        }

        private void FilterInterNationalDiscounts()
        {
            // The new component is built with the result of CheckIsInternational, and the handler
            // is attached to this new instance so its type changes reach
            // PromoCodeViewModel_PropertyChanged.
            DiscountPassengerViewModel = new DiscountPassengerComponentViewModel(CheckIsInternational());
            DiscountPassengerViewModel.PropertyChanged += PromoCodeViewModel_PropertyChanged;
            AdultBackgroundColor = Color.White;
            ChildBackgroundColor = Color.White;
            ApplyBackgroundColor = Color.White;
            IsChildEnabled = true;
            IsInfantEnabled = true;
            // Clears the booking's discount code and re-enables child and infant entry. Passenger
            // counts are not reset here.
            BookingManager.Instance.Booking.DiscountCode = string.Empty;
        }

        /// <summary>
        /// The currency picker and fare code are set up and the grid is stored before pageload
        /// runs, and pageload gets the same picker.
        /// </summary>
        public virtual void PageInit(ICustomPicker currencyPickerTest, Grid PassengerGrid)
        {

            InitializeCurrencyPicker(currencyPickerTest);
            this.BuildFareCode();

            PaxSelectView = PassengerGrid;

            pageload(currencyPickerTest);
        }
        /// <summary>
        /// Registers handlers for the popup's count messages, then builds the passenger summary
        /// from the current counts.
        /// </summary>
        public void paxSelectCount()
        {
            // When child or infant is enabled, all four messages are handled. When either is
            // disabled, the adult message is handled. Both conditions hold when exactly one of the
            // two is enabled.
            if (IsChildEnabled || IsInfantEnabled)
            {
                MessagingCenter.Subscribe<PaxSelectPopUpViewModel, int>(this, "AdultCountSend", async (sender, arg) =>
                {
                    AdultCount = arg;
                });
                MessagingCenter.Subscribe<PaxSelectPopUpViewModel, int>(this, "ChildPaxCountSend", async (sender, arg) =>
                {
                    ChildCount = arg;
                });
                MessagingCenter.Subscribe<PaxSelectPopUpViewModel, int>(this, "InfantPaxCountSend", async (sender, arg) =>
                {
                    InfantCount = arg;
                });
                MessagingCenter.Subscribe<PaxSelectPopUpViewModel, string>(this, "PaxCountSend", async (sender, arg) =>
                {
                    // The popup's own text replaces the summary directly, and this method replaces
                    // it again the next time it runs.
                    PaxSelectedText = arg;
                });
            }
            if (!IsChildEnabled || !IsInfantEnabled)
            {
                MessagingCenter.Subscribe<PaxSelectPopUpViewModel, int>(this, "AdultCountSend", async (sender, arg) =>
                {
                    AdultCount = arg;
                });
            }
            // This matches only the layout where adults and infants are disabled and children are
            // enabled, which "UMNR" sets. Adults and infants are forced to 0 and children to at
            // least 1.
            if (!IsAdultEnabled && IsChildEnabled && !IsInfantEnabled)
            {
                AdultCount = 0;
                ChildCount = ChildCount == 0 ? 1 : ChildCount;
                InfantCount = 0;
            }
            // Uses singular or plural wording. For example, 2 adults, 1 child and 0 infants gives
            // "2 Adults 1 Child ". A negative AdultCount matches no branch, so adultString keeps
            // whatever value it had before.
            if (AdultCount == 1)
            {
                adultString = AdultCount.ToString() + " Adult ";
            }
            else if (AdultCount > 1)
            {
                adultString = AdultCount.ToString() + " Adults ";
            }
            else if (AdultCount == 0)
            {
                adultString = "";

            }
            if (ChildCount == 1)
            {
                childString = ChildCount.ToString() + " Child ";
            }
            else if (ChildCount > 1)
            {
                childString = ChildCount.ToString() + " Children ";
            }
            else if (ChildCount < 1)
            {
                childString = "";
            }
            if (InfantCount == 1)
            {
                infantString = InfantCount.ToString() + " Infant ";
            }
            else if (InfantCount > 1)
            {
                infantString = InfantCount.ToString() + " Infants ";
            }
            else if (InfantCount < 1)
            {
                infantString = "";
            }
            // Each part ends with a space, so a non-empty summary always ends in a trailing space.
            PaxSelectedText = adultString + childString + infantString;
        }
        private int i;

        /// <summary>
        /// Set to true by DeepLink once the dates have been filled from GoResourceManager.
        /// </summary>
        bool _hasSetInitialDates;
    }
}

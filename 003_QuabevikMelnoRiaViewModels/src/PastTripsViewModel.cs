/*
 * Drives the past-trips screen. Init loads the current profile's past bookings through
 * IGoResourceService into a plain list and an ObservableCollection copy, and sets the flags that
 * choose between the trip list and the empty state. Commands then act on single entries.
 * ExpandCollapse toggles a booking and re-inserts it so bound views get a collection change.
 * NavigateCommand fetches full details into the shared
 * GoResourceManager.GoInstance.TripsDetailsData before pushing a trip details page. The
 * certificate commands open GoUrls.TravelCertUrl with an encrypted PNR and email, and
 * FetchPNRCreditAmount writes a PNR's credit balance into the entry's display text. Exceptions go
 * to GoAppCenter, and most user-facing failures show as toasts.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Microsoft.Rest;
using MR.Gestures;
using Quabevik.MelnoRia.Services.GoConstants;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views;
using Plugin.Toasts;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileViewModels.Services;

namespace Quabevik.MelnoRia.ViewModels
{
    public class PastTripsViewModel : BaseViewModel, IPastTripsViewModel
    {
        #region Fields

        /// <summary>
        /// Resolved from DependencyService again in Init and in NavigateCommandToItenaryPage, not
        /// in the constructor.
        /// </summary>
        IGoResourceService _goResourceService;
        private bool _isNullDataVisible;
        private bool _isDataAvaiable;

        /// <summary>
        /// Backing list for lstPastTripsBookingDetails. ExpandCollapse searches it and takes
        /// indices from it, so it must hold the same items in the same order as
        /// PastTripsBookingDtails.
        /// </summary>
        private List<PastFutureTripDetailsData> _pasttripsBlist;
        private List<PastFutureTripDetailsData> _lstPastTripsCancelledBlist;

        public PastFutureTripDetailsData _optionOfBookingDetils;

        public PastFutureTripDetailsData _option;

        public bool _isTravelcertificate;

        private string _title;
        private string _emailIdText;
        private string _pnrText;

        private int _rowvalue;
        private int _rowSpanvalue;

        private bool _hasTrips;
        private bool _nothasTrips;

        /// <summary>
        /// Public backing store for PastTripsBookingDtails; it starts empty so bindings have a
        /// collection before Init finishes. Assigning it directly skips the PastTripsBookingDtails
        /// change notification.
        /// </summary>
        public ObservableCollection<PastFutureTripDetailsData> _objpasttripsobsvlCollection { get; set; } = new ObservableCollection<PastFutureTripDetailsData>();
        public ObservableCollection<PastFutureTripDetailsData> PastTripsBookingDtails
        {
            get { return _objpasttripsobsvlCollection; }
            set
            {
                _objpasttripsobsvlCollection = value;
                OnPropertyChanged(nameof(PastTripsBookingDtails));
            }
        }

        public List<PastFutureTripDetailsData> lstPastTripsBookingDetails
        {
            get { return _pasttripsBlist; }
            set
            {
                _pasttripsBlist = value;
                OnPropertyChanged(nameof(lstPastTripsBookingDetails));
            }
        }

        public List<PastFutureTripDetailsData> lstPastTripsCancelledBlist
        {
            get { return _lstPastTripsCancelledBlist; }
            set
            {
                _lstPastTripsCancelledBlist = value;
                OnPropertyChanged(nameof(lstPastTripsCancelledBlist));
            }
        }

        public PastFutureTripDetailsData OptionOfBookingdetails
        {
            get => _optionOfBookingDetils;
            set
            {
                _optionOfBookingDetils = value;
                OnPropertyChanged(nameof(OptionOfBookingdetails));
            }
        }

        public bool IsNullDataVisible
        {
            get { return _isNullDataVisible; }
            set { SetObservableProperty(ref _isNullDataVisible, value, nameof(IsNullDataVisible)); }
        }

        public bool IsDataAvaiable
        {
            get { return _isDataAvaiable; }
            set { SetObservableProperty(ref _isDataAvaiable, value, nameof(IsDataAvaiable)); }
        }

        public PastFutureTripDetailsData Option
        {
            get => _option;
            set
            {
                _option = value;
                OnPropertyChanged(nameof(Option));
            }
        }

        public bool IsTravelcertificate
        {
            get => _isTravelcertificate;
            set
            {
                _isTravelcertificate = value;
                OnPropertyChanged(nameof(IsTravelcertificate));
            }
        }


        public string PTitle
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged(nameof(PTitle));
            }
        }

        public string EmailIdText
        {
            get => _emailIdText;
            set
            {
                _emailIdText = value;
                OnPropertyChanged(nameof(EmailIdText));
            }
        }

        public string PnrText
        {
            get => _pnrText;
            set
            {
                _pnrText = value;
                OnPropertyChanged(nameof(PnrText));
            }
        }
        public int RowValue
        {
            get => _rowvalue;
            set
            {
                _rowvalue = value;
                OnPropertyChanged(nameof(RowValue));
            }
        }
        public int RowSpanValue
        {
            get => _rowSpanvalue;
            set
            {
                _rowSpanvalue = value;
                OnPropertyChanged(nameof(RowSpanValue));
            }
        }

        /// <summary>
        /// HasTrips and NotHasTrips are set separately by Init, and neither one resets the other.
        /// Both stay false when Init skips loading or the request fails.
        /// </summary>
        public bool HasTrips
        {
            get => _hasTrips;
            set { SetObservableProperty(ref _hasTrips, value, nameof(HasTrips)); }
        }
        public bool NotHasTrips
        {
            get => _nothasTrips;
            set { SetObservableProperty(ref _nothasTrips, value, nameof(NotHasTrips)); }
        }

        /// <summary>
        /// Assigned in the constructor. NavigateCommand, ViewTravelCertificateCommand and
        /// FetchPNRCreditAmount take the tapped SubjourneysDetails, while ExpandCollapseCommand
        /// takes a record locator string.
        /// </summary>
        public ICommand NavigateCommand { get; private set; }
        #endregion
        public virtual IPastTripsPage View { get; set; }
        public virtual IItineraryPage Itenaripage { get; set; }
        public ICommand ExpandCollapseCommand { get; private set; }
        public ICommand ViewTravelCertificateCommand { get; private set; }
        public ICommand ViewTravelCertificateCommandUsingPnrAndEmail { get; private set; }
        public ICommand FetchPNRCreditAmount { get; set; }
        #region Constructors & Destructors
        /// <summary>
        /// Reads page settings from the shared GoResourceManager.GoInstance, so they must be set
        /// before this view model is created. An exception there is only reported, and the commands
        /// below are still created.
        /// </summary>
        public PastTripsViewModel() : base(false, false)
        {
            try
            {
                PTitle = GoResourceManager.GoInstance.PageTitle;
                IsTravelcertificate = GoResourceManager.GoInstance.IsTravelPageVisible;
                // Worked case: with IsTravelcertificate true, RowValue and RowSpanValue are both
                // 1; with false they are 0 and 2.
                RowValue = IsTravelcertificate ? 1 : 0;
                RowSpanValue = IsTravelcertificate ? 1 : 2;
            }
            catch(Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            // Command does not await these async lambdas, so each handler catches its own
            // exceptions.
            ExpandCollapseCommand = new Command<string>(async (obj) => await ExpandCollapse(obj));
            NavigateCommand = new Command<SubjourneysDetails>(async (obj) => await NavigateCommandToItenaryPage(obj));
            ViewTravelCertificateCommand = new Command<SubjourneysDetails>(async (obj) => ViewCertificate(obj));
            ViewTravelCertificateCommandUsingPnrAndEmail = new Command(SubmitButtonAction);
            FetchPNRCreditAmount = new Command<SubjourneysDetails>(FetchPNRCreditAmountMethod);
        }
        /// <summary>
        /// Typed-input path for the certificate. The PNR must be non-blank and at most 6
        /// characters, so "ABC123" passes and "ABC1234" gets the invalid-PNR toast. A non-blank
        /// EmailIdText is then required before both values are encrypted with GoHelper.Encryptdata
        /// and formatted into GoUrls.TravelCertUrl.
        /// </summary>
        private void SubmitButtonAction()
        {
             if(!String.IsNullOrWhiteSpace(PnrText) &&  PnrText.Length <= 6)
                {
                    if(!string.IsNullOrWhiteSpace(PnrText) && !string.IsNullOrWhiteSpace(EmailIdText))
                    {

                    // The task from Launcher.OpenAsync is not awaited, so this method returns
                    // before the system finishes opening the URI.
                    Launcher.OpenAsync(new Uri(String.Format(GoUrls.TravelCertUrl, GoHelper.Encryptdata(PnrText), GoHelper.Encryptdata(EmailIdText))));
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                        {
                            Type = ToastNotificationType.Error,
                            Title = "Error",
                            Description = "Please enter the email or lastname"

                        });
                } 
            }
            else
            {
                ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                {
                    Type = ToastNotificationType.Error,
                    Title = "Error",
                    Description = "Please enter the valid PNR "

                });
            }
        }
        /// <summary>
        /// Uses the record locator and email already on the tapped entry instead of typed input. A
        /// null entry shows a generic error toast, and an exception from formatting or launching is
        /// reported to GoAppCenter.
        /// </summary>
        private void ViewCertificate(SubjourneysDetails subjourneysDetails)
        {
            try
            {
                if (subjourneysDetails != null)
                {
                    Launcher.OpenAsync(new Uri(String.Format(GoUrls.TravelCertUrl, GoHelper.Encryptdata(subjourneysDetails.RecordLocator), GoHelper.Encryptdata(subjourneysDetails.emailaddress))));
                }
                else
                {
                    ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                    {
                        Type = ToastNotificationType.Error,
                        Title = "Error",
                        Description = "Something went wrong. Please try again"

                    });
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Fetches full details for one past booking by record locator and last name, then opens a
        /// new trip details page.
        /// </summary>
        public async Task NavigateCommandToItenaryPage(SubjourneysDetails subjourneys)
        {
            try
            {
                // IsBusy is reset in finally, so a null argument, a failed call, an empty result
                // or an exception also clears it.
                IsBusy = true;
                // Replacing the shared details first means a null argument, a failed request or an
                // empty result leaves an empty TripsDetailsModel behind, not the trip viewed
                // before.
                GoResourceManager.GoInstance.TripsDetailsData = new TripsDetailsModel();
                if (subjourneys == null)
                    return;
                _goResourceService = DependencyService.Get<IGoResourceService>();
                var resultdata = await _goResourceService.GetDetailedTripsOnpastfuture(subjourneys.RecordLocator, subjourneys.LastName);
                // When DidSucceed is false the user sees nothing.
                if (resultdata.DidSucceed)
                {
                    // The as cast yields null if ResponseObject is not a List<TripsDetailsModel>.
                    // The Count access then throws into the catch block, which reports it.
                    var Response = resultdata.ResponseObject as List<TripsDetailsModel>;
                    if (Response.Count > 0)
                    {
                        // Only the first returned model is used. It is marked as a past,
                        // non-return trip, and the email, last name and cancelled state are copied
                        // from the tapped entry, so the next reader of GoInstance.TripsDetailsData
                        // sees them with the fetched data.
                        GoResourceManager.GoInstance.TripsDetailsData = Response.FirstOrDefault();
                        GoResourceManager.GoInstance.TripsDetailsData.IsFutureTrip = false;
                        GoResourceManager.GoInstance.TripsDetailsData.IsReturnFutureTrip = false;
                        GoResourceManager.GoInstance.TripsDetailsData.EmailAddress = subjourneys.emailaddress;
                        GoResourceManager.GoInstance.TripsDetailsData.LastName = subjourneys.LastName;
                        GoResourceManager.GoInstance.TripsDetailsData.IsCancelled = subjourneys.Iscancelled;
                        // NewInstance gives a fresh page on every navigation. View must already be
                        // set, since its Navigation does the push.
                        ITripsDetails itemsDetailPage = DependencyService.Get<ITripsDetails>(DependencyFetchTarget.NewInstance);
                        await View.Navigation.PushAsync(itemsDetailPage as Page);
                        // Clearing Option drops the selected item once the page has been pushed.
                        Option = null;
                        IsBusy = false;
                    }
                    else
                    {
                        return;
                    }
                    IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }


        /// <summary>
        /// Toggles one booking's IsCollapse flag and arrow image, looking the booking up by record
        /// locator in lstPastTripsBookingDetails.
        /// </summary>
        public async Task ExpandCollapse(string RecordLocator)
        {
            try
            {
                // If no entry matches, the next line throws; if the list is still null before
                // Init, Where throws. Either exception is only reported, and the display is left
                // unchanged.
                var columnTransitionToCollapse = lstPastTripsBookingDetails.Where(i => i.RecordLocator == RecordLocator).FirstOrDefault();
                columnTransitionToCollapse.IsCollapse = !columnTransitionToCollapse.IsCollapse;
                // IsRoundTripCollapse is copied from isRoundTrip on every toggle, not flipped.
                columnTransitionToCollapse.IsRoundTripCollapse = columnTransitionToCollapse.isRoundTrip;
                if (columnTransitionToCollapse.IsCollapse)
                {
                    columnTransitionToCollapse.ImgArrow = "arrowup.png";
                }
                else
                {
                    columnTransitionToCollapse.ImgArrow = "arrowdn.png";
                }
                // The index comes from the plain list but is used on the observable collection.
                // This works because Init builds the collection from that list in the same order.
                // Removing and re-inserting the same object raises collection changes, so the item
                // is redrawn with its new values; for example, a match at index 2 is removed and
                // put back at index 2.
                int replaceIndex = lstPastTripsBookingDetails.IndexOf(columnTransitionToCollapse);
                PastTripsBookingDtails.Remove(columnTransitionToCollapse);
                PastTripsBookingDtails.Insert(replaceIndex, columnTransitionToCollapse);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
        /// <summary>
        /// Loads past trips for the current profile's username unless IsGuestTravelCertVisible is
        /// set. In that case nothing is fetched and HasTrips and NotHasTrips stay false.
        /// </summary>
        public async override void Init()
        {
            try
            {
                if (!GoResourceManager.GoInstance.IsGuestTravelCertVisible)
                {


                    UserDialogsManager.Instance.ShowLoadingDialog("Loading");
                    _goResourceService = DependencyService.Get<IGoResourceService>();
                    // Needs UserManager.Instance.Profile.User to be populated; a null anywhere in
                    // that chain throws into the catch block.
                    var _result = await _goResourceService.PastTripsDetailsdata(UserManager.Instance.Profile.User.Username, "www");
                    // The null-conditional check treats a null result and a false isSuccess alike,
                    // and both give the connection error toast.
                    if (_result?.isSuccess == true)
                    {
                        if (_result.data.Count != 0)
                        {
                            // The list is set before the observable copy built from it, and
                            // ExpandCollapse relies on the two matching.
                            lstPastTripsBookingDetails = _result.data.ToList<PastFutureTripDetailsData>();
                            PastTripsBookingDtails = new ObservableCollection<PastFutureTripDetailsData>(lstPastTripsBookingDetails);
                            IsNullDataVisible = false;
                            IsDataAvaiable = false;
                            HasTrips = true;
                            // Keeps the loading dialog up for one second after the data is bound.
                            // The finally block calls HideLoadingDialog on every path, including
                            // the empty, failed and exception ones that do not hide it here.
                            await Task.Delay(1000);
                            UserDialogsManager.Instance.HideLoadingDialog();
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                            {
                                Type = ToastNotificationType.Info,
                                Title = "Information",
                                Description = "Currently you dont have past trips"

                            });
                            NotHasTrips = true;
                        }
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                        {
                            Type = ToastNotificationType.Error,
                            Title = "Error",
                            Description = "There is some problem with connecting to our server please try after some time"

                        });
                    }
                }

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            finally
            {
                UserDialogsManager.Instance.HideLoadingDialog();
            }
        }

        /// <summary>
        /// Shows a booking's PNR credit. Entries already marked "No Balance" get the info toast
        /// with no request. Other entries call the booking credit API with the record locator,
        /// email and last name, passing null for every other parameter.
        /// </summary>
        public async void FetchPNRCreditAmountMethod(SubjourneysDetails subjourneysDetails) 
        {
            try
            {
                if (subjourneysDetails.ShowPaymentText != "No Balance")
                {
                    IsBusy = true;
                    var getResult = await GoMobileApiService.Instance.ApiNskV1BookingPaymentsBookingCreditGetWithHttpMessagesAsync(null, subjourneysDetails.RecordLocator, subjourneysDetails.emailaddress, null, null, null, null, subjourneysDetails.LastName, null, null, null, null, null, null, null, null);
                    // A null result or response counts as a failure through the ?? false.
                    if (getResult?.Response?.IsSuccessStatusCode ?? false)
                    {
                        CreditAccount sharedResponseObject = (CreditAccount)getResult?.Body;
                        // Example: CurrencyCode "INR" and Amount 250 give "INR 250". A null body
                        // gives a single space, because null strings concatenate as empty.
                        subjourneysDetails.ShowPaymentText = sharedResponseObject?.CurrencyCode + " " + sharedResponseObject?.Amount?.ToString();
                    }
                    else
                    {
                        IsBusy = false;
                        // Marking the entry "No Balance" makes later taps on it skip the request
                        // and show the info toast directly.
                        subjourneysDetails.ShowPaymentText = "No Balance";
                        ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                        {
                            Type = ToastNotificationType.Info,
                            Title = "Info",
                            Description = "This PNR doesn't have the PNR Credit Amount."
                        });
                    }
                }
                else
                {
                    ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                    {
                        Type = ToastNotificationType.Info,
                        Title = "Info",
                        Description = "This PNR doesn't have the PNR Credit Amount."
                    });
                }
            }
            catch (Exception ex)
            {
                // A null argument also lands here, because ShowPaymentText is read before any
                // check.
                GoAppCenter.Instance.SendException(ex);
                ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                {
                    Type = ToastNotificationType.Error,
                    Title = "Error",
                    Description = "Unable to get the PNR Credit Amount. Please try again or contact MelnoRia Customer Care"
                });
            }
            // Runs after the try and catch on every path, clearing the IsBusy that is set only
            // when a request is made.
            IsBusy = false;
        }
        #endregion

    }
}

/*
 * Lets the user pick paid lounge options one journey segment at a time, then submits every pending
 * change from the last segment's page. Each page's view model reads the shared GoAncillaryManager
 * segment list. Init sets the segment index, which runs SetCurrentJourney. The first segment also
 * rebuilds that list. On every page but the last, the command opens a new page for the next index
 * and removes the current one. On the last page it deletes removed SSRs and then sells selected
 * ones, refreshes the booking, and broadcasts "NavigateTo_Hub" so the subscribed page removes
 * itself. A small journey-level holder for passenger cancel protect entries follows, and it
 * derives an availability flag from a count.
 */
namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    using global::MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
    using global::MelnoRia.Services.DllCode.MobileServices.Models;
    using global::MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Models;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using global::MelnoRia.Services.DllCode.ViewAbstractions;
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
    using Quabevik.MelnoRia.ViewModels.Interfaces;
    using Quabevik.MelnoRia.ViewModels.Managers;
    using Quabevik.MelnoRia.Views.Interfaces.Views;
    using Prism.Navigation;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;
    using Xamarin.Forms;

    /// <summary>
    /// Paid Lounge View Model.
    /// </summary>
    public class PaidLoungeViewModel : global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.NavigableViewModel, INavigationAware, INavigatedAware, INavigatingAware, IPaidLoungeViewModel
    {
        #region Fields

        /// <summary>
        /// Shared manager that owns the paid lounge segment list, builds it for the first segment
        /// and records added lounges after the booking is retrieved again.
        /// </summary>
        protected readonly GoAncillaryManager GoAncillaryManager;
        /// <summary>
        /// -1 means no segment is selected yet. SetCurrentJourney ignores any negative index, so
        /// nothing is loaded until Init supplies a real index.
        /// </summary>
        private int _SegmentIndex = -1;

        private string _continueButtonText;

        private bool _isBusy;

        private PassengerPaidLoungeJourneyViewModel _currentSegment;

        private string _PaidLoungeNotAvailableMessage;

        /// <summary>
        /// Resolved through DependencyService and used for the localized page title and continue
        /// label.
        /// </summary>
        protected readonly IResources GoResources;

        private List<PassengerPaidLoungeJourneyViewModel> _Segments;
        #endregion

        #region Properties

        /// <summary>
        /// Zero-based position in Segments. SetCurrentJourney is passed to SetProperty as the
        /// change callback, so assigning a new index reloads the current segment, the message and
        /// the button label.
        /// </summary>
        public int SegmentIndex
        {
            get
            {
                return _SegmentIndex;
            }
            set
            {
                this.SetProperty(ref _SegmentIndex, value, SetCurrentJourney);
            }
        }

        /// <summary>
        /// The collection of PassengerPaidLoungeJourneyViewModel taken from GoAncillaryManager.PaidLoungeSegments
        /// </summary>
        public List<PassengerPaidLoungeJourneyViewModel> Segments
        {
            get => _Segments;
            // IsRoundTrip is derived from the count: an outbound and a return segment give 2, so
            // it becomes true; a single segment leaves it false.
            set => this.SetProperty(ref _Segments, value, () =>
            {
                IsRoundTrip = Segments.Count > 1;
            });
        }

        public string ContinueButtonText
        {
            get => _continueButtonText;
            set => this.SetProperty(ref _continueButtonText, value);
        }

        /// <summary>
        /// The segment that we are looking at.
        /// </summary>
        public PassengerPaidLoungeJourneyViewModel CurrentSegment
        {
            get => _currentSegment;
            set => this.SetProperty(ref _currentSegment, value);
        }

        /// <summary>
        /// Set to true once the shown segment is the last one and not reset to false in this class.
        /// It decides whether the command advances to the next page or submits the changes.
        /// </summary>
        public bool IsPaidLoungeProcessable { get; set; }

        public bool IsReturn { get; set; }

        public bool IsRoundTrip { get; set; }

        public string PaidLoungeNotAvailableMessage
        {
            get => _PaidLoungeNotAvailableMessage;
            set => SetProperty(ref _PaidLoungeNotAvailableMessage, value);
        }

        /// <summary>
        /// The command invoked when the main action button is selected by the user.
        /// </summary>
        public ICommand ProcessPaidLoungeSelectionsCommand { get; set; }

        /// <summary>
        /// The title of the current page.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Besides showing or hiding the loading dialog, this flag is what
        /// processPaidLoungeSelections checks to ignore taps while a previous run is still
        /// awaiting.
        /// </summary>
        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value, () =>
            {
                if (value)
                {
                    UserDialogsManager.Instance.ShowLoadingDialog("Loading");
                }
                else
                {
                    UserDialogsManager.Instance.HideLoadingDialog();
                }
            });
        }

        /// <summary>
        /// Our particular view for this particular ViewModel.
        /// </summary>
        public IPaidLoungePage View { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Paid Lounge View Model Constructor.
        /// </summary>
        public PaidLoungeViewModel(GoAncillaryManager ancillaryManager)
        {
            // Assigns the field its own value of -1. If the change callback runs,
            // SetCurrentJourney returns at once for a negative index, so the real index only
            // arrives through Init.
            this.SegmentIndex = this._SegmentIndex;
            GoResources = DependencyService.Get<IResources>();
            GoAncillaryManager = GoAncillaryManager.Instance;
            // Takes the manager's current list. For index 0, SetCurrentJourney sets the list up
            // again and reloads it.
            Segments = GoAncillaryManager.PaidLoungeSegments;
            Title = GoResources.GetString("PaidLoungeText");
            ProcessPaidLoungeSelectionsCommand = new Command(processPaidLoungeSelections);
        }

        /// <summary>
        /// Performs the same setup as the other constructor, reading the manager through its static
        /// Instance.
        /// </summary>
        public PaidLoungeViewModel() : base()
        {
            GoResources = DependencyService.Get<IResources>();
            GoAncillaryManager = Quabevik.MelnoRia.ViewModels.Managers.GoAncillaryManager.Instance;
            this.SegmentIndex = this._SegmentIndex;
            Segments = GoAncillaryManager.PaidLoungeSegments;
            Title = GoResources.GetString("PaidLoungeText");
            ProcessPaidLoungeSelectionsCommand = new Command(processPaidLoungeSelections);
        }

        #endregion Constructors and Destructors

        #region Methods
        /// <summary>
        /// Must be called after construction and before the command runs. The message handler and
        /// the page-advance path both use View, and the index assignment here is what loads the
        /// segment.
        /// </summary>
        public void Init(IPaidLoungePage page, int SegmentIndex)
        {
            View = page;
            this.SegmentIndex = SegmentIndex;
            SubscribeToNavigationEvents();
        }

        public void SubscribeToNavigationEvents()
        {
            // A null source means a "NavigateTo_Hub" message from any PaidLoungeViewModel fires
            // this handler. It unsubscribes before removing the page, so one subscription removes
            // the page at most once.
            MessagingCenter.Subscribe<PaidLoungeViewModel>(this, "NavigateTo_Hub", (vm) =>
            {
                MessagingCenter.Unsubscribe<PaidLoungeViewModel>(this, "NavigateTo_Hub");
                View.Navigation.RemovePage((Page)View);
            }, null);
        }

        public void UnsubscribeToNavigationEvents()
        {
        }

        /// <summary>
        /// Sets up and assigns the current Segment based on the current Segment Index.
        /// </summary>
        protected void SetCurrentJourney()
        {
            if (SegmentIndex < 0)
                return;

            // Only the first segment's page rebuilds the lounge data. The argument is true when
            // the flow is anything other than check-in. Later pages keep the list read in their
            // constructor.
            if (SegmentIndex == 0)
            {
                var ssrCheckIn = BookingManager.Instance.Flow != BookingManager.Flows.CheckIn;
                GoAncillaryManager.SetUpPaidLounge(ssrCheckIn);
                Segments = GoAncillaryManager.PaidLoungeSegments;
            }
            // An index past the end leaves CurrentSegment as it was, which is null for a fresh
            // view model.
            if (SegmentIndex < Segments.Count)
                CurrentSegment = Segments[SegmentIndex];

            // With two segments, index 1 matches the last element and marks the page as
            // processable, while index 0 does not. With an empty list and a null CurrentSegment,
            // null equals the LastOrDefault null, so it is also marked processable.
            if (CurrentSegment == Segments.LastOrDefault())
            {
                IsPaidLoungeProcessable = true;
            }

            // Both calls below read CurrentSegment and IsPaidLoungeProcessable, so they have to
            // run after those are set.
            setPaidLoungeUnavailableMessage();

            SetContinueButtonText();
        }

        /// <summary>
        /// Resolves a fresh page instance, pushes it on the detail navigation without awaiting,
        /// then initialises its view model with the next index. Any exception is only reported to
        /// App Center, and the caller still removes the current page.
        /// </summary>
        private void launchReturnPaidLoungePage()
        {
            try
            {
                var page = DependencyService.Get<IPaidLoungePage>(DependencyFetchTarget.NewInstance);
                (Application.Current.MainPage as MasterDetailPage).Detail.Navigation.PushAsync((Page)page);
                var viewModel = (page.BindingContext as IPaidLoungeViewModel);
                viewModel.Init(page, SegmentIndex + 1);
            }
            catch (System.Exception ex)
            {
                MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
            }
        }


        private void setPaidLoungeUnavailableMessage()
        {
            // A null segment, an unknown IATA code or a missing manager each give an empty display
            // name instead of throwing.
            var arrivalStation = DatabaseManager.Instance?.GetStationByIATACode(CurrentSegment?.ArrivalStation)?.DisplayName ?? string.Empty;
            var departureStation = DatabaseManager.Instance?.GetStationByIATACode(CurrentSegment?.DepartureStation)?.DisplayName ?? string.Empty;

            // The departure name is passed as the first format argument and the arrival name as
            // the second.
            PaidLoungeNotAvailableMessage = string.Format(AppResources.PaidLoungeNotAvailableText, departureStation, arrivalStation);
        }

        private async void processPaidLoungeSelections()
        {
            if (IsBusy)
                return;

            try
            {
                IsBusy = true;
                // Not yet on the last segment: hand off to the next page and drop this one. It
                // unsubscribes first so a later hub message cannot try to remove an already
                // removed page.
                if (SegmentIndex < Segments.Count && !IsPaidLoungeProcessable)
                {
                    launchReturnPaidLoungePage();
                    MessagingCenter.Unsubscribe<PaidLoungeViewModel>(this, "NavigateTo_Hub");
                    View.Navigation.RemovePage((Page)View);
                    return;
                }
                // Removals go out before sales. The sell list is built only after a successful
                // removal has cleared the removed lists.
                var PaidLoungeToRemove = getPaidLoungeToRemove();

                // An empty list counts as success without calling the service.
                var removeSuccessful = PaidLoungeToRemove.Any() ? await removePaidLounge(PaidLoungeToRemove) : true;

                var PaidLoungeToSell = getPaidLoungeToSell();
                var sellSuccessful = PaidLoungeToSell.Any() ? await sellPaidLounge(PaidLoungeToSell) : true;

                // The booking is fetched again when at least one step succeeded and something was
                // actually sent. For example, nothing removed and two keys sold gives true and
                // true, so the booking is retrieved and the manager is updated.
                if (removeSuccessful || sellSuccessful)
                {
                    if (PaidLoungeToSell.Any() || PaidLoungeToRemove.Any())
                    {
                        var retrieveBookingResult = await BookingService.Instance.RetrieveInStateBooking();
                        if (retrieveBookingResult.DidSucceed)
                        {
                            GoAncillaryManager.UpdateAddedPaidLounge(SsrBoughtFrom.NewBooking);
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(retrieveBookingResult));
                        }
                    }
                }

                // The page moves on to the hub only from the last segment and only when both steps
                // succeeded. Otherwise it stays open with the error toast shown.
                if (IsPaidLoungeProcessable && removeSuccessful && sellSuccessful)
                {
                    MessagingCenterWrapper.SendOnMainThread<PaidLoungeViewModel>(this, "NavigateTo_Hub");
                }
            }
            finally
            {
                // Hides the loading dialog even when a step throws.
                IsBusy = false;
            }
        }


        /// <summary>
        /// Flattens the SsrKey of every removed entry across all segments and passengers, keeping
        /// duplicates.
        /// </summary>
        private List<string> getPaidLoungeToRemove()
        {
            var PaidLoungeToRemove = new List<string>();
            foreach (var segment in Segments)
            {
                foreach (var PaidLounge in segment.PassengerPaidLounge)
                {
                    PaidLoungeToRemove.AddRange(PaidLounge.RemovedPaidLounge.Select(x => x.SsrKey));
                }
            }
            return PaidLoungeToRemove;
        }

        private async System.Threading.Tasks.Task<bool> removePaidLounge(List<string> PaidLoungeToRemove)
        {
            var deletionResult = PaidLoungeToRemove.Any() ? await SSRService.Instance.DeleteSsrs(PaidLoungeToRemove) : new Result() { DidSucceed = true };

            if (deletionResult.DidSucceed)
            {
                // Only the removed lists are cleared, so a retry will not delete them again, while
                // the selections are kept for the sell step.
                clearPaidLounge(false, true, false);
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(deletionResult));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a map from SSR key to the selected count for every selection across all segments
        /// and passengers.
        /// </summary>
        private Dictionary<string, int> getPaidLoungeToSell()
        {
            var PaidLoungeToSell = new Dictionary<string, int>();
            foreach (var segment in Segments)
            {
                foreach (var PaidLounge in segment.PassengerPaidLounge)
                {
                    foreach (var selectedPaidLounge in PaidLounge.SelectedPaidLounge)
                    {
                        // Outside check-in every selection is sold. In check-in, a selection whose
                        // SsrKey is already among the SSRs purchased at retrieval is skipped.
                        if (BookingManager.Instance.Flow != BookingManager.Flows.CheckIn || !BookingRetrievalManager.Instance.RetrievedPurchasedSSRS.Exists(o => o.SsrKey == selectedPaidLounge.SsrKey))
                        {
                            var passengerKeys = GetSegmentSsrKeysByPassenger(PaidLounge.PassengerKey, segment.SegmentKey, selectedPaidLounge.SsrCode, true);

                            // Dictionary.Add throws on a key that is already present. The catch
                            // logs the error and skips the remaining keys of that selection, while
                            // keys added before it stay. For example, with keys K1 and K2 where K1
                            // is already present, neither K1 nor K2 is added.
                            try {
                                foreach (var passengerKey in passengerKeys)
                                {
                                    PaidLoungeToSell.Add(passengerKey,selectedPaidLounge.SelectedCount);
                                }
                            }
                            catch (System.Exception ex)
                            {
                                MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
                            }
                        }
                    }
                }
            }
            return PaidLoungeToSell;
        }

        /// <summary>
        /// Finds the segment in the booking's check-in journeys whose SellKey equals SegmentKey.
        /// Null journeys or no match return an empty list.
        /// </summary>
        public virtual List<string> GetSegmentSsrKeysByPassenger(
            string passengerKey,
            string SegmentKey,
            string ssrCode,
            bool isSell = true,
            int count = 0
        )
        {
            var keys = new List<string>();
            var segment = BookingManager.Instance.BookingDetail.CheckInJourneys
               ?.SelectMany(x => x.Journey.Segments.Items)
               ?.FirstOrDefault(x => x.SellKey == SegmentKey);

            if (segment == null) return keys;

            // Selling reads the keys from SSR availability. Otherwise the booked SSRs are used up
            // to count, and the default count of 0 yields an empty list.
            keys = isSell ?
                getSegmentSsrKeysByPassenger(segment, ssrCode, passengerKey, AncillaryManager.Instance.SsrAvailability) :
                getSegmentSsrKeysByPassenger(segment, ssrCode, passengerKey, count);
            return keys;
        }

        /// <summary>
        /// Uses the first availability group whose origin, destination and segment key all match
        /// the segment. It keeps the entries for this passenger and SSR code and returns their
        /// keys.
        /// </summary>
        private List<string> getSegmentSsrKeysByPassenger(
           Segment segment,
           string ssrCode,
           string passengerKey,
           SsrAvailability ssrAvailability)
        {
            var keys = new List<string>();

            try
            {
                if (segment == null ||
                   string.IsNullOrEmpty(ssrCode) ||
                   ssrAvailability?.SegmentSsrs == null)
                {
                    return keys;
                }

                var segmentMappedSsrs = ssrAvailability
                                           .SegmentSsrs
                                           .FirstOrDefault(x => x.SegmentDetails.Origin == segment.Origin &&
                                                                x.SegmentDetails.Destination == segment.Destination &&
                                                                x.SegmentKey == segment.SellKey)?
                                           .Ssrs
                                           ?.SelectMany(x => x.PassengersAvailability)
                                           .Where(x => x.Value.PassengerKey == passengerKey &&
                                                       x.Value.SsrCode == ssrCode);
                if (segmentMappedSsrs != null)
                {
                    foreach (var kvp in segmentMappedSsrs)
                    {
                        keys.Add(kvp.Value.SsrKey);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // After an exception is logged, any keys gathered before the failure are still
                // returned.
                MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
            }

            return keys;
        }

        /// <summary>
        /// Takes this passenger's booked SSRs with the given code, reverses them and keeps the
        /// first count entries, adding each key as many times as its Count. For example, with
        /// entries A(1), B(1), C(2) and count 2, the result is C, C, B.
        /// </summary>
        private List<string> getSegmentSsrKeysByPassenger(
        Segment segment,
        string ssrCode,
        string passengerKey,
        int count)
        {
            var keys = new List<string>();

            try
            {
                if (segment == null || string.IsNullOrEmpty(ssrCode) || count <= 0)
                {
                    return keys;
                }

                var segmentMappedSsrs = segment.PassengerSegments
                                           ?.FirstOrDefault(x => x.PassengerKey == passengerKey)?.Ssrs?.Where(o => o.SsrCode == ssrCode)?.Reverse()?.Take(count);
                if (segmentMappedSsrs != null)
                {
                    foreach (var segmentMappedSsr in segmentMappedSsrs)
                    {
                        for (int i = 0; i < segmentMappedSsr.Count; i++)
                            keys.Add(segmentMappedSsr.SsrKey);
                    }
                }
            }
            catch (System.Exception ex)
            {
                MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
            }

            return keys;
        }

        /// <summary>
        /// A successful sale clears only the selected lists, so the same selections are not sold
        /// twice.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> sellPaidLounge(Dictionary<string, int> PaidLoungeToSell)
        {
            var sellResult = PaidLoungeToSell.Any() ? await SSRService.Instance.SellSsrsByKey(PaidLoungeToSell, false, false) : new Result() { DidSucceed = true };

            if (sellResult.DidSucceed)
            {
                clearPaidLounge(false, false, true);
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(sellResult));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each flag picks which list is emptied on every passenger of every segment. A null or
        /// empty segment list does nothing.
        /// </summary>
        private void clearPaidLounge(bool addedPaidLounge, bool removedPaidLounge, bool selectedPaidLounge)
        {
            if (Segments == null || !Segments.Any())
            {
                return;
            }

            foreach (var segment in Segments)
            {
                foreach (var PaidLounge in segment.PassengerPaidLounge)
                {
                    if (addedPaidLounge)
                    {
                        PaidLounge.AddedPaidLoungeSections.Clear();
                    }

                    if (removedPaidLounge)
                    {
                        PaidLounge.RemovedPaidLounge.Clear();
                    }

                    if (selectedPaidLounge)
                    {
                        PaidLounge.SelectedPaidLounge.Clear();
                    }
                }
            }
        }


        /// <summary>
        /// Uses the same condition as the command, so the label matches what the button will do:
        /// advance to the next flight or continue.
        /// </summary>
        protected void SetContinueButtonText()
        {
            if (SegmentIndex < Segments.Count && !IsPaidLoungeProcessable)
            {
                ContinueButtonText = "Next Flight Options";
            }
            else
            {
                ContinueButtonText = GoResources.GetString("ContinueText");
            }

            if (CurrentSegment != null)
            {
                // Replaces the localized title set in the constructor with the segment's station
                // codes, in the form "Lounge (departure - arrival)".
                Title = "Lounge (" + CurrentSegment.DepartureStation + " - " + CurrentSegment.ArrivalStation + ")";
            }
        }
        #endregion

        #region Interface Navigation Implementation

        /// <summary>
        /// The Prism navigation callbacks do nothing here. The page is set up through Init(page,
        /// index) instead.
        /// </summary>
        public void OnNavigatedFrom(NavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(NavigationParameters parameters)
        {
        }


        public void OnNavigatingTo(NavigationParameters parameters)
        {
        }

        #endregion

        /// <summary>
        /// Does nothing. Loading happens only through the overload that takes a page and an index.
        /// </summary>
        public void Init()
        {
        }
    }

}

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    using global::MelnoRia.Services.DllCode.MobileViewModels.Models;
    using Prism.Mvvm;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Bindable holder for one journey's stations, key and the passengers' cancel protect entries.
    /// </summary>
    public class PassengerCancelProtectJourneyViewModel : BindableBase
    {
        /// <summary>
        /// Arrival Station
        /// </summary>
        public string ArrivalStation { get; set; }

        /// <summary>
        /// Departure Station
        /// </summary>
        public string DepartureStation { get; set; }

        bool HasCancelProtect { get; set; }

        private ObservableCollection<PassengerCancelProtectViewModel> _passengerCancelProtect;

        /// <summary>
        /// Collection of Passengers with the PassengerCancelProtect Information.
        /// </summary>
        public ObservableCollection<PassengerCancelProtectViewModel> PassengerCancelProtect
        {
            get => _passengerCancelProtect;
            set => SetProperty(ref _passengerCancelProtect, value);
        }

        public string JourneyKey { get; set; }

        private int _availableCancelProtect;

        /// <summary>
        /// Each assignment also recomputes HasAvailableCancelProtect: 0 or a negative value gives
        /// false, and 3 gives true.
        /// </summary>
        public int AvailableCancelProtect
        {
            get => _availableCancelProtect;
            set
            {
                SetProperty(ref _availableCancelProtect, value);
                HasAvailableCancelProtect = (value > 0);
            }
        }

        private bool _hasAvailableCancelProtect;

        public bool HasAvailableCancelProtect
        {
            get => _hasAvailableCancelProtect;
            set => SetProperty(ref _hasAvailableCancelProtect, value);
        }

        /// <summary>
        /// Starts with an empty collection so bindings see no null until the collection is
        /// replaced.
        /// </summary>
        public PassengerCancelProtectJourneyViewModel()
        {
            PassengerCancelProtect = new ObservableCollection<PassengerCancelProtectViewModel>();
        }

    }
}

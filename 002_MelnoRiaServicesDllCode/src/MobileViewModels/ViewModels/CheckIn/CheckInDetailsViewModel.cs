/*
 * Drives the check-in details screen for one journey of the booking. Loading a journey clears the
 * shared CheckInManager, records the journey and its position among BookingDetail.CheckInJourneys,
 * and builds one passenger component and view model for each passenger in that journey's check-in
 * requirements. The view and this view model then subscribe to MessagingCenter messages, so
 * travel-document and passenger changes switch the main button between check-in and
 * check-in-later. The button's command either pops back when check-in is not possible, or fetches
 * SSRs and cabin-upgrade availability and then pushes the security page or the hub page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn {
    public class CheckInDetailsViewModel : BaseViewModel, ICheckInDetailsViewModel {
        private Journey _journey;
        /// <summary>
        /// Mirrored into CheckInManager.Instance.JourneyIndex by the setter; holds -1 when the
        /// journey is not among the check-in journeys.
        /// </summary>
        private int journeyIndex;
        private string _SolConditionCheck;
        private ICommand _proceedToHubPageCommand;

        private readonly IErrorMessageService _errorMessageService;

        public virtual Journey Journey {
            get => _journey;
            set => SetObservableProperty(ref _journey, value);
        }

        public string SolConditionCheck {
            get => _SolConditionCheck;
            set => SetObservableProperty(ref _SolConditionCheck, value);
        }

        public virtual int JourneyIndex {
            get => journeyIndex;
            set {
                SetObservableProperty(ref journeyIndex, value);
                // Copying the value into the shared manager lets CheckInHubViewModel read the same
                // index back through GetJourneyIndex.
                CheckInManager.Instance.JourneyIndex = journeyIndex;
            }
        }

        /// <summary>
        /// True only when CheckInManager holds at least one passenger key and its list of
        /// passengers without a document is empty, e.g. 2 keys and 0 without a document gives true,
        /// while 2 keys and 1 without a document gives false.
        /// </summary>
        public virtual bool CanCheckin =>
            CheckInManager.Instance.PassengerKeys.Count > 0 &&
            CheckInManager.Instance.PassengersWithoutDocument.Count < 1;

        public virtual ICheckInDetailsPage View { get; set; }

        public virtual ICommand ProceedToHubPageCommand {
            get => _proceedToHubPageCommand;
            set => SetObservableProperty(ref _proceedToHubPageCommand, value);
        }

        /// <summary>
        /// Recomputed on every read from CheckInPassengerVmList, so it is false while the list is
        /// empty.
        /// </summary>
        public bool HasRestrictedPassenger => CheckInPassengerVmList.Any(x => x.HasRestrictions);

        public IList<ICheckInPassengerViewModel> CheckInPassengerVmList { get; set; } =
            new List<ICheckInPassengerViewModel>();

        // Requires initialization by PopulatePassengerList after call to loadJourney
        // This is mostly used for binding context during design-time preview

        public CheckInDetailsViewModel() : base(false, false) {
            // Resolved here so that both constructors have it; ProceedToHubPage uses it to build
            // the error toast.
            _errorMessageService = IOCHelper.Instance.Resolve<IErrorMessageService>();
        }

        public CheckInDetailsViewModel(Journey journey, int journeyIndex) : this() {
            // Any exception from loading is swallowed, so a failure partway leaves whatever state
            // was already set, such as a cleared CheckInManager.
            try {
                loadJourney(journey);
            }
            catch {
                // ignored
            }
        }

        private void loadJourney(Journey journey) {
            // Clear previous journey (if we are going back and forth between Journeys) - To avoid retaining previous selections
            CheckInManager.Instance.Clear();

            // Derive and store journeyIndex here since we made it nullable - ensure it holds the valid value
            var index = DetermineJourneyIndex(journey);

            Title = AppResources.LblCheckIn;
            Journey = journey;
            JourneyIndex = index;
            CheckInManager.Instance.Journey = journey;
            // The flow is set to CheckIn here and again in ProceedToHubPage just before
            // navigating.
            BookingManager.Instance.Flow = BookingManager.Flows.CheckIn;

            // View must already be assigned, because loading subscribes it and adds passenger
            // components to its list; a null View throws here and the passenger list is never
            // built.
            View.SubscribeToEvents();
            SubscribeToEvents();

            // Runs last, after the manager holds the journey and index that the passenger view
            // models may read.
            PopulatePassengerList(journey);
        }

        /// <summary>
        /// Determines the journey index (to be used by CheckInManager)
        /// </summary>
        public virtual int DetermineJourneyIndex(Journey journey) {
            // Journeys are matched by SellKey and the first match wins, e.g. check-in journeys [A,
            // B] with journey B gives 1; no match gives -1.
            var journeys = BookingManager.Instance.BookingDetail.CheckInJourneys;
            for (var i = 0; i < journeys.Count; i++) {
                if (journeys[i].Journey.SellKey == journey.SellKey) {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Called upon BindingContext clone from DesignTimeCheckInDetail.cs
        /// </summary>
        public virtual void PopulatePassengerList(Journey journey) {
            // Returns without adding anything when there is no requirements dictionary, no entry
            // for the sell key, or no passengers in that entry.
            var dict = BookingManager.Instance?.CheckinRequirements;
            if (dict == null) {
                return;
            }

            dict.TryGetValue(journey.SellKey, out var req);
            if (req?.Passengers == null) {
                return;
            }

            // Checked-in status and the international flag both come from the first segment of the
            // matching check-in journey; a null anywhere along the chain gives false.
            foreach (var pass in req.Passengers) {
                // Passenger details
                var passengerKey = pass.Key;
                // CheckIn identifier                
                var isCheckedIn = BookingManager.Instance?.BookingDetail?.CheckInJourneys
                                      ?.Find(j => j.Journey.SellKey == journey.SellKey)?.Journey?.Segments?.Items
                                      ?.FirstOrDefault()?.PassengerSegments
                                      ?.Find(p => p.PassengerKey == passengerKey)?.LiftStatus ==
                                  LiftStatus.CheckedIn;
                // Dox status
                var isTravelDocRequired = BookingManager.Instance?.BookingDetail?.CheckInJourneys
                    ?.Find(j => j.Journey.SellKey == journey.SellKey)?.Journey?.Segments?.Items?.FirstOrDefault()
                    ?.International;
                var component = DependencyService.Get<ICheckInPassengerComponent>(DependencyFetchTarget.NewInstance);
                var vm = DependencyService.Get<ICheckInPassengerViewModel>(DependencyFetchTarget.NewInstance);
                vm.IsCheckedIn = isCheckedIn;
                vm.PassengerKey = passengerKey;
                // A null International value is treated as false.
                vm.IsTravelDocRequired = isTravelDocRequired ?? default;
                // The passenger counts as having a restricted SSR when either the required or the
                // invalid SSR list has at least one item.
                vm.HasRestrictedSsr = pass.Value?.RequiredSsrs != null && pass.Value.RequiredSsrs.Any() ||
                                      pass.Value?.InvalidSsrs != null && pass.Value.InvalidSsrs.Any();
                // Only an explicit IsValid of false marks a restriction; a null requirement value
                // leaves it false.
                vm.HasRestrictions = pass.Value?.IsValid == false;

                // -1 is the Xamarin.Forms value meaning no explicit height request, so the
                // component sizes to its content.
                component.HeightRequest = -1;
                component.BindingContext = vm;
                // Each call appends, so calling this again for the same view without clearing adds
                // the passengers a second time to both the view and CheckInPassengerVmList.
                View.PassengerList.Children.Add((Xamarin.Forms.View) component);
                CheckInPassengerVmList.Add(vm);
            }
        }


        public virtual void UpdateCheckInDetailsButton() {
            // The text and the CommandParameter are both taken from CanCheckin, so the command
            // receives the same decision that the label shows.
            View.CheckInDetailsButton.Text =
                CanCheckin ? AppResources.BtnCheckInBig : AppResources.BtnCheckInLaterBig;
            View.CheckInDetailsButton.CommandParameter = CanCheckin;
        }

        public virtual object LookupPassengerByPaxKey(string paxKey) {
            // Returns null when no passenger has that key.
            return BookingManager.Instance.PassengersModel.Passengers.FirstOrDefault(p => p.PassengerKey.Equals(paxKey));
        }

        /// <summary>
        /// Subscribes to the events that update UpdateCheckInDetailsButton
        /// </summary>
        public virtual void SubscribeToEvents() {
            // Both subscriptions are keyed on this instance and the message name, and
            // UnSubscribeToEvents removes exactly these two.
            MessagingCenter.Subscribe<TravelDocumentViewModel>(this, "Travel_Document_Added", args => {
                UpdateCheckInDetailsButton();
            });
            MessagingCenter.Subscribe<CheckInPassengerViewModel>(this, "Update_Check_In_Details_Button", comp => {
                UpdateCheckInDetailsButton();
            });
        }

        public virtual void UnSubscribeToEvents() {
            MessagingCenter.Unsubscribe<TravelDocumentViewModel>(this, "Travel_Document_Added");
            MessagingCenter.Unsubscribe<CheckInPassengerViewModel>(this, "Update_Check_In_Details_Button");
        }

        /// <summary>
        /// Method is a stud that only calls the other loadJourney
        /// Done to remove compilation dependency on Models as mobile project does not expose it
        /// </summary>
        public virtual void LoadJourney(object journey) {
            loadJourney((Journey) journey);
        }

        public virtual async void ProceedToHubPage() {
            if (CanCheckin) {
                // IsBusy is cleared after both fetches finish, which run one after the other,
                // before their results are checked.
                IsBusy = true;

                var ssrResult = await SSRService.Instance.FetchAllSSRS();
                var cabinUpgradeResult = await CabinUpgradeService.Instance.FetchCabinUpgradeAvailability();
                IsBusy = false;

                if (!ssrResult.DidSucceed || !cabinUpgradeResult.DidSucceed) {
                    ToastManager.Instance.ShowToast(
                        Toast.GenerateStandardErrorToast(_errorMessageService.GetMessageAsResult(ssrResult)));
                    return;
                } else {
                    BookingManager.Instance.Flow = BookingManager.Flows.CheckIn;

                    var hubPage = DependencyService.Get<IHubPage>(DependencyFetchTarget.NewInstance);
                    var hubViewModel = hubPage?.BindingContext as IHubViewModel;

                    var securityPage = DependencyService.Get<ISecurityPage>(DependencyFetchTarget.NewInstance);

                    // Only the journey being checked in (at JourneyIndex) decides SolConditionCheck,
                    // by its last segment, since each iteration overwrites it; FirstOrDefault on
                    // fares throws if a segment has none.
                    foreach (var journey in BookingManager.Instance.BookingDetail.CheckInJourneys.Where((j, i) => i == JourneyIndex)) {
                        foreach (var segment in journey.Journey.Segments.Items) {
                            SolConditionCheck = segment.Fares.Items.FirstOrDefault().ProductClass;
                        }
                    }

                    // The hub page only receives the journey when its binding context is an
                    // IHubViewModel.
                    if (hubViewModel != null) {
                        hubViewModel.Journey = Journey;
                    }
                    
                    // A product class of SL or SD sends the user to the security page first; any
                    // other value, including null, goes to the hub page.
                    if (SolConditionCheck == "SL" || SolConditionCheck == "SD") {
                        await View.Navigation.PushSingleAsync((ContentPage) securityPage);
                    } else {
                        await View.Navigation.PushSingleAsync((Page) hubPage);
                    }
                }
            } else {
                // When check-in is not possible, the detail stack of the main MasterDetailPage is
                // popped; the cast throws if MainPage is any other page type.
                await ((MasterDetailPage) Application.Current.MainPage).Detail.Navigation.PopAsync();
            }
        }

        public override void Init() {
            base.Init();

            // The command exists only after Init runs, so ProceedToHubPageCommand is null before
            // that.
            ProceedToHubPageCommand = new Command(ProceedToHubPage);
        }
    }
}

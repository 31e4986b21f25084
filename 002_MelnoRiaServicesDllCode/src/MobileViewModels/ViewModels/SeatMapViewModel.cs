/*
 * Shows and edits the seats of one segment of one journey, and on continue deletes and sells seats
 * through SeatMapService. The constructor blocks until the passengers' seats are loaded, picks the
 * seat map whose segment sell key matches, and builds one compartment view model of seat view
 * models per compartment. Seat taps come back through the compartments' SeatChanged events and
 * update AssignedSeats and the shared AncillaryManager lists: UnassignedSeats holds seats to
 * delete and SelectedSeats holds seats to sell. ProcessSeatSelections then moves to the next
 * segment, fetches the return journey's seat maps, or refreshes the price summary and sends
 * "NavigateTo_Hub". SeatMapPage must be set before the UI methods run, because they write straight
 * into its controls, and Init must run before ProcessSeatSelectionsCommand exists.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.Manage;
using MelnoRia.Services.DllCode.ViewAbstractions.Utilities;
using Xamarin.Forms;
using Segment = MelnoRia.Services.DllCode.MobileViewModels.Models.Segment;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
	/// <summary>
	/// View model behind one seat map page. State is spread between its own fields and the
	/// BookingManager and AncillaryManager singletons, which outlive the page and carry selections
	/// from one segment to the next.
	/// </summary>
	public class SeatMapViewModel : BaseViewModel, ISeatMapViewModel
    {
        /// <summary>
        /// Seat entries for all passengers and all segments. An entry belongs to a segment through
        /// its departure and arrival stations. An entry whose seat is unselected stays in the list
        /// with an empty unit key and designator (see clearAssignedSeat) instead of being removed.
        /// </summary>
        private List<PassengerSeat> _assignedSeats;
        private List<Passenger> _contextPassengers;
        private SeatMap _seatMap;
        private int _segmentIndex;
        /// <summary>
        /// Starts at 0, so the constructor selects the first context passenger.
        /// </summary>
        private int _selectedPaxIndex;
        private string _selectedPaxKey;
        private Passenger _selectePassenger;
        private string _continueButtonText;
        /// <summary>
        /// Toggled by ShowFeesPanel so that the same tap either opens or closes the fees panel.
        /// </summary>
        private bool _isFeesPanelShown;
        /// <summary>
        /// Stops "Confirm_Seats" from being subscribed twice. It is only set or cleared in the
        /// Manage and CheckIn flows.
        /// </summary>
        private bool _isSubscribedToSeatNavigationEvents;
        private int _journeyIndex;
        private MobileViewModels.Models.Journey _journeySeatAssignment;
        /// <summary>
        /// Kept after opening so that the next ShowFeesPanel call can fade this same panel out.
        /// </summary>
        private StackLayout _seatFeesPanel;
        private List<ICompartmentViewModel> _compartmentViewModels;

        public virtual Command<object> SeatSelectionCommand { get; set; }
        public virtual int JourneyIndex { get => _journeyIndex; set => _journeyIndex = value; }
        /// <summary>
        /// Looks the journey up by position in CheckInJourneys, while the constructor looks it up
        /// by matching BookingManager.JourneySellKeys[JourneyIndex]. Null when CheckInJourneys or
        /// its entry is null.
        /// </summary>
        public virtual string JourneyKey => BookingManager.Instance.BookingDetail.CheckInJourneys?[JourneyIndex]?.Journey.SellKey;
        public virtual int SegmentIndex
        {
            get => _segmentIndex;
            set => SetObservableProperty(ref _segmentIndex, value);
        }

        public virtual List<ICompartmentViewModel> CompartmentViewModels { get => _compartmentViewModels; set => SetObservableProperty(ref _compartmentViewModels, value); }
        public virtual string Aircraft { get; set; }
        public virtual string SelectedPaxKey
        {
            get => _selectedPaxKey;
            set
            {
                // The key is stored first because determineSelectedPax reads SelectedPaxKey. The
                // passenger is then recomputed, with its seat groups, and the key is broadcast on
                // the main thread as "Seat_Map_Pax_Changed".
                SetObservableProperty(ref _selectedPaxKey, value);
                SelectedPassenger = determineSelectedPax();
                MessagingCenterWrapper.SendOnMainThread(new Message { Object = SelectedPaxKey }, "Seat_Map_Pax_Changed");
            }
        }

        public virtual string ContinueButtonText { get => _continueButtonText; set => SetObservableProperty(ref _continueButtonText, value); }
        /// <summary>
        /// The additionalCode callback is empty, so only the stored value and its change
        /// notification matter.
        /// </summary>
        public virtual MobileViewModels.Models.Journey JourneySeatAssignment { get => _journeySeatAssignment; set => SetObservableProperty(ref _journeySeatAssignment, value, additionalCode: () => { }); }
        public virtual SeatMap SeatMapDetails { get => _seatMap; set => SetObservableProperty(ref _seatMap, value); }
        public virtual List<PassengerSeat> AssignedSeats { get => _assignedSeats; set => SetObservableProperty(ref _assignedSeats, value); }
        public virtual List<Passenger> ContextPassengers { get => _contextPassengers; set => SetObservableProperty(ref _contextPassengers, value); }
        public virtual Passenger SelectedPassenger { get => _selectePassenger; set => SetObservableProperty(ref _selectePassenger, value); }
        public virtual int SelectedPaxIndex
        {
            get => _selectedPaxIndex;
            // Changing the index also sets SelectedPaxKey, which cascades into SelectedPassenger
            // and the pax-changed message. The value must be a valid index into ContextPassengers.
            set => SetObservableProperty(ref _selectedPaxIndex, value, additionalCode: () =>
            {
                SelectedPaxKey = ContextPassengers[value].PassengerKey;
            });
        }
        public virtual ICommand ProcessSeatSelectionsCommand { get; set; }
        public virtual ISeatMapPage SeatMapPage { get; set; }
        /// <summary>
        /// Takes the compartments of the first deck in the dictionary's enumeration order. Null
        /// when the seat map, its detail or its decks are null, because the null-conditional chain
        /// stops there.
        /// </summary>
        public virtual Dictionary<string, Compartment> Compartments => SeatMapDetails?.SeatMapDetail?.Decks?.FirstOrDefault().Value.compartments;

        /// <summary>
        /// Construction order matters: the journey and segment come first, then the seats are
        /// loaded, then the seat map is found, then the passenger is selected, and only then are
        /// the compartments built from all of these.
        /// </summary>
        public SeatMapViewModel(int journeyIndex, int segmentIndex) : base(false, false)
        {
            JourneyIndex = journeyIndex;
            // Finds the check-in journey whose sell key equals the sell key at JourneyIndex. The
            // segment lookups below all index into this journey's segments.
            JourneySeatAssignment = BookingManager.Instance.BookingDetail.CheckInJourneys.FirstOrDefault(s => s.Journey.SellKey == BookingManager.Instance.JourneySellKeys[JourneyIndex]).Journey;
            SegmentIndex = segmentIndex;
            CompartmentViewModels = new List<ICompartmentViewModel>();
            // Waits on a thread-pool task so that AssignedSeats is filled before
            // BuildCompartmentViewModels, which marks already-seated units from it.
            Task.Run(async () => AssignedSeats = await RetrievePassengerSeatsInState()).Wait();
            // Uses the first seat map whose segment sell key matches the current segment. If none
            // matches, SeatMapDetails stays null.
            foreach (var seatMap in AncillaryManager.Instance.SeatMaps)
            {
                if (seatMap.SegmentSellKey == JourneySeatAssignment.Segments.Items[SegmentIndex].SellKey)
                {
                    SeatMapDetails = seatMap;
                    break;
                }
            }
            // ContextPassengers is the same list object as PassengersModel.Passengers, not a copy.
            ContextPassengers = BookingManager.Instance.PassengersModel.Passengers;
            // SelectedPaxIndex is still 0 here, so this selects the first passenger. Through the
            // setter, it also loads that passenger's seat groups and sends the pax-changed
            // message.
            SelectedPaxKey = ContextPassengers[SelectedPaxIndex].PassengerKey;
            Aircraft = SeatMapDetails?.SeatMapDetail?.Name;
            // Depends on JourneyIndex, SegmentIndex and JourneySeatAssignment, which are all set
            // above.
            ContinueButtonText = DetermineNextButtonText();
            // For example, origin "AAA" and destination "BBB" give the title "AAA to BBB".
            Title = GetTitle(JourneySeatAssignment.Segments.Items[SegmentIndex].Designator.Origin, JourneySeatAssignment.Segments.Items[SegmentIndex].Designator.Destination);
            // Runs last because BuildSeatViewModel copies the SelectedPaxKey set above into every
            // seat view model.
            BuildCompartmentViewModels(BookingManager.Instance.PassengersModel.Passengers);
        }

        public override void Init()
        {
            // ProcessSeatSelectionsCommand stays null until Init has run.
            ProcessSeatSelectionsCommand = new Command(ProcessSeatSelections);
        }

        /// <summary>
        /// Removes the messaging subscriptions, then cleans up every seat view model in every
        /// compartment.
        /// </summary>
        public override void OnCleanUp()
        {
            base.OnCleanUp();
            Unsubscribe();
            foreach (var compartment in CompartmentViewModels)
            {
                foreach (var seatViewModel in compartment.SeatViewModels)
                {
                    seatViewModel.OnCleanUp();
                }
            }
        }

        /// <summary>
        /// For each compartment, attaches a handler that first asks every other compartment to
        /// reset its selection for that seat and initials, then records the change. Each call adds
        /// one more handler per compartment, and SeatMapPageAppearing calls this method every time
        /// the page appears.
        /// </summary>
        public virtual void Subscribe()
        {
            foreach (ICompartmentViewModel compartment in CompartmentViewModels)
            {
                compartment.SeatChanged += (sender, e) =>
                {
                    foreach (ICompartmentViewModel otherCompartment in CompartmentViewModels)
                    {
                        // The compartment that raised the event is skipped, because it already
                        // holds the new selection.
                        if (otherCompartment != compartment)
                        {
                            otherCompartment.ResetSelectedSeats(e.SeatViewModel, e.Initials);
                        }
                    }
                    handleSeatChangeEvent(e.SeatViewModel, e.Event);
                };
            }
        }

        /// <summary>
        /// Keeps AssignedSeats and AncillaryManager.UnassignedSeats in step with one tap on a seat.
        /// The seat is cast to the concrete SeatViewModel to reach its unit and its blocked and
        /// restricted flags.
        /// </summary>
        private void handleSeatChangeEvent(ISeatViewModel seatViewModel, SeatEvents seatEvent)
        {
            var svm = seatViewModel as SeatViewModel;
            var selectedSegment = JourneySeatAssignment.Segments.Items[SegmentIndex];
            // A blocked or restricted seat is deselected again, and no list is touched.
            if (svm.IsBlocked || svm.IsRestricted)
            {
                svm.IsSelected = false;
                return;
            }

            switch (seatEvent)
            {
                case SeatEvents.Selected:
                    { 
                        // The new entry is for the passenger stored on the seat view model, on the
                        // current segment's stations.
                        var selectedAssignedSeat = new PassengerSeat
                        {
                            UnitDesignator = svm.Unit.designator,
                            UnitKey = svm.Unit.key,
                            PassengerKey = svm.CurrentPassengerKey,
                            ArrivalStation = selectedSegment.ArrivalStation,
                            DepartureStation = selectedSegment.DepartureStation
                        };

                        // If this passenger already holds a seat on this segment, that seat is
                        // being replaced. For example: the passenger booked 12A earlier and now
                        // taps 14C. The 12A entry is dropped, 12A is queued in UnassignedSeats for
                        // deletion, and 14C is added.
                        var recentlyAssignedPaxSeat = AssignedSeats.Find(a => a.PassengerKey == svm.CurrentPassengerKey && a.ArrivalStation == selectedSegment.ArrivalStation && a.DepartureStation == selectedSegment.DepartureStation);
                        if (recentlyAssignedPaxSeat != null)
                        {
                            var seats = AncillaryManager.Instance.UnassignedSeats;
                            var prevAssignedSeats = AncillaryManager.Instance.PreviouslyAssignedSeats;
                            AssignedSeats.Remove(recentlyAssignedPaxSeat);
                            // Re-selecting a seat that is queued for deletion removes it from the
                            // queue. For example, after moving from 12A to 14C, tapping 12A again
                            // takes 12A out of UnassignedSeats. 14C is not queued, because it was
                            // never previously assigned.
                            var seatToNotdeleteInUnassigned = seats.FirstOrDefault(ua => ua.UnitKey == selectedAssignedSeat.UnitKey);
                            if (seatToNotdeleteInUnassigned != null)
                            {
                                seats.Remove(seatToNotdeleteInUnassigned);
                            }

                            // The replaced seat is queued for deletion only if it was booked
                            // before this session and is not already queued.
                            if (prevAssignedSeats.Any(pas => pas.UnitKey == recentlyAssignedPaxSeat.UnitKey) && !seats.Any(x => x.UnitKey == recentlyAssignedPaxSeat?.UnitKey))
                            {
                                seats.Add(recentlyAssignedPaxSeat);
                            }
                        }

                        // List.Contains uses PassengerSeat's equality. The change notification
                        // makes OnPaxSelectorPropertyChanged refresh the picker labels.
                        if (!AssignedSeats.Contains(selectedAssignedSeat))
                        {
                            AssignedSeats.Add(selectedAssignedSeat);
                            OnPropertyChanged(nameof(AssignedSeats));
                        }
                        break;
                    }
                case SeatEvents.Unselected:
                    {
                        // The entry is found by unit designator and segment stations, not by
                        // passenger key.
                        var currentPaxSeat = AssignedSeats.Find(s => s.UnitDesignator == svm.Unit.designator && s.ArrivalStation == selectedSegment.ArrivalStation && selectedSegment.DepartureStation == s.DepartureStation);
                        // This must run before clearAssignedSeat. It needs the entry's unit key,
                        // and it queues a clone of the entry because the entry itself is blanked
                        // next.
                        checkPreviouslyAssignedSeats(selectedSegment, currentPaxSeat);
                        clearAssignedSeat(currentPaxSeat);
                        OnPropertyChanged(nameof(AssignedSeats));
                        break;
                    }
            }
        }

        /// <summary>
        /// Always allows the new seat. Subclasses may override this.
        /// </summary>
        public virtual bool IsNewSeatAllowed(SeatViewModel seatViewModel)
        {
            return true;
        }

        public virtual void Unsubscribe()
        {
            // Only removes subscriptions made with Message as the sender type.
            Xamarin.Forms.MessagingCenter.Unsubscribe<Message>(this, "Seat_Changed");
            Xamarin.Forms.MessagingCenter.Unsubscribe<Message>(this, "Seat_Map_Pax_Changed");
        }

        /// <summary>
        /// False here, so after selling on the outbound journey the return seat maps are fetched
        /// instead of returning to the hub.
        /// </summary>
        public virtual bool IsSingleJourneyMode()
        {
            return false;
        }

        /// <summary>
        /// Examples: on a two-segment journey at segment 0, the result is NextFlight. At the last
        /// outbound segment with more than one journey in the price summary, it is
        /// BtnProceedToReturnSeatMap. Otherwise it is BtnContinueBig. The journey count here comes
        /// from PriceSummary, not from CheckInJourneys.
        /// </summary>
        public virtual string DetermineNextButtonText()
        {
            if (HasAnotherSegment())
            {
                return AppResources.NextFlight;
            }
            if (JourneyIndex == 0)
            {
                if (BookingManager.Instance?.PriceSummary?.Journeys?.Count > 1)
                {
                    return AppResources.BtnProceedToReturnSeatMap;
                }
            }
            return AppResources.BtnContinueBig;
        }

        /// <summary>
        /// For example, with two segments, index 0 gives 0 &lt; 1, so true, and index 1 gives
        /// false.
        /// </summary>
        public virtual bool HasAnotherSegment()
        {
            if (SegmentIndex < JourneySeatAssignment.Segments.Items.Count - 1) return true;
            return false;
        }

        /// <summary>
        /// Runs as async void, so callers cannot await it or observe its exceptions. The outbound
        /// journey of a multi-journey check-in takes the first branch. Every other case goes
        /// through ProcessReturnOrOneWaySeatMap, which differs by always refreshing the price
        /// summary and going to the hub.
        /// </summary>
        public virtual async void ProcessSeatSelections()
        {
            IsBusy = true;
            if (JourneyIndex == 0 && BookingManager.Instance.BookingDetail.CheckInJourneys.Count > 1)
            {
                // New selections from this segment are copied into AncillaryManager.SelectedSeats
                // before any decision, so they accumulate across segments.
                addSelectedSeatsIfNotExist();
                if (HasAnotherSegment())
                {
                    // Intermediate segments only navigate. The delete and sell calls happen on the
                    // journey's last segment and cover every segment's accumulated selections.
                    await navigateToNextSeatMap(this);
                }
                else
                {
                    var aSeatIsDeleted = false;
                    // Defaults to success, so skipping the delete step still lets the sell step
                    // run.
                    var deleteSeatsResult = new Result
                    {
                        DidSucceed = true
                    };
                    // An override hook that runs before ShouldDeleteSeats, so overrides can trim
                    // UnassignedSeats before anything is deleted.
                    RefineSeatsToDelete();
                    if (ShouldDeleteSeats())
                    {
                        deleteSeatsResult = await TryDeleteSeats();
                        // aSeatIsDeleted is true only when the delete call reported success.
                        aSeatIsDeleted = deleteSeatsResult.DidSucceed;
                    }

                    if (deleteSeatsResult.DidSucceed)
                    {
                        if (ShouldSellSeats())
                        {
                            // A snapshot of the selections is taken before the sell call. It is
                            // stored in the cart for this journey only when the call succeeds.
                            var seatsAdded = AncillaryManager.Instance.SelectedSeats.Clone();

                            var sellSeatsResult = await SeatMapService.Instance.SellSeats();
                            if (sellSeatsResult.DidSucceed)
                            {
                                // Stored even when the result carries errors, because this
                                // assignment comes before the Errors check.
                                BookingManager.Instance.ShoppingCart.SeatsAdded[JourneyIndex] = seatsAdded;
                                if (sellSeatsResult.Errors == null)
                                {
                                    // For example, with three passengers, one deleted seat and two
                                    // seats sold, 2 < 3, so reassignment runs.
                                    // ProcessSeatReassignment does nothing in this class.
                                    if (aSeatIsDeleted && seatsAdded.Count < BookingManager.Instance.Passengers.Count)
                                    {
                                        await ProcessSeatReassignment();
                                    }

                                    if (IsSingleJourneyMode())
                                    {
                                        await UpdatePriceSummaryAndReturnToHub();
                                    }
                                    else
                                    {
                                        await FetchReturnSeatMaps();
                                    }

                                }
                                else
                                {
                                    // A successful call that carries errors shows only the first
                                    // error.
                                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(sellSeatsResult.Errors.FirstOrDefault()));
                                }
                            }
                            else
                            {
                                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(sellSeatsResult));
                            }
                        }
                        else
                        {
                            // Nothing is left to sell. A deletion alone may still need
                            // reassignment before the page moves on.
                            if (aSeatIsDeleted) await ProcessSeatReassignment();
                            if (IsSingleJourneyMode()) MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
                            else await FetchReturnSeatMaps();
                        }
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(deleteSeatsResult));
                    }
                    // Reset here for the last-segment path. The method resets it again at the end
                    // for every path.
                    IsBusy = false;
                }
            }
            else if (JourneyIndex == 1)
            {
                // This branch and the final else call the same method, so the return journey and
                // every other journey index behave alike.
                await ProcessReturnOrOneWaySeatMap();
            }
            else
            {
                await ProcessReturnOrOneWaySeatMap();
            }
            IsBusy = false;
        }

        /// <summary>
        /// Pushes a fresh page instance onto the current page's navigation stack. The new page is
        /// either the next segment of the same journey or segment 0 of the next journey.
        /// </summary>
        private Task navigateToNextSeatMap(ISeatMapViewModel vm)
        {
            if (vm.HasAnotherSegment())
            {
                var nextSegmentPage = DependencyService.Get<ISeatMapPage>(DependencyFetchTarget.NewInstance);
                nextSegmentPage.Init(vm.JourneyIndex, vm.SegmentIndex + 1);
                return SeatMapPage.Navigation.PushAsync(nextSegmentPage as Page);
            }
            var seatMapPage = DependencyService.Get<ISeatMapPage>(DependencyFetchTarget.NewInstance);
            seatMapPage.Init(vm.JourneyIndex + 1, 0);
            return SeatMapPage.Navigation.PushAsync(seatMapPage as Page);
        }

        /// <summary>
        /// Empty hook that subclasses may override.
        /// </summary>
        public virtual void AddMetric()
        {
        }

        /// <summary>
        /// Stacks one grid per compartment vertically, with the compartment as each grid's binding
        /// context and its SeatViewModels as the items. Only the swap into the scroll view and the
        /// IsBusy reset are dispatched to the main thread.
        /// </summary>
        public virtual void ConstructSeatMap()
        {
            var deckLayout = new StackLayout();
            deckLayout.Orientation = StackOrientation.Vertical;
            deckLayout.Spacing = 0;
            foreach (var compartment in CompartmentViewModels)
            {
                ISeatGridView seatGrid = DependencyService.Get<ISeatGridView>(DependencyFetchTarget.NewInstance);
                seatGrid.Rows = compartment.Rows;
                seatGrid.Columns = compartment.Columns;
                seatGrid.RowSpacing = 3;
                seatGrid.ColumnSpacing = 3;
                // Needs a Color resource named "SeatLavatoryInner" in the application resources.
                seatGrid.BackgroundColor = (Color)Application.Current.Resources["SeatLavatoryInner"];
                (seatGrid as Grid).BindingContext = compartment;
                seatGrid.SetItemSourceBinding(nameof(ICompartmentViewModel.SeatViewModels));
                deckLayout.Children.Add(seatGrid as Grid);
            }
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                SeatMapPage.ScrollView.Content = deckLayout;
                IsBusy = false;
            });
        }

        /// <summary>
        /// Rebuilds the fees bar from the selected passenger's seat groups. At most four groups are
        /// shown, followed by a "show more" control with an arrow that opens ShowFeesPanel.
        /// </summary>
        public virtual void LoadSeatFeesBar()
        {
            SeatMapPage.SeatFeesBar.Children.Clear();
            var feesLayout = new StackLayout { Spacing = 5, Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.Center };
            foreach (var feeGroup in SelectedPassenger.SeatGroups)
            {
                // Stops at the fifth group, because the four groups already shown fill the bar.
                if (feesLayout.Children.Count == 4) break;
                var feeGroupStack = new StackLayout
                {
                    Spacing = 2,
                    Orientation = StackOrientation.Horizontal,
                    HeightRequest = 50,
                };

                var feeMessageRequired = false;
                var feeValue = new Label();
                if (feeGroup.Value.Fees != null && feeGroup.Value.Fees.Count > 0)
                {
                    // A first fee with total charges of 0 is shown as Free, and no currency label
                    // is added.
                    if (feeGroup.Value?.Fees?.FirstOrDefault()?.totalCharges == 0m)
                    {
                        feeValue.Text = AppResources.Free;
                    }
                    else
                    {
                        feeMessageRequired = true;
                        // The decimal is formatted with the current culture. A currency label is
                        // added later because feeMessageRequired is set.
                        feeValue.Text = feeGroup.Value?.Fees?.FirstOrDefault()?.totalCharges.ToString() ?? string.Empty;
                    }
                }
                else
                {
                    // A group with no fees shows zero followed by the base view model's Currency.
                    feeValue.Text = string.Format("{0} {1}", decimal.Zero.ToString(), Currency);
                }
                feeValue.FontSize = 14;
                feeValue.VerticalOptions = LayoutOptions.Center;
                // A separate compartment view model instance is used only to draw a small disabled
                // seat icon for the group.
                var seat = DependencyService.Get<ICompartmentViewModel>(DependencyFetchTarget.NewInstance).GenerateSeat(feeGroup.Value.Group);
                seat.IsEnabled = false;
                seat.InputTransparent = true;
                seat.WidthRequest = 16;
                seat.HeightRequest = 16;
                seat.VerticalOptions = LayoutOptions.Center;
                feeGroupStack.Children.Add(seat);
                feeGroupStack.Children.Add(feeValue);

                if (feeMessageRequired)
                {
                    var chargeTypeLabel = new Label();
                    // The currency code comes from the first service charge of the first fee. It
                    // is empty when any part of that chain is null.
                    chargeTypeLabel.Text = feeGroup.Value?.Fees?.FirstOrDefault()?.serviceCharges?.FirstOrDefault()?.CurrencyCode?.ToString() ?? string.Empty;
                    chargeTypeLabel.FontSize = 9;
                    chargeTypeLabel.VerticalOptions = LayoutOptions.Center;
                    chargeTypeLabel.Margin = new Thickness(0, 0, 0, 3);
                    feeGroupStack.Children.Add(chargeTypeLabel);
                }
                feesLayout.Children.Add(feeGroupStack);
            }
            SeatMapPage.SeatFeesBar.Children.Add(feesLayout);

            var peekMoreLayout = new StackLayout { Spacing = 5, Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Center };
            var showLayout = new StackLayout { Spacing = 0, Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.Center };
            showLayout.Children.Add(new Label { Text = AppResources.ShowTxt, FontSize = 10, HorizontalOptions = LayoutOptions.Center, VerticalTextAlignment = TextAlignment.End });
            showLayout.Children.Add(new Label { Text = AppResources.More, FontSize = 10, HorizontalOptions = LayoutOptions.Center, VerticalTextAlignment = TextAlignment.Start });
            peekMoreLayout.Children.Add(showLayout);
            var arrow = new IconFontLabel();
            arrow.IconFont = (string)Application.Current.Resources["DownwardsArrowIconFont"];
            arrow.VerticalOptions = LayoutOptions.Center;
            arrow.HorizontalOptions = LayoutOptions.End;
            arrow.FontSize = 12;
            arrow.TextColor = (Color)Application.Current.Resources["SeatBlue"];
            var peekTapGestureRecognizer = new TapGestureRecognizer();
            // Tapping anywhere on the bar toggles the fees panel, and the arrow is passed along so
            // it can rotate.
            peekTapGestureRecognizer.Command = new Command(() => ShowFeesPanel(arrow));
            SeatMapPage.SeatFeesBar.GestureRecognizers.Add(peekTapGestureRecognizer);
            peekMoreLayout.Children.Add(arrow);
            SeatMapPage.SeatFeesBar.Children.Add(peekMoreLayout);
        }

        /// <summary>
        /// Fills the picker with one label per passenger, shows the first passenger's label, and
        /// binds the picker selection to SelectedPaxIndex. It also wires focus handling and the
        /// AssignedSeats refresh.
        /// </summary>
        public virtual void CreatePaxSelector()
        {
            var selectedPaxKey = string.Empty;
            if (ContextPassengers != null && ContextPassengers.Count > 0)
            {
                // The first passenger is the one whose label is shown initially, and the one
                // selected in the check-in flow.
                selectedPaxKey = ContextPassengers.FirstOrDefault().PassengerKey ?? string.Empty;
                var currentSegment = JourneySeatAssignment.Segments?.Items.ElementAtOrDefault(SegmentIndex);
                if(currentSegment == null)
                {
                    // When the segment index is out of range, the method returns before the
                    // binding, handlers and gestures are set up.
                    return;
                }
                foreach (var pax in ContextPassengers)
                {
                    var currentPassenger = BookingManager.Instance.PassengersModel.Passengers.FirstOrDefault(p => p.PassengerKey == pax.PassengerKey);
                    if (currentPassenger != null)
                    {
                        // Looks up the passenger's seat on the current segment by passenger key
                        // and stations.
                        var paxSeat = AssignedSeats?.Find(s => s.PassengerKey == currentPassenger.PassengerKey && s.ArrivalStation == currentSegment?.ArrivalStation && s.DepartureStation == currentSegment?.DepartureStation);
                        var seat = paxSeat?.UnitDesignator;
                        var labelText = string.Empty;
                        if (seat != null)
                        {
                            var fee = RetrieveSeatFee(pax.PassengerKey, seat);
                            if (fee != null)
                            {
                                var amount = fee.totalCharges.ToString();
                                var currency = fee.serviceCharges[0]?.CurrencyCode ?? string.Empty;
                                // For example, a passenger with seat 12A and a fee of 15.00 in EUR
                                // gets the label "First Last 12A - 15.00 EUR".
                                labelText = currentPassenger.Name.First + " " + currentPassenger.Name.Last + " " + seat + " - " + amount + " " + currency;
                            }
                            else
                            {
                                labelText = currentPassenger.Name.First + " " + currentPassenger.Name.Last + " " + seat;
                            }
                            // The check icon opacity is set per passenger, so the last passenger
                            // processed decides the final value.
                            SeatMapPage.CheckIconLabel.Opacity = 1;
                            SeatMapPage.PaxSelector.Items.Add(labelText);
                        }
                        else
                        {
                            labelText = currentPassenger.Name.First + " " + currentPassenger.Name.Last;
                            SeatMapPage.PaxSelector.Items.Add(labelText);
                            SeatMapPage.CheckIconLabel.Opacity = 0;
                        }
                        if (pax.PassengerKey.Equals(selectedPaxKey))
                        {
                            SeatMapPage.PaxSelectorLabel.Text = labelText;
                        }
                    }
                }
            }
            // The picker's SelectedIndex is bound by name to SelectedPaxIndex on whatever
            // BindingContext the picker has.
            SeatMapPage.PaxSelector.SetBinding(Picker.SelectedIndexProperty, nameof(SelectedPaxIndex));

            if(BookingManager.Instance.Flow == BookingManager.Flows.CheckIn)
            {
                // Setting the key again runs determineSelectedPax and resends the pax-changed
                // message, but only in the check-in flow.
                SelectedPaxKey = selectedPaxKey;
            }
            
            SeatMapPage.PaxSelector.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "SelectedIndex")
                {
                    // Copies the item at the view model's SelectedPaxIndex into the visible label.
                    SeatMapPage.PaxSelectorLabel.Text = SeatMapPage.PaxSelector.Items[SelectedPaxIndex];

                }

                // Focus changes while the arrow is rotated to 180 turn it back to 0.
                if (e.PropertyName == "IsFocused" && SeatMapPage.SelectorArrow.Rotation == 180)
                {
                    ((VisualElement)SeatMapPage.SelectorArrow).RotateTo(0, 200, Easing.CubicInOut);
                }
            };

            // Listens to this view model's own PropertyChanged, so every AssignedSeats
            // notification refreshes the labels.
            PropertyChanged += OnPaxSelectorPropertyChanged;

            var paxGridTapGestureRecognizer = new TapGestureRecognizer();
            paxGridTapGestureRecognizer.Command = new Command((x) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    // The picker is unfocused first so that Focus opens it again even when it
                    // already has focus.
                    if (SeatMapPage.PaxSelector.IsFocused)
                    {
                        SeatMapPage.PaxSelector.Unfocus();
                    }
                    SeatMapPage.PaxSelector.Focus();
                    ((VisualElement)SeatMapPage.SelectorArrow).RotateTo(180, 200, Easing.CubicInOut);
                });
            });
            SeatMapPage.PaxSelectorGrid.GestureRecognizers.Add(paxGridTapGestureRecognizer);
        }

        /// <summary>
        /// When the assigned seats change, refreshes the pax selector labels for the current segment
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected virtual void OnPaxSelectorPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only AssignedSeats notifications are handled. Entries for other segments are
            // ignored.
            if (e.PropertyName == nameof(AssignedSeats))
            {
                var currentSegment = JourneySeatAssignment.Segments.Items[SegmentIndex];
                var items = AssignedSeats.Where(s => s.ArrivalStation == currentSegment.ArrivalStation && s.DepartureStation == currentSegment.DepartureStation).ToList();
                foreach (var pax in items)
                {
                    var currentPax = ContextPassengers.FirstOrDefault(p => p.PassengerKey == pax.PassengerKey);
                    // The position in ContextPassengers is used as the picker item index, because
                    // CreatePaxSelector adds the items in that order.
                    var index = ContextPassengers.IndexOf(currentPax);
                    var fee = RetrieveSeatFee(pax.PassengerKey, pax.UnitDesignator);
                    var paxSelectorPageLabel = string.Empty;
                    // Entries with no fee or no unit key take the else branch and get
                    // AppResources.Free in their label.
                    if (fee != null && !string.IsNullOrEmpty(pax.UnitKey))
                    {
                        var amount = fee.totalCharges.ToString();
                        var currency = fee.serviceCharges[0].CurrencyCode;
                        paxSelectorPageLabel = currentPax.Name.First + " " + currentPax.Name.Last + " " + pax.UnitDesignator + " - " + amount + " " + currency;
                        SeatMapPage.PaxSelector.Items[index] = paxSelectorPageLabel;
                    }
                    else
                    {
                        paxSelectorPageLabel = currentPax.Name.First + " " + currentPax.Name.Last + " " + pax.UnitDesignator + " - " + AppResources.Free;
                        SeatMapPage.PaxSelector.Items[index] = paxSelectorPageLabel;
                    }
                    if (pax.PassengerKey.Equals(SelectedPaxKey))
                    {
                        SeatMapPage.PaxSelectorLabel.Text = paxSelectorPageLabel;
                        // The check icon is hidden when the selected passenger's entry has been
                        // cleared.
                        SeatMapPage.CheckIconLabel.Opacity = string.IsNullOrEmpty(pax.UnitDesignator) ? 0 : 1;
                    }

                }

                // Moves the selection to the first passenger with no seat on this segment. For
                // example, with three passengers of whom the first two are seated, the index
                // becomes 2. When everyone is seated, the selection is left unchanged.
                foreach (var pax in ContextPassengers)
                {
                    var paxSeat = items.Find(s => s.PassengerKey == pax.PassengerKey);
                    if (paxSeat == null || string.IsNullOrEmpty(paxSeat.UnitKey))
                    {
                        // Setting the index cascades into SelectedPaxKey, SelectedPassenger and
                        // the pax-changed message.
                        SelectedPaxIndex = ContextPassengers.IndexOf(pax);
                        SeatMapPage.CheckIconLabel.Opacity = 0;
                        break;
                    }
                }
            }
        }

        public virtual void UnSubscribeFromNavigationEvents()
        {
            MessagingCenter.Unsubscribe<SeatMapViewModel>(this, "NavigateTo_Hub");
        }

        public virtual void UnSubscribeFromSeatNavigationEvents()
        {
            // Does nothing unless a subscription was recorded. The flag is cleared only in the
            // same flows that set it.
            if (_isSubscribedToSeatNavigationEvents)
            {
                MessagingCenter.Unsubscribe<SeatMapViewModel>(this, "NavigateTo_Seats");
                if (BookingManager.Instance.Flow == BookingManager.Flows.Manage || BookingManager.Instance.Flow == BookingManager.Flows.CheckIn)
                {
                    MessagingCenter.Unsubscribe<ManageSeatMapViewModel>(this, "Confirm_Seats");
                    _isSubscribedToSeatNavigationEvents = false;
                }
            }
        }

        public virtual void SubscribeToSeatNavigationEvents()
        {
            if (!_isSubscribedToSeatNavigationEvents)
            {
                // Only the Manage and CheckIn flows listen for "Confirm_Seats".
                if (BookingManager.Instance.Flow == BookingManager.Flows.Manage || BookingManager.Instance.Flow == BookingManager.Flows.CheckIn)
                {
                    MessagingCenter.Subscribe<ManageSeatMapViewModel>(this, "Confirm_Seats", async (vm) =>
                    {
                        // After the user confirms, processing runs on the sending
                        // ManageSeatMapViewModel, not on this instance.
                        if (await SeatMapPage.DisplayAlert(AppResources.ConfirmSeatsHeader, AppResources.ConfirmSeatsText, AppResources.Yes, AppResources.No))
                        {
                            vm.ProcessSeatSelections();
                        }
                    });
                    _isSubscribedToSeatNavigationEvents = true;
                }
            }
        }

        public virtual void SubscribeToNavigationEvents()
        {
            // Each subscribed instance removes its own page from the navigation stack. Every seat
            // map page pushed for later segments and journeys therefore leaves when
            // "NavigateTo_Hub" is sent.
            MessagingCenter.Subscribe<SeatMapViewModel>(this, "NavigateTo_Hub", (vm) =>
            {
                SeatMapPage.Navigation.RemovePage(SeatMapPage as Page);
            });
        }

        /// <summary>
        /// Called on each appearance. It attaches the seat handlers, sets up the confirm
        /// subscription once, and resends the selected passenger key so listeners refresh.
        /// </summary>
        public virtual void SeatMapPageAppearing()
        {
            Subscribe();
            SubscribeToSeatNavigationEvents();
            MessagingCenterWrapper.SendOnMainThread(new Message { Object = SelectedPaxKey }, "Seat_Map_Pax_Changed");
        }

        /// <summary>
        /// Returns the compartment of the first assigned seat, or the last compartment when no
        /// seats are assigned. First throws if no compartment has that designator.
        /// </summary>
        private Compartment DetermineSeatingCompartment(Dictionary<string, Compartment> comparments)
        {
            if (AssignedSeats != null && AssignedSeats.Count > 0)
            {
                var firstAssignedSeatCompartment = AssignedSeats.First().CompartmentDesignator;
                return comparments.First(c => c.Value.designator == firstAssignedSeatCompartment).Value;
            }
            return comparments.Last().Value;
        }

        #region Changes
        private Passenger determineSelectedPax()
        {
            // Falls back to the first passenger when no key is set.
            var pax = string.IsNullOrEmpty(SelectedPaxKey) ? BookingManager.Instance.PassengersModel?.Passengers?.FirstOrDefault() : BookingManager.Instance.PassengersModel?.Passengers?.FirstOrDefault(p => p.PassengerKey == SelectedPaxKey);
            if (SeatMapDetails != null)
            {
                if (SeatMapDetails.Fees != null && SeatMapDetails.Fees.Count > 0)
                {
                    // Seat groups come from the fee entry keyed by the passenger's key. A null
                    // group set leaves the passenger's existing SeatGroups in place.
                    var groups = SeatMapDetails.Fees.FirstOrDefault(p => p.Key == pax.PassengerKey).Value.Groups;
                    if (null != groups) pax.SeatGroups = groups;
                }
                else
                {
                    // Without fees, the passenger gets a single seat group taken from the first
                    // unit of the first compartment.
                    var seatGroupUnit = Compartments.FirstOrDefault().Value.units.FirstOrDefault();
                    // This writes onto the shared Passenger object, so LoadSeatFeesBar and
                    // ShowFeesPanel read these groups later.
                    pax.SeatGroups = new Dictionary<short, SeatGroupInfo>();
                    pax.SeatGroups.Add((short)seatGroupUnit.group, new SeatGroupInfo { Group = seatGroupUnit.group });
                }
            }
            return pax;
        }

        /// <summary>
        /// Calls the service once per passenger, one after another. Entries without a passenger key
        /// are skipped.
        /// </summary>
        public virtual async Task<List<PassengerSeat>> RetrievePassengerSeatsInState()
        {
            var paxSeats = new List<PassengerSeat>();
            foreach (var pax in BookingManager.Instance.PassengersModel.Passengers)
            {
                var result = await SeatMapService.Instance.RetrieveAndUseInStatePassengerSeat(pax.PassengerKey);
                if (result.DidSucceed && result.Errors == null)
                {
                    if (result.ResponseObject != null)
                    {
                        foreach(var passengerSeat in (List<PassengerSeat>)result.ResponseObject)
                        {
                            if (!string.IsNullOrEmpty(passengerSeat.PassengerKey))
                            {
                                paxSeats.Add(passengerSeat);
                            }
                        }
                    }
                }
                else
                {
                    // A failure shows a toast and the loop goes on, so the returned list can be
                    // partial.
                    ToastManager.Instance.ShowToast(result.Errors != null ? Toast.GenerateStandardErrorToast(result.Errors.FirstOrDefault()) : Toast.GenerateStandardErrorToast(result));
                }
            }
            return paxSeats;
        }

        private void checkPreviouslyAssignedSeats(Segment selectedSegment, PassengerSeat currentSeat)
        {
            // Queues the seat for deletion only when all of these hold: the passenger had a
            // previously assigned seat on this segment, the seat has a unit key, the seat is not
            // already queued, and the same unit, passenger and stations appear among the
            // previously assigned seats.
            if (AncillaryManager.Instance.PreviouslyAssignedSeats.Count(s => s.ArrivalStation == selectedSegment.ArrivalStation && s.DepartureStation == selectedSegment.DepartureStation && s.PassengerKey == currentSeat?.PassengerKey) > 0)
            {
                if (!string.IsNullOrEmpty(currentSeat?.UnitKey) && !AncillaryManager.Instance.UnassignedSeats.Any(x => x.PassengerKey == currentSeat.PassengerKey && x.ArrivalStation == currentSeat.ArrivalStation && x.DepartureStation == currentSeat.DepartureStation && x.UnitKey == currentSeat.UnitKey)
                    && AncillaryManager.Instance.PreviouslyAssignedSeats.Any(x => x.UnitKey == currentSeat.UnitKey && x.PassengerKey == currentSeat.PassengerKey && x.ArrivalStation == currentSeat.ArrivalStation && x.DepartureStation == currentSeat.DepartureStation))
                {
                    // A clone is queued because the caller blanks the original entry right after
                    // this.
                    AncillaryManager.Instance.UnassignedSeats.Add(currentSeat.Clone());
                }
            }
        }

        /// <summary>
        /// Keeps the entry but empties its unit fields. Later code treats an empty unit key as
        /// having no seat.
        /// </summary>
        private void clearAssignedSeat(PassengerSeat seat)
        {
            if (seat != null)
            {
                seat.UnitDesignator = string.Empty;
                seat.UnitKey = string.Empty;
            }
        }

        /// <summary>
        /// Builds one seat view model per unit, marking the occupant from AssignedSeats on this
        /// segment. Compartments are built in the order the dictionary enumerates them.
        /// </summary>
        protected virtual void BuildCompartmentViewModels(List<Passenger> passengers)
        {
            CompartmentViewModels.Clear();
            var selectedSegment = JourneySeatAssignment.Segments.Items[SegmentIndex];
            try
            {
                foreach (var component in Compartments)
                {
                    var seatViewModels = new List<ISeatViewModel>();
                    foreach (var unit in component.Value.units)
                    {
                        Passenger passenger = null;
                        if (AssignedSeats != null && AssignedSeats.Count > 0)
                        {
                            foreach (var seatMapPax in AssignedSeats)
                            {
                                // Only entries for this segment's stations mark a unit as
                                // occupied, and the first match wins.
                                if (unit.designator == seatMapPax.UnitDesignator && seatMapPax.DepartureStation == selectedSegment.DepartureStation && seatMapPax.ArrivalStation == selectedSegment.ArrivalStation)
                                {
                                    passenger = passengers.Find(p => p.PassengerKey == seatMapPax.PassengerKey);
                                    break;
                                }
                            }
                        }
                        var seat = BuildSeatViewModel(unit, SeatMapDetails.Fees, passenger, JourneyIndex, SegmentIndex);
                        seatViewModels.Add(seat);
                        // Property values are compared as the exact strings "True" and "False".
                        var restricted = unit.properties.FirstOrDefault(x => x.code == "RESTRICT")?.value;
                        var blocked = unit.properties.FirstOrDefault(x => x.code == "BLOCKED")?.value;
                        var exitRow = unit.properties.FirstOrDefault(x => x.code == "EXITROW")?.value;
                        // A restricted seat stays selectable when it is in an exit row. Because
                        // blocked is only checked in the else branch, a seat that is restricted,
                        // in an exit row and blocked gets neither flag.
                        if (!string.IsNullOrWhiteSpace(restricted) && restricted == "True")
                        {
                            if (string.IsNullOrWhiteSpace(exitRow) || exitRow == "False")
                            {
                                seat.IsRestricted = true;
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(blocked) && blocked == "True")
                        {
                            seat.IsBlocked = true;
                        }
                    }
                    var compartmentViewModel = DependencyService.Get<ICompartmentViewModel>(DependencyFetchTarget.NewInstance);
                    compartmentViewModel.Key = component.Key;
                    compartmentViewModel.SeatViewModels = seatViewModels;
                    compartmentViewModel.Rows = component.Value.length;
                    compartmentViewModel.Columns = component.Value.width;
                    CompartmentViewModels.Add(compartmentViewModel);
                }
            }
            catch (Exception e)
            {
                // An exception is reported and swallowed, which can leave CompartmentViewModels
                // partly built.
                GoAppCenter.Instance.SendException(e);
            }
        }

        /// <summary>
        /// BuildSeatViewModel constructs the seat view model for the given unit (Seat).
        /// </summary>
        /// <param name="unit">The unit from the seat map created by the dotREZ seat map web service.</param>
        /// <param name="seatFees">The seat fees from the seat map created by the dotREZ seat map web service.</param>
        /// <param name="seatMapPassenger">The seat map passenger.</param>
        /// <param name="journeyIndex">The journey index.</param>
        /// <param name="segmentIndex">The segment index.</param>
        /// <returns>
        /// the seat view model that contains the given unit (Seat).
        /// </returns>
        public virtual ISeatViewModel BuildSeatViewModel(Unit unit, Dictionary<string, PassengerSeatGroupInfo> seatFees, Passenger seatMapPassenger, int journeyIndex, int segmentIndex)
        {
            var seatViewModel = DependencyService.Get<ISeatViewModel>(DependencyFetchTarget.NewInstance);
            seatViewModel.SetUnit(unit);
            seatViewModel.SetSeatFees(seatFees);
            seatViewModel.SetAssignedPassenger(seatMapPassenger);
            seatViewModel.JourneyIndex = journeyIndex;
            seatViewModel.SegmentIndex = segmentIndex;
            // Every seat carries the passenger key selected at build time. handleSeatChangeEvent
            // uses this key as the seat's owner.
            seatViewModel.CurrentPassengerKey = SelectedPaxKey;
            return seatViewModel;
        }

        private string GetTitle(string origin, string destination)
        {
            // For example, "AAA" and "BBB" give "AAA to BBB".
            return $"{origin} to {destination}";
        }

        /// <summary>
        /// Adds the unreselected selected seat and those selected based on unitkey to selected seats list from its assigned seats.
        /// </summary>
        private void addSelectedSeatsIfNotExist()
        {
            foreach (var paxSeat in AssignedSeats)
            {
                // A seat already booked before this session is not resold. Matching on unit,
                // stations and passenger, so the same unit booked earlier for another passenger
                // is still sold to this one.
                var existsInPreviouslyAssignedSeats = AncillaryManager.Instance.PreviouslyAssignedSeats.Exists(o => o.UnitKey == paxSeat.UnitKey && o.DepartureStation == paxSeat.DepartureStation && o.ArrivalStation == paxSeat.ArrivalStation && o.PassengerKey == paxSeat.PassengerKey);
                // Uses PassengerSeat's equality through List.Contains.
                var existsInSelectedSeats = AncillaryManager.Instance.SelectedSeats.Contains(paxSeat);
                // Cleared entries, which have an empty unit key, are never sold.
                if (!existsInPreviouslyAssignedSeats && !existsInSelectedSeats && !string.IsNullOrEmpty(paxSeat.UnitKey))
                {
                    // Any earlier selection for the same passenger and segment is dropped first,
                    // so at most one seat per passenger per segment is sold.
                    AncillaryManager.Instance.SelectedSeats.RemoveAll(x => x.PassengerKey == paxSeat.PassengerKey && x.DepartureStation == paxSeat.DepartureStation && x.ArrivalStation == paxSeat.ArrivalStation);
                    AncillaryManager.Instance.SelectedSeats.Add(paxSeat);
                }
            }
        }

        /// <summary>
        /// Same delete-then-sell sequence as the outbound branch of ProcessSeatSelections. The
        /// difference is that success always refreshes the price summary and goes to the hub, with
        /// no return seat maps fetched.
        /// </summary>
        private async Task ProcessReturnOrOneWaySeatMap()
        {
            addSelectedSeatsIfNotExist();
            if (HasAnotherSegment())
            {
                await navigateToNextSeatMap(this);
            }
            else
            {
                var aSeatIsDeleted = false;
                var deleteSeatsResult = new Result
                {
                    DidSucceed = true
                };
                // Override hook that runs before the delete check.
                RefineSeatsToDelete();
                if (ShouldDeleteSeats())
                {
                    deleteSeatsResult = await TryDeleteSeats();
                    aSeatIsDeleted = deleteSeatsResult.DidSucceed;
                }

                if (deleteSeatsResult.DidSucceed)
                {
                    if (ShouldSellSeats())
                    {
                        var seatsAdded = AncillaryManager.Instance.SelectedSeats.Clone();

                        var sellSeatsResult = await SeatMapService.Instance.SellSeats();
                        if (sellSeatsResult.DidSucceed)
                        {
                            // The cart entry for this journey is written before the Errors check.
                            BookingManager.Instance.ShoppingCart.SeatsAdded[JourneyIndex] = seatsAdded;
                            if (sellSeatsResult.Errors == null)
                            {
                                if (aSeatIsDeleted && seatsAdded.Count < BookingManager.Instance.Passengers.Count)
                                {
                                    await ProcessSeatReassignment();
                                }
                                
                                // Reached only when selling returned no errors.
                                await UpdatePriceSummaryAndReturnToHub();
                            }
                            else
                            {
                                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(sellSeatsResult.Errors.FirstOrDefault()));
                            }
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(sellSeatsResult));
                        }
                    }
                    else
                    {
                        if (aSeatIsDeleted) await ProcessSeatReassignment();
                        // With nothing to sell, the price summary is not refreshed before going to
                        // the hub.
                        MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
                    }
                }
                else
                {
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(deleteSeatsResult));
                }
                IsBusy = false;
            }
        }

        private async Task UpdatePriceSummaryAndReturnToHub()
        {
            // Awaited so that the hub sees the updated price summary.
            await BookingService.Instance.RetrievePriceSummary();
            MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
        }

        /// <summary>
        /// Shows a toast on failure, or on success with errors. The result is returned as is, so a
        /// success carrying errors still counts as success for the caller.
        /// </summary>
        private async Task<Result> TryDeleteSeats()
        {
            var deleteSeatsResult = await SeatMapService.Instance.DeleteSeats();
            if (deleteSeatsResult.DidSucceed)
            {
                if (deleteSeatsResult.Errors != null)
                {
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(deleteSeatsResult.Errors.FirstOrDefault()));
                }
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(deleteSeatsResult));
            }
            return deleteSeatsResult;
        }

        private async Task FetchReturnSeatMaps()
        {
            // Loads the seat maps for the next journey index. Because this runs only after the
            // last segment, the navigation below opens segment 0 of that journey.
            var seatMapResult = await SeatMapService.Instance.FetchSeatMaps(JourneyIndex + 1);
            if (seatMapResult.DidSucceed)
            {
                await navigateToNextSeatMap(this);
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(seatMapResult));
            }
        }

        private bool ShouldSellSeats()
        {
            // A null list makes the lifted comparison false, so there is nothing to sell.
            if (AncillaryManager.Instance.SelectedSeats?.Count > 0)
            {
                return true;
            }
            return false;
        }

        private bool ShouldDeleteSeats()
        {
            // A null or empty UnassignedSeats skips the delete call.
            if (AncillaryManager.Instance.UnassignedSeats?.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Retrieves the SeatMapFee for the given passenger key.  This will search through all seat view models to find
        /// the seat view model that contains the given passengers seat fee.  It will then return that passengers seat fee.
        /// </summary>
        /// <param name="passengerKey">The passengers key.</param>
        /// <param name="unitDesignator">The unit designator.</param>
        /// <returns>
        /// the SeatMapFee for the given passenger key
        /// </returns>
        public virtual SeatMapFee RetrieveSeatFee(string passengerKey, string unitDesignator)
        {
            if (CompartmentViewModels == null)
            {
                return null;
            }
            // This is only a starting value. The loop below overwrites it with the search result.
            ISeatViewModel seatViewModel = DependencyService.Get<ISeatViewModel>(DependencyFetchTarget.NewInstance);
            foreach (var compartment in CompartmentViewModels)
            {
                // Finds the seat by unit designator across compartments, stopping at the first
                // compartment that has it.
                seatViewModel = compartment?.SeatViewModels?.FirstOrDefault(x => ((SeatViewModel)x).Unit.designator == unitDesignator);
                if (seatViewModel != null) break;
            }

            if (seatViewModel != null && SeatMapDetails.Fees != null && SeatMapDetails.Fees.Count > 0)
            {
                // The fee entry is matched on the value's PassengerKey. When none matches, the
                // default pair has a null Value, and the method returns null.
                var fee = SeatMapDetails.Fees.FirstOrDefault(f => f.Value.PassengerKey.Equals(passengerKey));
                if (fee.Value?.Groups == null)
                {
                    return null;
                }

                foreach (KeyValuePair<short, SeatGroupInfo> seatGroupInfo in fee.Value.Groups)
                {
                    // Returns the first fee of the group that matches the seat's unit group. For
                    // example, a seat in group 3 returns Fees[0] of the passenger's group 3.
                    if (seatGroupInfo.Value?.Group == ((SeatViewModel)seatViewModel).Unit.group)
                    {
                        return seatGroupInfo.Value?.Fees[0];
                    }
                }
            }
            return null;
        }

        public virtual string DetermineFeeDescription(int groupNumber)
        {
            // Descriptions live in a ResourceDictionary named "SeatGroupTexts", keyed by the group
            // number as a string. For example, group 2 is looked up under "2".
            var seatTexts = Application.Current.Resources["SeatGroupTexts"];
            if (seatTexts == null)
            {
                return AppResources.UnknownSeatGroup;
            }

            if (seatTexts is ResourceDictionary)
            {
                var resDictionary = (ResourceDictionary)seatTexts;

                if (!resDictionary.ContainsKey(groupNumber.ToString()))
                {
                    return AppResources.UnknownSeatGroup;
                }
                return (string)resDictionary[groupNumber.ToString()];
            }
            // A resource that is not a ResourceDictionary also yields the unknown-group text.
            return AppResources.UnknownSeatGroup;
        }

        public virtual bool ShouldAddGroupDescription(int group)
        {
            // Lets every group into the fees panel. Subclasses may filter groups here.
            return true;
        }

        /// <summary>
        /// Toggles an overlay listing the selected passenger's seat groups, each with an icon and a
        /// description. Tapping the overlay toggles it again. It runs as async void, so callers do
        /// not wait for the fade.
        /// </summary>
        public virtual async void ShowFeesPanel(IconFontLabel arrow)
        {
            if (!_isFeesPanelShown)
            {
                arrow.RotateTo(180, 200, Easing.CubicInOut);
                // The panel is semi-transparent and offset 50 units down, so it sits below the
                // fees bar.
                _seatFeesPanel = new StackLayout
                {
                    BackgroundColor = Color.FromHex("#33000000"),
                    TranslationY = 50,
                };
                var popUpTapGestureRecognizer = new TapGestureRecognizer();
                popUpTapGestureRecognizer.Command = new Command(() => ShowFeesPanel(arrow));
                _seatFeesPanel.GestureRecognizers.Add(popUpTapGestureRecognizer);
                var feesLayout = new StackLayout
                {
                    BackgroundColor = Color.FromHex("#FBFBFC"),
                    Padding = new Thickness(5, 5, 5, 5),
                };
                foreach (var feeGroup in SelectedPassenger.SeatGroups)
                {
                    if (ShouldAddGroupDescription(feeGroup.Value.Group))
                    {
                        var feeGroupStack = new StackLayout { Orientation = StackOrientation.Horizontal };
                        var seat = DependencyService.Get<ICompartmentViewModel>(DependencyFetchTarget.NewInstance).GenerateSeat(feeGroup.Value.Group);

                        seat.HorizontalOptions = LayoutOptions.Start;
                        seat.HeightRequest = 16;
                        seat.WidthRequest = 16;
                        seat.VerticalOptions = LayoutOptions.Center;
                        feeGroupStack.Children.Add(seat);

                        var feeDescription = new Label { Text = DetermineFeeDescription(feeGroup.Value.Group) };
                        feeDescription.FontSize = 14;
                        feeGroupStack.Children.Add(feeDescription);

                        feesLayout.Children.Add(feeGroupStack);
                    }
                }
                
                _seatFeesPanel.Children.Add(feesLayout);
                // The panel starts transparent and fades in over 250 ms after it is added to
                // RootGrid.
                _seatFeesPanel.Opacity = 0;
                SeatMapPage.RootGrid.Children.Add(_seatFeesPanel);
                _seatFeesPanel.FadeTo(1, 250);
                _isFeesPanelShown = true;
            }
            else
            {
                arrow.RotateTo(0, 200, Easing.CubicInOut);
                if (_seatFeesPanel != null)
                {
                    // The panel is hidden only after the fade-out finishes.
                    await _seatFeesPanel.FadeTo(0, 250);
                    _seatFeesPanel.IsVisible = false;
                }
                _isFeesPanelShown = false;
            }
        }

        #endregion

        /// <summary>
        /// Completed no-op task. Subclasses may override it to reassign seats after a deletion.
        /// </summary>
        protected virtual Task ProcessSeatReassignment()
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// Empty here. Subclasses may override it to adjust UnassignedSeats before the delete
        /// check.
        /// </summary>
        protected virtual void RefineSeatsToDelete()
        {
        }
    }
}

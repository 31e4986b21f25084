/*
 * Drives the seat map page for one journey and segment of a check-in booking. It builds
 * compartment view models from the matching seat map and the passengers' purchased seats, then
 * lays them out as seat grids. It records each passenger's pick in GoAssignedSeats as seat events
 * arrive. On continue it deletes seats queued in GoAncillaryManager.UnassignedSeats and sells
 * those in SelectedSeats through GoSeatMapService, keeping PreviouslyAssignedSeats in step. It
 * then opens the next segment, fetches the next journey's seat maps, or sends "NavigateTo_Hub",
 * which every subscribed seat map view model answers by removing its page. Init must run first,
 * because it resolves the resources that DetermineNextButtonText reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Utilities;
using MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Managers;
using Xamarin.Forms;
using GoPassengerSeat = Quabevik.MelnoRia.Services.Models.GoPassengerSeat;
using GoSeatMapService = Quabevik.MelnoRia.Services.Services.GoSeatMapService;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoSeatMapViewModel : SeatMapViewModel
    {
        #region Variables
        /// <summary>
        /// Resolved in Init from the dependency service and read for the "ContinueText" and
        /// "FreeSeatText" strings. It stays null until Init runs, so DetermineNextButtonText and
        /// DetermineFeeDescription depend on Init having run.
        /// </summary>
        private IResources _goResources;
        #endregion

        #region Properties
        /// <summary>
        /// Collection of Seats Proccessed.
        /// </summary>
        public List<GoPassengerSeat> GoAssignedSeats
        {
            // Adding to or removing from this list in place raises no notification. That is why
            // handleSeatChangeEvent calls OnPropertyChanged itself after each change, which in
            // turn refreshes the passenger picker through OnPaxSelectorPropertyChanged.
            get => _assignedSeats;
            set => SetObservableProperty(ref _assignedSeats, value);
        }

        /// <summary>
        /// GoSeatMapViewModelInit replaces this whole list with the purchased seats filtered to
        /// this page's journey and segment. Seat events then add entries or blank them in place.
        /// </summary>
        private List<GoPassengerSeat> _assignedSeats = new List<GoPassengerSeat>();

        /// <inheritdoc />
        public override ISeatMapPage SeatMapPage { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// The two indices pick the journey in BookingDetail.CheckInJourneys and the segment in
        /// that journey's Segments.Items, so both must be in range when the seat map is built.
        /// </summary>
        public GoSeatMapViewModel(int journeyIndex, int segmentIndex) : base(journeyIndex, segmentIndex)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Joins the two station values with " to ", so origin "AAA" and destination "BBB" give the
        /// title "AAA to BBB".
        /// </summary>
        private string GetTitle(string origin, string destination)
        {
            return origin + " to " + destination;
        }

        /// <inheritdoc />
        public override bool ShouldAddGroupDescription(int group)
        {
            // Group 99 is the only group for which no description is added; every other group
            // number returns true.
            if (group == 99)
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc />
        public override string DetermineNextButtonText()
        {
            // value is the index of the last journey in the price summary, that is Journeys.Count
            // - 1. It is null when the manager, the price summary or its journey list is missing.
            // With 2 journeys, value is 1.
            int? value;
            var bookingManager = (BaseManager)BookingManager.Instance;
            if (bookingManager == null)
            {
                value = null;
            }
            else
            {
                var count = bookingManager.PriceSummary?.Journeys?.Count;
                if (count == null)
                {
                    int? nullable = null;
                    value = nullable;
                }
                else
                {
                    value = count.GetValueOrDefault() - 1;
                }
            }

            int? num = value;
            var journeyIndex = JourneyIndex;

            // Lifted comparison: when num is null, num > journeyIndex is false and the segment
            // check decides. Example: 2 journeys on JourneyIndex 0 gives 1 > 0, so the button
            // reads "NextFlight"; on JourneyIndex 1 it falls through.
            if (num > journeyIndex && num != null)
            {
                return GoHelper.GetResourceString("NextFlight");
            }

            if (HasAnotherSegment())
            {
                return GoHelper.GetResourceString("NextFlight");
            }

            // Reached only on the last segment of the last journey. _goResources must already be
            // set by Init here.
            return _goResources.GetString("ContinueText");
        }

        /// <inheritdoc />
        public override string DetermineFeeDescription(int groupNumber)
        {
            // The base description is compared with the "UnknownSeatGroup" resource string to spot
            // groups the base class cannot name.
            var description = base.DetermineFeeDescription(groupNumber);
            var groups = SelectedPassenger.SeatGroups;

            // SeatGroups is keyed by short, hence the cast. An unknown group that the passenger's
            // SeatGroups does not contain is shown with the free seat text.
            if (description.Equals(GoHelper.GetResourceString("UnknownSeatGroup")) && 
                !groups.ContainsKey((short) groupNumber))
            {
                return _goResources.GetString("FreeSeatText");
            }

            // Otherwise the text starts from "Available" and gains one suffix for each entry whose
            // Group matches. If no entry matches, the result is plain "Available".
            description = GoHelper.GetResourceString("Available");

            foreach (var seat in groups)
            {
                if (seat.Value.Group == groupNumber)
                {
                    if (seat.Value.Fees != null && seat.Value.Fees.Count > 0)
                    {
                        // Only the first fee is read. A total of zero gives "Available - Free". A
                        // total of 12.50 gives "Available - 12.50" followed by the currency code
                        // of that fee's first service charge.
                        if (seat.Value.Fees[0].totalCharges == decimal.Zero)
                        {
                            description = $"{description} - {GoHelper.GetResourceString("Free")}";
                        }
                        else
                        {
                            description = $"{description} - {seat.Value.Fees[0].totalCharges} {seat.Value.Fees[0].serviceCharges[0].CurrencyCode}";
                        }
                    }
                    else
                    {
                        // With no fee list, or an empty one, the suffix is zero followed by the
                        // view model's Currency, for example "Available - 0" plus the currency.
                        description = $"{description} - {decimal.Zero} {Currency}";
                    }
                }
            }
            
            return description;
        }

        /// <summary>
        /// UnknownSeatGroupColors is read from the type, so it is shared across seat map pages.
        /// Init runs this before base.Init, so each page starts from the same group values in that
        /// list.
        /// </summary>
        private void resetUnknownSeatGroupColors()
        {
            foreach (var color in GoAncillaryManager.UnknownSeatGroupColors)
            {
                color.SeatGroup = -1;
            }
        }

        /// <inheritdoc />
        public override void Init()
        {
            // Resolved before anything else in Init so that later steps reading _goResources, such
            // as the button text, find it set.
            _goResources = DependencyService.Get<IResources>();
            resetUnknownSeatGroupColors();
            base.Init();
        }

        /// <inheritdoc />
        public override void ConstructSeatMap()
        {
            // The compartment grids are stacked vertically. Spacing default is 0, so only the grid
            // padding separates them.
            var deckLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = default
            };

            // Counts the compartments laid out so far and is used only to tell the first
            // compartment from the rest.
            var firstCompartment = 0;

            foreach (var compartment in CompartmentViewModels)
            {
                var seatGrid = DependencyService.Get<ISeatGridView>(DependencyFetchTarget.NewInstance);
                seatGrid.Rows = compartment.Rows;
                seatGrid.Columns = compartment.Columns;
                seatGrid.RowSpacing = 3;
                seatGrid.ColumnSpacing = 3;
                // The first grid gets a bottom padding of -21 and each later grid a top padding of
                // -21, which pulls neighbouring grids together. The shared IsFirstCompartment flag
                // is set per compartment and ends up holding the last compartment's value.
                if (firstCompartment == 0)
                {
                    GoResourceManager.GoInstance.IsFirstCompartment = true;
                    ((Grid)seatGrid).Padding = new Thickness(5, 5, 5, -21);
                }
                else
                {
                    GoResourceManager.GoInstance.IsFirstCompartment = false;
                    ((Grid)seatGrid).Padding = new Thickness(5, -21, 5, 5);
                }
                firstCompartment++;
                
                // The background colour comes from the application resources under
                // "SeatLavatoryInner", so that key must exist.
                seatGrid.BackgroundColor = (Color)Application.Current.Resources["SeatLavatoryInner"];
                ((Grid)seatGrid).BindingContext = compartment;
                // With the compartment as binding context, the grid's items come from the
                // compartment's SeatViewModels property.
                seatGrid.SetItemSourceBinding("SeatViewModels");
                deckLayout.Children.Add((Grid)seatGrid);
            }

            // The note is added after all compartment grids, so it shows at the bottom of the
            // scrolled content.
            var note = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                TextColor = (Color)Application.Current.Resources["BrandSecondary"],
                Margin = new Thickness(20,10,20,10),
                Text = "Please note : Seats displayed on the digital seat map are for representation purpose and may not depict exact configuration on board the aircraft."
            };

            deckLayout.Children.Add(note);
            // Setting the page content and clearing IsBusy is posted to the main thread, so this
            // method can be called off the UI thread. The busy state ends only once the content is
            // in place.
            Device.BeginInvokeOnMainThread(() =>
            {
                SeatMapPage.ScrollView.Content = deckLayout;
                IsBusy = false;
            });
        }

        /// <inheritdoc />
        public override async void ProcessSeatSelections()
        {
            // Outbound handling runs only when JourneyIndex is 0 and the booking has more than one
            // check-in journey. Every other case, including JourneyIndex 1, goes to
            // ProcessReturnOrOneWaySeatMap.
            IsBusy = true;

            if (JourneyIndex == 0 &&
                BookingManager.Instance.BookingDetail.CheckInJourneys.Count > 1)
            {
                // Order matters here: picks are queued first, then RefineSeatsToDelete narrows the
                // deletion queue, and only then are seats deleted and sold. The result starts as a
                // success so that the sell step still runs when nothing needs deleting.
                addSelectedSeatsIfNotExist();

                Result result = new Result {DidSucceed = true};
                var aSeatIsDeleted = false;

                RefineSeatsToDelete();
                if (ShouldDeleteSeats())
                {
                    result = await TryDeleteSeats();
                    // This is true only when a delete call was made and reported success.
                    aSeatIsDeleted = result.DidSucceed;
                }

                if (result.DidSucceed)
                {
                    if (ShouldSellSeats())
                    {
                        // The cloned list is what gets sold and recorded in the shopping cart.
                        // removeSeatsFromManager later trims the manager's SelectedSeats, not this
                        // snapshot.
                        var seatsAdded = GoAncillaryManager.Instance.SelectedSeats.Clone();
                        var sellSeatsResult = await GoSeatMapService.GoInstance.SellSeats(seatsAdded);

                        if (sellSeatsResult.DidSucceed)
                        {
                            // The cart entry for this journey is replaced, not merged. If the
                            // conversion returns null, an empty list is stored.
                            BookingManager.Instance.ShoppingCart.SeatsAdded[JourneyIndex] =
                                GoAncillaryManager.Instance.ConvertPassengerSeat(seatsAdded) ??
                                new List<PassengerSeat>();

                            try
                            {
                                // ResponseObject holds the seats the service processed. Removing
                                // them from SelectedSeats stops a later continue from selling them
                                // again, because ShouldSellSeats checks that list.
                                if (sellSeatsResult.ResponseObject != null)
                                {
                                    if (sellSeatsResult.ResponseObject is List<GoPassengerSeat> successfullyProcessed)
                                    {
                                        if (successfullyProcessed?.Count > 0)
                                        {
                                            removeSeatsFromManager(successfullyProcessed,
                                                GoAncillaryManager.Instance.SelectedSeats);
                                        }
                                    }
                                }
                            }
                            catch (Exception exception)
                            {
                                GoAppCenter.Instance.SendException(exception);
                            }

                            // A sale can report success and still carry errors. In that case the
                            // first error is shown and the page stays where it is.
                            if (sellSeatsResult.Errors == null)
                            {
                                if (aSeatIsDeleted)
                                {
                                    // Reassignment runs only after a deletion and when fewer seats
                                    // were sold than there are passengers. Example: 3 passengers,
                                    // one seat deleted and 2 seats sold gives 2 < 3, so
                                    // ProcessSeatReassignment runs.
                                    if (seatsAdded.Count < BookingManager.Instance.Passengers.Count)
                                    {
                                        await ProcessSeatReassignment();
                                    }
                                }

                                // In single journey mode the helper may still open the next
                                // segment or the next journey before it refreshes the price
                                // summary and returns to the hub.
                                if (IsSingleJourneyMode())
                                {
                                    await UpdatePriceSummaryAndReturnToHub();
                                }
                                else if (HasAnotherSegment())
                                {
                                    await navigateToNextSeatMap(this);
                                }
                                else
                                {
                                    await FetchReturnSeatMaps();
                                }
                            }
                            else
                            {
                                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(sellSeatsResult.Errors.FirstOrDefault()));
                            }
                        }
                        else
                        {
                            // After a failed sale, any seats the service still processed leave
                            // SelectedSeats and join PreviouslyAssignedSeats, so they are treated
                            // as held seats from then on.
                            try
                            {
                                if (sellSeatsResult.ResponseObject != null)
                                {
                                    if (sellSeatsResult.ResponseObject is List<GoPassengerSeat> successfullyProcessed)
                                    {
                                        if (successfullyProcessed?.Count > 0)
                                        {
                                            removeSeatsFromManager(successfullyProcessed,
                                                GoAncillaryManager.Instance.SelectedSeats);
                                            GoAncillaryManager.Instance.AddToPreviouslyAssignedSeats(
                                                successfullyProcessed);
                                        }
                                    }
                                }
                            }
                            catch (Exception exception)
                            {
                                GoAppCenter.Instance.SendException(exception);
                            }

                            ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(sellSeatsResult));
                        }
                    }
                    else
                    {
                        // Nothing to sell: a successful deletion may still need reassignment. In
                        // single journey mode the hub message is sent directly, without refreshing
                        // the price summary.
                        if (aSeatIsDeleted)
                        {
                            await ProcessSeatReassignment();
                        }

                        if (IsSingleJourneyMode())
                        {
                            MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
                        } else if (HasAnotherSegment())
                        {
                            await navigateToNextSeatMap(this);
                        }
                        else
                        {
                            await FetchReturnSeatMaps();
                        }
                    }
                }
                else
                {
                    // The deletion failed, so nothing is sold and navigation does not happen.
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
                }

                IsBusy = false;
            } else if (JourneyIndex == 1)
            {
                await ProcessReturnOrOneWaySeatMap();
            }
            else
            {
                await ProcessReturnOrOneWaySeatMap();
            }

            IsBusy = false;
        }

        /// <summary>
        /// Opens the next seat map page. If the segment has a successor, the new page gets the same
        /// journey and SegmentIndex + 1; otherwise it gets the next journey and segment 0. Example:
        /// journey 0, segment 1 with no later segment opens (1, 0). Each page is a new instance
        /// pushed onto the current page's navigation stack.
        /// </summary>
        private Task navigateToNextSeatMap(ISeatMapViewModel vm)
        {
            ISeatMapPage nextSeatMapPage;

            if (vm.HasAnotherSegment())
            {
                nextSeatMapPage = DependencyService.Get<ISeatMapPage>(DependencyFetchTarget.NewInstance);
                nextSeatMapPage.Init(vm.JourneyIndex, vm.SegmentIndex + 1);
                return SeatMapPage.Navigation.PushAsync((Page)nextSeatMapPage);
            }
            
            nextSeatMapPage = DependencyService.Get<ISeatMapPage>(DependencyFetchTarget.NewInstance);
            nextSeatMapPage.Init(vm.JourneyIndex + 1, 0);
            return SeatMapPage.Navigation.PushAsync((Page)nextSeatMapPage);
        }

        /// <summary>
        /// Passes screen picks into SelectedSeats unless the pax already holds the seat on this segment,
        /// already queued, or blanked by a deselection. The passenger's earlier queued pick for the
        /// same segment is replaced, so there is at most one per passenger and segment.
        /// </summary>
        private void addSelectedSeatsIfNotExist()
        {
            foreach (var paxSeat in GoAssignedSeats)
            {
                // A pick counts as already held only if unit, passenger, both stations and this
                // page's journey and segment indices all match a previously assigned seat. That
                // prevents selling a seat the passenger already owns.
                var inPreviouslyAssigned = GoAncillaryManager.Instance.PreviouslyAssignedSeats.Exists(o =>
                    o.UnitKey == paxSeat.UnitKey &&
                    o.PassengerKey == paxSeat.PassengerKey &&
                    o.DepartureStation == paxSeat.DepartureStation &&
                    o.ArrivalStation == paxSeat.ArrivalStation &&
                    o.JourneyIndex == this.JourneyIndex &&
                    o.SegmentIndex == this.SegmentIndex);

                var selectedExist = GoAncillaryManager.Instance.SelectedSeats.Contains(paxSeat);

                // An empty UnitKey marks an entry blanked by clearAssignedSeat after a
                // deselection, so such entries are never sold.
                if (!inPreviouslyAssigned && !selectedExist && !string.IsNullOrEmpty(paxSeat.UnitKey))
                {
                    // Any earlier queued pick for the same passenger, stations, journey and
                    // segment is dropped before the new one is added.
                    GoAncillaryManager.Instance.SelectedSeats.RemoveAll(x =>
                        x.PassengerKey == paxSeat.PassengerKey &&
                        x.DepartureStation == paxSeat.DepartureStation &&
                        x.ArrivalStation == paxSeat.ArrivalStation &&
                        x.SegmentIndex == paxSeat.SegmentIndex &&
                        x.JourneyIndex == paxSeat.JourneyIndex);
                    GoAncillaryManager.Instance.SelectedSeats.Add(paxSeat);
                }
            }
        }

        /// <summary>
        /// This is true only when UnassignedSeats is non-null and has entries. For a null list,
        /// null &gt; 0 is false.
        /// </summary>
        private bool ShouldDeleteSeats()
        {
            if (GoAncillaryManager.Instance.UnassignedSeats?.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Deletes every seat queued in UnassignedSeats and shows a toast on failure or on partial
        /// errors. Seats the service reports as processed are removed from UnassignedSeats and from
        /// PreviouslyAssignedSeats. Exceptions while trimming are reported, not rethrown, and the
        /// service result is returned unchanged.
        /// </summary>
        private async Task<Result> TryDeleteSeats()
        {
            var result = await GoSeatMapService.GoInstance.DeleteSeats(GoAncillaryManager.Instance.UnassignedSeats);

            if (result.DidSucceed)
            {
                if (result.Errors != null)
                {
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result.Errors.FirstOrDefault()));
                }
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
            }

            try
            {
                if (result.ResponseObject != null)
                {
                    if (result.ResponseObject is List<GoPassengerSeat> successfullyProcessed)
                    {
                        if (successfullyProcessed?.Count > 0)
                        {
                            removeSeatsFromManager(successfullyProcessed, GoAncillaryManager.Instance.UnassignedSeats);
                            removeSeatsFromManager(successfullyProcessed, GoAncillaryManager.Instance.PreviouslyAssignedSeats);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                GoAppCenter.Instance.SendException(exception);
            }
            
            return result;
        }

        /// <summary>
        /// This is true only when SelectedSeats is non-null and has entries, so a null list means
        /// nothing to sell.
        /// </summary>
        private bool ShouldSellSeats()
        {
            if (GoAncillaryManager.Instance.SelectedSeats?.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks run in this order: another segment, then another journey, then refresh the price
        /// summary and go to the hub. Example: with 2 check-in journeys on the last segment of
        /// journey 0, 0 &lt; 1 holds, so the next journey's seat maps are fetched.
        /// </summary>
        private async Task UpdatePriceSummaryAndReturnToHub()
        {
            try
            {
                // Return to user to hub or the second seat map
                if (HasAnotherSegment())
                {
                    await navigateToNextSeatMap(this);
                } 
                else if (JourneyIndex < BookingManager.Instance.BookingDetail.CheckInJourneys.Count - 1)
                {
                    await FetchReturnSeatMaps();
                }
                else
                {
                    await BookingService.Instance.RetrievePriceSummary();
                    MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
                }
            }
            catch (Exception exception)
            {
                GoAppCenter.Instance.SendException(exception);
                await BookingService.Instance.RetrievePriceSummary();
                MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
            }
        }

        /// <summary>
        /// Called when the current segment has no successor, so after a successful fetch for
        /// JourneyIndex + 1, navigateToNextSeatMap opens that journey at segment 0. A failed fetch
        /// only shows a toast and keeps the current page.
        /// </summary>
        private async Task FetchReturnSeatMaps()
        {
            var result = await SeatMapService.Instance.FetchSeatMaps(JourneyIndex + 1);

            if (result.DidSucceed)
            {
                await navigateToNextSeatMap(this);
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
            }
        }

        /// <summary>
        /// Follows the same delete-then-sell order as the outbound branch of ProcessSeatSelections.
        /// Here seats that are sold successfully also join PreviouslyAssignedSeats, and a complete
        /// sale always continues through UpdatePriceSummaryAndReturnToHub.
        /// </summary>
        private async Task ProcessReturnOrOneWaySeatMap()
        {
            addSelectedSeatsIfNotExist();

            Result result = new Result {DidSucceed = true};

            var aSeatIsDeleted = false;
            RefineSeatsToDelete();
            if (ShouldDeleteSeats())
            {
                result = await TryDeleteSeats();
                aSeatIsDeleted = result.DidSucceed;
            }

            if (result.DidSucceed)
            {
                if (ShouldSellSeats())
                {
                    var seatsAdded = GoAncillaryManager.Instance.SelectedSeats.Clone();
                    var sellSeatsResult = await GoSeatMapService.GoInstance.SellSeats(seatsAdded);

                    if (sellSeatsResult.DidSucceed)
                    {
                        BookingManager.Instance.ShoppingCart.SeatsAdded[JourneyIndex] =
                            GoAncillaryManager.Instance.ConvertPassengerSeat(seatsAdded) ??
                            new List<PassengerSeat>();

                        try
                        {
                            if (sellSeatsResult.ResponseObject != null)
                            {
                                if (sellSeatsResult.ResponseObject is List<GoPassengerSeat> successfullyProcessed)
                                {
                                    if (successfullyProcessed?.Count > 0)
                                    {
                                        removeSeatsFromManager(successfullyProcessed,
                                            GoAncillaryManager.Instance.SelectedSeats);
                                        GoAncillaryManager.Instance.AddToPreviouslyAssignedSeats(
                                            successfullyProcessed);
                                    }
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            GoAppCenter.Instance.SendException(exception);
                        }

                        if (sellSeatsResult.Errors == null)
                        {
                            if (aSeatIsDeleted)
                            {
                                if (seatsAdded.Count < BookingManager.Instance.Passengers.Count)
                                {
                                    await ProcessSeatReassignment();
                                }
                            }

                            await UpdatePriceSummaryAndReturnToHub();
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(sellSeatsResult.Errors.FirstOrDefault()));
                        }
                    }
                    else
                    {
                        try
                        {
                            if (sellSeatsResult.ResponseObject != null)
                            {
                                if (sellSeatsResult.ResponseObject is List<GoPassengerSeat> successfullyProcessed)
                                {
                                    if (successfullyProcessed?.Count > 0)
                                    {
                                        removeSeatsFromManager(successfullyProcessed,
                                            GoAncillaryManager.Instance.SelectedSeats);
                                        GoAncillaryManager.Instance.AddToPreviouslyAssignedSeats(
                                            successfullyProcessed);
                                    }
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            GoAppCenter.Instance.SendException(exception);
                        }

                        ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(sellSeatsResult));
                    }
                }
                else
                {
                    // With nothing to sell, navigation follows the same order as
                    // UpdatePriceSummaryAndReturnToHub. The last step sends the hub message
                    // without refreshing the price summary.
                    if (aSeatIsDeleted)
                    {
                        await ProcessSeatReassignment();
                    }

                    try
                    {
                        if (HasAnotherSegment())
                        {
                            await navigateToNextSeatMap(this);
                        } 
                        else if (JourneyIndex < BookingManager.Instance.BookingDetail.CheckInJourneys.Count - 1)
                        {
                            await FetchReturnSeatMaps();
                        }
                        else
                        {
                            MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
                        }
                    }
                    catch (Exception exception)
                    {
                        GoAppCenter.Instance.SendException(exception);
                        MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
                    }
                }
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
            }

            // Clears the busy state on every path through this method, including error toasts.
            IsBusy = false;
        }

        /// <inheritdoc />
        public override void SubscribeToNavigationEvents()
        {
            // The subscription is keyed on the GoSeatMapViewModel sender type, so a
            // "NavigateTo_Hub" sent by any instance reaches every subscribed seat map view model.
            // Each of them removes its own page, which clears all stacked seat map pages.
            MessagingCenter.Subscribe(this, "NavigateTo_Hub",
                (GoSeatMapViewModel vm) =>
                {
                    SeatMapPage.Navigation.RemovePage((Page)SeatMapPage);
                    return;
                });
        }

        /// <inheritdoc />
        public override void Subscribe()
        {
            // Each handler captures its own compartment. When a seat changes, every other
            // compartment resets its selection for that seat and those initials, and then the
            // event is handled here.
            foreach (var compartment in CompartmentViewModels)
            {
                compartment.SeatChanged += (sender, e) =>
                {
                    foreach (var group in CompartmentViewModels)
                    {
                        if (group != compartment)
                        {
                            group.ResetSelectedSeats(e.SeatViewModel, e.Initials);
                        }
                    }

                    handleSeatChangeEvent(e.SeatViewModel, e.Event);
                };
            }
        }

        /// <summary>
        /// The seat view model is cast to the concrete SeatViewModel to reach Unit and
        /// CurrentPassengerKey. The segment is looked up by SegmentIndex and supplies the stations
        /// stored with each pick.
        /// </summary>
        private void handleSeatChangeEvent(ISeatViewModel seatViewModel, SeatEvents seatEvent)
        {
            var svm = seatViewModel as global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.SeatViewModel;

            var selectedSegment = JourneySeatAssignment.Segments.Items[SegmentIndex];

            // Selecting a blocked or restricted seat is undone at once and records nothing.
            if (svm.IsBlocked || svm.IsRestricted)
            {
                svm.IsSelected = false;
                return;
            }

            switch (seatEvent)
            {
                case SeatEvents.Selected:
                    // The new pick carries the unit and the current passenger together with this
                    // page's stations, indices, journey key and segment sell key. The later
                    // matching and the sale depend on these fields.
                    var selectedAssignedSeat = new GoPassengerSeat
                    {
                        UnitDesignator = svm.Unit.designator,
                        UnitKey = svm.Unit.key,
                        PassengerKey = svm.CurrentPassengerKey,
                        ArrivalStation = selectedSegment.ArrivalStation,
                        DepartureStation = selectedSegment.DepartureStation,
                        JourneyIndex = JourneyIndex,
                        SegmentIndex = SegmentIndex,
                        JourneyKey = JourneyKey,
                        SegmentKey = SeatMapDetails.SegmentSellKey
                    };

                    // Looks for the pick this passenger already has on this segment, which the new
                    // selection replaces.
                    var recentlyAssignedPaxSeat = GoAssignedSeats.Find(a =>
                        a.PassengerKey == svm.CurrentPassengerKey &&
                        a.ArrivalStation == selectedSegment.ArrivalStation &&
                        a.DepartureStation == selectedSegment.DepartureStation &&
                        a.JourneyIndex == JourneyIndex &&
                        a.SegmentIndex == SegmentIndex);

                    if (recentlyAssignedPaxSeat != null)
                    {
                        var unassigned = GoAncillaryManager.Instance.UnassignedSeats;
                        var previouslyAssigned = GoAncillaryManager.Instance.PreviouslyAssignedSeats;

                        // If the passenger has a seat selected remove assigned seat data
                        GoAssignedSeats.Remove(recentlyAssignedPaxSeat);
                        // Remove the new seat the pax just selected as unassigned if that seat is still at the unassigned list
                        var removeUnassignedNewAssignableSeat =
                            unassigned.FirstOrDefault(ua => ua.UnitKey == selectedAssignedSeat.UnitKey && ua.PassengerKey == selectedAssignedSeat.PassengerKey);
                        // If the passenger picks again a seat that was queued for deletion, that
                        // deletion is cancelled.
                        if (removeUnassignedNewAssignableSeat != null)
                        {
                            unassigned.Remove(removeUnassignedNewAssignableSeat);
                        }

                        // Put back the seat being changed as unassigned if it was previously selected.
                        // This is so it can still be assigned to others.
                        if (previouslyAssigned.Any(pas => pas.UnitKey == recentlyAssignedPaxSeat.UnitKey)
                            && !unassigned.Any(x => x.UnitKey == recentlyAssignedPaxSeat?.UnitKey))
                        {
                            unassigned.Add(recentlyAssignedPaxSeat);
                        }
                    }

                    // If a seat not already assigned to the passenger then add to the collection.
                    if (!GoAssignedSeats.Contains(selectedAssignedSeat))
                    {
                        GoAssignedSeats.Add(selectedAssignedSeat);
                        OnPropertyChanged(nameof(GoAssignedSeats));
                    }

                    return;
                case SeatEvents.Deselected:
                    // A deselection is matched by seat designator, stations and indices, not by
                    // passenger. The first match is the one blanked.
                    var pax = GoAssignedSeats.Find(s =>
                        s.UnitDesignator == svm.Unit.designator &&
                        s.ArrivalStation == selectedSegment.ArrivalStation &&
                        selectedSegment.DepartureStation == s.DepartureStation &&
                        s.SegmentIndex == this.SegmentIndex &&
                        s.JourneyIndex == JourneyIndex);

                    // This runs before the entry is blanked, so the seat's key is still available
                    // for queuing its deletion.
                    checkPreviouslyAssignedSeats(selectedSegment, pax);

                    // The entry is blanked, not removed, so the passenger's record stays. Its
                    // empty UnitKey keeps addSelectedSeatsIfNotExist from queuing it for sale.
                    clearAssignedSeat(pax);

                    break;

                default:
                    return;
            }

            OnPropertyChanged(nameof(GoAssignedSeats));
        }

        /// <summary>
        /// The outer check needs the passenger to hold some seat on this segment. The inner check
        /// needs this exact seat to be non-empty, not already queued for deletion, and held. Only
        /// then is it queued. The Clone result is queued rather than the tracked entry, which
        /// clearAssignedSeat blanks right afterwards.
        /// </summary>
        private void checkPreviouslyAssignedSeats(Segment selectedSegment, GoPassengerSeat currentSeat)
        {
            if (GoAncillaryManager.Instance.PreviouslyAssignedSeats.Count(s => s.ArrivalStation == selectedSegment.ArrivalStation
                                                                               && s.DepartureStation ==
                                                                               selectedSegment.DepartureStation &&
                                                                               s.PassengerKey ==
                                                                               currentSeat?.PassengerKey &&
                                                                               s.JourneyIndex == this.JourneyIndex &&
                                                                               s.SegmentIndex == this.SegmentIndex) > 0)
            {
                if (!string.IsNullOrEmpty(currentSeat?.UnitKey) &&
                    !GoAncillaryManager.Instance.UnassignedSeats.Any(x =>
                        x.PassengerKey == currentSeat.PassengerKey
                        && x.ArrivalStation == currentSeat.ArrivalStation
                        && x.DepartureStation == currentSeat.DepartureStation
                        && x.UnitKey == currentSeat.UnitKey
                        && x.JourneyIndex == currentSeat.JourneyIndex
                        && x.SegmentIndex == currentSeat.SegmentIndex)
                    && GoAncillaryManager.Instance.PreviouslyAssignedSeats.Any(x =>
                        x.UnitKey == currentSeat.UnitKey
                        && x.PassengerKey == currentSeat.PassengerKey
                        && x.ArrivalStation == currentSeat.ArrivalStation
                        && x.DepartureStation == currentSeat.DepartureStation
                        && x.JourneyIndex == currentSeat.JourneyIndex
                        && x.SegmentIndex == currentSeat.SegmentIndex))
                {
                    GoAncillaryManager.Instance.UnassignedSeats.Add(currentSeat.Clone());
                }
            }
        }

        private void clearAssignedSeat(GoPassengerSeat seat)
        {
            // A null seat, which happens when a deselection found no matching pick, is ignored.
            if (seat != null)
            {
                seat.UnitDesignator = string.Empty;
                seat.UnitKey = string.Empty;
            }
        }

        /// <inheritdoc />
        public override void CreatePaxSelector()
        {
            // Assign context passenger
            // Default passenger for the paxSelector is the first passenger on the current segment.
            var selectedPax = string.Empty;

            // With no context passengers, the selector gets no entries, but its binding and
            // handlers are still attached.
            if (ContextPassengers != null && ContextPassengers.Count > 0)
            {
                selectedPax = ContextPassengers.FirstOrDefault()?.PassengerKey ?? string.Empty;

                var currentSegment = JourneySeatAssignment.Segments?.Items?.ElementAtOrDefault(SegmentIndex);

                // If the segment index is out of range, the method returns before binding the
                // picker or attaching any handlers.
                if (currentSegment == null)
                {
                    return;
                }

                foreach (var pax in ContextPassengers)
                {
                    // Entries are added only for passengers also found in PassengersModel. The
                    // seat lookup uses stations alone, which relies on GoAssignedSeats already
                    // being filtered to this page.
                    var currentPassenger =
                        BookingManager.Instance.PassengersModel.Passengers.FirstOrDefault(p =>
                            p.PassengerKey == pax.PassengerKey);

                    if (currentPassenger != null)
                    {
                        var assignedSeat = GoAssignedSeats
                            ?.Find(s => s.PassengerKey == currentPassenger.PassengerKey &&
                                        s.ArrivalStation == currentSegment?.ArrivalStation &&
                                        s.DepartureStation == currentSegment?.DepartureStation)
                            ?.UnitDesignator;

                        string selection;

                        // An entry reads the name, then the seat and fee when known, for example
                        // "First Last 12A - 25.00" plus the currency. CheckIconLabel opacity ends
                        // up reflecting the last passenger processed.
                        if (assignedSeat != null)
                        {
                            var seatKeyAndCharge = RetrieveSeatFee(pax.PassengerKey, assignedSeat);
                            if (seatKeyAndCharge != null)
                            {
                                var fee = seatKeyAndCharge.totalCharges.ToString();
                                var currency = seatKeyAndCharge.serviceCharges[0]?.CurrencyCode ?? string.Empty;

                                selection =
                                    $"{currentPassenger.Name.First} {currentPassenger.Name.Last} {assignedSeat} - {fee} {currency}";
                            }
                            else
                            {
                                selection =
                                    $"{currentPassenger.Name.First} {currentPassenger.Name.Last} {assignedSeat}";
                            }

                            SeatMapPage.CheckIconLabel.Opacity = 1;
                            SeatMapPage.PaxSelector.Items.Add(selection);
                        }
                        else
                        {
                            selection = $"{currentPassenger.Name.First} {currentPassenger.Name.Last}";
                            SeatMapPage.PaxSelector.Items.Add(selection);
                            SeatMapPage.CheckIconLabel.Opacity = 0;
                        }

                        if (pax.PassengerKey.Equals(selectedPax))
                        {
                            SeatMapPage.PaxSelectorLabel.Text = selection;
                        }
                    }
                }
            }

            // The picker's selected index is bound to SelectedPaxIndex on this view model.
            SeatMapPage.PaxSelector.SetBinding(Picker.SelectedIndexProperty, "SelectedPaxIndex",
                BindingMode.Default);

            // Only the modification flow seeds SelectedPaxKey with the first passenger here. Other
            // flows keep the key set in GoSeatMapViewModelInit.
            if (BookingManager.Instance.Flow == BookingManager.Flows.Modification)
            {
                SelectedPaxKey = selectedPax;
            }

            // The label follows the picker's selection. A focus change while the arrow is at 180
            // degrees turns it back to 0.
            SeatMapPage.PaxSelector.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(SeatMapPage.PaxSelector.SelectedIndex))
                {
                    SeatMapPage.PaxSelectorLabel.Text =
                        SeatMapPage.PaxSelector.Items[SelectedPaxIndex];
                }

                if (e.PropertyName == nameof(SeatMapPage.PaxSelector.IsFocused) &&
                    SeatMapPage.SelectorArrow.Rotation == 180)
                {
                    ((VisualElement)SeatMapPage.SelectorArrow).RotateTo(0, 200, Easing.CubicInOut);
                }
            };

            // Picker entries are rewritten whenever GoAssignedSeats raises a change.
            this.PropertyChanged += OnPaxSelectorPropertyChanged;

            var tapGestureRecognizer = new TapGestureRecognizer();

            // Tapping the selector grid unfocuses the picker if it is focused, so that focusing it
            // again reopens it. The arrow then rotates to 180 degrees, which the focus handler
            // above reverses.
            tapGestureRecognizer.Command = new Command(x =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (SeatMapPage.PaxSelector.IsFocused)
                    {
                        SeatMapPage.PaxSelector.Unfocus();
                    }

                    SeatMapPage.PaxSelector.Focus();

                    ((VisualElement)SeatMapPage.SelectorArrow).RotateTo(180, 200, Easing.CubicInOut);
                });
            });
            SeatMapPage.PaxSelectorGrid.GestureRecognizers.Add(tapGestureRecognizer);
        }

        protected override void OnPaxSelectorPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to GoAssignedSeats are handled; all other property changes are ignored.
            if (e.PropertyName == nameof(GoAssignedSeats))
            {
                var currentSegment = JourneySeatAssignment.Segments.Items[SegmentIndex];

                // Picks are filtered to this page's stations and indices before the entries are
                // rewritten.
                var assignedSeatsForCurrent = GoAssignedSeats.Where(s =>
                        s.ArrivalStation == currentSegment.ArrivalStation &&
                        s.DepartureStation == currentSegment.DepartureStation &&
                        s.JourneyIndex == JourneyIndex &&
                        s.SegmentIndex == SegmentIndex)
                    .ToList();

                foreach (var pax in assignedSeatsForCurrent)
                {
                    var currentPassenger = ContextPassengers.FirstOrDefault(p => p.PassengerKey == pax.PassengerKey);
                    var currentPassengerIndex = ContextPassengers.IndexOf(currentPassenger);
                    var seatKeyAndCharge = RetrieveSeatFee(pax.PassengerKey, pax.UnitDesignator);
                    var selection = "";

                    // Picks with a known fee and a UnitKey show that fee. All others, including
                    // blanked picks with an empty designator, show the "Free" text. Each entry is
                    // written at the passenger's index in ContextPassengers.
                    if (seatKeyAndCharge != null && !string.IsNullOrEmpty(pax.UnitKey))
                    {
                        var fee = seatKeyAndCharge.totalCharges.ToString();
                        var currency = seatKeyAndCharge.serviceCharges[0].CurrencyCode;

                        selection =
                            $"{currentPassenger.Name.First} {currentPassenger.Name.Last} {pax.UnitDesignator} - {fee} {currency}";
                        SeatMapPage.PaxSelector.Items[currentPassengerIndex] = selection;
                    }
                    else
                    {
                        selection =
                            $"{currentPassenger.Name.First} {currentPassenger.Name.Last} {pax.UnitDesignator} - {GoHelper.GetResourceString("Free")}";
                        SeatMapPage.PaxSelector.Items[currentPassengerIndex] = selection;
                    }


                    if (pax.PassengerKey.Equals(SelectedPaxKey))
                    {
                        SeatMapPage.PaxSelectorLabel.Text = selection;
                        SeatMapPage.CheckIconLabel.Opacity =
                            string.IsNullOrEmpty(pax.UnitDesignator) ? 0 : 1;
                    }
                }

                // Moves the selection to the first passenger without a seat. Example: with 3
                // passengers and only the first seated, SelectedPaxIndex becomes 1. If every
                // passenger has a seat, the index is left unchanged.
                foreach (var pax in ContextPassengers)
                {
                    var passenger = assignedSeatsForCurrent.Find(s => s.PassengerKey == pax.PassengerKey);

                    if (passenger == null || string.IsNullOrEmpty(passenger.UnitKey))
                    {
                        SelectedPaxIndex = ContextPassengers.IndexOf(pax);
                        SeatMapPage.CheckIconLabel.Opacity = 0;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the seats already bought for the booking and registers them as previously
        /// assigned. If the call fails or throws, the empty list created at the start is returned.
        /// Exceptions are reported, not rethrown.
        /// </summary>
        public virtual async Task<List<GoPassengerSeat>> GoRetrievePassengerSeatsInState()
        {
            IsBusy = true;
            var paxSeats = new List<GoPassengerSeat>();

            try
            {
                var result = await GoSeatMapService.GoInstance.GetPurchasedSeat();

                if (result?.DidSucceed == true)
                {
                    paxSeats = result.ResponseObject as List<GoPassengerSeat>;

                    if (paxSeats?.Count > 0)
                    {
                        GoAncillaryManager.Instance.AddToPreviouslyAssignedSeats(paxSeats);
                    }
                }
            }
            catch (Exception exception)
            {
                GoAppCenter.Instance.SendException(exception);
            }

            IsBusy = false;
            return paxSeats;
        }
        
        /// <summary>
        /// For each processed seat, removes the first manager entry with the same designator, key
        /// and stations; the passenger is not compared. When nothing matches, Remove receives null
        /// and leaves the list as it is.
        /// </summary>
        private void removeSeatsFromManager(List<GoPassengerSeat> successfullyProcessed, List<GoPassengerSeat> managerSeats)
        {
            foreach (var removedSeat in successfullyProcessed)
            {
                var seatToRemove = managerSeats.Find(s =>
                    removedSeat.UnitDesignator == s.UnitDesignator &&
                    removedSeat.UnitKey == s.UnitKey &&
                    s.ArrivalStation == removedSeat.ArrivalStation &&
                    s.DepartureStation == removedSeat.DepartureStation);
                managerSeats.Remove(seatToRemove);
            }
        }

        /// <summary>
        /// Builds one compartment view model per compartment of the seat map.
        /// GoSeatMapViewModelInit runs first because it loads SeatMapDetails, the context and the
        /// assigned seats that this method reads. Any exception is reported and leaves the
        /// compartments built so far.
        /// </summary>
        protected override void BuildCompartmentViewModels(List<Passenger> passengers)
        {
            try
            {
                CompartmentViewModels.Clear();
                GoSeatMapViewModelInit();

                var currentSegment = JourneySeatAssignment.Segments.Items[SegmentIndex];

                foreach (var compartment in Compartments)
                {
                    var seatViewModels = new List<ISeatViewModel>();

                    foreach (var unit in compartment.Value.units)
                    {
                        Passenger seatAssignedPassenger = null;

                        if (GoAssignedSeats != null && GoAssignedSeats.Count > 0)
                        {
                            foreach (var seatMapPax in GoAssignedSeats)
                            {
                                // A unit is shown as occupied by the first pick on this segment
                                // with the same designator. The passenger comes from the list
                                // passed in and is null if absent.
                                if (unit.designator == seatMapPax.UnitDesignator &&
                                    seatMapPax.DepartureStation == currentSegment.DepartureStation &&
                                    seatMapPax.ArrivalStation == currentSegment.ArrivalStation &&
                                    seatMapPax.SegmentIndex == this.SegmentIndex &&
                                    seatMapPax.JourneyIndex == this.JourneyIndex)
                                {
                                    seatAssignedPassenger = passengers.Find(p => p.PassengerKey == seatMapPax.PassengerKey);
                                    break;
                                }
                            }
                        }

                        var seatViewModel =
                            BuildSeatViewModel(unit, SeatMapDetails.Fees, seatAssignedPassenger, JourneyIndex, SegmentIndex);

                        seatViewModels.Add(seatViewModel);

                        // The unit's RESTRICT, BLOCKED and EXITROW properties are read as the
                        // strings "True" and "False".
                        var restricted = unit.properties.FirstOrDefault(x => x.code == "RESTRICT")
                            ?.value;
                        var blocked = unit.properties.FirstOrDefault(x => x.code == "BLOCKED")?.value;
                        var exitRow = unit.properties.FirstOrDefault(x => x.code == "EXITROW")?.value;

                        // A restricted exit row seat is neither restricted nor blocked, because
                        // the blocked check is an else branch. Example: RESTRICT "True" with
                        // EXITROW "True" leaves the seat selectable.
                        if (!string.IsNullOrWhiteSpace(restricted) && restricted == "True")
                        {
                            if (string.IsNullOrWhiteSpace(exitRow) || exitRow == "False")
                            {
                                seatViewModel.IsRestricted = true;
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(blocked) && blocked == "True")
                        {
                            seatViewModel.IsBlocked = true;
                        }
                    }

                    var vm = DependencyService.Get<ICompartmentViewModel>(DependencyFetchTarget.NewInstance);
                    vm.Key = compartment.Key;
                    vm.SeatViewModels = seatViewModels;
                    vm.Rows = compartment.Value.length;
                    vm.Columns = compartment.Value.width;
                    CompartmentViewModels.Add(vm);
                }
            }
            catch (Exception exception)
            {
                GoAppCenter.Instance.SendException(exception);
            }
        }

        public void GoSeatMapViewModelInit()
        {
            // Blocks the calling thread until the purchased seats are loaded. The load runs on a
            // pool thread, and the view model's properties are filled only after it returns.
            Task.Run(async () => GoAssignedSeats = await GoRetrievePassengerSeatsInState()).Wait();

            // Both lists are narrowed to this page's journey and segment. Queued picks for other
            // segments are dropped from SelectedSeats here.
            GoAssignedSeats = GoAssignedSeats.Where(x => x.JourneyIndex == JourneyIndex && x.SegmentIndex == SegmentIndex)?.ToList();
            GoAncillaryManager.Instance.SelectedSeats = GoAncillaryManager.Instance.SelectedSeats?
                .Where(x => x.JourneyIndex == JourneyIndex && x.SegmentIndex == SegmentIndex)?.ToList();

            JourneySeatAssignment = BookingManager.Instance.BookingDetail.CheckInJourneys[JourneyIndex].Journey;

            // Picks the seat map whose sell key matches the current segment. If none matches,
            // SeatMapDetails keeps its earlier value.
            foreach (var seatMap in AncillaryManager.Instance.SeatMaps)
            {
                if (seatMap.SegmentSellKey == JourneySeatAssignment.Segments.Items[SegmentIndex].SellKey)
                {
                    SeatMapDetails = seatMap;
                    break;
                }
            }

            ContextPassengers = BookingManager.Instance.PassengersModel.Passengers;
            // SelectedPaxIndex must fall inside the passenger list, or this indexer throws.
            SelectedPaxKey = ContextPassengers[SelectedPaxIndex].PassengerKey;
            Aircraft = SeatMapDetails?.SeatMapDetail?.Name;
            // Reads _goResources through DetermineNextButtonText, so Init must already have run.
            ContinueButtonText = DetermineNextButtonText();
            Title = GetTitle(JourneySeatAssignment.Segments.Items[SegmentIndex].Designator.Origin,
                JourneySeatAssignment.Segments.Items[SegmentIndex].Designator.Destination);
        }

        /// <inheritdoc />
        /// <summary>
        /// Overloaded Function to return Seat Fee of given Pax and given seat.
        /// </summary>
        /// <param name="passengerKey"> Passenger Key.</param>
        /// <param name="unitDesignator"> Unit Designator of Unit.</param>
        /// <returns> Seat Fee for given Passenger.</returns>
        public override SeatMapFee RetrieveSeatFee(string passengerKey, string unitDesignator)
        {
            // Get seatSetViewModel
            if (CompartmentViewModels == null)
            {
                // With no compartments built yet, no fee can be found.
                return default;
            }

            ISeatViewModel seatSetViewModel = DependencyService.Get<ISeatViewModel>(DependencyFetchTarget.NewInstance);
            foreach (var compartmentSetViewModel in CompartmentViewModels)
            {
                // The first seat whose designator matches in any compartment is used. A null
                // result from one compartment lets the loop continue to the next.
                seatSetViewModel = compartmentSetViewModel?.SeatViewModels?.FirstOrDefault(x =>
                    ((global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.SeatViewModel) x).Unit.designator == unitDesignator);
                if (seatSetViewModel != null)
                {
                    break;
                }
            }

            if (seatSetViewModel != null)
            {
                if (SeatMapDetails.Fees != null && SeatMapDetails.Fees.Count > 0)
                {
                    // When no fee entry exists for the passenger, FirstOrDefault gives a default
                    // pair whose Value is null, which returns default below.
                    var group = SeatMapDetails.Fees.FirstOrDefault(f => f.Value.PassengerKey.Equals(passengerKey));
                    if (group.Value?.Groups == null)
                    {
                        return default;
                    }

                    // The fee is the first fee of the group whose number equals the seat unit's
                    // group. If no group matches, the method returns null.
                    foreach (var seatGroupInfo in group.Value.Groups)
                    {
                        if (seatGroupInfo.Value?.Group == ((global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.SeatViewModel) seatSetViewModel)
                            .Unit.group)
                        {
                            return seatGroupInfo.Value?.Fees?.FirstOrDefault();
                        }
                    }
                }
            }

            return null;
        }
        #endregion
    }
}

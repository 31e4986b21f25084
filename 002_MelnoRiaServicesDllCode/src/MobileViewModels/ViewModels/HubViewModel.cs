/*
 * Drives a hub screen that shows a booking's purchased bags and assigned seats as cards and starts
 * the bag, seat, insurance and payment steps. RefreshView reads purchased bags and previously
 * assigned seats from AncillaryManager. Setting PurchasedBags or AssignedSeats rebuilds the
 * BagsData or SeatsData card model, then the HasPurchased flags are recomputed. The Fetch actions
 * set IsBusy, call a service, and on success send a MessagingCenter message; on failure they show
 * a toast. The handlers that turn those messages into page pushes are registered in
 * SubscribeToNavigationEvents according to BookingManager.Instance.Flow, so Appearing must have
 * run before a message is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.Manage;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    /// <summary>
    /// Most members are virtual or protected hooks, such as ShouldSkipJourney, ProcessBagsEntryData
    /// and ProcessSeatEntryData, so the Manage and CheckIn subclasses can change which journeys
    /// show and how card rows are built.
    /// </summary>
    public class HubViewModel : BaseViewModel, IHubViewModel
    {
        private List<List<PassengerSsrAvailability>> _purchasedBags;
        private List<PassengerSeat> assignedSeats;
        /// <summary>
        /// Public backing field of BagsData; writing it directly skips the change notification that
        /// the property setter raises.
        /// </summary>
        public ICardSubViewModel bagsData;
        private ICommand buttonProceedCommand;
        private string buttonText;
        private bool hasPurchasedBags;
        private bool hasPurchasedSeats;
        private ICommand proceedToBags;
        private ICommand proceedToSeats;
        public ICardSubViewModel seatsData;

        public virtual object Journey { get; set; }

        public virtual bool HasPurchasedSeats
        {
            get => hasPurchasedSeats;
            set => SetObservableProperty(ref hasPurchasedSeats, value);
        }

        public virtual bool HasPurchasedBags
        {
            get => hasPurchasedBags;
            set => SetObservableProperty(ref hasPurchasedBags, value);
        }

        public virtual ICardSubViewModel BagsData
        {
            get => bagsData;
            set => SetObservableProperty(ref bagsData, value);
        }

        public virtual ICardSubViewModel SeatsData
        {
            get => seatsData;
            set => SetObservableProperty(ref seatsData, value);
        }

        /// <summary>
        /// The setter stores the list first and then rebuilds BagsData, so updateBagsData sees the
        /// newly assigned value.
        /// </summary>
        public virtual List<List<PassengerSsrAvailability>> PurchasedBags
        {
            get => _purchasedBags;
            set
            {
                SetObservableProperty(ref _purchasedBags, value);
                updateBagsData(PurchasedBags);
            }
        }

        public virtual string ButtonText
        {
            get => buttonText;
            set => SetObservableProperty(ref buttonText, value);
        }

        /// <summary>
        /// The setter rebuilds SeatsData after storing the list, but the seat rows themselves are
        /// read from AncillaryManager.Instance.PreviouslyAssignedSeats in ProcessSeatEntryData, not
        /// from this property.
        /// </summary>
        public virtual List<PassengerSeat> AssignedSeats
        {
            get => assignedSeats;
            set
            {
                SetObservableProperty(ref assignedSeats, value);
                updateSeatsData();
            }
        }

        /// <summary>
        /// Stays true until animateCards has run once; while it is true, refreshCards does nothing,
        /// so card content is only refreshed after the first entrance animation.
        /// </summary>
        private bool firstView = true;

        public virtual ICommand ProceedToBags
        {
            get => proceedToBags;
            set => SetObservableProperty(ref proceedToBags, value);
        }

        public virtual ICommand ButtonProceedCommand
        {
            get => buttonProceedCommand;
            set => SetObservableProperty(ref buttonProceedCommand, value);
        }

        public virtual ICommand ProceedToSeats
        {
            get => proceedToSeats;
            set => SetObservableProperty(ref proceedToSeats, value);
        }

        /// <summary>
        /// Each command's CanExecute depends on IsBusy, so every change raises ChangeCanExecute to
        /// re-evaluate the buttons. The null-conditional casts matter in the constructor, where
        /// IsBusy is set to true before any command exists.
        /// </summary>
        public override bool IsBusy
        {
            get => base.IsBusy;
            set
            {
                base.IsBusy = value;
                (proceedToSeats as Command)?.ChangeCanExecute();
                (buttonProceedCommand as Command)?.ChangeCanExecute();
                (proceedToBags as Command)?.ChangeCanExecute();
            }
        }

        public virtual IHubPage View { get; set; }

        /// <summary>
        /// IsBusy brackets the setup. RefreshView runs here before View is assigned, which works
        /// only because firstView is still true, so refreshCards returns before touching
        /// View.CardsContainer.
        /// </summary>
        public HubViewModel() : base(true, false)
        {
            IsBusy = true;
            Title = AppResources.HubPageHeader;
            ButtonText = AppResources.BtnProceedToPaymentBig;
            ButtonProceedCommand = new Command(() => FetchPaymentMethods(), () => CanContinue());
            ProceedToBags = new Command(() => FetchBagOptions(), ()=> !IsBusy);
            ProceedToSeats = new Command(() => FetchSeatOptions(), ()=> !IsBusy);
            
            RefreshView();
  
            IsBusy = false;
        }

        /// <summary>
        /// ButtonProceedCommand's CanExecute calls this, so an override changes when the proceed
        /// button is enabled.
        /// </summary>
        public virtual bool CanContinue() => !IsBusy;

        private async System.Threading.Tasks.Task animateCards()
        {
            if (firstView)
            {
                // Each visible child is moved back to zero translation over 250 ms. Every move is
                // awaited before the next starts, so the cards slide in one after another; hidden
                // children are skipped.
                foreach (
                    var item in ((Layout<View>)View.CardsContainer).Children)
                {
                    if (item.IsVisible)
                    {
                        await item.TranslateTo(0, 0, 250, Easing.CubicInOut);
                    }
                }

                firstView = false;
            }
        }

        protected virtual void refreshCards()
        {
            if (!firstView)
            {
                foreach (var item in ((Layout<View>)View.CardsContainer).Children)
                {
                    
                    // Only children that implement IExpandableCardComponent are refreshed; other
                    // layout children are left alone.
                    if ( item is IExpandableCardComponent component)
                    {
                        component.RefreshContent();
                    }
                }
            }
        }

        public virtual async System.Threading.Tasks.Task Appearing()
        {
            // Every appearance replaces PaymentFee with a new instance and subscribes the
            // navigation handlers again before running the one-time animation.
            BookingManager.Instance.PaymentFee = new PaymentFee();
            SubscribeToNavigationEvents();
            await animateCards();
        }

        public override void Init()
        {
            base.Init();
            // Each cart list is created only when it is null, with one empty inner list per
            // journey in PriceSummary.Journeys. For example, two journeys give BagsAdded = [[],
            // []]. A list that already exists is kept as it is, even if its count differs.
            var Journeys = BookingManager.Instance.PriceSummary.Journeys;
            
            if (BookingManager.Instance.ShoppingCart.BagsAdded == null)
            {
                BookingManager.Instance.ShoppingCart.BagsAdded = new List<List<PassengerSsrAvailability>>();
      
                foreach (var journey in Journeys)
                {
                    BookingManager.Instance.ShoppingCart.BagsAdded.Add(new List<PassengerSsrAvailability>());
                }
            }
            
            if (BookingManager.Instance.ShoppingCart.SeatsAdded == null)
            {
                BookingManager.Instance.ShoppingCart.SeatsAdded = new List<List<PassengerSeat>>();
                
                foreach (var journey in Journeys)
                {
                    BookingManager.Instance.ShoppingCart.SeatsAdded.Add(new List<PassengerSeat>());
                }
            }
        }

        /// <summary>
        /// Defaults never skip. ProcessBagsEntryData calls this overload with stations, and
        /// updateSeatsData calls the sell-key overload.
        /// </summary>
        public virtual bool ShouldSkipJourney(string departureStation, string arrivalStation) => false;

        public virtual bool ShouldSkipJourney(string sellKey) => false;

        /// <summary>
        /// Pushes the insurance page directly onto the Detail navigation of the root
        /// MasterDetailRootPage instead of using a message, so MainPage must be that type.
        /// </summary>
        public virtual async void FetchInsuranceOptions()
        {
            IsBusy = true;
            
            var page = DependencyService.Get<IInsurancePage>();
            await ((MasterDetailRootPage) Application.Current.MainPage).Detail.Navigation.PushAsync((Page)page);
            
            IsBusy = false;
        }

        public virtual async void FetchBagOptions()
        {
            IsBusy = true;
            

            // On success this is the sender of "NavigateTo_Bags", so only handlers subscribed with
            // the HubViewModel type receive it, in every flow.
            var result = await SSRService.Instance.FetchAllSSRS();

            if (result.DidSucceed) MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Bags");
            else
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));

            IsBusy = false;
        }

        public virtual async void FetchSeatOptions()
        {
            IsBusy = true;
            
            // Seat maps are cleared before the fetch, so a failed fetch leaves an empty list
            // rather than maps from an earlier visit.
            AncillaryManager.Instance.SeatMaps = new List<SeatMap>();

            var result = await SeatMapService.Instance.FetchSeatMaps(0);

            if (result.DidSucceed) MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Seats");
            else
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));

            IsBusy = false;
        }
        
        /// <summary>
        /// Any price summary change triggers a full refresh of the bag and seat cards and flags.
        /// </summary>
        public override void OnPriceSummaryChanged() => RefreshView();

        /// <summary>
        /// Empty hook; it does nothing unless it is overridden.
        /// </summary>
        public virtual void UpdateButtonTextAndAction()
        {
        }

        /// <summary>
        /// Order matters: the two setters rebuild the card models first, the flags are computed
        /// from the new values, and refreshCards runs last so the card components read the updated
        /// data.
        /// </summary>
        public virtual void RefreshView()
        {
            PurchasedBags = AncillaryManager.Instance.PurchasedBags;
            AssignedSeats = AncillaryManager.Instance.PreviouslyAssignedSeats;
   
            HasPurchasedBags = DidPurchaseBags(PurchasedBags);
            HasPurchasedSeats = DidPurchaseSeats(AssignedSeats);
            refreshCards();
        }

        /// <summary>
        /// Mirrors SubscribeToNavigationEvents branch by branch. An unsubscribe matches only when
        /// its generic sender type is the same as the one used to subscribe, so each flow lists the
        /// types its subscribe branch used.
        /// </summary>
        public virtual void UnSubscribeFromNavigationEvents()
        {
            MessagingCenter.Unsubscribe<HubViewModel>(this, "NavigateTo_Payment");
            MessagingCenter.Unsubscribe<HubViewModel>(this, "NavigateTo_Insurance");
            
            if (BookingManager.Instance.Flow == BookingManager.Flows.Booking)
            {
                MessagingCenter.Unsubscribe<HubViewModel>(this, "NavigateTo_Bags");
                MessagingCenter.Unsubscribe<HubViewModel>(this, "NavigateTo_Seats");
            } else if (BookingManager.Instance.Flow == BookingManager.Flows.Manage)
            {
                MessagingCenter.Unsubscribe<ManageHubViewModel>(this, "NavigateTo_Home");
                MessagingCenter.Unsubscribe<HubViewModel>(this, "NavigateTo_Bags");
                MessagingCenter.Unsubscribe<ManageHubViewModel>(this, "NavigateTo_Seats");
            } else if (BookingManager.Instance.Flow == BookingManager.Flows.CheckIn)
            {
                MessagingCenter.Unsubscribe<CheckInHubViewModel>(this, "NavigateTo_Security");
                MessagingCenter.Unsubscribe<CheckInHubViewModel>(this, "NavigateTo_Seats");
                MessagingCenter.Unsubscribe<HubViewModel>(this, "NavigateTo_Bags");
            }
        }

        /// <summary>
        /// Returns the input unchanged when it is null or empty, or when segmentCount is null or
        /// zero, which also avoids a division by zero. Otherwise it builds one entry per passenger
        /// key and SSR code pair, taking the display name and price from the group's first item.
        /// With byJourneyCount, the count is the group size divided by the segment count using
        /// integer division: 4 items and 2 segments give "2 - name", and 3 items and 2 segments
        /// give "1 - name".
        /// </summary>
        public virtual List<PassengerSsrAvailability> GetGroupedByPassengerSsr(List<PassengerSsrAvailability> purchasedSsrs,
            int? segmentCount, bool byJourneyCount = true, bool includeSsrCountToDisplay = true)
        {
            if (purchasedSsrs == null || purchasedSsrs.Count == 0 || !segmentCount.HasValue ||
                segmentCount.Value == 0) return purchasedSsrs;

            return purchasedSsrs.GroupBy(x => new {x.PassengerKey, x.SsrCode})
                .Select(x => new PassengerSsrAvailability
                {
                    SsrCode = x.Key.SsrCode,
                    PassengerKey = x.Key.PassengerKey,
                    DisplayName = !byJourneyCount
                        ? GetDisplayFormat(x.Count(), x?.Select(y => y.DisplayName).FirstOrDefault(),
                            includeSsrCountToDisplay)
                        : GetDisplayFormat(x.Count() / segmentCount.Value,
                            x?.Select(y => y.DisplayName).FirstOrDefault(),
                            includeSsrCountToDisplay),
                    Price = x.Select(y => y.Price).FirstOrDefault()
                }).ToList();
        }

        /// <summary>
        /// Without a count, a null name becomes an empty string. With a count, 2 and "Bag" give "2
        /// - Bag", and a null name gives "2 - ".
        /// </summary>
        public virtual string GetDisplayFormat(int count, string displayName, bool includeCount)
        {
            return !includeCount ? displayName ?? "" : $"{count} - {displayName}";
        }

        /// <summary>
        /// Builds a fresh card model from DependencyService and fills its Journeys before assigning
        /// it. Bag list i is paired with CheckInJourneys[i], and only indices below both counts are
        /// used. A passenger key with no match falls back to an empty Passenger, whose name renders
        /// as blanks.
        /// </summary>
        private void updateBagsData(List<List<PassengerSsrAvailability>> purchasedBags)
        {
            BagsData = null;
            var data = DependencyService.Get<ICardSubViewModel>();
            data.Journeys = new List<object>();

            // With no passengers loaded, the card model is still assigned, with an empty Journeys
            // list.
            if (BookingManager.Instance.PassengersModel?.Passengers != null)
                for (var bookingIndex = 0; bookingIndex < PurchasedBags.Count; bookingIndex++)
                {
                    if (bookingIndex < (BookingManager.Instance.BookingDetail?.CheckInJourneys?.Count ?? 0))
                    {
                        if (bookingIndex < (purchasedBags?.Count ?? 0))
                        {
                            // A missing journey falls back to a new Journey. A null segment count
                            // there makes GetGroupedByPassengerSsr return the bag list ungrouped.
                            var journey = BookingManager.Instance.BookingDetail.CheckInJourneys?[bookingIndex]?.Journey ?? new Journey();
                            var bags = purchasedBags[bookingIndex];

                            var groupedByPassengerBags =
                                GetGroupedByPassengerSsr(bags, journey?.Segments?.Items?.Count);

                            foreach (var item in groupedByPassengerBags)
                            {
                                var passenger = new Passenger();
                                
                                foreach (var passengerData in BookingManager.Instance.PassengersModel.Passengers)
                                {
                                    if (item.PassengerKey.Equals(passengerData.PassengerKey))
                                    {
                                        passenger = passengerData;
                                        break;
                                    }
                                }
                                
                                ProcessBagsEntryData(journey, passenger, item, data);
                            }
                        }
                    }
                }
            
            BagsData = data;
        }

        /// <summary>
        /// Builds one CardSubJourney per journey sell key, and each bag adds a row that maps the
        /// SSR display name to the passenger name. An entry for a skipped journey is never added to
        /// Journeys, so each later bag for that journey creates another unlisted entry and its row
        /// is not shown.
        /// </summary>
        protected virtual void ProcessBagsEntryData(Journey journey, Passenger passenger,
            PassengerSsrAvailability passengerSsr, ICardSubViewModel bagsData)
        {
            var displayName = GetSsrDisplayName(passengerSsr);
            
            var data = new KeyValuePair<string, string>(displayName, GetPassengerDisplayName(passenger));


            // The cast requires every element of Journeys to be a CardSubJourney.
            var entry = bagsData?.Journeys?.FirstOrDefault(x => ((CardSubJourney)x).SellKey == journey.SellKey) as CardSubJourney;

            if (entry == null)
            {
                entry = new CardSubJourney
                {
                    DepartureStation = journey?.Designator?.Origin ?? string.Empty,
                    ArrivalStation = journey?.Designator?.Destination ?? string.Empty,
                    SellKey = journey?.SellKey ?? string.Empty,
                    Data = new List<KeyValuePair<string, string>>()
                };
                
                if (ShouldSkipJourney(entry.DepartureStation, entry.ArrivalStation) == false)
                {
                    bagsData?.Journeys?.Add(entry);
                }
            }

            entry.Data.Add(data);
        }

        /// <summary>
        /// Entries here are keyed by segment sell key rather than journey sell key, so each segment
        /// gets its own card section. SeatsData is reassigned only when both AssignedSeats and
        /// CheckInJourneys are non-null; otherwise it stays null after being cleared.
        /// </summary>
        private void updateSeatsData()
        {
            SeatsData = null;
            var data = DependencyService.Get<ICardSubViewModel>();
            data.Journeys = new List<object>();

            if (AssignedSeats != null && BookingManager.Instance.BookingDetail.CheckInJourneys != null)
            {
                foreach (var journeyItem in BookingManager.Instance.BookingDetail.CheckInJourneys)
                {
                    if (ShouldSkipJourney(journeyItem.Journey.SellKey) == false)
                    {
                        // A journey whose segment Items is null adds no entries.
                        if (journeyItem.Journey.Segments.Items != null)
                            foreach (var segmentItem in journeyItem.Journey.Segments.Items)
                            {
                                var entry = data?.Journeys?.FirstOrDefault(x => ((CardSubJourney)x).SellKey == segmentItem.SellKey) as CardSubJourney;

                                if (entry == null)
                                {
                                    entry = new CardSubJourney
                                    {
                                        DepartureStation = segmentItem.Designator.Origin,
                                        ArrivalStation = segmentItem.Designator.Destination,
                                        SellKey = segmentItem.SellKey,
                                    };

                                    entry.Data = new List<KeyValuePair<string, string>>();

                                    data.Journeys.Add(entry);
                                }

                                ProcessSeatEntryData(segmentItem, entry);
                            }
                    }
                }

                SeatsData = data;
            }
        }

        /// <summary>
        /// Scans every previously assigned seat for each segment and matches a seat to the segment
        /// by both arrival and departure station. A match adds a row such as "Seat 12A" for unit
        /// designator 12A, paired with the passenger's name; an unmatched passenger key gives blank
        /// name parts.
        /// </summary>
        protected virtual void ProcessSeatEntryData(Segment segmentItem, CardSubJourney entry)
        {
            foreach (var seat in AncillaryManager.Instance.PreviouslyAssignedSeats)
            {
                if (BookingManager.Instance.PassengersModel.Passengers != null)
                {
                    var passenger = new Passenger();

                    foreach (var passengerData in BookingManager.Instance.PassengersModel.Passengers)
                    {
                        if (seat.PassengerKey.Equals(passengerData.PassengerKey))
                        {
                            passenger = passengerData;
                            break;
                        }
                    }

                    if (seat.ArrivalStation == segmentItem.ArrivalStation && seat.DepartureStation == segmentItem.DepartureStation)
                    {
                        var data = new KeyValuePair<string, string>($"Seat {seat.UnitDesignator}",
                            GetPassengerDisplayName(passenger));

                        entry.Data.Add(data);
                    }
                }
            }
        }

        /// <summary>
        /// On success the sender is this HubViewModel, so the "NavigateTo_Payment" handler
        /// subscribed in every flow pushes the payment page.
        /// </summary>
        protected virtual async void FetchPaymentMethods()
        {
            IsBusy = true;

            var result = await PaymentService.Instance.RetrievePaymentMethods();

            if (result.DidSucceed) MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Payment");
            else
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));

            IsBusy = false;
        }

        /// <summary>
        /// True when any inner list has at least one bag: [[], [bag]] gives true, while [] and [[],
        /// []] give false.
        /// </summary>
        public virtual bool DidPurchaseBags(List<List<PassengerSsrAvailability>> purchasedBags)
        {
            if (purchasedBags.Count < 1) return false;

            foreach (var bags in purchasedBags)
            {
                if (bags.Count > 0) return true;
            }

            return false;
        }

        public virtual string GetSsrDisplayName(PassengerSsrAvailability passengerSsr)
        {
            if (passengerSsr == null)
                return string.Empty;

            return passengerSsr.DisplayName;
        }

        /// <summary>
        /// Null or empty gives false, and a single seat missing either UnitKey or UnitDesignator
        /// makes the whole result false; true only when every seat has both.
        /// </summary>
        public virtual bool DidPurchaseSeats(List<PassengerSeat> assignedSeats)
        {
            if (assignedSeats == null || assignedSeats.Count == 0) return false;

            foreach (var seat in assignedSeats)
            {
                if (string.IsNullOrEmpty(seat.UnitKey) || string.IsNullOrEmpty(seat.UnitDesignator)) return false;
            }

            return true;
        }

        /// <summary>
        /// MessagingCenter keys the messages on the sender type. The Manage and CheckIn flows
        /// listen for messages sent by ManageHubViewModel and CheckInHubViewModel, so only those
        /// subclasses can trigger them; the Manage and CheckIn flows' bags come from FetchBagOptions
        /// here, which sends as a HubViewModel.
        /// </summary>
        public virtual void SubscribeToNavigationEvents()
        {
            // The payment and insurance handlers are registered in every flow. The payment page is
            // fetched as a new instance on each message, while the insurance page uses the default
            // instance.
            MessagingCenter.Subscribe<HubViewModel>(this, "NavigateTo_Payment", async (vm) =>
            {
                var page = DependencyService.Get<IPaymentPage>(DependencyFetchTarget.NewInstance);
                await View.Navigation.PushSingleAsync((ContentPage)page);
            });
            
            MessagingCenter.Subscribe<HubViewModel>(this, "NavigateTo_Insurance", async (vm) =>
            {
                var page = DependencyService.Get<IInsurancePage>();
                await View.Navigation.PushSingleAsync((ContentPage)page);
            });
            
            // In the Booking flow, the seat and bag pages always open at journey index 0. The
            // return keeps the other flow branches from also subscribing.
            if (BookingManager.Instance.Flow == BookingManager.Flows.Booking)
            {
                MessagingCenter.Subscribe<HubViewModel>(this, "NavigateTo_Seats", async (vm) =>
                {
                    var page = DependencyService.Get<ISeatMapPage>(DependencyFetchTarget.NewInstance);
                    page.Init(0, 0);
                    await View.Navigation.PushSingleAsync((ContentPage)page);
                });

                MessagingCenter.Subscribe<HubViewModel>(this, "NavigateTo_Bags", async (vm) =>
                {
                    var page = DependencyService.Get<IBagPage>(DependencyFetchTarget.NewInstance);
                    page.Init(0);
                    await View.Navigation.PushSingleAsync((ContentPage)page);
                });
                
                return;
            }

            if (BookingManager.Instance.Flow == BookingManager.Flows.Manage)
            {
                // In the Manage flow, the seat and bag pages open at the journey chosen in the
                // manage-booking flow, through DetermineBookingIndex.
                MessagingCenter.Subscribe<ManageHubViewModel>(this, "NavigateTo_Home", async (vm) => { View.Navigation.PopAsync(); });
                MessagingCenter.Subscribe<ManageHubViewModel>(this, "NavigateTo_Seats", async (vm) =>
                {
                    var page = DependencyService.Get<ISeatMapPage>();
                    page.Init(DetermineBookingIndex(), 0);
                    await View.Navigation.PushSingleAsync((ContentPage)page);
                });

                MessagingCenter.Subscribe<HubViewModel>(this, "NavigateTo_Bags", async (vm) =>
                {
                    var page = DependencyService.Get<IBagPage>(DependencyFetchTarget.NewInstance);
                    page.Init(DetermineBookingIndex());
                    await View.Navigation.PushSingleAsync((ContentPage)page);
                });
                
                return;
            }

            if (BookingManager.Instance.Flow == BookingManager.Flows.CheckIn)
            {
                // The CheckIn handlers read CheckInManager.Instance.JourneyIndex.Value, so that
                // index must be set before a seat or bag message arrives; a null index throws
                // InvalidOperationException inside the handler.
                MessagingCenter.Subscribe<CheckInHubViewModel>(this, "NavigateTo_Security", async (vm) =>
                {
                    var page = DependencyService.Get<ISecurityPage>();
                    await View.Navigation.PushSingleAsync((ContentPage)page);
                });

                MessagingCenter.Subscribe<CheckInHubViewModel>(this, "NavigateTo_Seats", async (vm) =>
                {
                    var page = DependencyService.Get<ISeatMapPage>();
                    page.Init(CheckInManager.Instance.JourneyIndex.Value, 0);
                    await View.Navigation.PushSingleAsync((ContentPage)page);
                });

                MessagingCenter.Subscribe<HubViewModel>(this, "NavigateTo_Bags", async (vm) =>
                {
                    var page = DependencyService.Get<IBagPage>(DependencyFetchTarget.NewInstance);
                    page.Init(CheckInManager.Instance.JourneyIndex.Value);
                    await View.Navigation.PushSingleAsync((ContentPage)page);
                });
            }
        }

        /// <summary>
        /// A null ManageBookingJourneyIndex falls back to the first journey, index 0.
        /// </summary>
        public virtual int DetermineBookingIndex()
        {
            if (BookingManager.Instance.ManageBookingJourneyIndex == null) return 0;
            return BookingManager.Instance.ManageBookingJourneyIndex.Value;
        }
        
        /// <summary>
        /// Joins title, first and last name with single spaces, so null parts leave extra spaces,
        /// and a null passenger gives two spaces only.
        /// </summary>
        protected virtual string GetPassengerDisplayName(Passenger passenger)
        {
            return $"{passenger?.Name?.Title} {passenger?.Name?.First} {passenger?.Name?.Last}";
        }
    }
}

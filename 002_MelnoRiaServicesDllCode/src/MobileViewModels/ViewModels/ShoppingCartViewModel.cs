/*
 * Builds the shopping-cart summary screen for a flight booking from the shared BookingManager
 * state. The constructor copies the priced journeys and marks the trip as a round trip when there
 * is a second journey. It then picks the cart to show. BuildView fills the view's outbound, return
 * and other-fees panels with passenger rows, bag and seat service rows and a card fee row. In
 * snapshot mode the fee totals show only the increase over the snapshot's cart. View must be
 * assigned between construction and BuildView, since every build method writes into it.
 */
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.ShoppingCart;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class ShoppingCartViewModel : BaseViewModel, IShoppingCartViewModel
    {
        #region Attributes

        /// <summary>
        /// Priced journeys in order: index 0 is the outbound journey and index 1 the return
        /// journey.
        /// </summary>
        List<Journey> _bookingJourneys;
        bool _isRoundTrip;
        Journey _outboundJourney;
        Journey _returnJourney;

        #endregion

        #region Properties

        public virtual bool IsRoundTrip
        {
            get => _isRoundTrip;
            set => SetObservableProperty(ref _isRoundTrip, value);
        }

        public virtual Journey OutboundJourney
        {
            get => _outboundJourney;
            set
            {
                // After the change, copies Segments from the booked journey at index 0, or
                // SeatSegmentKeys if it has no Segments. BookingJourneys must therefore already be
                // set for this to do anything.
                SetObservableProperty(ref _outboundJourney, value, nameof(OutboundJourney), () =>
                {
                    if (BookingJourneys?.Count > 0)
                    {
                        Journey booked = BookingJourneys[0];
                        if (booked.Segments != null)
                            _outboundJourney.Segments = booked.Segments;
                        else if (booked.SeatSegmentKeys != null)
                            _outboundJourney.SeatSegmentKeys = booked.SeatSegmentKeys;
                    }
                });
            }
        }

        public virtual Journey ReturnJourney
        {
            get => _returnJourney;
            set
            {
                // Works like OutboundJourney but copies from the booked journey at index 1, so it
                // needs at least two booked journeys.
                SetObservableProperty(ref _returnJourney, value, nameof(ReturnJourney), () =>
                {
                    if (BookingJourneys?.Count > 1)
                    {
                        Journey booked = BookingJourneys[1];
                        if (booked.Segments != null)
                            _returnJourney.Segments = booked.Segments;
                        else if (booked.SeatSegmentKeys != null)
                            _returnJourney.SeatSegmentKeys = booked.SeatSegmentKeys;
                    }
                });
            }
        }

        public virtual List<Journey> BookingJourneys
        {
            get => _bookingJourneys;
            set => SetObservableProperty(ref _bookingJourneys, value);
        }

        public virtual IShoppingCartFlightComponent View { get; set; }

        public virtual MobileServices.Models.ShoppingCart.ShoppingCart ShoppingCart { get; set; } = new MobileServices.Models.ShoppingCart.ShoppingCart();

        #endregion

        #region c'tors

        public ShoppingCartViewModel() : base(true, false)
        {
            // Set first because the OutboundJourney and ReturnJourney setters read
            // BookingJourneys. The Journeys[0] read below throws if the price summary holds no
            // journeys.
            BookingJourneys = BookingManager.Instance.PriceSummary.Journeys;

            OutboundJourney = BookingManager.Instance.PriceSummary.Journeys[0];

            IsRoundTrip = false;

            // A second journey makes this a round trip; any journeys past index 1 are ignored.
            if (BookingManager.Instance.PriceSummary.Journeys.Count > 1)
            {
                IsRoundTrip = true;

                ReturnJourney = BookingManager.Instance.PriceSummary.Journeys[1];
            }

            configureShoppingCart();
        }

        #endregion

        /// <summary>
        /// Virtual hooks let subclasses hide parts of the summary; here every part is shown.
        /// </summary>
        public virtual bool ShouldShowPassengers() { return true; }
        public virtual bool ShouldShowOutBoundJourney() { return true; }
        public virtual bool ShouldShowReturnJourney() { return true; }

        #region Public Methods

        /// <summary>
        /// Order matters. buildServicesSummary and buildFeesSummary both set
        /// OtherFeesSummary.IsVisible, and the fee step runs last, so its result wins.
        /// buildServicesSummary also hides ReturnSummary on one-way trips, overriding the
        /// visibility set just above.
        /// </summary>
        public virtual void BuildView()
        {
              View.OutboundSummary.IsVisible = ShouldShowOutBoundJourney();
              View.ReturnSummary.IsVisible = ShouldShowReturnJourney();

              buildPassengerTypes();
              buildServicesSummary();
              buildFeesSummary();
        }

        #endregion

        void configureShoppingCart()
        {
            // In snapshot mode the four fee totals each become the rise from the snapshot cart to
            // the current cart. Passenger groups and the added bags and seats are taken from the
            // current cart unchanged.
            if (BookingManager.Instance.BookingSnapShotMode)
            {
                MobileServices.Models.ShoppingCart.ShoppingCart savedShoppingCart = BookingManager.Instance.ShoppingCart;
                MobileServices.Models.ShoppingCart.ShoppingCart oldShoppingCart = BookingManager.Instance.BookingShoppingCartSnapShot.ShoppingCart;

                ShoppingCart.OutboundBagFeeTotal = updatePriceToShow(oldShoppingCart.OutboundBagFeeTotal, savedShoppingCart.OutboundBagFeeTotal);
                ShoppingCart.ReturnBagFeeTotal = updatePriceToShow(oldShoppingCart.ReturnBagFeeTotal, savedShoppingCart.ReturnBagFeeTotal);
                ShoppingCart.OutboundSeatFeeTotal = updatePriceToShow(oldShoppingCart.OutboundSeatFeeTotal, savedShoppingCart.OutboundSeatFeeTotal);
                ShoppingCart.ReturnSeatFeeTotal = updatePriceToShow(oldShoppingCart.ReturnSeatFeeTotal, savedShoppingCart.ReturnSeatFeeTotal);

                ShoppingCart.OutboundPassengerGroups = savedShoppingCart.OutboundPassengerGroups;
                ShoppingCart.ReturnPassengerGroups = savedShoppingCart.ReturnPassengerGroups;

                ShoppingCart.BagsAdded = savedShoppingCart.BagsAdded;
                ShoppingCart.SeatsAdded = savedShoppingCart.SeatsAdded;
            }
            else
            {
                // Outside snapshot mode the manager's cart is shown as it is.
                ShoppingCart = BookingManager.Instance.ShoppingCart;
            }
        }

        /// <summary>
        /// Returns how much newValue exceeds oldValue, or zero when the price stayed the same or
        /// fell. For example, old 20 and new 35 gives 15, while old 35 and new 20 gives 0.
        /// </summary>
        static decimal updatePriceToShow(decimal oldValue, decimal newValue)
        {
            if (oldValue == newValue) return decimal.Zero;

            if (oldValue < newValue) return newValue - oldValue;

            return decimal.Zero;
        }

        #region Build Methods

        public virtual void buildPassengerTypes()
        {
            if (ShouldShowPassengers())
            {
                // The header style is looked up under the GroupHeader key in the application
                // resources.
                var headerLabel = new Label { Text = AppResources.PassengersTxt, Style = (Style)Application.Current.Resources["GroupHeader"] };

                View.OutboundSummary.Children.Add(headerLabel);

                var paxGroups = ShoppingCart?.OutboundPassengerGroups;

                if (paxGroups != null)
                {
                    foreach (var item in paxGroups)
                    {
                        // NewInstance gives each passenger group its own row view. The resolved
                        // component is cast to View, so the registered type must derive from View.
                        var paxView = (View)DependencyService.Get<IPassengerCountCostComponent>(DependencyFetchTarget.NewInstance);

                        paxView.BindingContext = item;

                        View.OutboundSummary.Children.Add(paxView);
                    }
                }

                // The return panel gets its own header and passenger rows only on round trips.
                if (IsRoundTrip)
                {
                    var returnHeaderLabel = new Label { Text = AppResources.PassengersTxt, Style = (Style)Application.Current.Resources["GroupHeader"] };

                    View.ReturnSummary.Children.Add(returnHeaderLabel);

                    var returnPaxGroups = ShoppingCart?.ReturnPassengerGroups;

                    if (returnPaxGroups != null)
                    {
                        foreach (var item in returnPaxGroups)
                        {
                            var paxView = (View)DependencyService.Get<IPassengerCountCostComponent>(DependencyFetchTarget.NewInstance);

                            paxView.BindingContext = item;

                            View.ReturnSummary.Children.Add(paxView);
                        }
                    }
                }
            }
        }

        public virtual void buildFeesSummary()
        {
            // A card fee row is added only when the payment fee is above zero; otherwise the
            // other-fees panel is hidden.
            if (BookingManager.Instance.PaymentFee.FeeAmount > decimal.Zero)
            {
                View.OtherFeesSummary.IsVisible = true;

                var feeService = DependencyService.Get<IServiceCostComponent>(DependencyFetchTarget.NewInstance);

                feeService.ServiceCost = BookingManager.Instance.PaymentFee.FeeAmount;

                feeService.ServiceName = AppResources.CreditCardFees;

                feeService.Currency = Currency;

                View.OtherFeesSummary.Children.Add((View)feeService);
            }
            else
            {
                View.OtherFeesSummary.IsVisible = false;
            }
        }

        public virtual void buildServicesSummary()
        {
            if (ShoppingCart == null) return;

            // Index 0 of SeatsAdded and BagsAdded holds outbound items and index 1 holds return
            // items. A null list makes the lifted comparison false instead of throwing.
            bool outboundHasSeats = ShoppingCart.SeatsAdded?[0].Count > 0;
            bool outboundHasBags =  ShoppingCart.BagsAdded?[0].Count > 0;

            if (outboundHasBags || outboundHasSeats)
            {
                View.OtherFeesSummary.IsVisible = true;

                View.OutboundSummary.Children.Add(new Label { Text = AppResources.ServicesTxt, Style = (Style)Application.Current.Resources["GroupHeader"] });

                buildBags(View.OutboundSummary, outboundHasBags, ShoppingCart.OutboundBagFeeTotal);

                buildSeats(View.OutboundSummary, outboundHasSeats, ShoppingCart.OutboundSeatFeeTotal);
            }
            else
            {
                // This may be set back to visible by the return check below, and buildFeesSummary
                // overwrites it afterwards in any case.
                View.OtherFeesSummary.IsVisible = false;
            }

            if (IsRoundTrip)
            {
                bool returnHasSeats = ShoppingCart.SeatsAdded?[1].Count > 0;
                bool returnHasBags =  ShoppingCart.BagsAdded?[1].Count > 0;

                if (returnHasBags || returnHasSeats)
                {
                    View.OtherFeesSummary.IsVisible = true;

                    View.ReturnSummary.Children.Add(new Label { Text = AppResources.ServicesTxt, Style = (Style)Application.Current.Resources["GroupHeader"] });

                    buildBags(View.ReturnSummary, returnHasBags, ShoppingCart.ReturnBagFeeTotal);

                    buildSeats(View.ReturnSummary, returnHasSeats, ShoppingCart.ReturnSeatFeeTotal);
                }
            }
            else
            {
                // One-way trips hide the return panel entirely.
                View.ReturnSummary.IsVisible = false;
            }
        }

        /// <summary>
        /// Adds one seats row carrying that direction's seat total, only when hasSeats is true. The
        /// currency comes from the view model's Currency.
        /// </summary>
        public virtual void buildSeats(StackLayout stackLayout, bool hasSeats, decimal seatTotal)
        {
            if (hasSeats)
            {
                var service = DependencyService.Get<IServiceCostComponent>(DependencyFetchTarget.NewInstance);

                service.ServiceCost = seatTotal;

                service.ServiceName = AppResources.SeatsTxt;

                service.Currency = Currency;

                stackLayout.Children.Add((View)service);
            }
        }

        /// <summary>
        /// The bag counterpart of buildSeats: one row labelled BagsTxt with that direction's bag
        /// fee total.
        /// </summary>
        public virtual void buildBags(StackLayout stackLayout, bool hasBags, decimal feeTotal)
        {
            if (hasBags)
            {
                var service = DependencyService.Get<IServiceCostComponent>(DependencyFetchTarget.NewInstance);

                service.ServiceCost = feeTotal;

                service.ServiceName = AppResources.BagsTxt;

                service.Currency = Currency;

                stackLayout.Children.Add((View)service);
            }
        }

        #endregion

    }
}

/*
 * Builds the price summary of the current booking's cart from the shared BookingManager state:
 * journeys labelled as flights, outbound and return views, and a list of pricing rows. The
 * constructor takes a per-unit convenience fee from the first CFEE service charge into a static
 * shared by all instances and sets the displayed balance from it. It then assigns BookingJourneys
 * to pick the outbound and return journeys, and starts setUpPricingDetails on a background task
 * without waiting for it. That task fills PricingDetails from the price breakdown, may split the
 * fare row into base and seat rows, and appends a payment-fee row and one parent row for the
 * booking's extras. Whether the convenience fee counts depends on the flow and on whether the
 * app's current page is the payment page.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Models;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.Views.Pages;
using Plugin.Toasts;
using Prism.Mvvm;
using Xamarin.Forms;

#endregion

namespace Quabevik.MelnoRia.ViewModels.ViewModels.ShoppingCart
{
    public partial class GoShoppingCartViewModel : BindableBase
    {
        /// <summary>
        /// Cached payment-fee response shared by every instance. Once a fetch stores a non-null
        /// body, later calls to RetrievePaymentProcessingFee return it without another request.
        /// </summary>
        private static PaymentFeeResponse _paymentProcessingFee;
        private readonly IResources _goResources;
        private List<GoJourneyViewModel> _journeysList = new List<GoJourneyViewModel>();
        private List<ShoppingCartJourneysModels> _multicityjourney = new List<ShoppingCartJourneysModels>();
        private List<global::MelnoRia.Services.DllCode.MobileViewModels.Models.Journey> _bookingJourneys;
        private GoJourneyViewModel _outboundJourney;
        private ObservableCollection<PricingDetailItemViewModel> _outboundJourneyPricingDetails;
        private ObservableCollection<PricingDetailItemViewModel> _pricingDetails;
        private ObservableCollection<PricingDetailItemViewModel> _baggageinfo;
        private string _pricingDetailsTotalPrice;
        private GoJourneyViewModel _returnJourney;
        private ObservableCollection<PricingDetailItemViewModel> _returnJourneyPricingDetails;
        private bool _showReturnSummary;

        /// <summary>
        /// Per-unit convenience fee row. Each constructor overwrites it, so every instance and the
        /// static fee properties read the value set by the most recently constructed cart.
        /// </summary>
        public static PricingDetailItemViewModel ConvenienceFeeDetails;

        private const string CuteFeeCode = "PHF";
        /// <summary>
        /// Matched with Contains, so any service charge code that includes this text counts as a
        /// seat fee.
        /// </summary>
        private const string SeatFeeCode = "SFEE";
        /// <summary>
        /// Seat-fee totals for the matched outbound and return journeys. They stay null until
        /// setUpPricingDetails finds the matching journey and sums its charges.
        /// </summary>
        private decimal? _seatAmountOutbound;
        private decimal? _seatAmountReturn;

        private int _allowedCheckinBaggage;

        public int AllowedCheckinBaggage
        {
            get => _allowedCheckinBaggage;
            set => SetProperty(ref _allowedCheckinBaggage, value);
        }

        private int _allowedHandBaggage;

        public int AllowedHandBaggage
        {
            get => _allowedHandBaggage;
            set => SetProperty(ref _allowedHandBaggage, value);
        }

        private bool _hasInfant;
        private bool _isinternational;

        public bool HasInfant
        {
            get => _hasInfant;
            set => SetProperty(ref _hasInfant, value);
        }

        public bool IsInternational
        {
            get => _isinternational;
            set => SetProperty(ref _isinternational, value);
        }

        public List<global::MelnoRia.Services.DllCode.MobileViewModels.Models.Journey> BookingJourneys
        {
            get => _bookingJourneys;
            // Prism runs setJourneys only when the new list differs from the stored reference, so
            // assigning the same list again does not rebuild OutboundJourney and ReturnJourney.
            set => SetProperty(ref _bookingJourneys, value, setJourneys);
        }

        public List<GoJourneyViewModel> JourneysList
        {
            get => _journeysList;
            set => SetProperty(ref _journeysList, value);
        }

        public List<ShoppingCartJourneysModels> MulticityjourneysList
        {
            get => _multicityjourney;
            set => SetProperty(ref _multicityjourney, value);
        }


        public GoJourneyViewModel OutboundJourney
        {
            get => _outboundJourney;
            set => SetProperty(ref _outboundJourney, value);
        }

        public ObservableCollection<PricingDetailItemViewModel> OutboundJourneyPricingDetails
        {
            get => _outboundJourneyPricingDetails;
            set => SetProperty(ref _outboundJourneyPricingDetails, value);
        }

        public GoJourneyViewModel ReturnJourney
        {
            get => _returnJourney;
            set => SetProperty(ref _returnJourney, value);
        }

        public ObservableCollection<PricingDetailItemViewModel> ReturnJourneyPricingDetails
        {
            get => _returnJourneyPricingDetails;
            set => SetProperty(ref _returnJourneyPricingDetails, value);
        }

        public bool ShowReturnSummary
        {
            get => _showReturnSummary;
            set => SetProperty(ref _showReturnSummary, value);
        }

        /// <summary>
        /// Plain auto-property without change notification. The constructor sets it once from
        /// ModifiedBalanceDue, so later changes to the booking do not update it.
        /// </summary>
        public PriceComponentViewModel PriceComponentViewModel { get; set; }

        public ObservableCollection<PricingDetailItemViewModel> PricingDetails
        {
            get => _pricingDetails;
            set => SetProperty(ref _pricingDetails, value, updatePricingDetailsTotalPrice);
        }
        public ObservableCollection<PricingDetailItemViewModel> BaggageDetails
        {
            get => _baggageinfo;
            set => SetProperty(ref _baggageinfo, value);
        }

        public string PricingDetailsTotalPrice
        {
            get => _pricingDetailsTotalPrice;
            set => SetProperty(ref _pricingDetailsTotalPrice, value);
        }

        public Command ShowFullTaxesAndFeesCommand { get; set; }

        public bool ShouldHidePassengersOnPricingDetails { get; }

        /// <summary>
        /// By default this is true only when the app's current page is a PaymentPage. Each read
        /// goes through IsOnPaymentPage, and subclasses can override it.
        /// </summary>
        public virtual bool ShouldIncludeConvenienceFee => IsOnPaymentPage();

        /// <summary>
        /// Adds the booking's payment fee to the balance due. It then removes the accumulated
        /// convenience fee only when a fee row exists, the fee is not to be included and
        /// IsConvenienceFeeApplied is false. For example, a balance of 1000, a payment fee of 50
        /// and an accumulated fee of 200 give 850 away from the payment page and 1050 on it.
        /// </summary>
        public virtual decimal ModifiedBalanceDue
        {
            get
            {
                var modifiedBalanceDue = BookingManager.Instance.PriceSummary.BalanceDue + BookingManager.Instance.PaymentFee.FeeAmount;
                if (ConvenienceFeeDetails == null || ShouldIncludeConvenienceFee || IsConvenienceFeeApplied)
                {
                    return modifiedBalanceDue;
                }
                return modifiedBalanceDue - AccumulatedConvenienceFee;
            }
        }

        /// <summary>
        /// Multiplies the per-unit fee by a count. In the MMB flow the count is passengers times
        /// the CFEE count, with a CFEE count of zero treated as 1; otherwise it is passengers times
        /// check-in journeys. A null collection counts as 1 but an empty one as 0, so 2 passengers
        /// on 2 journeys with a fee of 100 give 400, while an empty passenger list gives 0.
        /// </summary>
        public static decimal AccumulatedConvenienceFee
        {
            get
            {
                decimal tAmount = 1;
                if (BookingManager.Instance.Flow == BookingManager.Flows.MMB)
                {
                    var cfeeCount = GetCFEECountWithoutFeeWaiver();
                    tAmount = (BookingManager.Instance.Passengers?.Count ?? 1) * (cfeeCount > 0 ? cfeeCount : 1);
                }
                else
                {
                    tAmount = (BookingManager.Instance.Passengers?.Count ?? 1) * (BookingManager.Instance.BookingDetail.CheckInJourneys?.Count ?? 1);
                }
                return ConvenienceFeeDetails != null ? ConvenienceFeeDetails.AmountDecimal * tAmount : decimal.Zero;
            }
        }

        /// <summary>
        /// True whenever the price breakdown's balance due is below its total amount.
        /// </summary>
        public static bool IsConvenienceFeeApplied => BookingManager.Instance.PriceBreakdown.BalanceDue < BookingManager.Instance.PriceBreakdown.TotalAmount;

        /// <summary>
        /// HidePrice sets these to true and never back to false. As plain auto-properties they
        /// raise no PropertyChanged.
        /// </summary>
        public bool PriceShow { get; private set; }
        public bool PriceShowJain { get; private set; }
        public bool PriceShowNonveg { get; private set; }
        public bool PriceShowVeg { get; private set; }

        /// <summary>
        /// Order matters here: ConvenienceFeeDetails must be set before ModifiedBalanceDue is read
        /// for PriceComponentViewModel. The pricing rows are built afterwards on a background task,
        /// so PricingDetails stays null until that task assigns it.
        /// </summary>
        public GoShoppingCartViewModel(bool shouldHidePassengersOnPricingDetails = false)
        {
            UpdateBundleDetailsList();
            ShouldHidePassengersOnPricingDetails = shouldHidePassengersOnPricingDetails;
            _goResources = DependencyService.Get<IResources>();
            MulticityjourneysList = new List<ShoppingCartJourneysModels>();
            // fillSubJourneysList appends to the existing list and returns the same reference, so
            // this assignment raises no change. The call also stores BookingJourneys, which runs
            // setJourneys.
            JourneysList = fillSubJourneysList();
            var checkInJourneys = BookingManager.Instance?.BookingDetail?.CheckInJourneys;
            // Searches every service charge of every passenger fare in all check-in journeys for
            // the CFEE code.
            if (checkInJourneys != null && checkInJourneys.Any(u =>
                    u.Journey.Segments.Items.Any(v =>
                        v.Fares.Items.Any(w => w.PassengerFares.Any(x => x.ServiceCharges.Any(y => y.Code == "CFEE"))))))
            {
                // Only the first CFEE charge found is taken as the per-unit amount, and a missing
                // amount becomes zero. For example, charges of 100 on each of two passengers give
                // a per-unit fee of 100, which AccumulatedConvenienceFee then multiplies.
                var convenienceFee = checkInJourneys?.SelectMany(u =>
                        u.Journey.Segments.Items)?.SelectMany(v => v.Fares.Items)?.SelectMany(w => w.PassengerFares)?
                    .SelectMany(x => x.ServiceCharges).Where(y => y.Code == "CFEE")?.FirstOrDefault()?.Amount;
                ConvenienceFeeDetails = new PricingDetailItemViewModel
                {
                    AmountDecimal = convenienceFee.HasValue ? convenienceFee.Value : decimal.Zero,
                    Description = "CFEE"
                };
            }
            else
            {
                // Without a CFEE charge the row still exists with zero, so ModifiedBalanceDue
                // passes its null check and subtracts nothing.
                ConvenienceFeeDetails = new PricingDetailItemViewModel
                {
                    AmountDecimal = decimal.Zero,
                    Description = "CFEE"
                };
            }

            PriceComponentViewModel = new PriceComponentViewModel
            {
                AmountDecimal = ModifiedBalanceDue
            };
            // When PriceSummary.Journeys returns the list already stored by fillSubJourneysList,
            // SetProperty sees no change and setJourneys does not run again.
            BookingJourneys = BookingManager.Instance.PriceSummary.Journeys;
            GoInsuranceManager.Instance.RetrievePurchasedInsurance();
            // Not awaited, so the constructor returns at once. An exception thrown inside is held
            // by the discarded task and never reaches the caller, and the PricingDetails
            // notifications are raised from a thread-pool thread.
            Task.Run(async () =>
            {
                await setUpPricingDetails();
            });
            ShowFullTaxesAndFeesCommand = new Command(OnBaggageCostViewAction);
            CheckAndAssignValuesForBaggageInfo();
        }

        /// <summary>
        /// Wraps each price-summary journey in a view model labelled by position, so three journeys
        /// become "Flight 1", "Flight 2" and "Flight 3". It adds to the current JourneysList
        /// without clearing it. Any exception, including one from a null journey list, is reported
        /// to GoAppCenter, and the list is returned with whatever was added before it.
        /// </summary>
        private List<GoJourneyViewModel> fillSubJourneysList()
        {
            try
            {
                // Runs setJourneys when the list changes, before the constructor reaches its own
                // assignment.
                BookingJourneys = BookingManager.Instance.PriceSummary.Journeys;
                var increment = 0;
                foreach (var item in BookingJourneys)
                {
                    JourneysList.Add(new GoJourneyViewModel
                    {
                        Journey = item, TripInfo = $"Flight {increment + 1}"
                    });
                    increment++;
                }
            }
            catch(Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return JourneysList;
        }

        /// <summary>
        ///     Set up the Journey JourneyView Models
        /// </summary>
        private void setJourneys()
        {
            // The first journey is always the outbound one. A return view is made only for exactly
            // two journeys, so a one-way trip, or three or more journeys, leaves ReturnJourney
            // null and ShowReturnSummary false.
            if (BookingJourneys != null && BookingJourneys.Any())
            {
                OutboundJourney = new GoJourneyViewModel
                {
                    Journey = BookingJourneys.FirstOrDefault()
                };
                ReturnJourney = BookingJourneys.Count == 2 ? new GoJourneyViewModel {Journey = BookingJourneys.LastOrDefault()} : null;



            }
            else
            {
                OutboundJourney = null;
                ReturnJourney = null;
            }

            ShowReturnSummary = ReturnJourney != null;
        }

        /// <summary>
        /// Walks every passenger segment of every check-in journey. It turns on the flag for
        /// NewSsrList, JainSandwichList, NonvegSandwichList or VegSandwichList when that list
        /// contains one of the segment's SSR codes. CheckInJourneys must not be null.
        /// </summary>
        public void HidePrice()
        {
            foreach (var item in BookingManager.Instance.BookingDetail.CheckInJourneys)
            {

                foreach (var segment in item.Journey.Segments.Items)
                {

                    foreach (var passengerSegment in segment.PassengerSegments)
                    {
                        var newSSRs = passengerSegment.Ssrs.Where(x => NewSsrList.Contains(x.SsrCode)).ToList();
                        var jainSSRs = passengerSegment.Ssrs.Where(x => JainSandwichList.Contains(x.SsrCode)).ToList();
                        var nonvegSSRs = passengerSegment.Ssrs.Where(x => NonvegSandwichList.Contains(x.SsrCode)).ToList();
                        var vegSSRs = passengerSegment.Ssrs.Where(x => VegSandwichList.Contains(x.SsrCode)).ToList();

                        if (newSSRs.Any())
                        {
                            PriceShow = true;
                        }
                        if (jainSSRs.Any())
                        {
                            PriceShowJain = true;
                        }
                        if (nonvegSSRs.Any())
                        {
                            PriceShowNonveg = true;
                        }
                        if (vegSSRs.Any())
                        {
                            PriceShowVeg = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reassigning PricingDetails runs updatePricingDetailsTotalPrice at once, before any item
        /// is added; each item added later runs it again.
        /// </summary>
        private async Task<bool> setUpPricingDetails()
        {
            BookingJourneys = BookingManager.Instance.PriceSummary.Journeys;
            PricingDetails = new ObservableCollection<PricingDetailItemViewModel>();
            PricingDetails.CollectionChanged += OnPricingDetailsCollectionChanged;

            var priceItems = BookingManager.Instance.PriceBreakdown.ToPriceItemList();

            // Reads the infant fare from the first fare of the first segment of the first journey
            // only, comparing the type with the exact, case-sensitive text "Infant". JourneysList
            // must hold at least one journey.
            var infantFare = JourneysList[0].Journey.Segments.Items[0]?.Fares.Items[0]?.PassengerFares?.Where(p => p.PassengerType.Equals("Infant"))?.FirstOrDefault();
            // With a chargeable infant fare every row is kept, zero amounts included. Rows with a
            // zero amount or the description PAX get their description rewritten by CastToVariable
            // with the template shown.
            if (infantFare!=null && infantFare.FareAmount > 0)
            {
                foreach (var item in priceItems)
                {
                    if(item.AmountDecimal==0.0m || item.Description.EqualsIgnoreCase("PAX"))
                    {
                        Description description = new Description
                        {
                            Value = item.Description
                        };
                        item.Description = description.CastToVariable("{{{|Infant|INFT|}}}");
                    }
                    PricingDetails.Add(item);
                }
            }
            else
            {
                // Without an infant fare only rows with a positive amount are shown, so a
                // breakdown of 0 and 500 yields just the 500 row.
                var newlist = priceItems.Where(p => p.AmountDecimal > 0.0m).ToList();
                newlist.ToList().ForEach(x => PricingDetails.Add(x));
            }

            #region Modified

            // The selected check-in journey is the one whose first segment matches FirstSectorInfo
            // on departure date, carrier code and departure time to the minute. Seconds are not
            // compared, and if several journeys match the first is taken.
            if (global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.BookingDetail.CheckInJourneys != null)
            {
                global::MelnoRia.Services.DllCode.MobileViewModels.Models.CheckInJourney selectedCheckInJourney = global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.BookingDetail.CheckInJourneys.Where(c => c.FirstSegment.STD.Date.Equals(global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.FirstSectorInfo.Item1.Date) && c.FirstSegment.FlightDesignator.CarrierCode.Equals(global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.FirstSectorInfo.Item2) && c.FirstSegment.STD.ToString("HH:mm") == global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.FirstSectorInfo.Item1.ToString("HH:mm")).ToList()?.FirstOrDefault();
                if (selectedCheckInJourney != null)
                {
                    global::System.Collections.Generic.List<global::MelnoRia.Services.DllCode.MobileServices.Models.Fare> fares = selectedCheckInJourney.Journey.Segments.Items.SelectMany(segment => segment.Fares.Items).ToList();
                    global::System.Collections.Generic.List<global::MelnoRia.Services.DllCode.MobileServices.Models.ServiceCharge> passengerFares = fares.SelectMany(fare => fare.PassengerFares).SelectMany(passengerFare => passengerFare.ServiceCharges).ToList();
                    // The fare row below is split only when the selected journey carries at least
                    // one seat-fee charge.
                    if ((bool)passengerFares?.Where(c => c.Code != null).Any(c => c.Code.Contains(SeatFeeCode)))
                    {
                        // Finds the same outbound journey again and sums every seat-fee charge
                        // over all its segments and passengers. The sum is stored even when it is
                        // zero.
                        global::System.Collections.Generic.List<global::MelnoRia.Services.DllCode.MobileServices.Models.Fare> faresOutbound = global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.BookingDetail.CheckInJourneys.Where(c => c.FirstSegment.STD.Date.Equals(global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.FirstSectorInfo.Item1.Date) && c.FirstSegment.FlightDesignator.CarrierCode.Equals(global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.FirstSectorInfo.Item2) && c.FirstSegment.STD.ToString("HH:mm") == global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.FirstSectorInfo.Item1.ToString("HH:mm")).FirstOrDefault()?.Journey.Segments.Items.SelectMany(segment => segment.Fares.Items).ToList();
                        global::System.Collections.Generic.List<global::MelnoRia.Services.DllCode.MobileServices.Models.ServiceCharge> serviceCharges = faresOutbound?.SelectMany(fare => fare.PassengerFares)?.SelectMany(passengerFare => passengerFare.ServiceCharges)?.Where(c => c.Code != null)?.Where(charge => charge.Code.Contains(SeatFeeCode))?.ToList();
                        if (serviceCharges != null)
                            _seatAmountOutbound = serviceCharges.Sum(charge => charge.Amount);

                        // The return sum needs at least two check-in journeys and a
                        // SecondSectorInfo, and its journey is matched the same way as the
                        // outbound. When no journey matches, _seatAmountReturn keeps its previous
                        // value.
                        if (global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.BookingDetail.CheckInJourneys.Count >= 2 && global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.SecondSectorInfo != null)
                        {
                            global::System.Collections.Generic.List<global::MelnoRia.Services.DllCode.MobileServices.Models.Fare> faresReturn = global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.BookingDetail.CheckInJourneys.Where(c => c.FirstSegment.STD.Date.Equals(global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.SecondSectorInfo.Item1.Date) && c.FirstSegment.FlightDesignator.CarrierCode.Equals(global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.SecondSectorInfo.Item2) && c.FirstSegment.STD.ToString("HH:mm") == global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.SecondSectorInfo.Item1.ToString("HH:mm")).FirstOrDefault()?.Journey.Segments.Items.SelectMany(segment => segment.Fares.Items).ToList();
                            global::System.Collections.Generic.List<global::MelnoRia.Services.DllCode.MobileServices.Models.ServiceCharge> serviceChargesReturn = faresReturn?.SelectMany(fare => fare.PassengerFares)?.SelectMany(passengerFare => passengerFare.ServiceCharges)?.Where(c => c.Code != null)?.Where(charge => charge.Code.Contains(SeatFeeCode))?.ToList();
                            if (serviceChargesReturn != null)
                                _seatAmountReturn = serviceChargesReturn.Sum(charge => charge.Amount);
                        }

                        decimal? amount = 0;

                        // Adds up PaxTypeCount over every pax group of every price-summary
                        // journey, and only a total of exactly 2 adds the return seat amount. For
                        // example, one passenger on an outbound and a return gives 1 + 1 = 2, so
                        // seat amounts of 300 and 300 make 600. A null return amount makes the
                        // lifted sum null, and then no split happens.
                        amount = global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.PriceSummary.Journeys.Sum(c => c.PaxGroups.Sum(p => p.PaxTypeCount)) == 2 ? _seatAmountOutbound + _seatAmountReturn : _seatAmountOutbound;

                        if (amount != null)
                        {
                            // The fare row (PAX) holds the journeys' fares, the seat fee among
                            // them, so it is removed and BASE is that fare less the seats; the
                            // other rows, such as the taxes, stay as they are.
                            PricingDetailItemViewModel fareRow = PricingDetails.FirstOrDefault(item => item.Key == "PAX");
                            // Needs a row keyed PAX; without one, IndexOf gives -1 and RemoveAt
                            // throws, which faults the background task.
                            PricingDetails.RemoveAt(PricingDetails.IndexOf(fareRow));
                            // The new rows are appended after all the others. A PAX row of 5000
                            // with seats of 600 becomes BASE 4400 and SEAT 600, so their sum still
                            // equals the removed fare.
                            PricingDetails.Add(new PricingDetailItemViewModel
                            {
                                AmountDecimal = fareRow.AmountDecimal - (decimal)amount,
                                Description = "BASE"
                            });
                            PricingDetails.Add(new PricingDetailItemViewModel
                            {
                                AmountDecimal = (decimal)amount,
                                Description = "SEAT"
                            });
                        }
                    }
                }
            }

            // Same test as inside displayPaymentFee: the payment-fee row is added on the payment
            // page or in any flow other than MMB.
            if (ShouldIncludeConvenienceFee || global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.Flow != global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Flows.MMB)
            {
                await displayPaymentFee(PricingDetails);
            }
            // The extras row is always added last, after its description passes through
            // CastToVariable with the SSR template.
            var extrasItem = await buildExtrasItem(PricingDetails);
            if (extrasItem != null)
            {
                Description description = new Description
                {
                    Value = extrasItem.Description
                };
                extrasItem.Description = description.CastToVariable("{{{|SSRs|SSR|}}}");
                PricingDetails.Add(extrasItem);
            }

            #endregion

            return true;
        }

        /// <summary>
        /// Reads the fee code from resources and its display name from ResourcesManager.FeeTags. A
        /// code with no matching tag makes FirstOrDefault return null, and reading Description then
        /// throws. A row is added only when the fee is above zero.
        /// </summary>
        private async Task displayPaymentFee(ObservableCollection<PricingDetailItemViewModel> pricingDetails)
        {
            if (ShouldIncludeConvenienceFee || BookingManager.Instance.Flow != BookingManager.Flows.MMB)
            {
                var feeCode = _goResources.GetString("PaymentProcessingFee");
                var feeType = ResourcesManager.Instance.FeeTags.FirstOrDefault(f => f.FeeCode == feeCode).Description;
                var paymentFee = await GetPaymentFee(feeCode);
                if (paymentFee > decimal.Zero)
                {
                    pricingDetails.Add(new PricingDetailItemViewModel
                    {
                        AmountDecimal = paymentFee,
                        Description = feeType
                    });
                }
            }
        }

        /// <summary>
        /// The base version ignores feeCode and returns AccumulatedConvenienceFee. The payment-fee
        /// row therefore shows the accumulated convenience fee unless a subclass overrides this.
        /// </summary>
        protected virtual Task<decimal> GetPaymentFee(string feeCode) => Task.FromResult(AccumulatedConvenienceFee);

        /// <summary>
        /// Fetches the fee for the code from the booking payments API once and caches it. The code
        /// matters only on the first fetch, so a later call with a different code still gets the
        /// cached response. Failures, including a body of another type, are reported to GoAppCenter
        /// and return null without caching, so the next call tries again.
        /// </summary>
        internal static async Task<PaymentFeeResponse> RetrievePaymentProcessingFee(string feeCode)
        {
            try
            {
                if (_paymentProcessingFee == null)
                {
                    var response = await GoMobileApiService.Instance
                        .ApiNskV1BookingPaymentsFeesByFeeCodeGetWithHttpMessagesAsync(feeCode).ConfigureAwait(false);
                    _paymentProcessingFee = (PaymentFeeResponse)response.Body;
                    return _paymentProcessingFee;
                }

                return _paymentProcessingFee;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return null;
            }
        }

        /// <summary>
        /// Expects MainPage to be a MasterDetailPage whose Detail is a NavigationPage, and returns
        /// whether that page's current page is a PaymentPage. Any other layout throws a cast or
        /// null-reference exception, which is reported, shows an info toast and returns false.
        /// Because ShouldIncludeConvenienceFee calls this on each read, every read in that state
        /// shows the toast again.
        /// </summary>
        internal static bool IsOnPaymentPage()
        {
            try
            {
                var tContent = ((NavigationPage) ((MasterDetailPage) Application.Current.MainPage).Detail).CurrentPage as PaymentPage;
                return tContent != null;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                ToastManager.Instance.ShowToast(new Toast
                {
                    Description = "Sorry couldn't process your request Please try again",
                    Type = ToastNotificationType.Info
                });
                return false;
            }
        }

        /// <summary>
        /// Returns null when the booking has no extras, including when the list is null. Otherwise
        /// it builds a parent row with a random SSR_ key and a translated title, whose amount and
        /// children come from the extras.
        /// </summary>
        private async Task<PricingDetailItemViewModel> buildExtrasItem(ObservableCollection<PricingDetailItemViewModel> pricingDetailItemViewModels = null)
        {
            if (!BookingManager.Instance.Extras?.Any() ?? true)
            {
                return null;
            }

            var tExtrasItem = new PricingDetailItemViewModel
            {
                Key = $"SSR_{Guid.NewGuid()}", Description = await "Included_Extras".TranslateAsync()
            };
            var allExtras = BookingManager.Instance.Extras;
            if (allExtras?.Any() ?? false)
            {
                // The replaced text goes into copies of the extras, so the booking's own extras
                // keep their notes and the cart reads the same each time it is opened.
                allExtras = allExtras.Select(v => new BookingExtra { UserNotes = v.UserNotes.Contains("Contain") ? v.UserNotes.Replace("Veg", "UVeg") : v.UserNotes, ServiceCode = v.ServiceCode, Quantity = v.Quantity, Price = v.Price }).ToList();

                var tCount = allExtras.Count;
                var tIndex = 0;
                // The lambda shares tIndex and the parent row across every extra, and advances the
                // index and the total only for extras that are kept.
                await allExtras.ForEach(async extra =>
                {
                    // The key is taken before tIndex is incremented, so kept items get SSR_1,
                    // SSR_2 and so on. An item that follows a skipped one reuses the number the
                    // skipped one had.
                    var tExtraItem = new PricingDetailItemViewModel
                    {
                        Description = extra.UserNotes,
                        AmountDecimal = extra.Price ?? 0,
                        Quantity = extra.Quantity,
                        IsExtraDetail = true,
                        Key = $"SSR_{tIndex + 1}"
                    };
                    // Excess baggage rows get the first comma-separated part of the notes and
                    // Quantity divided by 5 appended before KG; a quantity of 10, for example,
                    // shows 2.
                    if (tExtraItem.Description.TrimAll().EqualsIgnoreCase("Excess Baggage Charge"))
                    {
                        tExtraItem.Description += $"( {extra.UserNotes.Split(',')[0]} {extra.Quantity / 5} KG )";
                    }


                    // Extras whose service code is in any of the three sandwich lists replace the
                    // raw notes with a double translation: first plain, then with the meal
                    // preference.
                    if (NonvegSandwichList.Contains(extra.ServiceCode) || JainSandwichList.Contains(extra.ServiceCode) || VegSandwichList.Contains(extra.ServiceCode))
                    {
                        tExtraItem.Description = await (await extra.UserNotes.TranslateAsync()).TranslateWithMealPreferenceAsync();
                        tExtraItem.Quantity = extra.Quantity;
                    }

                    // Safe check for duplicate items
                    if (!pricingDetailItemViewModels.Any(x => x.AmountDecimal == tExtraItem.AmountDecimal && x.Description.Equals(tExtraItem.Description)))
                    {
                        // Skipped extras do not advance tIndex, so IsLastItem is set only when no
                        // extra was skipped. With three extras and one duplicate the count ends at
                        // 2 of 3, and no child is marked last.
                        tIndex++;

                        if (tIndex.Equals(tCount))
                        {
                            tExtraItem.IsLastItem = true;
                        }

                        // The parent amount is the sum of the kept children; for example, two kept
                        // extras of 150 and 250 give 400.
                        tExtrasItem.AmountDecimal += tExtraItem.AmountDecimal;
                        tExtrasItem.Children.Add(tExtraItem);
                    }
                });
            }

            return tExtrasItem;
        }
    }
}

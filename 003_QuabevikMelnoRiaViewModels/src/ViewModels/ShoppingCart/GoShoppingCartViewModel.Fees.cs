/*
 * Builds the shopping cart's fee and baggage data from the shared BookingManager.Instance booking,
 * and adds the static code lists used elsewhere in the view model. Baggage rows are built per
 * check-in journey. Passenger fees are matched to a journey through flight-reference keys built
 * from its segments. Pricing rows are totalled into a formatted string, and the discount total is
 * kept in step with the promotion-tracking state in GoBinPromoManager, which can remove the
 * promotion. The class also counts trip legs that lack a CFEE waiver and merges bundle codes into
 * a static list shared by all instances.
 */
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Quabevik.MelnoRia.ViewModels.Managers;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using FeeType = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.FeeType;
using ServiceCharge = MelnoRia.Services.DllCode.MobileServices.Models.ServiceCharge;
using ChargeType = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.ChargeType;
using System.Globalization;
using PassengerFee = MelnoRia.Services.DllCode.MobileServices.Models.Booking.PassengerFee;

namespace Quabevik.MelnoRia.ViewModels.ViewModels.ShoppingCart
{
    public partial class GoShoppingCartViewModel : BindableBase
    {
        /// <summary>
        /// Static and public, so every instance of the view model shares this one list and any
        /// change made to it.
        /// </summary>
        public static List<string> MealsFeeList = new List<string> { "CRLM", "ML130", "ML150", "ML160", "ML180", "ML200", "ML210", "ML220", "ML230", "ML250", "ML260", "ML350", "ML500", "ML400", "ML149", "ML169" };
        /// <summary>
        /// Starts with four codes and grows through UpdateBundleDetailsList, which can also replace
        /// this field with a new list.
        /// </summary>
        public static List<string> BundleMealSsrs = new List<string> { "GBPX", "GVPX", "GBLM", "GVLM" };
        /// <summary>
        /// Shared waiver lookup; GetCFEECountWithoutFeeWaiver checks each trip leg against its
        /// CFeeWavierAvaliableList.
        /// </summary>
        public static CFEENotAvaliableDetails CFEEMode { get; set; } = new CFEENotAvaliableDetails();

        /// <summary>
        /// Each of these four static lists holds a single code.
        /// </summary>
        public static List<string> NewSsrList = new List<string> { "CRSP" };
        public static List<string> JainSandwichList = new List<string> { "CRJN" };
        public static List<string> NonvegSandwichList = new List<string> { "CRNV" };
        public static List<string> VegSandwichList = new List<string> { "CRPX" };


        /// <summary>
        /// Builds one collapsible parent row with three children per check-in journey: the route
        /// title, the check-in allowance and the hand-baggage line. Any exception is reported to
        /// GoAppCenter, and BaggageDetails then keeps its previous value.
        /// </summary>
        private void CheckAndAssignValuesForBaggageInfo()
        {
            try
            {
                var baggageInfo = new PricingDetailItemViewModel
                {
                    Description = "Baggage Details",
                    DescriptionStyle = (Style) Application.Current.Resources["BaggageInfoStyle"],
                    IsCollapsable = true,
                    ShowAmount =false
                };

                // The passenger codes are upper-cased before the lookup, so a resource value only
                // matches if it is itself upper case.
                var listDiscount = new List<string>()
                {
                    (string)Application.Current.Resources["StudentCode"],
                    (string) Application.Current.Resources["DefenseCode"], 
                };

                foreach (var journey in BookingManager.Instance.BookingDetail.CheckInJourneys)
                {
                    var message = string.Empty;

                    // Chooses a weight-only message when any passenger has one of these codes or
                    // the journey is international; otherwise it uses piece plus weight. A null
                    // passenger map gives null, which fails the == true test.
                    if (BookingManager.Instance?.Passengers?.Any(x =>
                            listDiscount.Contains(x.Value?.DiscountCode?.ToUpper() ?? string.Empty)) == true ||
                        GoHelper.CheckIsInternational(journey.DepartureStation, journey.ArrivalStation))
                    {
                        message = "Check-in: {0} kg per person";
                    }
                    else
                    {
                        message = "Check-in: 1 piece / {0} kg per person";
                    }

                    // Takes the smallest allowance among the passengers on the first segment only.
                    // The property is overwritten on each pass, so after the loop it holds the
                    // last journey's value. With no segments, FirstOrDefault returns null and the
                    // access throws into the outer handler.
                    AllowedCheckinBaggage = journey.Journey.Segments.Items.FirstOrDefault()
                        .PassengerSegments.Min(x => x.BaggageAllowanceWeight);
                    
                    baggageInfo.Children.Add(new PricingDetailItemViewModel
                    {
                        Description = journey.OriginCityName + " - " + journey.DestinationCityName,
                        ShowAmount = false,
                        DescriptionStyle = (Style) Application.Current.Resources["BaggageInfoOriginDestination"]
                    });

                    // AllowedHandBaggage is read here but not assigned in this method. The NIL
                    // text has no {0} placeholder, so the weight passed to string.Format below is
                    // ignored.
                    if (journey?.Journey?.Segments?.Items?.Any(x => GoHelper.CheckIsInternational(x.Origin, x.Destination)) == true &&
                        AllowedHandBaggage == 0)
                    {
                        message = "Check-in: NIL";
                    }


                    // For an allowance of 15 and a domestic journey with no listed discount code,
                    // this gives "Check-in: 1 piece / 15 kg per person".
                    baggageInfo.Children.Add(new PricingDetailItemViewModel
                    {
                        Description = string.Format(message, AllowedCheckinBaggage),
                        ShowAmount = false
                    });

                    // The hand-baggage weight is the literal 7 and does not depend on the journey.
                    baggageInfo.Children.Add(new PricingDetailItemViewModel
                    {
                        Description = string.Format(
                            "Hand Baggage: 1 piece of {0} kg per person + an additional smaller item that can fit under seat",
                            7),
                        ShowAmount = false
                    });
                }

                // Assigns a new one-element collection instead of changing the old one, so
                // bindings receive a new object.
                BaggageDetails = new ObservableCollection<PricingDetailItemViewModel> {baggageInfo};
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }
        }

        /// <summary>
        /// Returns the fees of every passenger that are not penalty fees and whose flight
        /// reference, with spaces removed, equals one of the journey's keys. A null booking detail
        /// gives an empty list. An out-of-range journeyIndex throws here, because nothing in this
        /// method catches it.
        /// </summary>
        public IEnumerable<PassengerFee> getFeesForJourney(int journeyIndex)
        {
            List<PassengerFee> passengerFeesForJourneyList = new List<PassengerFee>();


            List<CheckInJourney> listCheckInJourneys =
                BookingManager.Instance.BookingDetail?.CheckInJourneys;

            if (listCheckInJourneys == null)
            {
                return passengerFeesForJourneyList;
            }

            CheckInJourney selectedJourney = listCheckInJourneys[journeyIndex];

            if (selectedJourney == null)
            {
                return Enumerable.Empty<PassengerFee>();
            }

            List<string> flightReferenceList = createFlightReferenceFromCheckInJourney(selectedJourney);


            if (BookingManager.Instance.Passengers != null && flightReferenceList != null)
            {
                foreach (var passenger in BookingManager.Instance.Passengers)
                {
                    if (passenger.Value.Fees != null)
                    {
                        // The spaces are stripped so the reference can match keys built without
                        // spaces. A null FlightReference becomes null, which matches no key,
                        // because every key is a concatenated non-null string.
                        foreach (var passengerFee in passenger.Value.Fees.Where(f =>
                            f.Type != FeeType.PenaltyFee && flightReferenceList.Contains(f.FlightReference
                                ?.Replace(" ", ""))))
                        {
                            passengerFeesForJourneyList.Add(passengerFee);
                        }
                    }
                }
            }


            return passengerFeesForJourneyList;
        }

        /// <summary>
        /// Builds one key per leg that GetAllArrivalDepartureByJourneyType returns for each
        /// segment. A key is the segment's departure date as eight digits (yyyyMMdd), then its
        /// flight designators without spaces, then the leg's departure and arrival stations.
        /// </summary>
        private List<string> createFlightReferenceFromCheckInJourney(CheckInJourney checkInJourney)
        {
            List<string> listFlightReference = new List<string>();

            var goJourney = checkInJourney.Journey;

            var goJourneyDepartureDate = goJourney.DepartureDate.ToString("yyyyMMdd");

            foreach (var segment in goJourney.Segments.Items)
            {
                var segmentDepartureDate = segment.DepartureTime.ToString("yyyyMMdd");
                var segmentFlightDesignators = segment.FlightDesignators
                    .Replace(" ", "");

                var arrayJourneys = GoAncillaryManager.Instance.GetAllArrivalDepartureByJourneyType(segment);

                foreach (var journey in arrayJourneys)
                {
                    listFlightReference.Add(segmentDepartureDate + segmentFlightDesignators +
                                            journey.DepartureStation + journey.ArrivalStation);
                }
            }


            // A through journey also gets one key for the whole journey, its designators with
            // spaces removed as for the segments.
            if (goJourney.JourneyType == "Through")
            {
                listFlightReference.Add(goJourneyDepartureDate + goJourney.FlightDesignators.Replace(" ", "") +
                                        goJourney.DepartureStation + goJourney.ArrivalStation);
            }


            return listFlightReference;
        }


        /// <summary>
        /// Runs only on collection changes such as adds, removes or resets. A change to a row's
        /// amount alone does not trigger a new total.
        /// </summary>
        private void OnPricingDetailsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
        {
            updatePricingDetailsTotalPrice();
        }


        /// <summary>
        /// Sums AmountDecimal over the pricing rows. When PriceShow is true, the total is masked
        /// with a placeholder string. Otherwise the invariant format "#,##0.##" turns 1234.5 into
        /// "1,234.5" and 0 into "0", followed by a space and the booking currency.
        /// </summary>
        private void updatePricingDetailsTotalPrice()
        {
            decimal totalPriceDecimal = 0;
            // The currency is read before the PriceShow test, so PriceSummary must be set even
            // when the price is masked.
            var currency = BookingManager.Instance.PriceSummary.BookingCurrency;
            if (PricingDetails != null && PricingDetails.Any())
            {
                foreach (var pricingDetail in PricingDetails)
                {
                    totalPriceDecimal = totalPriceDecimal + pricingDetail.AmountDecimal;
                }
            }
            if (PriceShow)
            {
                PricingDetailsTotalPrice = "XXXX";
            }
            else
            {
                PricingDetailsTotalPrice = string.Format(CultureInfo.InvariantCulture, "{0:#,##0.##}", totalPriceDecimal) + " " + currency;
            }

        }

        /// <summary>
        /// Returns 0 for null or empty input without touching the promotion state. The return value
        /// sums the Discount and ComboDiscountAmount charges; for example, Discount 100,
        /// ComboDiscountAmount 50 and another charge of 20 give 150.
        /// </summary>
        private decimal getAccumulatedDiscount(List<ServiceCharge> serviceCharges)
        {
            if (serviceCharges == null || !serviceCharges.Any())
            {
                return 0;
            }
            // Promotion syncing happens only while a promotion is being tracked. With Discount
            // charges present, their sum is stored and pushed; with none, the promotion is removed
            // without a toast.
            if (!string.IsNullOrEmpty(GoBinPromoManager.Instance.TrackPromoId))
            {
                if (serviceCharges.Any(x => x.Type == ChargeType.Discount))
                {
                    GoBinPromoManager.Instance.TrackPromo.discount = serviceCharges
                        .Where(x => x.Type == ChargeType.Discount && x.Type != ChargeType.DiscountPoints).Sum(x => x.Amount);
                    // The stored discount is pushed before the check below, so the tracked record
                    // shows the value that caused any removal.
                    GoBinPromoManager.Instance.updateTrackPromo();

                    if (GoBinPromoManager.Instance.TrackPromo.discount <= 0)
                    {
                        // RemovePromo is async void and is not awaited. The toast appears before
                        // the removal finishes, and this method still returns the sum computed
                        // from the given charges.
                        RemovePromo();
                        ToastManager.Instance.ShowToast(new Toast
                            { Title = "Promotion", Description = $"Promo is not applicable for this journey", Type = Plugin.Toasts.ToastNotificationType.Error });
                    }
                }
                else
                {
                    RemovePromo();
                }
            }

            return serviceCharges.Where(x => (x.Type == ChargeType.ComboDiscountAmount || x.Type == ChargeType.Discount) && x.Type != ChargeType.DiscountPoints).Sum(x => x.Amount);
        }

        /// <summary>
        /// Awaits the service removal and changes nothing if it fails. Callers cannot await this
        /// method or catch its exceptions.
        /// </summary>
        public async void RemovePromo()
        {
            var promotionRemoveTaskResponse = await PromotionService.Instance.Remove();

            if (promotionRemoveTaskResponse.DidSucceed)
            {
                GoBinPromoManager.Instance.IsCardRestrictedPromo = false;
                if (GoBinPromoManager.Instance?.TrackPromoId != null)
                {
                    // The tracked promotion is marked as cancelled and exited only when the price
                    // summary no longer carries a promotion code. If a code remains, the tracking
                    // record is left as it was.
                    if (string.IsNullOrEmpty(BookingManager.Instance?.PriceSummary?.PromotionCode))
                    {
                        GoBinPromoManager.Instance.TrackPromo.applyPromo = false;
                        GoBinPromoManager.Instance.TrackPromo.status = "CANCELLED";
                        GoBinPromoManager.Instance.TrackPromo.exitPromo = true;
                       
                        GoBinPromoManager.Instance.updateTrackPromo();
                    }
                }
            }
        }

        /// <summary>
        /// Counts the trip legs for which the CFEE check returns false. For a multi-city trip each
        /// itinerary is checked with index 0 and round trip false. Otherwise the outbound leg is
        /// checked with index 0 and, for a round trip, the return leg with index 1 and the return
        /// date, so the count is 0 to 2.
        /// </summary>
        public static int GetCFEECountWithoutFeeWaiver()
        {
            int cfeeCountWithoutFeeWaiverCount = 0;
            try
            {
                // A missing "SelectedTrip" key throws, and the handler then returns the count
                // reached so far, here 0.
                if (Application.Current.Properties["SelectedTrip"] as string == "MultiCity")
                {
                    foreach (var itenary in GoBookingModel.Instance.ListofMultiCity)
                    {
                        if (!CFEEMode.CheckCFEENotAvailable(CFEEMode.CFeeWavierAvaliableList,
                            itenary.OriginStation.IATACode, itenary.DestinationStation.IATACode, false, 0, itenary.DepartureDate))
                        {
                            cfeeCountWithoutFeeWaiverCount += 1;
                        }
                    }
                }
                else
                {
                    if (!CFEEMode.CheckCFEENotAvailable(CFEEMode.CFeeWavierAvaliableList, BookingManager.Instance.Booking.SelectedOriginStation.IATACode,
                        BookingManager.Instance.Booking.SelectedDestinationStation.IATACode, BookingManager.Instance.Booking.IsRoundTrip, 0,
                    BookingManager.Instance.Booking.DepartureDate))
                    {
                        cfeeCountWithoutFeeWaiverCount += 1;
                    }

                    if (BookingManager.Instance.Booking.IsRoundTrip && !CFEEMode.CheckCFEENotAvailable(CFEEMode.CFeeWavierAvaliableList, BookingManager.Instance.Booking.SelectedOriginStation.IATACode,
                        BookingManager.Instance.Booking.SelectedDestinationStation.IATACode, BookingManager.Instance.Booking.IsRoundTrip, 1,
                    BookingManager.Instance.Booking.ReturnDate))
                    {
                        cfeeCountWithoutFeeWaiverCount += 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Returns the partial count reached before the exception rather than signalling
                // the failure.
                GoAppCenter.Instance.SendException(ex);
            }
            return cfeeCountWithoutFeeWaiverCount;
        }

        /// <summary>
        /// Appends each bundle code to the shared list and then removes duplicates, so repeated
        /// calls do not grow the list with copies.
        /// </summary>
        public void UpdateBundleDetailsList()
        {
            try
            {
                if (GoResourceManager.GoInstance?.BundleOffers?.BundleDetailsList?.Count > 0)
                {
                    BundleMealSsrs.AddRange(GoResourceManager.GoInstance.BundleOffers.BundleDetailsList.Select(x => x.BundleCode).ToList());
                    // Replaces the static field with a new list, so code holding a reference to
                    // the old list does not see the merged codes.
                    BundleMealSsrs = BundleMealSsrs.Distinct().ToList();
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

    }
}

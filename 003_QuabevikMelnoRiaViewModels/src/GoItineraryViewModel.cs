/*
 * Shows the confirmation page for a finished booking and, in the booking flow, builds a record of
 * that booking and sends it to a remote service. The constructor sends thank-you analytics when
 * the first payment is approved. It then starts two async void tasks: one fills the shared payload
 * with charge totals, IP location, an INR total, routing text, passengers and flights before
 * posting it, and the other records an applied employee promo. Charge totals build up in private
 * properties over one GetSepratecharges call per check-in journey, so that loop has to finish
 * before the payload is sent. BuildItineraryJourneyComponents draws a label, a journey component
 * and a price list for each price-summary journey, and takes the per-journey pricing from the cart
 * view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.Payments;
using MelnoRia.Services.DllCode.MobileViewModels;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using static MelnoRia.Services.DllCode.MobileViewModels.Utilities.Commands;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Quabevik.MelnoRia.ViewModels.ViewModels.ShoppingCart;
using Quabevik.MelnoRia.Views.Components;
using Prism.Common;
using Xamarin.Forms;
using ServiceCharge = MelnoRia.Services.DllCode.MobileServices.Models.ServiceCharge;
using Passenger = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.Passenger;

namespace Quabevik.MelnoRia.ViewModels
{
    /// <summary>
    /// Itinerary page for this app. The cart is built with true so BuildItineraryJourneyComponents
    /// can read its per-journey pricing, while GetSepratecharges builds its own carts with false.
    /// </summary>
    public class GoItineraryViewModel : ItineraryViewModel
    {

        #region Member

        /// <summary>
        /// Fee code that marks seat charges. GetSepratecharges sums only the FarePrice service
        /// charges of fees that carry this code.
        /// </summary>
        const string SeatFeeCode = "SFEE";
        /// <summary>
        /// BuildItineraryJourneyComponents reads its MulticityjourneysList by price-summary journey
        /// index to fill each price list.
        /// </summary>
        public GoShoppingCartViewModel ShoppingCartViewModel { get;}

        /// <summary>
        /// Fetched from DependencyService just before each remote call that uses it, so it stays
        /// null until one of those methods runs.
        /// </summary>
        private IGoResourceService _goResourceService;
        /// <summary>
        /// Running seat total over the GetSepratecharges calls. It is only ever added to, so after
        /// the per-journey loop it holds the sum for all journeys: 300 on journey 0 and 250 on
        /// journey 1 leave 550 in PrereserveSeat.
        /// </summary>
        private double TotalseatAmount { get; set; }
        /// <summary>
        /// Running excess-baggage total, added to once per journey the same way as the seat total.
        /// </summary>
        private double TotalBagageAmt { get; set; }
        private double TotalPriorityCheckinAmt { get; set; }
        /// <summary>
        /// Running weapon-fee total, built up per journey like the other totals.
        /// </summary>
        private double TotalWeaponAmt { get; set; }
        /// <summary>
        /// Running meals total. It is written to payload.Refershments after each journey that has
        /// meal fees.
        /// </summary>
        private double TotalMealsAmt { get; set; } = 0;
        /// <summary>
        /// Sum of one CFEE amount per journey. It is multiplied by the adult plus child count only
        /// when the last journey is processed.
        /// </summary>
        private decimal Conveniencefee { get; set; } = 0;


        /// <summary>
        /// Record built up by the booking-data methods and posted by SendBookingToServer. Some
        /// fields are written by more than one method, such as TripType, so the order of calls
        /// decides which value is kept.
        /// </summary>
        public BookingInformationsModel payload;

        #endregion

        #region Constructors

        /// <summary>
        /// Runs the analytics check first. It then starts the booking-data tasks only in the
        /// Booking flow.
        /// </summary>
        public GoItineraryViewModel()
        {
            payload = new BookingInformationsModel();
            ShoppingCartViewModel = new GoShoppingCartViewModel(true);


            // Analytics fire only when the first payment's status, lowercased, is "approved". Any
            // other status skips them.
            if(BookingManager.Instance.Payments?.items[0]?.Status.ToString().ToLower() == "approved")
            {

            // Uses the origin station's currency and falls back to the price summary's booking
            // currency when the station or its code is null.
            var currency_code = BookingManager.Instance?.Booking?.SelectedOriginStation?.CurrencyCode ?? (BookingManager.Instance as BaseManager)?.PriceSummary?.BookingCurrency;



            // Analytics trip type is "Twoway" or "Oneway". The payload uses "RoundTrip" or
            // "Oneway" instead.
            var type = BookingManager.Instance.Booking.IsRoundTrip ? "Twoway" : "Oneway";
            var source = BookingManager.Instance.Booking?.SelectedOriginStation?.IATACode;
            var destination = BookingManager.Instance.Booking?.SelectedDestinationStation?.IATACode;
            var departureDate = BookingManager.Instance?.Booking?.DepartureDate.Date;
            // One-way trips send a null return date instead of the booking's ReturnDate.
            var returnDate = BookingManager.Instance.Booking.IsRoundTrip ? BookingManager.Instance.Booking.ReturnDate.Date : (DateTime?)null;
            // Quoted amount of the last payment, formatted with two decimals: 4599.5 becomes
            // "4599.50". It is null when any link in the chain is missing.
            var Ticketvalue = BookingManager.Instance?.Payments?.items?.LastOrDefault()?.Amounts?.Quoted.ToString("0.00");

            string Currency = currency_code;


               SendNetCoreAnalytics(type, source, destination, departureDate, returnDate, Currency, Ticketvalue);

            }
              


            // The booking record and employee promo are sent only in the Booking flow.
            // Both calls are async void, so the constructor returns before they finish.
            if (BookingManager.Instance.Flow == global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Flows.Booking)
            {
                SaveBookingToLocalDataBase();
                SaveEmployeePromoInfo();
               
            }
        }

        #endregion


        #region Analytics

        /// <summary>
        /// Forwards the trip details to the INetCoreAnalytics thank-you event. Any exception from
        /// resolving or calling the service is reported to GoAppCenter and not rethrown, so the
        /// constructor goes on to the booking-data step.
        /// </summary>
        public void SendNetCoreAnalytics(string trip_type, string sourcecity, string destinationcity, DateTime? departureDate, DateTime? returndate, string currency, string ticketValue)
        {
            try
            {
                DependencyService.Get<INetCoreAnalytics>().Thankyoupage(trip_type, sourcecity, destinationcity, departureDate, returndate, currency, ticketValue);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);

            }
        }

        #endregion

        #region Booking Data FillUp
        /// <summary>
        /// Fills the payload in a fixed order and posts it. The order is: contact and payment
        /// fields, per-journey charges, the awaited IP and INR step, routing text, passengers, then
        /// flights. Any exception before the post is reported, and nothing is sent.
        /// </summary>
        private async void SaveBookingToLocalDataBase()
        {
            try
            {
                payload.IsApp = true;


                // Device.RuntimePlatform is compared with the iOS and Android constants. Any other
                // platform gets an empty string.
                string operatingSystem = Device.RuntimePlatform;
                switch (operatingSystem)
                {
                    case Device.iOS: //iOS code
                        payload.OperatingSystem = "iOS";
                        break;
                    case Device.Android: // Android code 
                        payload.OperatingSystem = "Android";
                        break;
                    default:
                        payload.OperatingSystem = "";
                        break;
                }
                payload.BookingSource = "";
                payload.BookingDate = BookingManager.Instance.BookingDetail.BookingDate;
                payload.PNR = BookingManager.Instance?.BookingDetail?.RecordLocator;
                payload.EmailID = BookingManager.Instance?.BookingContact?.EmailAddress;
                // Set from IsRoundTrip here. GenrateRotingInfoText later replaces it with
                // "MultiCity" when the journeys don't form a simple one-way or return.
                payload.TripType = BookingManager.Instance.Booking.IsRoundTrip ? "RoundTrip" : "Oneway";
                // Uses the chosen payment method's code and falls back to the booking payment's
                // code.
                payload.PaymentType = BookingManager.Instance?.PaymentMethod?.PaymentMethodCode ?? BookingManager.Instance?.BookingPayment?.PaymentMethodCode;
                payload.Bank = "";
                // Currency and amount come from the first payment. GetIpAddressDetails reads both
                // to work out TotalINR, so they must be set before it runs.
                payload.Currency = BookingManager.Instance?.Payments?.items[0]?.Amounts?.CollectedCurrencyCode;
                payload.TotalAmount = BookingManager.Instance.Payments.items[0].Amounts.Amount;
                
                // Takes the first non-null of the home, other and work phone. EmergencyNumber uses
                // the same chain, so both fields get the same number.
                payload.MobileNumber = BookingManager.Instance?.BookingContact.HomePhone
     ?? BookingManager.Instance.BookingContact.OtherPhone
     ?? BookingManager.Instance?.BookingContact?.WorkPhone;
                
                payload.EmergencyNumber = BookingManager.Instance?.BookingContact.HomePhone
     ?? BookingManager.Instance.BookingContact.OtherPhone
     ?? BookingManager.Instance?.BookingContact?.WorkPhone;
                
                payload.GeoLocation = "GeoLocation";
                // One call per check-in journey index, so the running totals cover every journey.
                // When CheckInJourneys is null, the lifted comparison is false and the body never
                // runs.
                for (int i = 0; i < (BookingManager.Instance.BookingDetail?.CheckInJourneys?.Count); i++)
                {
                    GetSepratecharges(i);
                }
                // Awaited so the IP fields and TotalINR are set first. Control returns to the
                // constructor at this point.
                var IPModel = await GetIpAddressDetails();
                // Runs after TripType was set above, so its "MultiCity" value is the one kept.
                GenrateRotingInfoText();
                FillBookingPassengersData();
                FillBookingFlightsData();

                // The payload is posted only when the IP step returns a successful result.
                if (IPModel.DidSucceed)
                {
                    SendBookingToServer(payload);
                }
            }

            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);

            }
        }

        /// <summary>
        /// Builds one entry per passenger, plus one more for an attached infant. It then copies the
        /// adult, child and infant counts from the booking.
        /// </summary>
        private void FillBookingPassengersData()
        {
            try
            {
                List<BookingPassengers> pax = new List<BookingPassengers>();
                foreach (KeyValuePair<string, Passenger> Bookingpas in BookingManager.Instance.Passengers)
                {

                    pax.Add(new BookingPassengers
                    {
                        FirstName = Bookingpas.Value.Name.First,
                        LastName = Bookingpas.Value.Name.Last,
                        Title = Bookingpas.Value.Name.Title,
                        Gender = Bookingpas.Value.Info.Gender.ToString(),
                        PaxType = Bookingpas.Value.TypeCode,
                        BookingPassengerID = 0
                    });

                    // An infant's gender comes from its title: "MSTR" gives Male and any other
                    // title gives Female. The type is fixed to "INFT".
                    if (Bookingpas.Value.Infant != null)

                    {
                        pax.Add(new BookingPassengers
                        {
                            FirstName = Bookingpas.Value.Infant.Name.First,
                            LastName = Bookingpas.Value.Infant.Name.Last,
                            Title = Bookingpas.Value.Infant.Name.Title,
                            Gender = Bookingpas.Value.Infant.Name.Title == "MSTR" ? "Male" : "Female",
                            PaxType = "INFT",
                            BookingPassengerID = 0
                        });
                    }

                    payload.BookingPassengers = pax;
                }
                payload.Adult = BookingManager.Instance.Booking.AdultCount;
                payload.Child = BookingManager.Instance.Booking.ChildCount;
                payload.Infant = BookingManager.Instance.Booking.InfantCount;
                // Pax counts adults and children only: 2 adults, 1 child and 1 infant give 3.
                payload.Pax = BookingManager.Instance.Booking.AdultCount + BookingManager.Instance.Booking.ChildCount;

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }


        [Obsolete]
        private void FillBookingFlightsData()
        {
            // The international and domestic counters run across all journeys and are not reset
            // per journey.
            int INTSegment = 0;
            int DOMSegment = 0;
            try
            {
                List<BookingFlights> flights = new List<BookingFlights>();

                foreach (var journey in BookingManager.Instance.BookingDetail.CheckInJourneys)
                {
                    // FlightType is the segment's 1-based position within its journey. A
                    // two-segment outbound and a direct return give "1", "2", "1".
                    int count = 0;
                    foreach (var segment in journey.Journey.Segments.Items)
                    {
                        count = count + 1;
                        flights.Add(new BookingFlights
                        {

                            BookingFlightID = 0,
                            Origin = segment.Origin,
                            Destination = segment.Destination,
                            FlightDate = segment.DepartureTime,
                            FlightNumber = segment.FlightDesignator.FlightNumber,
                            CarrierCode = segment.FlightDesignator.CarrierCode,
                            FlightType = count.ToString(),
                            ServiceClass = (segment.Fares.Items.FirstOrDefault()).ClassOfService,
                            FareClass = (segment.Fares.Items.FirstOrDefault()).ProductClass,
                            IsINTSegment = segment.International,
                            IsDOMSegment = segment.International == true ? false : true,

                        });

                        // Each segment counts as either international or domestic, so INTSegment
                        // plus DOMSegment equals the number of flights.
                        if (segment.International)
                        {
                            INTSegment = INTSegment + 1;
                        }
                        else
                        {
                            DOMSegment = DOMSegment + 1;
                        }
                    }
                    payload.BookingFlights = flights;
                    payload.DOMSegment = DOMSegment;
                    payload.INTSegment = INTSegment;

                }

                // FirstFlightDate and LastFlightDate are the departure times of the first and last
                // segments. With more than one flight, ServiceClass comes from the last one; with
                // a single flight, first and last are the same record.
                if (payload.BookingFlights.Count > 1)
                {
                    payload.FirstFlightDate = payload.BookingFlights.FirstOrDefault().FlightDate;
                    payload.LastFlightDate = payload.BookingFlights.LastOrDefault().FlightDate;
                    payload.ServiceClass = payload.BookingFlights.LastOrDefault().ServiceClass;
                }
                else
                {
                    payload.FirstFlightDate = payload.BookingFlights.FirstOrDefault().FlightDate;
                    payload.LastFlightDate = payload.BookingFlights.LastOrDefault().FlightDate;
                    payload.ServiceClass = payload.BookingFlights.FirstOrDefault().ServiceClass;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);

            }
        }

        /// <summary>
        /// Classifies the trip by its check-in journeys and writes a route string to RoutingInfo.
        /// One journey gives "DEL-BOM-GOI" for two connected segments. A return gives
        /// "DEL-BOM-DEL". Multi-city journeys are joined with "|".
        /// </summary>
        private void GenrateRotingInfoText()
        {
            try
            {
                bool isOneWay = (BookingManager.Instance.BookingDetail.CheckInJourneys.Count == 1) ? true : false;
                // A return needs exactly two journeys, with the first journey's origin equal to
                // the last journey's destination.
                bool isReturn = (!isOneWay && BookingManager.Instance.BookingDetail.CheckInJourneys.Count == 2) && (BookingManager.Instance.BookingDetail.CheckInJourneys.FirstOrDefault().Origin == BookingManager.Instance.BookingDetail.CheckInJourneys.LastOrDefault().Destination) ? true : false;
                // Two or more journeys that are not a return count as multi-city. Zero journeys
                // match no case and leave RoutingInfo untouched.
                bool isMultiCity = (BookingManager.Instance.BookingDetail.CheckInJourneys.Count >= 2 && !isReturn) ? true : false;

                if(isMultiCity)
                {
                    payload.TripType = "MultiCity";
                }

                string segmentOneDepartCity = "";
                string segmentOneArriveCity = "";
                string segmentTwoDepartCity = "";

                string segmentMultiCity = "";

                int getSecondSegment = 0;
                foreach (var journey in BookingManager.Instance.BookingDetail.CheckInJourneys)
                {
                    if (isOneWay)
                    {
                        if (((global::MelnoRia.Services.DllCode.MobileViewModels.Models.Journey)journey).Segments.Items.Count == 1)
                        {
                            foreach (var segment in journey.Journey.Segments.Items)
                            {
                                
                                segmentOneDepartCity = segmentOneDepartCity + segment.Origin + "-" + segment.Destination;
                            }
                            payload.RoutingInfo = segmentOneDepartCity;
                        }
                        else
                        {
                            int stopOverCount = 0;
                            foreach (var segment in journey.Journey.Segments.Items)
                            {
                                if (stopOverCount == 0)
                                {
                                    // The first segment adds origin and destination. Later
                                    // segments add only their destination, since each one starts
                                    // where the last ended.
                                    segmentOneDepartCity = segmentOneDepartCity + segment.Origin + "-" + segment.Destination;
                                }
                                else
                                {
                                    segmentOneDepartCity = segmentOneDepartCity + "-" + segment.Destination;
                                }
                                stopOverCount = stopOverCount + 1;
                            }
                            payload.RoutingInfo = segmentOneDepartCity;
                        }
                    }
                    if (isReturn)
                    {
                        // getSecondSegment is 0 only for the first journey, so the outbound leg
                        // fills segmentOneDepartCity and the inbound leg fills
                        // segmentTwoDepartCity.
                        if (getSecondSegment == 0)
                        {
                            if (journey.Journey.Segments.Items.Count == 1)
                            {
                                foreach (var segment in journey.Journey.Segments.Items)
                                {
                                    segmentOneDepartCity = segmentOneDepartCity + segment.Origin + "-" + segment.Destination;
                                }
                            }
                            else
                            {
                                int stopOverCount = 0;
                                foreach (var segment in journey.Journey.Segments.Items)
                                {
                                    if (stopOverCount == 0)
                                    {
                                        segmentOneDepartCity = segmentOneDepartCity + segment.Origin + "-" + segment.Destination;
                                    }
                                    else
                                    {
                                        segmentOneDepartCity = segmentOneDepartCity + "-" + segment.Destination;
                                    }
                                    stopOverCount = stopOverCount + 1;
                                }
                            }
                            getSecondSegment = getSecondSegment + 1;
                        }
                        else
                        {
                            if (journey.Journey.Segments.Items.Count == 1)
                            {
                                foreach (var segment in journey.Journey.Segments.Items)
                                {
                                    // The inbound leg adds only destinations, because its origin
                                    // repeats the end of the outbound leg.
                                    segmentTwoDepartCity = segmentTwoDepartCity + segment.Destination;
                                }
                            }
                            else
                            {
                                int stopOverCount = 0;
                                foreach (var segment in journey.Journey.Segments.Items)
                                {
                                    if (stopOverCount == 0)
                                    {
                                        segmentTwoDepartCity = segmentTwoDepartCity + segment.Destination;
                                    }
                                    else
                                    {
                                        segmentTwoDepartCity = segmentTwoDepartCity + "-" + segment.Destination;
                                    }
                                    stopOverCount = stopOverCount + 1;
                                }
                            }
                        }
                        // Joins both legs with a dash. Outbound DEL-BOM and a direct inbound
                        // BOM-DEL give "DEL-BOM-DEL".
                        payload.RoutingInfo = segmentOneDepartCity + "-" + segmentTwoDepartCity;
                    }
                    if(isMultiCity)
                    {int stopOverCount = 0;
                        foreach (var segment in journey.Journey.Segments.Items)
                        {
                            if(journey.Journey.Segments.Items.Count == 1)
                            {
                                // A single-segment journey ends with "|" so the next journey's
                                // route is kept apart from it.
                                segmentMultiCity = segmentMultiCity + segment.Origin + "-" + segment.Destination + "|";
                            }
                            else
                            {
                                if (stopOverCount == 0)
                                {
                                    segmentMultiCity = segmentMultiCity + segment.Origin + "-" + segment.Destination;
                                }
                                else
                                {
                                    // In a connecting journey, "|" follows each later segment's
                                    // destination. A two-segment journey A-B, B-C gives "A-B-C|".
                                    segmentMultiCity = segmentMultiCity + "-" + segment.Destination+"|";
                                }
                                stopOverCount = stopOverCount + 1;
                            }
                        }
                    }
                }

                // Removes the final separator: "DEL-BOM|BOM-GOI|" becomes "DEL-BOM|BOM-GOI". When
                // segmentMultiCity is empty, RoutingInfo keeps the value set above.
                if (!string.IsNullOrWhiteSpace(segmentMultiCity) && segmentMultiCity.EndsWith("|"))
                {
                    string str = segmentMultiCity.Remove(segmentMultiCity.Length - 1, 1);
                    payload.RoutingInfo = str;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
        /// <summary>
        /// Adds one journey's seat, baggage, weapon, meal and priority fees to the running totals
        /// and writes each total to the payload. It recomputes base fare and taxes, sets insurance,
        /// and handles the per-journey convenience fee.
        /// </summary>
        private void GetSepratecharges(int index)
        {
            try
            {
                // A fresh cart built with false supplies the passenger fees for this journey index
                // only.
                GoShoppingCartViewModel shoppingCartViewModel = new GoShoppingCartViewModel( false);
                var fees = shoppingCartViewModel.getFeesForJourney(index).ToList();

                var seatFee = fees.Where((PassengerFee fee) => fee.Code == SeatFeeCode).ToList();
                var priorityBaggage = fees.Where((PassengerFee fee) => fee.SsrCode == GoAncillaryManager.PriorityBaggageCode).ToList();
                var weapon = fees.Where((PassengerFee fee) => GoAncillaryManager.WeaponsSsrList.Contains(fee.SsrCode)).ToList();
                var meals = fees.Where((PassengerFee fee) => GoAncillaryManager.MealsSsrList.Contains(fee.SsrCode)).ToList();
                var cabinUpgrade = fees.Where((PassengerFee fee) => fee.Code == GoAncillaryManager.CabinUpgradeCode).ToList();

                var selectedInsuranceAddon = GoInsuranceManager.Instance.BookingAddOnsInsurance;
                // CalculateBaseFare works over all journeys on every call and overwrites
                // FlightFare and Taxes. Calling it once per journey therefore leaves the same
                // values each time.
                CalculateBaseFare();

                if (seatFee.Any())
                {
                    // Only FarePrice charges of seat fees are counted. Other charge types on those
                    // fees are ignored.
                    TotalseatAmount = TotalseatAmount + (double)(decimal)seatFee.Sum((PassengerFee fee) => fee.ServiceCharges.Where(sc => sc.Type.Equals(ChargeType.FarePrice)).Sum(sc => sc.Amount));
                    payload.PrereserveSeat = (decimal)TotalseatAmount;
                }

                var excessBaggages = fees.Where((PassengerFee fee) => GoAncillaryManager.BagSsrList.Contains(fee.SsrCode)).ToList();

                //claculate the Total Baggage Fees
                if (excessBaggages.Any())
                {
                    // Baggage counts non-discount charges whose ticket code is "XB". The weapon
                    // total below follows the same rule with "WPN".
                    TotalBagageAmt = TotalBagageAmt + (double)(decimal)excessBaggages.Sum((PassengerFee fee) => fee.ServiceCharges.Where(sc => sc.Type != ChargeType.DiscountAmount && sc.TicketCode != null && sc.TicketCode == "XB").Sum(sc => sc.Amount));
                    payload.ExcessBaggage = (decimal)TotalBagageAmt;
                }
                //claculate the Total Weapon Fees
                if (weapon.Any())
                {
                    TotalWeaponAmt = TotalWeaponAmt + (double)(decimal)weapon.Sum((PassengerFee fee) => fee.ServiceCharges.Where(sc => sc.Type != ChargeType.DiscountAmount && sc.TicketCode != null && sc.TicketCode == "WPN").Sum(sc => sc.Amount));
                    payload.WeaponFee = (decimal)TotalWeaponAmt;
                }

                //claculate the Total Insurance Fees
                if (selectedInsuranceAddon.Any())
                {
                    var insuranceAmount = Convert.ToDouble(0);
                    // Insurance comes from the insurance manager's booking add-ons and not from
                    // this journey's fees. It is assigned, not added, so each call writes the same
                    // total, and a null sum becomes 0.
                    insuranceAmount = selectedInsuranceAddon.Sum(iC => iC.Charges.Sum(c => c.Amount)) ?? 0;
                    payload.InsuranceFee = (decimal)insuranceAmount;
                }

                //claculate the Total Meal Fees
                if (meals.Any())
                {
                    // Meal and priority totals count every non-discount charge, with no
                    // ticket-code filter.
                    TotalMealsAmt = TotalMealsAmt + (double)(decimal)meals.Sum((PassengerFee fee) => fee.ServiceCharges.Where(sc => sc.Type != ChargeType.DiscountAmount).Sum(sc => sc.Amount));
                    payload.Refershments = (decimal)TotalMealsAmt;
                }

                //claculate the Total Priority Checkin Fees
                if (priorityBaggage.Any())
                {
                    TotalPriorityCheckinAmt = TotalPriorityCheckinAmt + (double)(decimal)priorityBaggage.Sum((PassengerFee fee) => fee.ServiceCharges.Where(sc => sc.Type != ChargeType.DiscountAmount).Sum(sc => sc.Amount));
                    payload.PeriorityCheckIn = (decimal)TotalPriorityCheckinAmt;
                }

                var journeys = BookingManager.Instance?.BookingDetail?.CheckInJourneys;
                // This block runs only when some journey anywhere in the booking carries a CFEE
                // service charge.
                if (journeys.Any((CheckInJourney u) => u.Journey.Segments.Items.Any((Segment v) => v.Fares.Items.Any((Fare w) => w.PassengerFares.Any((PassengerFare x) => x.ServiceCharges.Any((ServiceCharge y) => y.Code == "CFEE"))))))
                {
                    // Takes the first CFEE amount found in this journey's segments only. A journey
                    // without one adds nothing.
                    decimal? num2 = journeys[index].Journey.Segments.Items?.SelectMany((Segment v) => v.Fares.Items)?.SelectMany((Fare w) => w.PassengerFares)?.SelectMany((PassengerFare x) => x.ServiceCharges)
                                     .Where((ServiceCharge y) => y.Code == "CFEE")?.FirstOrDefault()?.Amount;
                    if (num2.HasValue)
                    {
                        Conveniencefee += num2.Value;
                    }

                    // Reference comparison with the last journey. Once it is reached, the running
                    // fee is multiplied by adults plus children: 150 on each of two journeys with
                    // 2 adults and 1 child gives 900.
                    if (journeys[index] == journeys.LastOrDefault())
                    {
                        payload.ConvenienceFees = Conveniencefee * (decimal)(BookingManager.Instance.Booking.AdultCount + BookingManager.Instance.Booking.ChildCount);
                    }

                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Recomputes payload.FlightFare and payload.Taxes from every passenger fare on every
        /// journey. Each fare's charges are weighted by the number of passengers of that type.
        /// </summary>
        private void CalculateBaseFare()
        {
            var restoreAmounts = new List<Action>();
            try
            {
                // Passengers grouped by type code, so each passenger fare can be repeated once per
                // passenger of its type.
                List<IGrouping<string, KeyValuePair<string, Passenger>>> bookingpassengers = (from p in BookingManager.Instance?.Passengers
                                                                                              group p by p.Value.TypeCode into g
                                                                                              select g).ToList();

                var journeys = BookingManager.Instance?.BookingDetail?.CheckInJourneys;
                var serviceCharges = new List<ServiceCharge>();

                // Journeys, segments, fares and passenger fares with null collections are skipped
                // at each level.
                foreach (var journey in journeys.Where(cij => cij?.Journey?.Segments?.Items != null))
                {
                    foreach (var segment in journey.Journey.Segments.Items.Where(s => s.Fares?.Items != null))
                    {
                        foreach (var fare in segment.Fares.Items.Where(f => f.PassengerFares != null))
                        {

                            foreach (var passengerFare in fare.PassengerFares.Where(pf => pf.ServiceCharges != null))
                            {
                                if (passengerFare.ServiceCharges.Any(u => u.Code == "YR"))
                                {
                                        _ = passengerFare.ServiceCharges.Where(u => u.Code == "YR").FirstOrDefault()
                                      .Amount;
                                }


                                // Type 0 charges are scaled in place by the journey's TotalAmount
                                // from the price breakdown, and restored once the totals are taken.
                                // The factor is 1 when that entry is missing.
                                var mainFareCharges = passengerFare.ServiceCharges.Where(o => o.Type == 0);
                                if (mainFareCharges != null)
                                {

                                    foreach (var sc in mainFareCharges)
                                    {
                                        var originalAmount = sc.Amount;
                                        restoreAmounts.Add(() => sc.Amount = originalAmount);
                                        // The factor is looked up by the journey's SellKey in the
                                        // price breakdown. The first matching entry is used.
                                        sc.Amount = sc.Amount *
                                                                          (((BaseManager)BookingManager.Instance).PriceBreakdown?.Journeys?.Where(o => o.Key == journey.Journey?.SellKey)?.FirstOrDefault().Value?.TotalAmount ?? 1);


                                    }

                                    IGrouping<string, KeyValuePair<string, Passenger>> pax = bookingpassengers.FirstOrDefault(p => p.Key == passengerFare.PassengerType);
                                    // A passenger type with no matching passengers is still
                                    // counted once.
                                    int maxCount = pax != null ? pax.Count() : 1;

                                    for (int i = 0; i < maxCount; i++)
                                    {
                                        // Adds all of the fare's charges, not only type 0, and
                                        // adds them by reference. The scaled amounts are therefore
                                        // the ones summed below.
                                        serviceCharges.AddRange(passengerFare.ServiceCharges);
                                    }
                                }
                            }
                        }
                    }
                }


                // Drops discount, total-tax, time-based-reduction and total-discount types, then
                // groups the remaining charges by code.
                var groupBy = from sc in serviceCharges
                              orderby sc.Type
                              where (sc.Type != ChargeType.DiscountAmount
                              && sc.Type != ChargeType.TotalTaxAmount
                              && sc.Type != ChargeType.FeeReducedTimebasedService
                              && sc.Type != ChargeType.TotalDiscountAmount)
                              group sc by sc.Code;

                payload.Taxes = Decimal.Zero;
                foreach (var chargeGroup in groupBy)
                {

                    // Charges with no code count as base fare, and the rest go to taxes. With a
                    // factor of 1, two adults with an uncoded 3000 and a coded 500 give FlightFare
                    // 6000 and Taxes 1000.
                    if (chargeGroup.Key == null)
                    {
                        payload.FlightFare = chargeGroup.Sum(group => group.Amount);
                    }
                    else
                    {
                        payload.Taxes = payload.Taxes + chargeGroup.Sum(group => group.Amount);
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            finally
            {
                // Runs even after an exception, so every scaled charge gets its original amount
                // back before the next call reads the shared booking data.
                foreach (var restore in restoreAmounts)
                {
                    restore();
                }
            }

        }

        /// <summary>
        /// Stores the device IP and looks up its city and country through the resource service. It
        /// then fills TotalINR from TotalAmount and Currency, so those fields must already be set.
        /// </summary>
        private async Task<Result> GetIpAddressDetails()
        {
            string IpAddress = "";
            try
            {
                 // The IP address is saved to the payload whether or not the location lookup
                 // succeeds.
                 IpAddress = DependencyService.Get<IIPAddressManager>().GetIPAddress();
                payload.IPAddress = IpAddress;

                _goResourceService = DependencyService.Get<IGoResourceService>();
                var IpDetailsResults = await _goResourceService.GetLocationInfoByIP(IpAddress);
                if (IpDetailsResults?.DidSucceed == true)
                {
                    var ipDetailsModel = IpDetailsResults?.ResponseObject as IPDetailsResponseModel;
                    // A null city or country from a successful lookup is stored as an empty
                    // string, the same as a failed lookup.
                    payload.IPCity = ipDetailsModel.city != null ? ipDetailsModel.city : "";
                    payload.IPCountry = ipDetailsModel.country != null ? ipDetailsModel.country : "";
                    payload.IPAddress = IpAddress;

                }
                else
                {
                    payload.IPCity = "";
                    payload.IPCountry = "";
                    payload.IPAddress = IpAddress;
                }

                // Non-INR totals are converted by the service. If the conversion fails, TotalINR
                // keeps its earlier value. INR totals are copied as they are.
                if (payload.Currency != "INR")
                {
                    var IpResults = await _goResourceService.CurrencryConverterForRegionRate(Convert.ToDouble(payload.TotalAmount), payload.Currency, "INR");
                    if (IpResults?.DidSucceed == true)
                    {
                        payload.TotalINR = Convert.ToDecimal(IpResults.ResponseObject.convertedAmount);
                    }
                }
                else
                {
                    payload.TotalINR = payload.TotalAmount;
                }

                return new Result
                {
                    DidSucceed = true
                };
            }
            catch(Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result
                {
                    DidSucceed = true
                };
            }
        }


        /// <summary>
        /// Posts the payload through SendBookingInfo and does not check the result. Exceptions are
        /// reported to GoAppCenter and not rethrown.
        /// </summary>
        public async void SendBookingToServer(BookingInformationsModel infoPaylod)
        {
            try
            {
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(infoPaylod);
                var xnode = Newtonsoft.Json.JsonConvert.DeserializeXNode(json, "Booking");
                _goResourceService = DependencyService.Get<IGoResourceService>();

                var results = await _goResourceService.SendBookingInfo(infoPaylod);
             

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        #endregion BookingData


        #region Commands

        /// <summary>
        /// Clears ancillary, payment and LazyPay data on a thread-pool thread before navigating
        /// home. The modal pop is sent to the main thread because it touches the view.
        /// </summary>
        public override Task HomeClicked()
        {
            return Task.Run(() =>
            {
                GoAncillaryManager.Instance.Clear();
                GoPaymentManager.Instance.Reset();
                GoResourceManager.GoInstance.LazyPaydata = null;
                GoResourceManager.GoInstance.LazyPayDetailForPaymentInitiate = null;
                GoResourceManager.GoInstance.LazyPayOTP = null;
                GoResourceManager.GoInstance.LazyPayPayment = null;
                NavigateHomeCommand.Execute(null);
                // The itinerary is shown modally and swallows back, so Home also closes it, as the base does.
                Device.BeginInvokeOnMainThread(async () => await View.Navigation.PopModalAsync());
            });
        }

        #endregion


        #region IItineraryLayout Members 

        /// <summary>
        /// For each price-summary journey, adds a "Flight N" label, an itinerary journey component
        /// and a price list to the view's journey stack, in that order.
        /// </summary>
        public override void BuildItineraryJourneyComponents()
        {
            // Relies on MulticityjourneysList holding an entry at each PriceSummary journey index,
            // which the cart's pricing details add (one per journey, before their first wait).
            _ = ShoppingCartViewModel.getPricingDetails();
            for (int i = 0; i < PriceSummary.Journeys.Count; i++)
            {
                // Flights are numbered from 1, so the first journey is labelled "Flight 1".
                var flightLabelText = string.Format("Flight {0}", i + 1);

                View.ItineraryJourneyStack.Children.Add(new ContentView{
                    Padding = new Thickness(0,0,0,4),
                    Content = new Label
                    {
                        Text = flightLabelText
                    }
                });

                var journey = PriceSummary.Journeys[i];

                GoItineraryJourneyComponentViewModel vm = new GoItineraryJourneyComponentViewModel
                {
                    Journey = journey,
                    Passengers = Passengers
                };

                // For a check-in journey, its inner Journey's segments are copied onto the journey
                // the component view model shows.
                if (journey is CheckInJourney)
                {
                    vm.Journey.Segments = (journey as CheckInJourney).Journey.Segments;
                }

                // A new component instance is fetched for each journey, so the components don't
                // share one view.
                var itineraryComponent = DependencyService.Get<IItineraryJourneyComponent>(DependencyFetchTarget.NewInstance);
                itineraryComponent.Init(vm as IItineraryJourneyComponentViewModel);
                itineraryComponent.BuildIt();
                View.ItineraryJourneyStack.Children.Add((View)itineraryComponent);
                // Colours come from the "SectionBackground" and "BrandSecondary" application
                // resources. A missing key throws here.
                TemplateStackLayout priceSummary = new TemplateStackLayout()
                {
                    BackgroundColor = (Color) Application.Current.Resources["SectionBackground"],
                    Padding = (Thickness) 8,
                    ItemTemplate = new DataTemplate(() =>
                    {
                        var stack = new StackLayout();
                        var label = new Label()
                        {
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            TextColor = (Color) Application.Current.Resources["BrandSecondary"]
                        };
                        // Each row shows the item's Description with a leading space, styled by
                        // its DescriptionStyle.
                        label.SetBinding(Label.TextProperty, "Description", BindingMode.Default, stringFormat: " {0}");
                        label.SetBinding(VisualElement.StyleProperty, "DescriptionStyle");
                        stack.Children.Add(label);
                        return new ViewCell()
                        {
                            View = stack
                        };
                    }),
                    ItemsSource = ShoppingCartViewModel.MulticityjourneysList[i].MulticityJourneyPricingDetails
                };
                View.ItineraryJourneyStack.Children.Add(priceSummary);
            }
        }
        #endregion


       
        /// <summary>
        /// Runs only when an employee promo was applied. It saves the promo against the record
        /// locator and then adds a booking comment with the same code.
        /// </summary>
        public async void SaveEmployeePromoInfo()
        {
            try {
                if (GoResourceManager.GoInstance?.EmployeePromo?.IsPromoApplied == true)
                {
                    _goResourceService = DependencyService.Get<IGoResourceService>();
                    await _goResourceService.SaveEmployeePromoInfo(BookingManager.Instance?.BookingDetail?.RecordLocator, GoResourceManager.GoInstance.EmployeePromo.EmployeePromoCode);
                    // Runs only after the save finishes. If the save throws, the comment is
                    // skipped and the error is reported.
                    await _goResourceService.AddBookingComment(BookingManager.Instance?.BookingDetail?.RecordLocator, GoResourceManager.GoInstance.EmployeePromo.EmployeePromoCode);
                    
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}

/*
 * Tests for a booking's fare lines and cart totals, run against an app held by the shared "app"
 * collection fixture. Each test writes straight into the BookingManager.Instance singleton (flow,
 * journeys, passengers, price fields) inside app.Run, then builds a view model through its factory
 * and reads its lines or amount. Journeys builds the journey input that most tests use. Because
 * the singletons outlive a test, several tests clear what they set (FirstSectorInfo, Extras,
 * BookingPayment) once their reads are done. When lines fill in later or rest on the fee tags
 * loaded at start, app.WaitFor holds the test until they appear.
 */
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Newtonsoft.Json;
using Quabevik.MelnoRia.ViewModels.ViewModels.Factories;
using Quabevik.MelnoRia.ViewModels.ViewModels.ShoppingCart;
using Passenger = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.Passenger;
using Xamarin.Forms;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// The fare lines and totals a booking's price rests on: the taxes and fees table of the journeys' charges, the
    /// cart's amount due.
    /// </summary>
    [Collection("app")]
    public class FareTotalsTests
    {
        /// <summary>
        /// The fixture xUnit shares across the "app" collection; every test reaches the booking
        /// singletons only through its Run and WaitFor.
        /// </summary>
        readonly InProcessApp app;

        public FareTotalsTests(InProcessApp app) => this.app = app;

        /// <summary>
        /// One journey of one segment whose adult fare carries the given charges, as the booking answer gives it.
        /// </summary>
        static List<CheckInJourney> Journeys(params (ChargeType type, string code, int amount)[] charges)
        {
            // An anonymous object is serialised and read back as a Segment, so the JSON names fill
            // the model the way a booking answer would. The segment leaves BOM for DEL as carrier
            // MR, flight 101; the line assertions read these values back.
            var segment = JsonConvert.DeserializeObject<Segment>(JsonConvert.SerializeObject(new
            {
                departureStation = "BOM",
                designator = new { origin = "BOM", destination = "DEL", departure = "2026-12-20T06:00:00" },
                identifier = new { carrierCode = "MR", identifier = "101" },
            }));
            // Each (type, code, amount) tuple becomes one service charge of an ADT fare, with its
            // type as the enum's int value. Amount and foreign amount are both the amount in INR,
            // so (Tax, "YQ", 250) gives a charge of 250 INR coded YQ.
            segment.Fares.Items = JsonConvert.DeserializeObject<List<Fare>>(JsonConvert.SerializeObject(new[]
            {
                new
                {
                    passengerFares = new[]
                    {
                        new
                        {
                            passengerType = "ADT",
                            serviceCharges = charges.Select(c => new { type = (int)c.type, code = c.code, amount = c.amount, currencyCode = "INR", foreignAmount = c.amount, foreignCurrencyCode = "INR" }).ToArray()
                        }
                    }
                }
            }));
            var journey = new CheckInJourney { Journey = new Journey() };
            journey.Journey.Segments.Items.Add(segment);
            // Always one journey; a test that needs several concatenates calls, as the amount-due
            // theory does.
            return new List<CheckInJourney> { journey };
        }

        /// <summary>
        /// Taxes and fees show as positive amounts and take their description from the fee tag of
        /// their code. Discounts and discount offers show negated, e.g. 90 becomes "INR -90", under
        /// the "Discount" resource. Dcip takes the "Surcharge" resource.
        /// </summary>
        [Theory]
        // a tax or fee is a charge of its fee tag; a discount is taken off
        [InlineData(ChargeType.Tax, "YQ", 250, "INR 250", "tag")]
        [InlineData(ChargeType.TravelFee, "CHG", 120, "INR 120", "tag")]
        [InlineData(ChargeType.Discount, "PRM", 90, "INR -90", "Discount")]
        [InlineData(ChargeType.DiscountOffer, "OFR", 40, "INR -40", "Discount")]
        [InlineData(ChargeType.Dcip, "DCIP", 30, "INR 30", "Surcharge")]
        public void EachChargeOfTheJourneysIsALineOfTheTaxesAndFees(ChargeType type, string code, int amount, string shown, string description)
        {
            // The tag descriptions come from ResourcesManager.FeeTags, so the test waits until YQ
            // is among them before building the lines.
            app.WaitFor(() => ResourcesManager.Instance.FeeTags?.Any(f => f.FeeCode == "YQ") == true, "the fee tags loaded at start");
            var lines = app.Run(() =>
            {
                BookingManager.Instance.Flow = BookingManager.Flows.NewBooking;
                BookingManager.Instance.BookingDetail.CheckInJourneys = Journeys((type, code, amount));
                // The first entry is passed over; the assertions treat only what follows as the
                // charge lines.
                return GoTaxesAndFeesViewModelFactory.CreateTaxesAndFeesViewModel().TaxesAndFees.Skip(1).ToList();
            });

            var line = Assert.Single(lines);
            // The line must show the departure station as its airport, the flight as
            // carrier-dash-number, and the departure day as year-month-day.
            Assert.Equal((code, "ADT", "BOM", "MR-101", "2026-12-20", shown), (line.Code, line.PaxType, line.Airport, line.Flight, line.Date, line.Amount));
            var expected = description == "tag"
                ? app.Run(() => ResourcesManager.Instance.FeeTags?.FirstOrDefault(f => f.FeeCode == code)?.Description)
                : app.Run(() => DependencyService.Get<IResources>().GetString(description));
            // Without this check, a tag or resource that is missing would give null and could
            // match a null description.
            Assert.NotNull(expected);
            Assert.Equal(expected, line.Description);
        }

        [Fact]
        public void TheConvenienceFeeIsLeftOutOfTheTaxesAndFeesBeforeThePaymentPage()
        {
            var codes = app.Run(() =>
            {
                BookingManager.Instance.Flow = BookingManager.Flows.NewBooking;
                // CONV is passed as a travel fee beside YQ, and only YQ must come out as a line.
                BookingManager.Instance.BookingDetail.CheckInJourneys = Journeys((ChargeType.Tax, "YQ", 250), (ChargeType.TravelFee, "CONV", 150));
                return GoTaxesAndFeesViewModelFactory.CreateTaxesAndFeesViewModel().TaxesAndFees.Skip(1).Select(l => l.Code).ToList();
            });

            Assert.Equal(new[] { "YQ" }, codes);
        }

        [Fact]
        public void APaymentSubmitThatFailsLeavesTheNextSubmitToDoItsWorkNotToReportItPaid()
        {
            // a payment whose fields are missing fails while its request is built; the submit after it must do the
            // same work again, not answer success with nothing posted
            System.Threading.Tasks.Task<Result> submit() => app.Run(() =>
            {
                // An external account payment with no other fields set, so building its request is
                // expected to fail.
                BookingManager.Instance.BookingPayment = new Payment { PaymentMethodType = PaymentMethodType.ExternalAccount };
                return PaymentService.Instance.SubmitPayment();
            });
            Assert.ThrowsAny<System.Exception>(() => submit().GetAwaiter().GetResult());
            // The second submit must throw as well. A submit that returned success here would mean
            // it skipped the work after the first one failed.
            Assert.ThrowsAny<System.Exception>(() => submit().GetAwaiter().GetResult());
            // Clears the payment so later tests in the collection do not start with it.
            app.Run(() => BookingManager.Instance.BookingPayment = null);
        }
    
        /// <summary>
        /// Traced by row: 5300 − 150×2 passengers×1 journey = 5000, and 5600 − 150×2×2 = 5000.
        /// Adding an 80 payment fee gives 5080. When the balance of 3000 is below the total of
        /// 5600, the fee counts as paid and nothing is taken off, leaving 3000.
        /// </summary>
        [Theory]
        // before the payment page the cart's amount due leaves out the convenience fee (CFEE, charged per
        // passenger and journey), unless the booking has it paid already; the payment fee is added
        [InlineData(5000, 5000, 0, 0, 2, 1, 5000)]
        [InlineData(5300, 5300, 0, 150, 2, 1, 5000)]
        [InlineData(5600, 5600, 0, 150, 2, 2, 5000)]
        [InlineData(5600, 5600, 80, 150, 2, 2, 5080)]
        [InlineData(3000, 5600, 0, 150, 2, 2, 3000)]
        public void TheCartsAmountDueLeavesTheConvenienceFeeToThePaymentPage(int balanceDue, int total, int paymentFee, int fee, int passengers, int journeys, int due)
        {
            var amount = app.Run(() =>
            {
                var booking = BookingManager.Instance;
                booking.Flow = BookingManager.Flows.NewBooking;
                booking.PriceSummary.BalanceDue = balanceDue;
                booking.PriceBreakdown.BalanceDue = balanceDue;
                booking.PriceBreakdown.TotalAmount = total;
                booking.PaymentFee = new PaymentFee { FeeAmount = paymentFee };
                // Only the count of passengers matters here, since the fee is charged once per
                // passenger and journey.
                booking.Passengers = Enumerable.Range(1, passengers).ToDictionary(i => "P" + i, i => new Passenger());
                // When fee is 0, each journey carries a YQ tax instead, so no CFEE is there to
                // take off.
                booking.BookingDetail.CheckInJourneys = Enumerable.Range(0, journeys)
                    .SelectMany(j => fee > 0 ? Journeys((ChargeType.TravelFee, "CFEE", fee)) : Journeys((ChargeType.Tax, "YQ", 250))).ToList();
                return GoShoppingCartViewModelFactory.CreateShoppingCartViewModel().PriceComponentViewModel.AmountDecimal;
            });

            Assert.Equal(due, amount);
        }

        /// <summary>
        /// With a total of 5000 and one SFEE of 300, the rows are BASE 5000 − 300 = 4700 and SEAT
        /// 300. A tax of 900 adds a TAX row in front.
        /// </summary>
        [Theory]
        // the fare is the cart's only row, or a row beside the taxes
        [InlineData(0, "BASE=4700 SEAT=300")]
        [InlineData(900, "TAX=900 BASE=4700 SEAT=300")]
        public void ACartWhoseFlightCarriesASeatFeeShowsTheFareLessTheSeatsAsItsBaseAndTheSeatsApart(int tax, string shown)
        {
            var cart = app.Run(() =>
            {
                var booking = BookingManager.Instance;
                booking.Flow = BookingManager.Flows.NewBooking;
                booking.BookingDetail.CheckInJourneys = Journeys((ChargeType.ServiceCharge, "SFEE", 300));
                booking.PriceSummary.Journeys = booking.BookingDetail.CheckInJourneys.Select(j => j.Journey).ToList();
                var first = booking.BookingDetail.CheckInJourneys[0].FirstSegment;
                // FirstSectorInfo is set from the first segment's departure time and carrier
                // before the cart is built, and cleared again before the rows are read.
                booking.FirstSectorInfo = System.Tuple.Create(first.STD, first.FlightDesignator.CarrierCode);
                booking.PriceBreakdown.JourneyTotals = new JourneyTotals { TotalAmount = 5000, TotalTax = tax };
                booking.PriceBreakdown.PassengerTotals = null;
                return GoShoppingCartViewModelFactory.CreateShoppingCartViewModel();
            });
            // The factory returns before the seat row exists, so the test waits for it.
            app.WaitFor(() => cart.PricingDetails?.Any(r => r.Description == "SEAT") == true, "the cart's seat row");
            var rows = app.Run(() =>
            {
                BookingManager.Instance.FirstSectorInfo = null;
                // Each row is printed as description=amount with no decimals; StartsWith lets rows
                // after the expected ones pass.
                return string.Join(" ", cart.PricingDetails.Select(r => r.Description + "=" + r.AmountDecimal.ToString("0")));
            });

            Assert.StartsWith(shown, rows);
        }

        [Fact]
        public void ACartsBaseFareLineTakesTheConvenienceFeeOutOfTheFaresTax()
        {
            // a fare that carries a convenience fee (CFEE) has it taken out of its tax without a code, as the fee is
            // shown apart on the payment page
            app.WaitFor(() => ResourcesManager.Instance.FeeTags != null, "the fee tags loaded at start");
            // Fare 5000, tax 400 with no code, CFEE 150: the base line must be 5000 + (400 − 150)
            // = 5250.
            var cart = app.Run(() =>
            {
                var booking = BookingManager.Instance;
                booking.Flow = BookingManager.Flows.NewBooking;
                booking.FirstSectorInfo = null;
                booking.Passengers = new Dictionary<string, Passenger> { ["P1"] = new Passenger { TypeCode = "ADT" } };
                // One ADT passenger and an empty list of outbound passenger groups.
                booking.ShoppingCart.OutboundPassengerGroups = new List<PaxGroup>();
                booking.BookingDetail.CheckInJourneys = Journeys((ChargeType.FarePrice, null, 5000), (ChargeType.Tax, null, 400), (ChargeType.TravelFee, "CFEE", 150));
                booking.PriceSummary.Journeys = booking.BookingDetail.CheckInJourneys.Select(j => j.Journey).ToList();
                return GoShoppingCartViewModelFactory.CreateShoppingCartViewModel();
            });
            app.WaitFor(() => cart.PricingDetails != null, "the cart's rows");
            // Runs the pricing once more and waits for its task, so the line read next comes from
            // that run.
            app.Run(() => cart.getPricingDetails()).GetAwaiter().GetResult();
            var baseFare = app.Run(() => cart.PricingDetails.Single(l => l.Description == DependencyService.Get<IResources>().GetString("BaseFare")).AmountDecimal);

            Assert.Equal(5250m, baseFare);
        }

        [Fact]
        public void AFeeOnAThroughJourneyIsCountedUnderThatJourney()
        {
            // a through journey's fee names the whole journey (date, flight, first and last station), not one of its legs
            var fees = app.Run(() =>
            {
                var booking = BookingManager.Instance;
                booking.Flow = BookingManager.Flows.NewBooking;
                booking.FirstSectorInfo = null;
                var journeys = Journeys((ChargeType.FarePrice, null, 5000));
                var journey = journeys[0].Journey;
                // A through journey from BOM to DEL. The fee's flight reference names this whole
                // journey by day, carrier and number, and first and last station.
                journey.JourneyType = "Through";
                (journey.DepartureStation, journey.ArrivalStation, journey.STD) = ("BOM", "DEL", new System.DateTime(2026, 12, 20, 6, 0, 0));
                booking.BookingDetail.CheckInJourneys = journeys;
                booking.PriceSummary.Journeys = journeys.Select(j => j.Journey).ToList();
                booking.Passengers = new Dictionary<string, Passenger>
                {
                    ["P1"] = new Passenger { TypeCode = "ADT", Fees = new[] { new MelnoRia.Services.DllCode.MobileServices.Models.Booking.PassengerFee { Code = "XBAG5", SsrCode = "XBAG5", Type = FeeType.SsrFee, FlightReference = "20261220 MR101 BOMDEL" } } }
                };
                // Asks for the fees of journey 0 only; the XBAG5 fee must be counted there.
                return GoShoppingCartViewModelFactory.CreateShoppingCartViewModel().getFeesForJourney(0).Select(f => f.Code).ToList();
            });

            Assert.Equal(new[] { "XBAG5" }, fees);
        }

        [Fact]
        public void AnExtraReadsTheSameEachTimeTheCartIsOpened()
        {
            // Waits until the CONV tag has loaded, so both openings see the same fee tags.
            app.WaitFor(() => ResourcesManager.Instance.FeeTags?.Any(f => f.FeeCode == "CONV") == true, "the fee tags loaded at start");
            string extraShown()
            {
                var cart = app.Run(() =>
                {
                    var booking = BookingManager.Instance;
                    booking.Flow = BookingManager.Flows.NewBooking;
                    booking.BookingDetail.CheckInJourneys = Journeys((ChargeType.FarePrice, null, 5000));
                    booking.PriceSummary.Journeys = booking.BookingDetail.CheckInJourneys.Select(j => j.Journey).ToList();
                    var first = booking.BookingDetail.CheckInJourneys[0].FirstSegment;
                    booking.FirstSectorInfo = System.Tuple.Create(first.STD, first.FlightDesignator.CarrierCode);
                    return GoShoppingCartViewModelFactory.CreateShoppingCartViewModel();
                });
                // Extras appear as a row whose children are flagged IsExtraDetail; the test waits
                // until that row shows up.
                app.WaitFor(() => cart.PricingDetails?.Any(r => r.Children.Any(c => c.IsExtraDetail)) == true, "the cart's extras row");
                return app.Run(() => cart.PricingDetails.Single(r => r.Children.Any(c => c.IsExtraDetail)).Children.Single().Description);
            }
            // One extra with a comma inside its notes, quantity 1, price 300, set before either
            // opening.
            app.Run(() => BookingManager.Instance.Extras = new List<BookingExtra> { new BookingExtra { UserNotes = "Veg sandwich, Contains nuts", ServiceCode = "VGML", Quantity = 1, Price = 300 } });

            // The tuple runs the two openings in order, so the second builds a new cart while the
            // same booking state is still set.
            var (first, second) = (extraShown(), extraShown());
            // Clears the extras and first sector so later tests do not inherit them.
            app.Run(() => { BookingManager.Instance.Extras = null; BookingManager.Instance.FirstSectorInfo = null; });

            Assert.Equal(first, second);
        }
}
}

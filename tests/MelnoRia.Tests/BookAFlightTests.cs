/*
 * Runs whole bookings on the phone host and checks the transcript it prints, then checks the saved
 * bookings through the server. BookAFlightTests finds each page by its heading or cuts the screen
 * between two step echoes, and reads seats, charges and balances back with hosts.Retrieved or the
 * server's API. The rules classes run view models and one view inside the app: the card check and
 * the payment types a promotion offers, and the seat map's layout. The promotion test changes
 * shared singletons, so it resets them in a finally block.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// Booking a flight, as the phone host runs it against the server stand-in: from the search to the gateway's
    /// unpaid answer, then home and the search again from the recent searches.
    /// </summary>
    [Collection("hosts")]
    public class BookAFlightTests
    {
        /// <summary>
        /// The phone host and server shared with the other classes in the "hosts" collection.
        /// </summary>
        readonly Hosts hosts;

        public BookAFlightTests(Hosts hosts) => this.hosts = hosts;

        [Fact]
        public void AOneWayBookingOfTwoAdultsAChildAndAnInfantIsSearchedPricedFilledInAndPaidByNetBankingWhichTheGatewayLeavesPendingAndItsSearchIsRecent()
        {
            // Written as yyyy-MM-dd, the same string that picks the date is found again in braces
            // when the recent search reopens the page.
            var date = DateTime.Today.AddDays(3).ToString("yyyy-MM-dd");
            // The forms are filled from the last up: a title chosen hides its form's gender picker, which renumbers those below.
            var screen = hosts.Phone(
                "menu", "tap Book a flight", "tap To", "tap DEL", "pick 7 " + date, "tap 1 Adult", "tap 2", "tap 4", "tap 6", "tap DONE",
                "tap Search flights", "wait Select fare", "tap Select fare", "wait terms and conditions", "tap Continue",
                "pick 32 Miss", "type 33 Mira", "type 34 Kumar", "pick 35 " + DateTime.Today.AddMonths(-6).ToString("yyyy-MM-dd"),
                "pick 25 Master", "type 26 Dev", "type 27 Kumar", "pick 28 " + DateTime.Today.AddYears(-6).ToString("yyyy-MM-dd"),
                "pick 18 Mrs", "type 19 Asha", "type 20 Kumar", "pick 21 1991-07-11", "pick 22 India",
                "pick 3 Mr", "type 4 Ravi", "type 5 Kumar", "pick 6 1990-05-10", "type 10 9876543210", "type 11 ravi@example.com",
                "tap Continue", "tap No", "wait Proceed to payment", "tap Insurance", "back",
                "tap Proceed to payment", "wait Net banking",
                "tap UPI", "type 1 ravi.kumar", "tap Verify", "wait Invalid VPA", "type 1 ravi.kumar@okbank", "tap Verify", "wait Verified", "back",
                "tap Net banking", "pick BankPicker State", "tap AcceptTermsCheckBox", "tap PAY",
                "wait Payment pending", "tap OK",
                "tap Home", "menu", "tap Book a flight", "tap Recent searches", "tap Mumbai");

            // Each heading is searched from the one before it, so the pages must appear in booking
            // order. Math.Max turns a missing earlier heading (-1) into 0, because IndexOf throws
            // on a negative start. The single assert below then fails and prints the whole screen.
            var results = screen.IndexOf("== Results ==");
            var review = screen.IndexOf("== Review and confirm ==", Math.Max(results, 0));
            var passengers = screen.IndexOf("== Passengers ==", Math.Max(review, 0));
            var extras = screen.IndexOf("== GoXtras ==", Math.Max(passengers, 0));
            var payment = screen.IndexOf("Balance due", Math.Max(extras, 0));
            var pending = screen.IndexOf("*** Payment pending", Math.Max(payment, 0));
            Assert.True(results >= 0 && review > results && passengers > review && extras > passengers && payment > extras && pending > payment, screen);
            // The fare chosen has to be listed between the results heading and the review page.
            Assert.Contains("Saver", screen.Substring(results, review - results));
            // insurance is on at first, with its form, and its card opens the insurance page
            var hub = Hosts.Between(screen, "tap No", "tap Insurance");
            Assert.Contains("#StreetAddressEntry", hub);
            // the new booking's hub offers no Extras or Change booking (the manage hub's cards)
            Assert.DoesNotContain("#extrasCard", hub);
            Assert.DoesNotContain("#modifyBookingCard", hub);
            Assert.Contains("== Insurance ==", Hosts.Between(screen, "tap Insurance", "back"));
            // Every passenger must appear with their title on the itinerary shown after the
            // pending payment.
            foreach (var name in new[] { "Mr Ravi Kumar", "Mrs Asha Kumar", "Master Dev Kumar", "Miss Mira Kumar" })
                Assert.Contains(name, screen.Substring(pending));
            // The first address has no part after an @ and is refused; the full one is verified.
            Assert.Contains("(toast Error: Invalid VPA Please enter the valid VPA)", Hosts.Between(screen, "type 1 ravi.kumar", "type 1 ravi.kumar@okbank"));
            Assert.Contains("(Verified)", Hosts.Between(screen, "type 1 ravi.kumar@okbank", "back"));
            Assert.Contains("Pending", screen.Substring(pending));
            // Nothing opens a flight's status from its summary, so the results and the itinerary offer no such link.
            Assert.DoesNotContain("View flight status", screen);
            // The last tap on a recent search must reopen the search page filled in with the
            // destination and the date used at the start.
            var again = screen.Substring(screen.LastIndexOf("> tap Mumbai"));
            Assert.Contains("== Book a flight ==", again);
            Assert.Contains("DEL Delhi", again);
            Assert.Contains("{" + date + "}", again);
        }

        [Fact]
        public void ASeatABagAndAMealChosenOnTheHubAreInTheCartWithTheTaxesAndTheTotalThePaymentAsksFor()
        {
            var screen = hosts.Phone(
                "menu", "tap Book a flight", "tap To", "tap DEL", "pick 7 " + DateTime.Today.AddDays(5).ToString("yyyy-MM-dd"),
                "tap Search flights", "wait Select fare", "tap Select fare", "wait terms and conditions", "tap Continue",
                "pick Title Mr", "type 4 Arjun", "type 5 Mehta", "pick 6 1985-02-20", "type 10 9812345678", "type 11 arjun@example.com",
                "tap Continue", "tap No", "wait Proceed to payment", "tap insuranceSwitch", "tap insuranceSwitch", "type StreetAddressEntry 12 Marine Drive",
                "type CityEntry Mumbai", "type PostalCodeEntry 400020", "pick CountryPicker India", "tap insuranceTermsCheckBox",
                "tap Seats", "wait Please note", "tap 4", "tap Continue", "wait Proceed to payment",
                "tap Bags", "wait Extra baggage", "tap Add", "tap Remove", "pick 2 1500 INR - Extra baggage 5 kg", "tap Add", "tap Continue", "wait Proceed to payment",
                "tap Meals", "wait Choose your meal", "tap Add", "tap Remove", "pick 2 350 INR - Non-vegetarian meal", "tap Add", "tap Continue", "wait Proceed to payment",
                "tap 1", "wait Pricing detail insurance", "tap Taxes and fees", "tap 1", "tap 1",
                "tap Proceed to payment", "wait Net banking", "tap Net banking", "pick BankPicker State", "tap AcceptTermsCheckBox", "tap PAY", "wait Payment pending");

            // the bags page offers bags only; the first seat (1A, 1200), the 5 kg bag (1500) and the non-vegetarian meal (350)
            // once the 15 kg bag and the vegetarian meal are taken off, and the insurance (199)
            Assert.DoesNotContain("meal", Hosts.Between(screen, "tap Bags", "tap Add"));
            // The cart slice runs from the insurance price line to the taxes tap, so it holds
            // every priced row.
            var cart = Hosts.Between(screen, "wait Pricing detail insurance", "tap Taxes and fees");
            // Finds a row's name on its own line with the amount on the next, followed by INR, and
            // drops the grouping commas, so "1,850 INR" reads as 1850.
            int row(string name) => int.Parse(Regex.Match(cart, "\\n" + name + "\\n([\\d,]+) INR\\n").Groups[1].Value.Replace(",", ""));
            // The SSR row adds the bag and the meal, 1500 + 350 = 1850, because the 15 kg bag and
            // the vegetarian meal were taken off first.
            Assert.Equal((1200, 1850, 199), (row("SEAT"), row("SSR"), row("Pricing detail insurance")));
            // The seat page must have shown the same seat price that the cart charges.
            Assert.Contains("1A - " + row("SEAT") + " INR", Hosts.Between(screen, "tap 4", "tap Continue"));
            // The expected total adds the fare (PAX), the taxes and the three extras; the cart's
            // total and the payment page must both match it.
            var total = row("PAX") + row("TAX") + 1200 + 1850 + 199;
            Assert.Equal(total, row("Total price"));
            // Opening the taxes gives the per-passenger line with the same tax amount as the
            // cart's TAX row.
            Assert.Contains("YQ ADT Taxes and fees INR " + row("TAX"), Hosts.Between(screen, "tap Taxes and fees", "tap 1"));
            var payment = Hosts.Between(screen, "tap Net banking", "pick BankPicker State");
            Assert.Contains("Balance due INR " + total, payment);
            Assert.Contains("*** Payment pending", screen.Substring(screen.LastIndexOf("> wait Payment pending")));
        }

        [Fact]
        public void AFareChosenAgainAfterBackAndASecondBookingOfTheSessionShowTheirOwnFareRulesSeatMapAmountAndItinerary()
        {
            // One passenger, a seat from the hub's map, net banking left pending by the gateway; then home.
            string[] book(int days, string[] fare, string title, string first, string last, string seat) => new[] {
                "menu", "tap Book a flight", "tap To", "tap DEL", "pick 7 " + DateTime.Today.AddDays(days).ToString("yyyy-MM-dd"),
                "tap Search flights", "wait Select fare" }.Concat(fare).Concat(new[] { "tap Continue",
                "pick Title " + title, "type 4 " + first, "type 5 " + last, "pick 6 1990-05-10", "type 10 9812345678", "type 11 " + first + "@example.com",
                "tap Continue", "tap No", "wait Proceed to payment", "tap Seats", "wait Please note", "tap " + seat, "tap Continue", "wait Proceed to payment",
                "tap Proceed to payment", "wait Net banking", "tap Net banking", "pick BankPicker State", "tap AcceptTermsCheckBox", "tap PAY",
                "wait Payment pending", "tap OK", "tap Home" }).ToArray();
            // The first booking takes Flexi after Back from Saver's review; the second takes 7B (41) where the first took 7A (40).
            var screen = hosts.Phone(book(8, new[] { "tap Select fare", "wait terms and conditions", "back", "wait Select fare", "tap 6", "wait terms and conditions", "tap Testing" },
                "Mr", "Vikram", "Joshi", "40").Concat(book(9, new[] { "tap Select fare", "wait terms and conditions" }, "Ms", "Asha", "Rao", "41")).ToArray());

            // After going back from the first fare's review and choosing the other fare, the rules
            // shown must be that fare's.
            Assert.Contains("Flexi fare BOM-DEL", Hosts.Between(screen, "tap Testing", "tap Continue"));
            // The seat page's summary for the second booking names that booking's passenger and
            // seat.
            Assert.Contains("{: Asha Rao 7B - 150 INR  of Asha Rao 7B - 150 INR}", Hosts.Between(screen, "tap 41", "tap Continue"));
            // Collects the booking code under every itinerary heading. An itinerary may be shown
            // more than once, so Distinct is applied, and two codes are required, one for each
            // booking.
            var rls = Regex.Matches(screen, "== Itinerary ==  \\(modal\\)\n([A-Z0-9]{6})\n").Select(m => m.Groups[1].Value).Distinct().ToArray();
            Assert.Equal(2, rls.Length);
            Assert.Contains("\nMs Asha Rao\n7B\n", screen.Substring(screen.LastIndexOf("> tap OK")));
            // Reads the seats of the only passenger on the first segment of the saved booking;
            // Single fails if the booking holds more than one passenger.
            string seats(string rl, string last) => string.Join(" ", hosts.Retrieved(rl, last)["journeys"][0]["segments"][0]["passengerSegment"].AsObject()
                .Single().Value["seats"].AsArray().Select(x => (string)x["unitDesignator"]));
            // The test expects the first code found to belong to the first booking, so each
            // booking must have kept its own seat.
            Assert.Equal(("7A", "7B"), (seats(rls[0], "Joshi"), seats(rls[1], "Rao")));
            // the second payment page and its net banking both ask the second booking's amount
            var due = (decimal)hosts.Retrieved(rls[1], "Rao")["breakdown"]["balanceDue"];
            var payment = Hosts.Between(screen.Substring(screen.LastIndexOf("> tap Proceed to payment")), "tap Proceed to payment", "pick BankPicker State");
            // The summary line uses invariant grouping with no decimals, so 12345 is shown as
            // 12,345.
            Assert.Contains("] " + due.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture) + "  #PaymentText", payment);
            // The net banking line prints the same amount ungrouped.
            Assert.Contains("Balance due INR " + due + "\n", payment);
        }

        [Fact]
        public void AWheelchairChosenForThePassengerIsShownSelectedAndSoldOnceWithTheBooking()
        {
            var screen = hosts.Phone(
                "menu", "tap Book a flight", "tap To", "tap DEL", "pick 7 " + DateTime.Today.AddDays(5).ToString("yyyy-MM-dd"),
                "tap Search flights", "wait Select fare", "tap Select fare", "wait terms and conditions", "tap Continue",
                "pick Title Mr", "type 4 Arjun", "type 5 Mehta", "pick 6 1985-02-20", "type 10 9812345678", "type 11 arjun@example.com",
                "tap Require a wheel chair", "tap Wheel chair cabin title", "tap Continue", "tap Continue", "tap No", "wait Proceed to payment",
                "tap Proceed to payment", "wait Net banking", "tap Net banking", "pick BankPicker State", "tap AcceptTermsCheckBox", "tap PAY", "wait Payment pending", "tap OK");

            // The chosen wheelchair must show as ticked and marked Selected before the hub opens.
            Assert.Contains("✓ Require a wheel chair Wheel chair cabin title Selected", Hosts.Between(screen, "tap Wheel chair cabin title", "tap No"));
            var pnr = Regex.Match(screen.Substring(screen.LastIndexOf("> tap OK")), "== Itinerary ==.*\\n([A-Z0-9]{6})\\n").Groups[1].Value;
            // The passenger must carry exactly one SSR, WCHC, so a choice shown on more than one
            // page is still sold only once.
            var ssrs = hosts.Retrieved(pnr, "Mehta")["journeys"][0]["segments"][0]["passengerSegment"].AsObject().Single().Value["ssrs"].AsArray().Select(x => (string)x["ssrCode"]);
            Assert.Equal(new[] { "WCHC" }, ssrs);
        }

        [Fact]
        public void AMultiCityTripIsSearchedLegByLegAndEachLegsFareIsChosenBeforeThePassengersAndTheCartShowsEveryLeg()
        {
            // The first leg's calendar lists the days from today; the day three days on is found on it first.
            var calendar = hosts.Phone("menu", "tap Book a flight", "tap Multi-city", "tap 7");
            var day = DateTime.Today.AddDays(3);
            // Reads lines of the form "[n] d" under the last calendar heading: n is the number a
            // tap step uses and d is the day of the month.
            var cells = Regex.Matches(calendar.Substring(calendar.LastIndexOf("== Choose a Date ==")), @"^\[(\d+)\] (\d+)$", RegexOptions.Multiline);
            // The list starts today, so the first match is the right day even across a month end:
            // on the 30th the day three days later is 2, and the first "2" listed is next month's.
            var cell = cells.First(m => m.Groups[2].Value == day.Day.ToString()).Groups[1].Value;

            // The later legs leave that day too: a later leg is moved up to the date of an earlier one.
            var screen = hosts.Phone(
                "menu", "tap Book a flight", "tap Multi-city", "tap 6", "tap DEL", "tap 10", "tap BLR", "tap Add More", "tap 14", "tap MAA", "tap 7", "tap " + cell,
                "tap Search flights", "wait Select fare", "tap Select fare", "wait Result(DEL - BLR)", "tap Select fare", "wait Result(BLR - MAA)", "tap Select fare",
                "wait terms and conditions", "tap Continue",
                "pick Title Mr", "type 4 Ravi", "type 5 Kumar", "pick 6 1990-05-10", "type 10 9876543210", "type 11 ravi@example.com",
                "tap Continue", "tap No", "wait Proceed to payment", "tap 1");

            // As in the first test, each leg's results page has to follow the one before it, and
            // the review has to come after both.
            var first = screen.IndexOf("== Result(BOM - DEL) ==");
            var second = screen.IndexOf("== Result(DEL - BLR) ==", Math.Max(first, 0));
            var review = screen.IndexOf("== Review and confirm ==", Math.Max(second, 0));
            var passengers = screen.IndexOf("== Passengers ==", Math.Max(review, 0));
            Assert.True(first >= 0 && second > first && review > second && passengers > review, screen);
            // The second leg's results must show the day chosen for the first leg, since a later
            // leg is moved up to an earlier leg's date.
            Assert.Contains(day.ToString("dd MMM"), screen.Substring(second, review - second));
            // The cart must list every leg's stations on two lines, one after the other.
            var cart = screen.Substring(screen.LastIndexOf("> tap 1"));
            foreach (var leg in new[] { "BOM\nDEL", "DEL\nBLR", "BLR\nMAA" })
                Assert.Contains(leg, cart);
        }

        [Fact]
        public void APromotionIsCheckedOnTheSearchPageAndACardIsCheckedOnThePhoneThenLeftUnpaidByTheGateway()
        {
            var date = DateTime.Today.AddDays(3).ToString("yyyy-MM-dd");
            // A card year three years ahead keeps the expiry in the future.
            var year = (DateTime.Today.Year + 3).ToString();
            var screen = hosts.Phone(
                "menu", "tap Book a flight", "type 10 NOPE10", "tap Apply", "wait Is invalid", "type 10 FLY10", "tap Apply", "wait 'FLY10' Applied",
                "tap Show more options", "tap Senior citizens title", "tap OK", "tap Hide more options",
                "tap To", "tap DEL", "pick 7 " + date, "tap Search flights", "wait Select fare", "tap Select fare", "wait terms and conditions", "tap Continue",
                "pick Title Mr", "type 4 Ravi", "type 5 Kumar", "pick 6 1990-05-10", "type 10 9876543210", "type 11 ravi@example.com",
                "tap Continue", "tap No", "wait Proceed to payment", "tap Proceed to payment", "wait Net banking", "tap Credit / debit card", "tap AcceptTermsCheckBox",
                "type CreditCardEntry 4111111111111112", "pick MonthPicker 12", "pick YearPicker " + year, "type CvvEntry 123", "tap PAY",
                "type CreditCardEntry 4111111111111111", "pick MonthPicker 12", "pick YearPicker " + year, "type CvvEntry 123", "tap PAY",
                "wait Payment pending", "tap OK");

            // The unknown promotion code must be refused before the valid one is applied.
            Assert.Contains("Promocode 'NOPE10' Is invalid", Hosts.Between(screen, "tap Apply", "type 10 FLY10"));
            Assert.Contains("Promocode 'FLY10' Applied", Hosts.Between(screen, "type 10 FLY10", "tap To"));
            // More options shows the discount choices; the one chosen tells of itself; hiding them clears it.
            Assert.Contains("Student title", Hosts.Between(screen, "tap Show more options", "tap Senior citizens title"));
            Assert.Contains("Senior citizen description", Hosts.Between(screen, "tap Senior citizens title", "tap OK"));
            Assert.DoesNotContain("Senior citizens title", Hosts.Between(screen, "tap Hide more options", "tap To"));
            // The promotion applied on the search page is confirmed by a toast once the search
            // runs.
            Assert.Contains("(toast Success: Flight search title Promo code applied)", Hosts.Between(screen, "tap Search flights", "tap Select fare"));
            // The first card number fails the card check, so the page repeats which cards it
            // accepts and no itinerary opens until the valid number is paid.
            var wrong = Hosts.Between(screen, "type CvvEntry 123", "type CreditCardEntry 4111111111111111");
            Assert.Contains("Cards accepted Visa, MasterCard & Rupay.", wrong);
            Assert.DoesNotContain("Itinerary", wrong);
            // After the pending answer, the itinerary opened by OK also shows Pending.
            var pending = screen.Substring(screen.LastIndexOf("> wait Payment pending"));
            Assert.Contains("*** Payment pending", pending);
            Assert.Contains("Pending", pending.Substring(pending.IndexOf("> tap OK")));
        }

        [Fact]
        public void AVoucherAndACreditFileFromTheDataFilePayWhileUnknownOnesAreRefused()
        {
            // Builds the steps that reach the payment page for a one-passenger booking; only the
            // first name changes between the two runs.
            string[] toPayment(string name) => new[] { "menu", "tap Book a flight", "tap To", "tap DEL", "pick 7 " + DateTime.Today.AddDays(4).ToString("yyyy-MM-dd"),
                "tap Search flights", "wait Select fare", "tap Select fare", "wait terms and conditions", "tap Continue",
                "pick Title Mr", "type 4 " + name, "type 5 Kumar", "pick 6 1990-05-10",
                "type 10 9876543210", "type 11 ravi@example.com", "tap Continue", "tap No", "wait Proceed to payment", "tap Proceed to payment", "wait Net banking" };
            var voucher = hosts.Phone(toPayment("Ravi").Concat(new[] { "tap Voucher", "type 2 NOPE123", "tap Retrieve", "wait Voucher Error", "type 2 MRV20000", "tap Retrieve",
                "wait Voucher on account", "tap Apply", "wait ContinueBtn", "tap Continue", "wait Confirmed" }).ToArray());
            // The credit file's one-time code is read for CRF001, and the second list types it
            // through the {code} placeholder after Send OTP.
            var credit = hosts.PhoneReadingCodes("CRF001",
                toPayment("Ajay").Concat(new[] { "tap PNR credit", "type 2 ZZZ999", "type 3 vikram.shah@example.com", "tap Retrieve", "wait Credit file invalid",
                    "type 2 CRF001", "tap Retrieve", "wait Pnr credit on account", "tap 4", "tap Send OTP", "wait OTP successfully sent" }).ToArray(),
                new[] { "type 6 {code}", "tap Submit", "wait ContinueBtn", "tap Continue", "wait Confirmed" });

            Assert.Contains("(toast Error: Voucher Error)", Hosts.Between(voucher, "tap Retrieve", "type 2 MRV20000"));
            Assert.Contains("Voucher on account\n20000\nINR", Hosts.Between(voucher, "type 2 MRV20000", "tap Apply"));
            // The first balance on the voucher run is the amount the voucher later pays.
            var due = int.Parse(Regex.Match(voucher, @"Balance due INR (\d+)").Groups[1].Value);
            using (var http = new System.Net.Http.HttpClient { BaseAddress = new Uri(hosts.ServerAddress) })
                Assert.Equal(20000 - due, (decimal)System.Text.Json.Nodes.JsonNode.Parse(http.GetStringAsync("api/nsk/v1/booking/payments/voucher?referenceCode=MRV20000").Result)["data"]["available"]);
            Assert.Contains("(toast Error: Error Credit file invalid)", Hosts.Between(credit, "tap Retrieve", "type 2 CRF001"));
            Assert.Contains("Pnr credit on account\n20,000\nINR", Hosts.Between(credit, "type 2 CRF001", "tap 4"));
            Assert.Contains("(toast Info: Pnr credit applied title Pnr credit applied)", credit.Substring(credit.LastIndexOf("> tap Submit")));
            // Nothing is left to pay: the page says 0 and offers Continue in place of the methods, which commits the booking.
            Assert.Matches(@"\] 0( INR)?  #PaymentText\n\[3\] \(Continue\)", Hosts.Between(voucher, "tap Apply", "tap Continue"));
            // Both runs must end on a Confirmed itinerary with a six-character booking code.
            foreach (var screen in new[] { voucher, credit })
                Assert.Matches("== Itinerary ==  \\(modal\\)\n[A-Z0-9]{6}\nConfirmed\n", screen.Substring(screen.LastIndexOf("> tap Continue")));
        }
    }

    /// <summary>
    /// The card check the booking's card payment runs before anything goes to the gateway: a Visa, MasterCard or
    /// RuPay number that passes the Luhn check, a three-digit security code, an expiry not passed; the payment
    /// page's reading of the booking's payments; and the payment types a card-restricted promotion leaves offered.
    /// </summary>
    [Collection("app")]
    public class CardPaymentRulesTests
    {
        /// <summary>
        /// The app shared with the other classes in the "app" collection.
        /// </summary>
        readonly InProcessApp app;

        public CardPaymentRulesTests(InProcessApp app) => this.app = app;

        /// <summary>
        /// Subclasses the payment view model so the test can call its card check directly, without
        /// the payment page.
        /// </summary>
        sealed class Card : Quabevik.MelnoRia.ViewModels.ViewModels.GoPaymentViewModel
        {
            /// <summary>Types the number, picks the expiry as the pickers would (a number typed clears them), types the code.</summary>
            public bool Accepts(string number, string cvv)
            {
                CreditCard = number;
                ExpirationMonthIndex = 11;
                ExpirationYearIndex = 2;
                Cvv = cvv;
                return ValidateCreditCardDetails();
            }
        }

        /// <summary>
        /// The second number differs from the first only in its last digit, which makes it fail the
        /// Luhn check; the code must be exactly three digits, so "12" and "12a" fail.
        /// </summary>
        [Theory]
        [InlineData("4111111111111111", "123", true)]
        [InlineData("4111111111111112", "123", false)]
        [InlineData("4111111111111111", "12", false)]
        [InlineData("4111111111111111", "12a", false)]
        public void ACardPaymentNeedsACheckedNumberAndAThreeDigitCode(string number, string cvv, bool accepted)
        {
            Assert.Equal(accepted, app.Run(() => new Card().Accepts(number, cvv)));
        }

        [Fact]
        public void ThePaymentPageIsNoLongerBusyWhenTheBookingsPaymentsCannotBeRead()
        {
            // No booking is in this app's session, so the server stand-in refuses its payments list.
            var payment = app.Run(() => new Card());
            // WaitFor fails with this message if the page stays busy after its payments call is
            // refused.
            app.WaitFor(() => !payment.IsBusy, "the payment page done with the booking's payments");
        }

        [Theory]
        // the promotion allows the wallet (PW) and not the wallet card (PC) listed after it; net banking (NB) and not
        // a second bank's entry listed after it; a promotion applied on the search page, whose allowed list is not read
        [InlineData("PW", "Wallet")]
        [InlineData("NB", "NetBank")]
        [InlineData(null, "Wallet")]
        public void UnderACardRestrictedPromotionAPaymentTypeIsOfferedWhenThePromotionAllowsOneOfItsEntriesOrNamesNone(string allowed, string type)
        {
            // The gateway list is loaded at start, and the netBanking lookup below needs it.
            app.WaitFor(() => Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.GoPaymentGateway != null, "the payment gateways read at start");
            var offered = app.Run(() =>
            {
                var promo = Quabevik.MelnoRia.Services.Services.GoBinPromoManager.Instance;
                var booking = MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance;
                // Puts the booking flow under a promotion code, with the card restriction on and
                // the given allowed list (or none).
                booking.Flow = MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Flows.Booking;
                booking.PriceSummary.PromotionCode = "BANK15";
                promo.IsCardRestrictedPromo = true;
                promo.AllowedGateways = allowed == null ? null : new System.Collections.Generic.List<string> { allowed };
                // Adds a second, allowed entry after the existing ones, so the case "not a second
                // bank's entry listed after it" has such an entry to pass over.
                var netBanking = Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.GoPaymentGateway
                    .SelectMany(g => g.paymentTypes).First(t => t.code == "NetBank").allowedPayments;
                netBanking.Add(new Quabevik.MelnoRia.Services.Models.GoAllowedPaymentGateways { code = "SB", allowed = true });
                // The promotion, the price summary and the gateway list are shared by the whole
                // app, so the finally block restores them whatever the check returns.
                try
                {
                    var payment = new Card();
                    // Returns the wallet flag or the net banking flag, depending on which type the
                    // case tests.
                    return type == "Wallet" ? payment.IsPayTmVisible : payment.IsNetBankingAvailable;
                }
                finally
                {
                    promo.Clear();
                    booking.PriceSummary.PromotionCode = null;
                    // Removes the entry added above, which is still the last in the list.
                    netBanking.RemoveAt(netBanking.Count - 1);
                }
            });
            Assert.True(offered);
        }
    }

    /// <summary>
    /// The seat map's compartments: each is laid out from the units it draws.
    /// </summary>
    [Collection("app")]
    public class SeatMapRulesTests
    {
        /// <summary>
        /// The app shared with the other classes in the "app" collection.
        /// </summary>
        readonly InProcessApp app;

        public SeatMapRulesTests(InProcessApp app) => this.app = app;

        [Fact]
        public void ACompartmentOfAnExitAndABulkheadAloneIsLaidOut()
        {
            var units = app.Run(() =>
            {
                var grid = new Quabevik.MelnoRia.Views.Components.SeatGridView { BindingContext = new CompartmentViewModel { Rows = 2, Columns = 8 } };
                // Each tuple is (type, x, y, width): an exit at column 0, row 1, one cell wide,
                // and a bulkhead at column 1, row 0, six cells wide, inside a 2-by-8 compartment.
                grid.ItemSource = new[] { (UnitType.Exit, 0, 1, 1), (UnitType.Bulkhead, 1, 0, 6) }
                    .Select(u => (ISeatViewModel)new SeatViewModel { Unit = new Unit { type = u.Item1, x = u.Item2, y = u.Item3, width = u.Item4, height = 1 } }).ToList();
                // The grid must have one child for each unit, so two units that are not seats give
                // a count of 2.
                return grid.Children.Count;
            });

            Assert.Equal(2, units);
        }
    }
}

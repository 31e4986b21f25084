using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// A member's trips (future and past trips, managing one, a trip's details, the travel certificate), stored cards and
    /// profile edits, as the phone host runs them against the server stand-in, on bookings made through the stand-in's own
    /// booking routes.
    /// </summary>
    [Collection("hosts")]
    public class MemberTripsTests
    {
        /// <summary>
        /// Handed in by xUnit for the "hosts" collection, whose tests run one after another rather
        /// than in parallel.
        /// </summary>
        readonly Hosts hosts;

        public MemberTripsTests(Hosts hosts) => this.hosts = hosts;

        /// <summary>Registers a member through the server stand-in; answers the mobile number they log in with.</summary>
        string Register()
        {
            // "96" plus eight random digits makes a ten-digit mobile number such as 9612345678;
            // the upper bound of Next is exclusive, so the suffix always has eight digits.
            var number = "96" + new Random().Next(10000000, 99999999);
            // The username is "91" in front of the number and the phone "91-" in front of it;
            // anything but 201 Created fails the test here, before any phone step runs.
            using (var http = new HttpClient { BaseAddress = new Uri(hosts.ServerAddress) })
            using (var answer = http.PostAsync("api/nsk/v1/user", new StringContent(
                "{\"username\":\"91" + number + "\",\"password\":\"Secret123\",\"person\":{\"name\":{\"first\":\"Ravi\",\"last\":\"Iyer\"},"
                + "\"emailAddresses\":[{\"email\":\"" + number + "@example.com\"}],\"phoneNumbers\":[{\"number\":\"91-" + number + "\"}]}}",
                Encoding.UTF8, "application/json")).Result)
                Assert.Equal(HttpStatusCode.Created, answer.StatusCode);
            // Answers the bare ten-digit number, which is what the login form's UsernameEntry1 is
            // typed with.
            return number;
        }

        /// <summary>
        /// Three bookings under the member's email: two paid ones ahead, and one whose flight left
        /// 72 hours ago, so it lands under past trips.
        /// </summary>
        [Fact]
        public void AMembersBookingsShowUnderFutureAndPastTripsOpenTheHubAndTheTripsDetailsAndTheTravelCertificate()
        {
            var number = Register();
            var locator = hosts.Book("MR", "Ravi", "Iyer", number + "@example.com", paid: true);
            var later = hosts.Book("MR", "Ravi", "Iyer", number + "@example.com", paid: true, fromHours: 50, toHours: 100);
            // Taken in UTC in the dd MMM yyyy form that the trip details print before the
            // departure time.
            var flownDay = DateTime.UtcNow.AddHours(-72).ToString("dd MMM yyyy");
            var flown = hosts.Book("MR", "Ravi", "Iyer", number + "@example.com", fromHours: -72, toHours: -48);

            // Each card step waits for its locator or dot pattern before acting, so a window never
            // holds a screen still loading; the three backs from the details page return to the
            // menu before Travel Certificate.
            var screen = hosts.Phone("menu", "tap Register login", "type UsernameEntry1 " + number, "type PasswordEntry Secret123", "tap 6",
                "wait " + locator, "tap Itinerary", "wait == Itinerary ==", "tap Home", "wait ● ○", "tap swipe left", "wait ○ ●", "tap Itinerary", "wait == Itinerary ==",
                "tap Home", "tap swipe right", "wait " + locator,
                "menu", "tap 1", "tap My Future Trips", "tap Manage", "back", "back", "tap My Past Trips", "tap " + flown, "back", "back", "back",
                "menu", "tap Travel Certificate", "type PnrEntry " + locator, "type EmailEntry " + number + "@example.com", "tap View certificate",
                "tap " + flown);

            // The home page shows the earliest of the two bookings, made as a guest with the member's email, with two dots, and
            // opens its itinerary; a swipe left shows the later one, whose itinerary opens it, and a swipe right the earliest again.
            Assert.Contains(locator + "\nDEL\n", Hosts.Between(screen, "wait " + locator, "tap Itinerary"));
            // The dots show which of the two home cards is in view: the filled dot is first while
            // the earliest booking shows.
            Assert.Contains("\n● ○\n", Hosts.Between(screen, "wait " + locator, "tap Itinerary"));
            // Itinerary opens as a modal whose first lines are the card's locator and its
            // Confirmed status.
            Assert.Contains("== Itinerary ==  (modal)\n" + locator + "\nConfirmed\n", Hosts.Between(screen, "tap Itinerary", "tap Home"));
            Assert.Contains(later + "\nDEL\n", Hosts.Between(screen, "wait ○ ●", "tap Itinerary"));
            Assert.Contains("\n○ ●\n", Hosts.Between(screen, "wait ○ ●", "tap Itinerary"));
            Assert.Contains("== Itinerary ==  (modal)\n" + later + "\nConfirmed\n", Hosts.Between(screen, "wait ○ ●", "tap swipe right"));
            // After swiping right the first dot is filled again, showing the earliest booking is
            // back.
            Assert.Contains("\n● ○\n", Hosts.Between(screen, "tap swipe right", "menu"));
            // The window runs from the opened future-trips list to the Manage tap, so it holds
            // that list alone.
            var future = Hosts.Between(screen, "tap My Future Trips", "tap Manage");
            Assert.Contains(locator + "\nDEL\nBOM\n", future);
            Assert.Contains(later + "\nDEL\nBOM\n", future);
            // Manage from a future trip opens the GoXtras page.
            Assert.Contains("== GoXtras ==", Hosts.Between(screen, "tap Manage", "back"));
            // Past trips lists the flown booking but not the booking still ahead.
            var past = Hosts.Between(screen, "tap My Past Trips", "tap " + flown);
            Assert.Contains(flown, past);
            Assert.DoesNotContain(locator, past);
            var details = Hosts.Between(screen, "tap " + flown, "back");
            Assert.Contains("== TripsDetails ==", details);
            // Matches the locator, the departure day with an hh:mm time, then a duration such as
            // "2h 5m", each on its own line.
            Assert.Matches(flown + "\n" + flownDay + @" \d\d:\d\d\n\d+h \d+m\n", details);
            Assert.Contains("== Travel Certificate ==", Hosts.Between(screen, "tap Travel Certificate", "type PnrEntry"));
            // The certificate is opened outside the app and shows as an "(opened ...)" line in the
            // transcript.
            Assert.Contains("(opened ", Hosts.Between(screen, "tap View certificate", "quit"));
            // The address carries the locator as Base64 of its UTF-8 bytes; for example "ABC123"
            // becomes "QUJDMTIz".
            Assert.Contains("recordLocator=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(locator)), Hosts.Between(screen, "tap View certificate", "tap " + flown));
            // The certificate's list of past trips opens the trip's certificate, not its details.
            var certificate = screen.Substring(screen.LastIndexOf("> tap " + flown + "\n", StringComparison.Ordinal));
            Assert.Contains("recordLocator=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(flown)), certificate);
            Assert.DoesNotContain("== TripsDetails ==", certificate);
        }

        [Fact]
        public void AMembersReturnBookingShowsEachJourneyOnceOnTheHomePageAndInItsCheckInList()
        {
            var number = Register();
            // A return leg 100 hours out gives the booking two journeys, DEL-BOM and back, but one
            // locator.
            var locator = hosts.Book("MR", "Ravi", "Iyer", number + "@example.com", paid: true, backHours: 100);

            // After a fresh login [9] is the home page's own Check in, below Book a flight ([4] is the card's).
            var screen = hosts.Phone("menu", "tap Register login", "type UsernameEntry1 " + number, "type PasswordEntry Secret123", "tap 6",
                "wait " + locator, "tap swipe left", "wait ○ ●", "tap 9", "wait == Check in ==");

            // One card a journey, two dots: the outbound first, a swipe left shows the return; Check in lists each journey once.
            Assert.Contains(locator + "\nDEL\n-\nBOM\n", Hosts.Between(screen, "wait " + locator, "tap swipe left"));
            // Two dots for one booking show that each journey gets its own card.
            Assert.Contains("\n● ○\n", Hosts.Between(screen, "wait " + locator, "tap swipe left"));
            Assert.Contains(locator + "\nBOM\n-\nDEL\n", Hosts.Between(screen, "wait ○ ●", "tap 9"));
            Assert.Contains("\n○ ●\n", Hosts.Between(screen, "wait ○ ●", "tap 9"));
            var checkIn = Hosts.Between(screen, "wait == Check in ==", "quit");
            // Assert.Single on the regex matches fails if a journey is listed twice or not at all
            // in the check-in list.
            Assert.Single(Regex.Matches(checkIn, "- " + locator + " DEL - BOM "));
            Assert.Single(Regex.Matches(checkIn, "- " + locator + " BOM - DEL "));
        }

        [Fact]
        public void ManageBookingFromAReturnsSecondCardSellsABagOnThatJourneyAlone()
        {
            var number = Register();
            var locator = hosts.Book("MR", "Ravi", "Iyer", number + "@example.com", paid: true, backHours: 100);

            // The second card's Manage booking goes to Bags for BOM-DEL; the bag is paid by net
            // banking, and after the pending notice OK opens the itinerary headed by Flight 2.
            var screen = hosts.Phone("menu", "tap Register login", "type UsernameEntry1 " + number, "type PasswordEntry Secret123", "tap 6",
                "wait " + locator, "tap swipe left", "wait ○ ●", "tap Manage booking", "tap Bags", "wait == Baggage (BOM - DEL) ==",
                "pick 2 1500 INR - Extra baggage 5 kg", "tap Add", "tap Continue", "wait Proceed to payment", "tap Proceed to payment",
                "tap Net banking", "pick BankPicker State", "tap AcceptTermsCheckBox", "tap PAY", "wait Payment pending", "tap OK", "wait Flight 2");

            // The BOM-DEL card's Bags opens that journey's page with its passenger and bags; the 5 kg bag paid for there is
            // sold on BOM-DEL alone, and the itinerary that OK shows lists Bags under Flight 2's Extras, not under Flight 1.
            var bags = Hosts.Between(screen, "wait == Baggage (BOM - DEL) ==", "pick 2 1500 INR - Extra baggage 5 kg");
            // The heading names the journey's route, showing Bags opened the return card's journey
            // and not the outbound's.
            Assert.Contains("\n== Baggage (BOM - DEL) ==  (", bags);
            Assert.Contains("\nMr Ravi Iyer\n", bags);
            Assert.Contains("1500 INR - Extra baggage 5 kg", bags);
            // A net-banking payment ends pending rather than paid here.
            Assert.Contains("*** Payment pending", Hosts.Between(screen, "wait Payment pending", "tap OK"));
            var itinerary = Hosts.Between(screen, "wait Flight 2", "quit");
            Assert.Contains("== Itinerary ==  (modal)\n" + locator + "\n", itinerary);
            // Splits the itinerary at the Flight 2 heading, so the text before it belongs to the
            // outbound and the text after it to the return.
            var second = itinerary.IndexOf("\nFlight 2\n", StringComparison.Ordinal);
            // Passing the itinerary as the message prints the whole page when the heading is
            // missing.
            Assert.True(second > 0, itinerary);
            Assert.DoesNotContain("\nBags\n", itinerary.Substring(0, second));
            Assert.Contains("\nExtras\nBags\n", itinerary.Substring(second));
            var journeys = hosts.Retrieved(locator, "Iyer")["journeys"].AsArray();
            // Each journey gives its origin, a colon, then every SSR code of every passenger on
            // every segment joined by commas: the outbound with none reads "DEL:", the return
            // "BOM:XBAG5".
            Assert.Equal(new[] { "DEL:", "BOM:XBAG5" }, journeys.Select(j => j["designator"]["origin"] + ":" + string.Join(",", j["segments"].AsArray()
                .SelectMany(s => s["passengerSegment"].AsObject().SelectMany(p => p.Value["ssrs"].AsArray().Select(x => (string)x["ssrCode"]))))));
        }

        [Fact]
        public void TheHomeCardsManageBookingStopsAtABalanceDueAndOffersAPaidFlightLeavingWithinTwoDaysTheCabinUpgradeAndSellsIt()
        {
            var number = Register();
            // The paid booking uses Book's default times; the unpaid one leaves 50 to 100 hours
            // out, so it is the second card.
            var locator = hosts.Book("MR", "Ravi", "Iyer", number + "@example.com", paid: true);
            var unpaid = hosts.Book("MR", "Ravi", "Iyer", number + "@example.com", fromHours: 50, toHours: 100);

            // Manage booking on the unpaid card is waited out, then the test swipes back to the
            // paid card and upgrades it.
            var screen = hosts.Phone("menu", "tap Register login", "type UsernameEntry1 " + number, "type PasswordEntry Secret123", "tap 6",
                "wait " + locator, "tap swipe left", "wait " + unpaid, "tap Manage booking", "wait Outstanding balance", "tap swipe right", "wait ● ○",
                "tap Manage booking", "tap Cabin upgrade", "tap Upgrade to go more", "tap Continue", "tap Proceed to payment",
                "tap Net banking", "pick BankPicker State", "tap AcceptTermsCheckBox", "tap PAY", "wait Payment pending");

            // The unpaid booking's card tells of its balance and stays home; the paid one's hub has loaded the upgrade availability,
            // as the menu's Manage does.
            var due = Hosts.Between(screen, "wait Outstanding balance", "tap swipe right");
            // The toast names the unpaid booking's locator with its outstanding balance.
            Assert.Contains("(toast Info: Booking " + unpaid + " Outstanding balance)", due);
            // The window must open straight onto the home page, showing that Manage booking on the
            // unpaid card left the member there.
            Assert.StartsWith("> wait Outstanding balance\n== Home page ==", due);
            // The hub shows the upgrade card with its go more title as soon as it opens, before
            // Cabin upgrade is tapped.
            Assert.Contains("> Cabin upgrade available title go more  #cabinUpgradeCard", Hosts.Between(screen, "wait ● ○", "tap Cabin upgrade"));
            var upgraded = Hosts.Between(screen, "tap Upgrade to go more", "tap Continue");
            // Once the upgrade is chosen, the page offers Cancel upgrade and reports success
            // before Continue.
            Assert.Contains("(Cancel upgrade)", upgraded);
            Assert.Contains("Go more cabin upgrade success", upgraded);
            Assert.Contains("*** Payment pending", Hosts.Between(screen, "wait Payment pending", "quit"));
            // The stored booking carries productClass BU once the upgrade has been sold.
            Assert.Contains("\"productClass\":\"BU\"", hosts.Retrieved(locator, "Iyer").ToJsonString());
        }

        [Fact]
        public void AMemberAddsACardToTheVaultIsToldOfTheSameCardAgainAndFindsItThereLater()
        {
            var number = Register();
            // Builds one add-card pass: payment type, number in field 2, name in field 3, month 08
            // and an expiry three years ahead, then SAVE and a wait for the expected reply.
            string[] add(string type, string card, string shown) => new[] { "tap Add payment", "pick PaymentPicker " + type, "type 2 " + card, "type 3 Ravi Iyer", "pick MonthPicker 08", "pick YearPicker " + (DateTime.Today.Year + 3), "tap SAVE", "wait " + shown };
            // Five years ahead, unlike the three used when adding, so finding this year later
            // shows the edit was saved.
            var year = (DateTime.Today.Year + 5).ToString();

            // The same Visa is added twice to draw the duplicate reply, then a Mastercard; the
            // Visa is deleted, an edit is tried with an empty name, then saved with a new name and
            // expiry, and the vault is reopened.
            var screen = hosts.Phone(new[] { "menu", "tap Register login", "type UsernameEntry1 " + number, "type PasswordEntry Secret123", "tap 6", "menu", "tap 1", "tap My Cards" }
                .Concat(add("Visa", "4111111111111111", "Card is added successfully")).Concat(add("Visa", "4111111111111111", "Card already exist")).Concat(add("Master Card", "5555555555554444", "XXXX4444"))
                .Concat(new[] { "tap Continue", "tap My Cards", "tap Delete card", "tap Yes", "wait Card is deleted successfully", "tap Continue", "tap My Cards",
                    "tap Edit card", "type 3 ", "tap EDIT", "type 3 Ravi K Iyer", "pick MonthPicker 11", "pick YearPicker " + year, "tap EDIT",
                    "wait Card is updated successfully", "tap Continue", "tap My Cards", "tap Edit card" }).ToArray());

            // The first two SAVE steps mark the first and second adds; the text between them is
            // the first add's result.
            var first = screen.IndexOf("> tap SAVE\n", StringComparison.Ordinal);
            var second = screen.IndexOf("> tap SAVE\n", first + 1, StringComparison.Ordinal);
            // Printing the whole transcript on failure shows where a SAVE step went missing.
            Assert.True(first >= 0 && second > first, screen);
            Assert.Contains("(toast Success: Success Card is added successfully)", screen.Substring(first, second - first));
            Assert.Contains("XXXX1111", screen.Substring(first, second - first));
            // Cut from the second SAVE onward, the window up to the next Add payment holds the
            // duplicate's reply.
            Assert.Contains("(toast Info: Error Card already exist)", Hosts.Between(screen.Substring(second), "tap SAVE", "tap Add payment"));
            // Both cards are listed; the first, deleted after the duplicate, is gone when the vault opens again.
            var both = Hosts.Between(screen, "tap Continue", "tap Delete card");
            Assert.Contains("- Ravi Iyer XXXX1111 Delete card", both);
            Assert.Contains("- Ravi Iyer XXXX4444 Delete card", both);
            // Starting at the delete's Yes keeps earlier My Cards steps out of the window.
            var reopened = Hosts.Between(screen.Substring(screen.IndexOf("> tap Yes\n", StringComparison.Ordinal)), "tap My Cards", "tap Edit card");
            Assert.Contains("Ravi Iyer\nXXXX4444\n", reopened);
            Assert.DoesNotContain("XXXX1111", reopened);
            // The card's Edit opens it with its name and expiry; an empty name is refused, a new name and expiry saved.
            Assert.Contains("(toast Error: Error Card Holder Name cannot be empty.)", Hosts.Between(screen, "tap EDIT", "type 3 Ravi K Iyer"));
            Assert.Contains("- Ravi K Iyer XXXX4444 Delete card Edit card", Hosts.Between(screen, "wait Card is updated successfully", "tap Continue"));
            // The last My Cards opens the vault after the edit, and its Edit card shows the stored
            // values.
            var edited = screen.Substring(screen.LastIndexOf("> tap My Cards\n", StringComparison.Ordinal));
            Assert.Contains("Ravi K Iyer\nXXXX4444\n", edited);
            // The name field is followed by field 4, the month picker, now at 11.
            Assert.Contains("<Ravi K Iyer>\n[4] {: 11  of 01 ", edited);
            Assert.Contains("{: " + year + "  of ", edited);
        }

        [Fact]
        public void AMemberEditsTheirProfileIsToldOfAShortEmergencyNumberAndFindsTheSavedDetailsWhenEditingAgain()
        {
            var number = Register();
            // The first save types a two-digit emergency number in field 15; the next types a
            // valid one; a second edit changes the city alone.
            var screen = hosts.Phone("menu", "tap Register login", "type UsernameEntry1 " + number, "type PasswordEntry Secret123", "tap 6",
                "menu", "tap 1", "tap Edit profile", "pick TitlePicker Mr", "pick GenderPicker Male", "pick CountryPicker India", "type 8 " + number,
                "type 10 12 Park Street", "type 11 Pune", "type 12 411001", "type 15 12", "tap Save changes", "type 15 98765432", "tap Save changes",
                "tap Edit profile", "type 11 Mumbai", "tap Save changes", "tap Edit profile");

            // Two digits draw the error that counts the digits entered.
            Assert.Contains("(toast Error: Error Enter a valid emergency number (2 digits entered) cannot be empty.)", Hosts.Between(screen, "type 15 12", "type 15 98765432"));
            // Between the valid number and the next Edit profile, the profile page shows after the
            // save, with city and country.
            var saved = Hosts.Between(screen, "type 15 98765432", "tap Edit profile");
            Assert.Contains("(toast Info: Saved Profile updated successfully)", saved);
            Assert.Contains("== My profile sub title ==", saved);
            Assert.Contains("Pune | IN\n", saved);
            Assert.Contains("Mumbai | IN\n", Hosts.Between(screen, "type 11 Mumbai", "tap Edit profile"));
            // The last Edit profile shows the fields as stored after both saves.
            var again = screen.Substring(screen.LastIndexOf("> tap Edit profile\n", StringComparison.Ordinal));
            Assert.Contains("gender: Male ", again);
            Assert.Contains("<" + number + ">\n", again);
            // Street and postal code kept from the first save, with the city from the second.
            Assert.Contains("<12 Park Street>\n[11] <Mumbai>\n[12] <411001>\n", again);
            Assert.Contains("<98765432>\n", again);
        }
    }

    /// <summary>
    /// The rules the vault's add form rests on: which numbers are taken as which card, and until when the expiry the
    /// pickers give is accepted.
    /// </summary>
    [Collection("app")]
    public class StoredCardRulesTests
    {
        /// <summary>
        /// The in-process app shared by the "app" collection; its tests run one at a time.
        /// </summary>
        readonly InProcessApp app;

        public StoredCardRulesTests(InProcessApp app) => this.app = app;

        /// <summary>
        /// Both valid test numbers pass the Luhn check; changing the last digit breaks it, and the
        /// 15-digit number fails the card pattern.
        /// </summary>
        [Theory]
        [InlineData("4111111111111111", true, "VC")]
        [InlineData("5555555555554444", true, "MA")]
        [InlineData("4111111111111112", false, null)]
        [InlineData("378282246310005", false, null)]
        public void ACardNumberMustMatchAVisaMastercardOrRupayPatternAndPassTheLuhnCheck(string number, bool valid, string type)
        {
            // ValidateCard sets CardType as it checks, so both are read from the same view model
            // in one run.
            var result = app.Run(() =>
            {
                var vm = new GoMemberStoredPaymentViewModel { CreditCard = number };
                var ok = vm.ValidateCard();
                return (ok, vm.CardType);
            });

            // Checks the result and the card type as one pair, so a refused number must also leave
            // no type.
            Assert.Equal((valid, type), result);
        }

        /// <summary>
        /// Subclass that lets the test set the expiry pickers' indexes directly, the way a user's
        /// picks would.
        /// </summary>
        sealed class Form : GoMemberStoredPaymentViewModel
        {
            /// <summary>Picks the month and year as the pickers would and checks the expiry as SAVE does.</summary>
            public bool Accepts(DateTime month)
            {
                // Last year and this year, so the month before today has a year index even in
                // January.
                PickerYears = new System.Collections.Generic.List<int> { DateTime.Today.Year - 1, DateTime.Today.Year };
                // A year missing from the list would give -1 here.
                ExpirationYearIndex = PickerYears.IndexOf(month.Year);
                // The month picker's index is zero-based: June is 5.
                ExpirationMonthIndex = month.Month - 1;
                // The expiry is built from the two indexes first, then checked, as SAVE does.
                SetExpDate();
                return ValidateExpiryDate();
            }
        }

        /// <summary>
        /// The current month is still accepted; the month before is refused, since a card is valid
        /// through the last day of its month.
        /// </summary>
        [Theory]
        [InlineData(0, true)]
        [InlineData(-1, false)]
        public void ACardIsValidThroughTheLastDayOfItsExpiryMonth(int monthsFromNow, bool accepted)
        {
            Assert.Equal(accepted, app.Run(() => new Form().Accepts(DateTime.Today.AddMonths(monthsFromNow))));
        }
    }
}

namespace MelnoRia.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using Quabevik.MelnoRia.Services;
    using Quabevik.MelnoRia.Services.Services;
    using Quabevik.MelnoRia.ViewModels;

    /// <summary>
    /// The rules a member's profile save rests on: the emergency number's parts and length, and the title that rules
    /// out a gender.
    /// </summary>
    [Collection("app")]
    public class ProfileRulesTests
    {
        /// <summary>
        /// The in-process app for the "app" collection, used to run each form on the app's main
        /// thread.
        /// </summary>
        readonly InProcessApp app;

        public ProfileRulesTests(InProcessApp app) => this.app = app;

        /// <summary>
        /// The edit profile form of a member whose required fields are filled. It is made on the app's main thread, as
        /// the page makes it, which its constructor does not hold while the stored emergency number's request runs; the
        /// dial code it sets once that request ends is waited for, so it does not overwrite a value the test sets.
        /// </summary>
        EditProfileViewModel Form()
        {
            // The form's title and type handling needs the adult passenger type from the start-up
            // load.
            app.WaitFor(() => ResourcesManager.Instance.PassengerTypes?.Any(t => t.TypeCode == "ADT") == true, "the passenger types loaded at start");
            // Sets member details with one email only when none are held, so details already there
            // are kept.
            GoResourceManager.GoInstance.UserDetails ??= new UserDetails { emailAddresses = new List<EmailAddress> { new EmailAddress { email = "ravi@example.com" } } };
            var form = app.Run(() => new EditProfileViewModel { FirstName = "Ravi", LastName = "Iyer", PhoneNumber = "9876543210", StrAddress = "12 Park Street", City = "Pune", PostalCode = "411001", BillingCountry = "IN" });
            // Blocks until the dial code set after the emergency-number request has landed, so it
            // cannot overwrite the test's values.
            app.WaitFor(() => form.SelectedDialCode != null, "the form's dial code set once the stored emergency number is read");
            return form;
        }

        /// <summary>
        /// The lengths count the plus sign: "+999", "9999" and "12345678901" make 4+4+11=19
        /// characters and pass, while "+9999" makes 20 and is refused.
        /// </summary>
        [Theory]
        [InlineData("+91", "", "98765432", true)]
        [InlineData("44", "20", "79460000", true)]
        [InlineData("+99999", "", "98765432", false)]
        [InlineData("+91", "12345", "98765432", false)]
        [InlineData("+91", "", "123", false)]
        [InlineData("+91", "", "98765abc", false)]
        [InlineData("+999", "9999", "12345678901", true)]
        [InlineData("+9999", "9999", "12345678901", false)]
        public void AnEmergencyNumberHasAnIsdOfUpToFourDigitsAnAreaOfUpToFourAndFourToThirteenDigitsUnderTwentyInAll(string isd, string area, string number, bool valid)
        {
            // The form is made outside the run, but its fields are set and checked inside one run,
            // on the same thread.
            var form = Form();
            var result = app.Run(() =>
            {
                form.EmergencyISDCode = isd;
                form.EmergencyAreaCode = area;
                form.EmergencyNumber = number;
                // ValidateViewModel checks the whole form, so the other fields set in Form must
                // stay valid for the emergency number to decide the result.
                return form.ValidateViewModel();
            });

            Assert.Equal(valid, result);
        }

        /// <summary>
        /// A male title refuses Female, a female title refuses Male, and DR is accepted with
        /// Female.
        /// </summary>
        [Theory]
        [InlineData("MR", "Male", true)]
        [InlineData("MR", "Female", false)]
        [InlineData("MRS", "Male", false)]
        [InlineData("MS", "Female", true)]
        [InlineData("DR", "Female", true)]
        public void AMaleTitleRulesOutFemaleAndAFemaleTitleMale(string title, string gender, bool valid)
        {
            var form = Form();
            Assert.Equal(valid, app.Run(() =>
            {
                form.MemberTitle = title;
                form.EditGender = gender;
                return form.ValidateTitle();
            }));
        }
    }

    /// <summary>
    /// The rule a member's bookings kept on the device rest on: the balance due kept with each.
    /// </summary>
    [Collection("app")]
    public class MemberBookingRulesTests
    {
        /// <summary>
        /// The in-process app for the "app" collection.
        /// </summary>
        readonly InProcessApp app;

        public MemberBookingRulesTests(InProcessApp app) => this.app = app;

        [Fact]
        public void OnlyTheBookingLoadedWithABalanceDueIsKeptWithIt()
        {
            var kept = app.Run(() =>
            {
                // The loaded booking is DUE111 with 4500 due; saving two bookings shows whether
                // the balance goes only to the one with the same locator.
                BookingManager.Instance.BookingDetail = new MelnoRia.Services.DllCode.MobileViewModels.Models.Booking.BookingDetail { RecordLocator = "DUE111" };
                BookingManager.Instance.PriceSummary = new MelnoRia.Services.DllCode.MobileViewModels.Models.PriceSummary { BalanceDue = 4500 };
                foreach (var locator in new[] { "PAID22", "DUE111" })
                    UserManager.Instance.SaveMemberBookingToDatabase(new MelnoRia.Services.DllCode.MobileViewModels.Models.Booking.BookingDetail { RecordLocator = locator,
                        CheckInJourneys = new List<MelnoRia.Services.DllCode.MobileViewModels.Models.CheckInJourney>() });
                // Clears the loaded booking so later tests don't find DUE111 and its balance.
                BookingManager.Instance.Clear();
                // Reads back the member's stored bookings by the profile's username, keyed by
                // locator.
                return DatabaseManager.Instance.GetMemberBookingData(UserManager.Instance.Profile.User.Username).ToDictionary(b => b.RecordLocator, b => b.BalanceDue);
            });

            Assert.Equal(4500, kept["DUE111"]);
            // The other booking is stored with a balance of zero.
            Assert.Equal(0, kept["PAID22"]);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// Manage a booking and check in, as the phone host runs them against the server stand-in, on a booking made
    /// through the stand-in's own booking routes (Hosts.Book).
    /// </summary>
    [Collection("hosts")]
    public class ManageBookingTests
    {
        readonly Hosts hosts;

        public ManageBookingTests(Hosts hosts) => this.hosts = hosts;

        /// <summary>The security consent values the server stand-in's logs hold for the check-ins of a booking.</summary>
        string[] SecurityConsent(string locator)
        {
            using var http = new System.Net.Http.HttpClient { BaseAddress = new Uri(hosts.ServerAddress) };
            var logs = System.Text.Json.Nodes.JsonNode.Parse(http.GetStringAsync("test/logs").Result)["data"].AsArray();
            // A check-in log is matched by its 1-based position in the log. For example, if the
            // 7th entry is this locator's check-in, the prefix built is
            // "?PNR_Id=7&FieldName=IsSecurity&". Entries of other kinds or other locators yield
            // null and are dropped.
            var ids = logs.Select((log, i) => (string)log["kind"] == "checkin" && (string)log["body"]["pnr"] == locator ? "?PNR_Id=" + (i + 1) + "&FieldName=IsSecurity&" : null).Where(id => id != null).ToList();
            // This returns the query string of every log entry that starts with one of those
            // prefixes. Entries without a query are skipped, and no matching check-in gives an
            // empty array.
            return logs.Select(log => (string)log["query"]).Where(query => query != null && ids.Any(query.StartsWith)).ToArray();
        }

        [Fact]
        public void ManageBookingShowsTheAppsMessageForAWrongLocatorAndOpensTheHubForTheRightOne()
        {
            var locator = hosts.Book("MS", "Asha", "Sharma", "asha@example.org", paid: true);
            var second = hosts.Book("MR", "Ravi", "Nair", "ravi+trips@example.com", paid: true);

            // The first Sharma retrieval uses a locator that was never booked. The second uses the
            // real one. The second booking is then retrieved by e-mail instead of last name.
            var screen = hosts.Phone("menu", "tap Manage", "type LastNameEntry Sharma", "type reservationNumberEntry ZZZZZ9", "tap Retrieve booking",
                "type reservationNumberEntry " + locator, "tap Retrieve booking", "tap Extras", "tap Change booking", "tap Continue",
                "menu", "tap Manage", "tap Email", "type emailEntry ravi+trips@example.com", "type reservationNumberEntry " + second, "tap Retrieve booking",
                "tap Change booking", "tap Continue");

            var wrong = screen.IndexOf("> tap Retrieve booking");
            // The screen holds three "Retrieve booking" taps, and LastIndexOf finds the third (the
            // second booking's). The slice from wrong to right therefore spans both Sharma
            // attempts, and the not-found toast must appear in it.
            var right = screen.LastIndexOf("> tap Retrieve booking");
            Assert.True(wrong >= 0 && right > wrong, screen);
            Assert.Contains("(toast Error: Error Booking not found)", screen.Substring(wrong, right - wrong));
            // No "tap Extras" follows the last retrieval, so Between returns everything from there
            // to the end of the screen.
            var hub = Hosts.Between(screen.Substring(right), "tap Retrieve booking", "tap Extras");
            Assert.Contains("== GoXtras ==", hub);
            Assert.Contains("#seatsCard", hub);
            // The manage hub's Extras and Change booking cards open the Extras page and the website's rebooking.
            Assert.Contains("(opened " + hosts.ServerAddress + "experiences)", Hosts.Between(screen, "tap Extras", "tap Change booking"));
            // Between stops at the next "menu", so this looks only at the first booking's
            // Continue. That is where the link carries the last name (ln) rather than an e-mail.
            Assert.Contains("(opened " + hosts.ServerAddress + "Booking/Manage?&ln=Sharma&rl=" + locator + "&state=CancelRebook", Hosts.Between(screen, "tap Continue", "menu"));
            // A second booking, retrieved by an e-mail with a plus sign, reaches the website with that e-mail intact.
            Assert.Contains("(opened " + hosts.ServerAddress + "Booking/Manage?email=ravi%2Btrips%40example.com&rl=" + second + "&state=CancelRebook", screen.Substring(screen.LastIndexOf("> tap Continue")));
        }

        [Fact]
        public void CheckInFromTheMenuEndsOnTheBoardingPassWhichMyPassesItsRowsButtonsAndTheCheckInLinkOpenAgain()
        {
            var locator = hosts.Book("MS", "Asha", "Verma", "asha@example.org", paid: true, companion: "Priya");

            // Split on "\n> " turns the output into one chunk per typed command, each starting
            // with the command's own text.
            var screens = hosts.Phone("menu", "tap Check in", "type LastNameEntry Verma", "type reservationNumberEntry " + locator, "tap Retrieve booking",
                "tap off", "tap off", "tap Checkin", "tap insuranceSwitch", "tap Continue", "tap Proceed", "tap swipe left",
                "menu", "tap My boarding passes", "tap Check in", "back", "tap Manage booking", "back", "tap Itinerary", "tap Home",
                "menu", "tap My boarding passes", "tap 1", "tap swipe left", "tap Home", "menu", "tap My boarding passes", "tap Boarding pass",
                "tap swipe left").Split("\n> ");
            // This returns the nth chunk for a command typed more than once. For example,
            // shown("tap Check in", 2) is the Check in tapped on My boarding passes, not the one
            // from the menu.
            string shown(string command, int nth = 1) => screens.Where(s => s.StartsWith(command + "\n")).ElementAt(nth - 1);

            // Each way to the boarding pass page shows the first passenger's pass, and a swipe the second's.
            foreach (var (pass, nth) in new[] { ("tap Proceed", 1), ("tap 1", 2), ("tap Boarding pass", 3) })
            {
                Assert.Contains("== BoardingPassPage ==", shown(pass));
                Assert.Contains("Verma/Asha MS", shown(pass));
                Assert.Contains(locator, shown(pass));
                Assert.Contains("Seat ", shown(pass));
                Assert.Contains("Verma/Priya MS", shown("tap swipe left", nth));
            }
            Assert.Matches(locator + " DEL - BOM .* MR \\d+ Check in", shown("tap My boarding passes"));
            Assert.DoesNotContain("No boarding passes", shown("tap My boarding passes"));
            Assert.Contains("== GoXtras ==", shown("tap Checkin"));
            Assert.DoesNotContain("#modifyBookingCard", shown("tap Checkin"));
            Assert.Contains("#checkInDetailsButton", shown("tap Check in", 2));
            Assert.Contains("== GoXtras ==", shown("tap Manage booking"));
            Assert.Contains("Ms Priya Verma", shown("tap Itinerary"));
            // Proceeding without ticking the security agreement records no consent.
            Assert.DoesNotContain(SecurityConsent(locator), query => query.Contains("Value=yes"));

            // A check-in link with the locator and e-mail opens the boarding pass directly, with
            // no retrieval commands typed.
            var launched = hosts.Launched($"checkin?pnr={locator}&email=asha@example.org", "tap swipe left");
            Assert.Contains("== BoardingPassPage ==", launched);
            Assert.Contains("Verma/Asha MS", launched);
            Assert.Contains("Verma/Priya MS", launched.Substring(launched.IndexOf("> tap swipe left")));
        }

        [Fact]
        public void TickingTheSecurityAgreementRecordsTheConsentAndChecksBothPassengersIn()
        {
            var locator = hosts.Book("MS", "Asha", "Bose", "asha@example.org", paid: true, companion: "Priya");

            var screen = hosts.Phone("menu", "tap Check in", "type LastNameEntry Bose", "type reservationNumberEntry " + locator, "tap Retrieve booking",
                "tap off", "tap off", "tap Checkin", "tap insuranceSwitch", "tap Continue", "tap securityAgreementCheckBox", "tap Proceed", "tap swipe left");

            // The agreement text is read on the screens shown after Continue and before the box is
            // ticked.
            Assert.Contains("I have read and agree to the security information", Hosts.Between(screen, "tap Continue", "tap securityAgreementCheckBox"));
            Assert.Contains("Bose/Asha MS", Hosts.Between(screen, "tap Proceed", "tap swipe left"));
            Assert.Contains("Bose/Priya MS", Hosts.Between(screen, "tap swipe left", "quit"));
            // The booking's logged security query must carry Value=yes here, the opposite of the
            // check-in test above.
            Assert.Contains(SecurityConsent(locator), query => query.Contains("Value=yes"));
        }

        [Fact]
        public void ASeatAndABagChosenAtCheckInArePaidThroughTheGatewayWhichLeavesThemPending()
        {
            var locator = hosts.Book("MS", "Asha", "Kapoor", "asha@example.org", paid: true);

            var screen = hosts.Phone("menu", "tap Check in", "type LastNameEntry Kapoor", "type reservationNumberEntry " + locator, "tap Retrieve booking",
                "tap off", "tap Checkin", "tap Seats", "tap 16", "tap Continue", "tap Bags", "wait Extra baggage", "pick 2 1500 INR - Extra baggage 5 kg",
                "tap Add", "tap Continue", "wait Proceed to payment", "tap Proceed to payment", "tap Net banking", "pick BankPicker State",
                "tap AcceptTermsCheckBox", "tap PAY", "wait Payment pending");

            // Asha and Kapoor appear on separate lines, so the match includes the newlines around
            // them.
            Assert.Contains("\nAsha\nKapoor\n", Hosts.Between(screen, "tap Retrieve booking", "tap off"));
            Assert.Contains("Please note : Seats displayed", Hosts.Between(screen, "tap Seats", "tap 16"));
            Assert.Contains("Asha Kapoor 3A - 600 INR", Hosts.Between(screen, "tap 16", "tap Continue"));
            var bags = Hosts.Between(screen, "wait Extra baggage", "pick 2 1500 INR - Extra baggage 5 kg");
            Assert.Contains("== Baggage (DEL - BOM) ==", bags);
            Assert.Contains("\nMs Asha Kapoor\n", bags);
            var due = Hosts.Between(screen, "tap Proceed to payment", "tap Net banking");
            Assert.Contains("== Payment ==", due);
            // The amount due adds the 600 INR seat (3A) to the 1500 INR 5 kg bag picked above: 600
            // + 1500 = 2,100.
            Assert.Contains("2,100  #PaymentText", due);
            Assert.Contains("Balance due", Hosts.Between(screen, "tap Net banking", "pick BankPicker"));
            Assert.Contains("Payment pending", Hosts.Between(screen, "wait Payment pending", "quit"));
            // Even though the payment stays pending, the stored booking's first journey already
            // holds the XBAG5 bag.
            Assert.Contains("\"ssrCode\":\"XBAG5\"", hosts.Retrieved(locator, "Kapoor")["journeys"][0].ToJsonString());
        }
    }

    /// <summary>
    /// Rules the retrieval's messages and the boarding passes rest on.
    /// </summary>
    [Collection("app")]
    public class ManageBookingRulesTests
    {
        readonly InProcessApp app;

        public ManageBookingRulesTests(InProcessApp app) => this.app = app;

        /// <summary>
        /// This subclass exists only to reach decodeBarCodeData from the test.
        /// </summary>
        sealed class Passes : BoardingPassManager
        {
            public byte[] Decode(string data) => decodeBarCodeData(data);
        }

        [Theory]
        [InlineData("nsk:Booking:GeneralRestriction", "Error", "Booking not found")]
        [InlineData("nsk:Checkin:Invalid", "Check-in failed", "Check-in invalid")]
        [InlineData("nsk:Segment:CheckedInNotFound", "Check-in segment not found", "Check-in segment not found")]
        [InlineData("nsk-server:ClassNotAvailable", "Cabin upgrade error", "Cabin upgrade not available")]
        public void ServerErrorCodesShowTheAppsOwnTitleAndMessageTheLaterMappingWinning(string code, string title, string message)
        {
            // The server's own text is passed in, and the expected message differs from it. This
            // shows that the app's mapped text replaces it for each code.
            var error = new ErrorMessageProvider(new GoErrorResources()).GetError(new Result { ErrorCode = code, ErrorMessage = "the server's text" });

            Assert.Equal((title, message), (error.TitleValue, error.MessageValue));
        }

        /// <summary>
        /// The stand-in's reserve-flight settings open the cabin upgrade two days before departure (station time) and its
        /// cabin upgrade settings name class B.
        /// </summary>
        [Theory]
        [InlineData(40, "B", true)]
        [InlineData(60, "B", false)]
        [InlineData(40, "F", false)]
        public void ASegmentIsOfferedAnUpgradeOnceItsWindowOpensAndOnlyToTheAirlinesUpgradeClass(int hoursToDeparture, string upgradeClass, bool offered)
        {
            // The window is reckoned in station time, so this waits until the background start-up
            // load has given DEL a time zone.
            app.WaitFor(() => DatabaseManager.Instance.GetStations().Any(s => s.IATACode == "DEL" && s.TimeZoneCode != null), "the stations loaded at start");
            // Against the two-day window, 40 hours falls inside it (40 < 48) and 60 falls outside
            // it. The UpgradeKey's suffix stays the same while only the class varies.
            var segment = new UpgradeSegment
            {
                DepartureStation = "DEL", ArrivalStation = "BOM", DepartureTime = DateTime.UtcNow.AddHours(5.5 + hoursToDeparture),
                Upgrades = new List<UpgradeSegment.Upgrade> { new UpgradeSegment.Upgrade { UpgradeKey = "k!BU", UpgradeClassOfService = upgradeClass } },
            };

            // The service returns a task. Run only starts it on the main thread, and WaitFor then
            // polls it, with the loop running between polls.
            var window = app.Run(() => new GoCabinUpgradeService().FlightsInUpgradeWindow(new List<UpgradeSegment> { segment }, "B"));
            app.WaitFor(() => window.IsCompleted, "the upgrade window read");

            // A segment offered the upgrade is one the result contains. An empty result means it
            // was not offered.
            Assert.Equal(offered, window.Result.Contains(segment));
        }

        [Theory]
        [InlineData("QUJD0", new byte[] { 0x41, 0x42, 0x43 })]
        [InlineData("QUI1", new byte[] { 0x41, 0x42 })]
        [InlineData("-_81", new byte[] { 0xfb, 0xff })]
        public void BarCodeDataIsUrlSafeBase64EndingInTheCountOfPaddingDropped(string data, byte[] bytes)
        {
            // The decode runs on the app's main thread, like every other app call in this class.
            Assert.Equal(bytes, app.Run(() => new Passes().Decode(data)));
        }
    }
}

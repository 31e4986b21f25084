/*
 * Drives the phone host through whole user sessions on bookings that are retrieved by last name
 * and record locator, then checks both the screen log and the booking as the server returns it
 * afterwards. Each test first books through hosts.Book. It then runs a list of steps (taps, typed
 * entries, picks and waits) and reads the screen between two named steps with Hosts.Between. Each
 * step acts on whatever page the one before it left open, so the steps of a session must come in
 * the order a user takes them. Calling hosts.Retrieved at the end shows whether the server kept
 * what the session sold.
 */
using System;
using System.Linq;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// What a user does with a booking once it is retrieved (the manage hub, its seat map and payment, the update of
    /// the booking's contact), as the phone host runs it against the server stand-in. Each booking is made through
    /// the server stand-in's own booking routes, in the order the app's booking flow calls them.
    /// </summary>
    [Collection("hosts")]
    public class ManageHubTests
    {
        /// <summary>
        /// The fixture of the "hosts" collection: xunit hands the same instance to every test class
        /// in that collection.
        /// </summary>
        readonly Hosts hosts;

        public ManageHubTests(Hosts hosts) => this.hosts = hosts;

        [Fact]
        public void TheMenusUpdateContactVerifiesTheBookingByACodeAndSavesTheNewEmail()
        {
            // The session runs in two batches split at Send OTP. The second batch opens with an
            // OTP step that names its value only as {code}, because the code exists only once the
            // first batch has sent it.
            var rl = hosts.Book("MS", "Asha", "Sharma", "asha@example.com", fromHours: 100, toHours: 148);
            var screen = hosts.PhoneReadingCodes(rl,
                new[]
                {
                    "menu", "tap Update PNR Contact", "type LastNameEntry Sharma", "type reservationNumberEntry " + rl,
                    "tap Retrieve booking", "tap 1", "tap Send OTP",
                },
                new[] { "type OTP {code}", "tap Submit", "tap 1", "type 2 new.asha@example.com", "tap Submit", "" });

            // The verify page is read between retrieving the booking and picking the first contact
            // option. It must show the booking's email and phone only in masked form.
            var verify = Hosts.Between(screen, "tap Retrieve booking", "tap 1");
            Assert.Contains("== Verify Contact Details ==", verify);
            Assert.Contains("XXha@example.com", verify);
            Assert.Contains("+91XXXXXX5678", verify);
            Assert.Contains("OTP successfully sent", Hosts.Between(screen, "tap Send OTP", "type OTP"));
            Assert.Contains("== Update Contact Details ==", Hosts.Between(screen, "tap Submit", "tap 1"));
            Assert.Contains("Contact details are successfully updated", Hosts.Between(screen, "type 2 new.asha@example.com", "quit"));
            // The email is read from the booking retrieved afresh, under the contact key "P", so
            // the change must have reached the server and not just the page.
            Assert.Equal("new.asha@example.com", hosts.Retrieved(rl, "Sharma")["contacts"]["P"]["emailAddress"].GetValue<string>());
        }

        [Fact]
        public void TheManageHubsContactCardVerifiesTheBookingByACodeSavesTheNewEmailAndIsOfferedNoMore()
        {
            var rl = hosts.Book("MS", "Asha", "Nair", "asha@example.com", fromHours: 100, toHours: 148);
            // Kept as an array because the same five retrieve steps run again after the update, to
            // open the hub a second time.
            string[] retrieve = { "menu", "tap Manage", "type LastNameEntry Nair", "type reservationNumberEntry " + rl, "tap Retrieve booking" };
            var screen = hosts.PhoneReadingCodes(rl,
                retrieve.Concat(new[] { "tap Update contact", "tap 1", "tap Send OTP" }).ToArray(),
                new[] { "type OTP {code}", "tap Submit", "tap 1", "type 2 new.asha@example.com", "tap Submit", "" }.Concat(retrieve).ToArray());

            Assert.Contains("== Verify Contact Details ==", Hosts.Between(screen, "tap Update contact", "tap 1"));
            Assert.Contains("Contact details are successfully updated", Hosts.Between(screen, "type 2 new.asha@example.com", "menu"));
            Assert.Equal("new.asha@example.com", hosts.Retrieved(rl, "Nair")["contacts"]["P"]["emailAddress"].GetValue<string>());
            // LastIndexOf finds the second retrieval, made after the update. There the hub still
            // opens, but it no longer offers the contact card.
            var again = screen.Substring(screen.LastIndexOf("> tap Retrieve booking"));
            Assert.Contains("== GoXtras ==", again);
            Assert.DoesNotContain("Update contact", again);
        }

        [Fact]
        public void TheManageHubOfARetrievedBookingOpensItsBagsAndSellsASeatALoungePriorityBoardingAndCancellationProtectionWhosePaymentTheGatewayLeavesPending()
        {
            // A companion is booked too, so the seat map has a second passenger for the
            // paxSelector pick.
            var rl = hosts.Book("MS", "Asha", "Verma", "asha@example.com", fromHours: 100, toHours: 148, companion: "Priya");
            // Asha takes 3A and Priya 3B; on the map again Asha moves to 3C and Priya takes the 3A Asha held.
            var screen = hosts.Phone("menu", "tap Manage", "type LastNameEntry Verma", "type reservationNumberEntry " + rl,
                "tap Retrieve booking", "tap Pre-COVID test", "tap Bags", "back", "tap Seats", "tap 16", "tap 17", "tap Continue",
                "tap Seats", "wait Please note", "tap 18", "pick paxSelector Priya Verma 3B - 600 INR", "tap 16", "tap Continue",
                "tap Paid lounge", "tap Add", "tap Continue", "tap Priority boarding", "tap Add", "tap Continue",
                "tap Cancellation protection", "tap Add", "tap Continue", "tap Proceed to payment",
                "tap Net banking", "pick BankPicker State", "tap AcceptTermsCheckBox", "tap PAY", "wait Payment pending");

            // The hub is read before any card is tapped. No loading marker may remain, and with
            // departure 100 hours ahead the cabin upgrade card must show as unavailable.
            var hub = Hosts.Between(screen, "tap Retrieve booking", "tap Pre-COVID test");
            // The pre-COVID test card opens a page under the server's own address instead of a
            // page in the app.
            Assert.Contains("(opened " + hosts.ServerAddress + "pre-covid-test)", Hosts.Between(screen, "tap Pre-COVID test", "tap Bags"));
            Assert.Contains("== GoXtras ==", hub);
            Assert.DoesNotContain("(loading", hub);
            Assert.Contains("> Cabin upgrade unavailable title  #cabinUpgradeCard", hub);
            var bags = Hosts.Between(screen, "tap Bags", "back");
            Assert.Contains("== Baggage (DEL - BOM) ==", bags);
            Assert.Contains("Ms Asha Verma", bags);
            Assert.Contains("1500 INR - Extra baggage 5 kg", bags);
            var map = Hosts.Between(screen, "tap Seats", "tap 16");
            Assert.Contains("Please note : Seats displayed", map);
            Assert.Contains("\n30\n", map);
            Assert.Contains("\nF\n", map);
            // After the first seat tap, the selection shows the passenger's seat with its 600 INR
            // price.
            var picked = Hosts.Between(screen, "tap 16", "tap Continue");
            Assert.Contains("[16] (AV)", picked);
            Assert.Contains("Asha Verma 3A - 600 INR", picked);
            // Continue from the map goes back to the hub. The lounge, priority boarding and
            // cancellation protection cards are each added from there before payment.
            Assert.Contains("== GoXtras ==", Hosts.Between(screen, "tap Continue", "tap Proceed to payment"));
            Assert.Contains("(Net banking)", Hosts.Between(screen, "tap Proceed to payment", "tap Net banking"));
            Assert.Contains("Payment pending", Hosts.Between(screen, "wait Payment pending", "quit"));
            // The three service codes and the changed seats must be on the booking even though the
            // payment was left pending.
            var booking = hosts.Retrieved(rl, "Verma");
            var sold = booking.ToJsonString();
            Assert.All(new[] { "DLNG", "PRBD", "XPRO" }, code => Assert.Contains("\"ssrCode\":\"" + code + "\"", sold));
            // Pairs each passenger's first name with the seat designators of the first segment,
            // joined by spaces. A passenger still holding the old seat as well would show two
            // designators, so the exact string also rules out a leftover seat.
            Assert.Equal("Asha 3C, Priya 3A", string.Join(", ", booking["passengers"].AsObject().Select(p => (string)p.Value["name"]["first"] + " "
                + string.Join(" ", booking["journeys"][0]["segments"][0]["passengerSegment"][p.Key]["seats"].AsArray().Select(x => (string)x["unitDesignator"])))));
        }

        [Fact]
        public void AReturnsBagAddedOnItsFirstBagsPageIsKeptByThePageContinueOpensAndSoldOnTheFirstJourneyAlone()
        {
            var rl = hosts.Book("MS", "Asha", "Mehta", "asha@example.com", fromHours: 100, toHours: 148, backHours: 250);
            // Add is tapped on the outbound page. Next Flight Options then leads to the return's
            // page, where Continue goes on without adding anything there.
            var screen = hosts.Phone("menu", "tap Manage", "type LastNameEntry Mehta", "type reservationNumberEntry " + rl,
                "tap Retrieve booking", "tap Bags", "pick 2 1500 INR - Extra baggage 5 kg", "tap Add", "tap Next Flight Options", "wait Baggage (BOM - DEL)",
                "tap Continue", "wait Proceed to payment", "tap Proceed to payment", "tap Net banking", "pick BankPicker State",
                "tap AcceptTermsCheckBox", "tap PAY", "wait Payment pending");

            var first = Hosts.Between(screen, "tap Bags", "pick 2 1500 INR - Extra baggage 5 kg");
            Assert.Contains("== Baggage (DEL - BOM) ==", first);
            Assert.Contains("(Next Flight Options)", first);
            // The return's page is the last one, so it offers Continue instead of Next Flight
            // Options.
            var last = Hosts.Between(screen, "wait Baggage (BOM - DEL)", "tap Continue");
            Assert.Contains("Ms Asha Mehta", last);
            Assert.Contains("(Continue)", last);
            Assert.Contains("*** Payment pending", Hosts.Between(screen, "wait Payment pending", "quit"));
            // Journey 0 is the outbound and must hold the bag; journey 1, the return, must hold
            // none.
            var journeys = hosts.Retrieved(rl, "Mehta")["journeys"];
            Assert.Contains("\"ssrCode\":\"XBAG5\"", journeys[0].ToJsonString());
            Assert.DoesNotContain("XBAG", journeys[1].ToJsonString());
        }

        [Fact]
        public void BagsOfASecondBookingManagedInOneSessionListItsOwnPassengerAndSellTheBagAddedThereToItAlone()
        {
            var first = hosts.Book("MS", "Lena", "Paul", "lena@example.com", fromHours: 100, toHours: 148);
            var second = hosts.Book("MR", "Ravi", "Menon", "ravi@example.com", fromHours: 100, toHours: 148);
            // The first booking's bag page is opened and left with nothing added. Home then starts
            // a second retrieval in the same app session.
            var screen = hosts.Phone("menu", "tap Manage", "type LastNameEntry Paul", "type reservationNumberEntry " + first, "tap Retrieve booking",
                "tap Bags", "wait Extra baggage", "back", "menu", "tap Home", "menu", "tap Manage", "type LastNameEntry Menon",
                "type reservationNumberEntry " + second, "tap Retrieve booking", "tap Bags", "wait == Baggage (DEL - BOM) ==",
                "pick 2 1500 INR - Extra baggage 5 kg", "tap Add", "tap Continue", "wait Proceed to payment", "tap Proceed to payment",
                "tap Net banking", "pick BankPicker State", "tap AcceptTermsCheckBox", "tap PAY", "wait Payment pending");

            Assert.Contains("\nMs Lena Paul\n", Hosts.Between(screen, "wait Extra baggage", "back"));
            var bags = Hosts.Between(screen, "wait == Baggage (DEL - BOM) ==", "pick 2 1500 INR - Extra baggage 5 kg");
            Assert.Contains("\nMr Ravi Menon\n", bags);
            // No passenger of the first booking may linger on the second booking's bag page.
            Assert.DoesNotContain("Lena Paul", bags);
            Assert.Contains("*** Payment pending", Hosts.Between(screen, "wait Payment pending", "quit"));
            Assert.Contains("\"ssrCode\":\"XBAG5\"", hosts.Retrieved(second, "Menon").ToJsonString());
            // The first booking, where nothing was added, must hold no bag.
            Assert.DoesNotContain("XBAG", hosts.Retrieved(first, "Paul").ToJsonString());
        }

        [Fact]
        public void ACabinUpgradeOfAFlightLeavingWithinTwoDaysIsSoldAndItsFareDifferenceIsDueAtPayment()
        {
            // No departure hours are passed here, unlike the bookings whose hub shows the upgrade
            // as unavailable. For this booking the upgrade card must be offered.
            var rl = hosts.Book("MS", "Asha", "Rao", "asha@example.com");
            // A bag is added before the upgrade, so both changes wait together at the payment
            // page.
            var screen = hosts.Phone("menu", "tap Manage", "type LastNameEntry Rao", "type reservationNumberEntry " + rl,
                "tap Retrieve booking", "tap Bags", "tap Add", "tap Continue", "tap Cabin upgrade", "tap Upgrade to go more", "tap Continue", "tap Proceed to payment");

            var offer = Hosts.Between(screen, "tap Cabin upgrade", "tap Upgrade to go more");
            Assert.Contains("== GoUpgradeCabinPage ==", offer);
            Assert.Contains("- DEL - BOM ", offer);
            var upgraded = Hosts.Between(screen, "tap Upgrade to go more", "tap Continue");
            Assert.Contains("(Cancel upgrade)", upgraded);
            Assert.Contains("Go more cabin upgrade success", upgraded);
            var due = Hosts.Between(screen, "tap Proceed to payment", "quit");
            Assert.Contains("== Payment ==", due);
            // A payment text of 0 would mean nothing is due. The upgrade's fare difference must
            // make the amount non-zero.
            Assert.DoesNotContain("[2] 0  #PaymentText", due);
            Assert.Contains("(Net banking)", due);
            // Left at the payment page, the session's bag and upgrade are not kept: the booking retrieved again is as it was.
            var kept = hosts.Retrieved(rl, "Rao").ToJsonString();
            Assert.Contains("\"productClass\":\"EC\"", kept);
            Assert.DoesNotContain("XBAG", kept);
        }

        [Fact]
        public void ACabinUpgradeOfABookingThatAlreadyHoldsABagIsSoldAndTheBookingKeepsItsBag()
        {
            // Booked already paid and holding a bag, so the upgrade is sold on a booking that has
            // an extra service.
            var rl = hosts.Book("MS", "Asha", "Kapoor", "asha@example.com", paid: true, bag: true);
            var screen = hosts.Phone("menu", "tap Manage", "type LastNameEntry Kapoor", "type reservationNumberEntry " + rl,
                "tap Retrieve booking", "tap Cabin upgrade", "tap Upgrade to go more", "tap Continue", "tap Proceed to payment",
                "tap Net banking", "pick BankPicker State", "tap AcceptTermsCheckBox", "tap PAY", "wait Payment pending");

            var upgraded = Hosts.Between(screen, "tap Upgrade to go more", "tap Continue");
            Assert.Contains("(Cancel upgrade)", upgraded);
            Assert.Contains("Go more cabin upgrade success", upgraded);
            Assert.Contains("*** Payment pending", Hosts.Between(screen, "wait Payment pending", "quit"));
            var kept = hosts.Retrieved(rl, "Kapoor").ToJsonString();
            // After the upgrade the product class moves from EC to BU, while the bag sold at
            // booking stays.
            Assert.Contains("\"productClass\":\"BU\"", kept);
            Assert.Contains("\"ssrCode\":\"XBAG5\"", kept);
        }
    }
}

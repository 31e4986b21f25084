using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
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
        readonly Hosts hosts;

        public ManageHubTests(Hosts hosts) => this.hosts = hosts;

        [Fact]
        public void TheMenusUpdateContactVerifiesTheBookingByACodeAndSavesTheNewEmail()
        {
            var rl = Book("Sharma");
            var screen = hosts.PhoneReadingCodes(rl,
                new[]
                {
                    "menu", "tap Update PNR Contact", "type LastNameEntry Sharma", "type reservationNumberEntry " + rl,
                    "tap Retrieve booking", "tap 1", "tap Send OTP",
                },
                new[] { "type OTP {code}", "tap Submit", "tap 1", "type 2 new.asha@example.com", "tap Submit", "" });

            var verify = Hosts.Between(screen, "tap Retrieve booking", "tap 1");
            Assert.Contains("== Verify Contact Details ==", verify);
            Assert.Contains("XXha@example.com", verify);
            Assert.Contains("+91XXXXXX5678", verify);
            Assert.Contains("OTP successfully sent", Hosts.Between(screen, "tap Send OTP", "type OTP"));
            Assert.Contains("== Update Contact Details ==", Hosts.Between(screen, "tap Submit", "tap 1"));
            Assert.Contains("Contact details are successfully updated", Hosts.Between(screen, "type 2 new.asha@example.com", "quit"));
            Assert.Equal("new.asha@example.com", Retrieved(rl, "Sharma")["contacts"]["P"]["emailAddress"].GetValue<string>());
        }

        [Fact]
        public void TheManageHubOfARetrievedBookingOpensItsBagsAndSellsASeatWhosePaymentTheGatewayLeavesPending()
        {
            var rl = Book("Verma");
            var screen = hosts.Phone("menu", "tap Manage", "type LastNameEntry Verma", "type reservationNumberEntry " + rl,
                "tap Retrieve booking", "tap Bags", "back", "tap Seats", "tap 16", "tap Continue", "tap Proceed to payment",
                "tap Net banking", "pick BankPicker State", "tap AcceptTermsCheckBox", "tap PAY", "wait Payment pending");

            var hub = Hosts.Between(screen, "tap Retrieve booking", "tap Bags");
            Assert.Contains("== GoXtras ==", hub);
            Assert.DoesNotContain("(loading", hub);
            var bags = Hosts.Between(screen, "tap Bags", "back");
            Assert.Contains("== Baggage (DEL - BOM) ==", bags);
            Assert.Contains("Ms Asha Verma", bags);
            Assert.Contains("1500 INR - Extra baggage 5 kg", bags);
            var map = Hosts.Between(screen, "tap Seats", "tap 16");
            Assert.Contains("Please note : Seats displayed", map);
            Assert.Contains("\n30\n", map);
            Assert.Contains("\nF\n", map);
            var picked = Hosts.Between(screen, "tap 16", "tap Continue");
            Assert.Contains("[16] (AV)", picked);
            Assert.Contains("Asha Verma 3A - 600 INR", picked);
            Assert.Contains("== GoXtras ==", Hosts.Between(screen, "tap Continue", "tap Proceed to payment"));
            Assert.Contains("(Net banking)", Hosts.Between(screen, "tap Proceed to payment", "tap Net banking"));
            Assert.Contains("Payment pending", Hosts.Between(screen, "wait Payment pending", "quit"));
        }

        /// <summary>Makes a one-way, one-adult booking through the server stand-in's booking routes and answers its record locator.</summary>
        string Book(string lastName)
        {
            using var http = new HttpClient { BaseAddress = new Uri(hosts.ServerAddress) };
            JsonNode Call(HttpMethod method, string path, object body)
            {
                using var request = new HttpRequestMessage(method, path);
                if (body != null)
                    request.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
                using var answer = http.Send(request);
                var text = answer.Content.ReadAsStringAsync().Result;
                Assert.True(answer.IsSuccessStatusCode, path + ": " + text);
                return JsonNode.Parse(text)?["data"];
            }
            var token = Call(HttpMethod.Post, "api/nsk/v1/token", new { })["token"].GetValue<string>();
            http.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", token);
            var passengers = new { types = new[] { new { type = "ADT", count = 1 } } };
            var search = Call(HttpMethod.Post, "api/nsk/v4/availability/search", new
            {
                criteria = new[] { new { stations = new { originStationCodes = new[] { "DEL" }, destinationStationCodes = new[] { "BOM" } }, dates = new { beginDate = DateTime.UtcNow.AddDays(5).ToString("yyyy-MM-dd") } } },
                passengers,
            });
            var fareKey = search["faresAvailable"].AsObject().First(f => f.Key.EndsWith("!EC")).Key;
            Call(HttpMethod.Post, "api/nsk/v4/trip/sell", new { keys = new[] { new { fareAvailabilityKey = fareKey } }, passengers, currencyCode = "INR" });
            var passengerKey = Call(HttpMethod.Get, "api/nsk/v1/booking", null)["passengers"].AsObject().First().Key;
            Call(HttpMethod.Put, "api/nsk/v1/booking/passengers/" + passengerKey, new
            {
                name = new { first = "Asha", last = lastName, title = "MS" },
                info = new { gender = "Female", nationality = "IN", dateOfBirth = "1990-01-01" },
            });
            Call(HttpMethod.Post, "api/nsk/v1/booking/contacts", new
            {
                contactTypeCode = "P", emailAddress = "asha@example.com", name = new { first = "Asha", last = lastName },
                phoneNumbers = new[] { new { type = "Home", number = "+919812345678" } },
            });
            return Call(HttpMethod.Post, "api/nsk/v3/booking", new { })["recordLocator"].GetValue<string>();
        }

        JsonNode Retrieved(string rl, string lastName)
        {
            using var http = new HttpClient { BaseAddress = new Uri(hosts.ServerAddress) };
            return JsonNode.Parse(http.GetStringAsync($"api/nsk/v1/bookings/{rl}?LastName={lastName}").Result)["data"];
        }

    }
}

using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json.Nodes;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Quabevik.MelnoRia.Views;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// Manage a booking and check in, as the phone host runs them against the server stand-in, on a booking made
    /// through the stand-in's own booking routes.
    /// </summary>
    [Collection("hosts")]
    public class ManageBookingTests
    {
        readonly Hosts hosts;

        public ManageBookingTests(Hosts hosts) => this.hosts = hosts;

        /// <summary>
        /// Books one adult on the first Delhi-Mumbai flight that leaves inside the check-in window (3 to 46 hours
        /// from now), in the order the app's booking flow calls the routes, paid through the gateway's test call;
        /// answers the record locator.
        /// </summary>
        string Book(string lastName)
        {
            using (var http = new HttpClient { BaseAddress = new Uri(hosts.ServerAddress) })
            {
                JsonNode post(string method, string path, string body, bool mayFail = false)
                {
                    var request = new HttpRequestMessage(new HttpMethod(method), path) { Content = new StringContent(body ?? "{}", Encoding.UTF8, "application/json") };
                    var answer = http.SendAsync(request).Result;
                    var text = answer.Content.ReadAsStringAsync().Result;
                    Assert.True(answer.IsSuccessStatusCode || mayFail, path + ": " + text);
                    return JsonNode.Parse(text)["data"];
                }

                var token = (string)post("POST", "api/nsk/v1/token", null)["token"];
                http.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", token);
                JsonNode journey = null;
                foreach (var day in new[] { DateTime.UtcNow.Date, DateTime.UtcNow.Date.AddDays(1), DateTime.UtcNow.Date.AddDays(2) })
                {
                    // A day whose flights have all left answers no flights.
                    var trips = post("POST", "api/nsk/v4/availability/search", "{\"criteria\":[{\"stations\":{\"originStationCodes\":[\"DEL\"],\"destinationStationCodes\":[\"BOM\"]},\"dates\":{\"beginDate\":\"" + day.ToString("yyyy-MM-dd") + "\"}}],\"passengers\":{\"types\":[{\"type\":\"ADT\",\"count\":1}]}}", true)?["trips"];
                    journey = trips?[0]["journeysAvailable"].AsArray().FirstOrDefault(j =>
                    {
                        var leaves = DateTime.Parse((string)j["segments"][0]["legs"][0]["legInfo"]["departureTimeUtc"]) - DateTime.UtcNow;
                        return leaves > TimeSpan.FromHours(3) && leaves < TimeSpan.FromHours(46);
                    });
                    if (journey != null)
                        break;
                }
                Assert.NotNull(journey);
                var fareKey = journey["fares"].AsObject().First().Key;
                var booking = post("POST", "api/nsk/v4/trip/sell", "{\"keys\":[{\"journeyKey\":\"" + journey["journeyKey"] + "\",\"fareAvailabilityKey\":\"" + fareKey + "\"}],\"passengers\":{\"types\":[{\"type\":\"ADT\",\"count\":1}]},\"currencyCode\":\"INR\"}");
                var passengerKey = booking["passengers"].AsObject().First().Key;
                post("PUT", "api/nsk/v1/booking/passengers/" + passengerKey, "{\"name\":{\"first\":\"Asha\",\"last\":\"" + lastName + "\",\"title\":\"MS\"},\"info\":{\"gender\":\"Female\",\"nationality\":\"IN\",\"dateOfBirth\":\"1990-01-01\"}}");
                post("POST", "api/nsk/v1/booking/contacts", "{\"contactTypeCode\":\"P\",\"emailAddress\":\"asha@example.org\",\"name\":{\"first\":\"Asha\",\"last\":\"" + lastName + "\"},\"phoneNumbers\":[{\"type\":\"Mobile\",\"number\":\"919876543210\"}]}");
                var payment = (string)post("POST", "api/nsk/v1/booking/payments", "{\"paymentMethodCode\":\"MC\"}")["paymentKey"];
                post("POST", "test/gateway/" + payment + "?status=Approved", null);
                return (string)post("POST", "api/nsk/v3/booking", null)["recordLocator"];
            }
        }

        [Fact]
        public void ManageBookingShowsTheAppsMessageForAWrongLocatorAndOpensTheHubForTheRightOne()
        {
            var locator = Book("Sharma");

            var screen = hosts.Phone("menu", "tap Manage", "type LastNameEntry Sharma", "type reservationNumberEntry ZZZZZ9", "tap Retrieve booking",
                "type reservationNumberEntry " + locator, "tap Retrieve booking");

            var wrong = screen.IndexOf("> tap Retrieve booking");
            var right = screen.LastIndexOf("> tap Retrieve booking");
            Assert.True(wrong >= 0 && right > wrong, screen);
            Assert.Contains("(toast Error: Error Booking not found)", screen.Substring(wrong, right - wrong));
            Assert.Contains("== GoXtras ==", screen.Substring(right));
            Assert.Contains("#seatsCard", screen.Substring(right));
        }

        [Fact]
        public void CheckInFromTheMenuEndsOnTheBoardingPassWhichMyPassesAndTheCheckInLinkOpenAgain()
        {
            var locator = Book("Verma");

            var screen = hosts.Phone("menu", "tap Check in", "type LastNameEntry Verma", "type reservationNumberEntry " + locator, "tap Retrieve booking",
                "tap off", "tap Checkin", "tap insuranceSwitch", "tap Continue", "tap Proceed", "menu", "tap My boarding passes", "tap 1");

            var proceed = screen.IndexOf("> tap Proceed");
            var myPasses = screen.IndexOf("> tap My boarding passes");
            Assert.True(proceed >= 0 && myPasses > proceed, screen);
            foreach (var shown in new[] { screen.Substring(proceed, myPasses - proceed), screen.Substring(screen.LastIndexOf("> tap 1")) })
            {
                Assert.Contains("== BoardingPassPage ==", shown);
                Assert.Contains("Verma/Asha MS", shown);
                Assert.Contains(locator, shown);
                Assert.Contains("Seat ", shown);
            }

            var launched = hosts.Launched($"checkin?pnr={locator}&email=asha@example.org");
            Assert.Contains("== BoardingPassPage ==", launched);
            Assert.Contains("Verma/Asha MS", launched);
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
            var error = new ErrorMessageProvider(new GoErrorResources()).GetError(new Result { ErrorCode = code, ErrorMessage = "the server's text" });

            Assert.Equal((title, message), (error.TitleValue, error.MessageValue));
        }

        [Theory]
        [InlineData("QUJD0", new byte[] { 0x41, 0x42, 0x43 })]
        [InlineData("QUI1", new byte[] { 0x41, 0x42 })]
        [InlineData("-_81", new byte[] { 0xfb, 0xff })]
        public void BarCodeDataIsUrlSafeBase64EndingInTheCountOfPaddingDropped(string data, byte[] bytes)
        {
            Assert.Equal(bytes, app.Run(() => new Passes().Decode(data)));
        }
    }
}

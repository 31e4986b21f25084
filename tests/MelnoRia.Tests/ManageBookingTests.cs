using System;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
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

        [Fact]
        public void ManageBookingShowsTheAppsMessageForAWrongLocatorAndOpensTheHubForTheRightOne()
        {
            var locator = hosts.Book("MS", "Asha", "Sharma", "asha@example.org", paid: true);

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
            var locator = hosts.Book("MS", "Asha", "Verma", "asha@example.org", paid: true);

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

/*
 * Runs the phone host on a script of commands and checks the text transcript it returns. The
 * offsets of command echoes ("> command") and page headings ("== … ==") cut the transcript into
 * the part each step produced. FlightStatusRulesTests instead builds the flight status page inside
 * the app, taps its selector and reads the view model directly.
 */
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// Flight status, flight schedule and the contact and information pages the menu opens, as the phone host runs
    /// them against the server stand-in.
    /// </summary>
    [Collection("hosts")]
    public class FlightStatusTests
    {
        /// <summary>
        /// Shared fixture whose Phone runs the given commands in order and returns the whole screen
        /// transcript.
        /// </summary>
        readonly Hosts hosts;

        public FlightStatusTests(Hosts hosts) => this.hosts = hosts;

        [Fact]
        public void FlightStatusFindsARoutesFlightsShowsALegAndFindsAFlightByItsNumber()
        {
            // Searches a route, opens the second result's leg and goes back, then searches flight
            // 100 and afterwards 999, which has no flight.
            var screen = hosts.Phone("tap Flight status", "tap From", "tap DEL", "tap To", "tap BOM", "tap Check flight status",
                "tap 2", "tap Back", "back", "tap Flight number", "type 4 100", "tap Check flight status", "back",
                "type 4 999", "tap Check flight status");

            // The later searches are located relative to these offsets, so each slice holds only
            // one step's output.
            var results = screen.IndexOf("== Results ==");
            var leg = screen.IndexOf("== Flight info ==", results);
            var byNumber = screen.IndexOf("== Results ==", screen.IndexOf("> type 4 100"));
            // Passing the screen as the message prints the whole transcript when the order is
            // wrong.
            Assert.True(results > 0 && leg > results && byNumber > leg, screen);
            Assert.Contains("MR 100", screen.Substring(leg, byNumber - leg));
            // The summary's words, not their resource keys.
            Assert.Contains("BOM Depart • › Arrival 06:00", screen.Substring(results, leg - results));
            // The slice ends at the next "> back", so it holds only the search for flight 100.
            var numberResults = screen.Substring(byNumber, screen.IndexOf("> back", byNumber) - byNumber);
            Assert.Contains("06:00", numberResults);
            // The 14:00 time must not appear among flight 100's results.
            Assert.DoesNotContain("14:00", numberResults);
            // The search for 999 finds nothing and ends in this error toast.
            Assert.Contains("(toast Error: Flight search title No flights available)", screen.Substring(byNumber));
        }

        [Fact]
        public void ContactUsCallsMailsAndOpensTheSiteAndTheMenuOpensTheAirlinesPages()
        {
            var screen = hosts.Phone("menu", "tap Contact us", "tap +971 4 123 4567", "tap mailto:feedback@airline.example", "tap https://www.airline.example", "menu", "tap State wise guidelines", "menu", "tap GoXtras");

            // The server's care numbers are listed, each dialled by a tap.
            Assert.Contains("- India +91 22 1234 5678", screen);
            // The phone, mail and site taps are recorded as "(opened …)" entries.
            Assert.Contains("(opened tel:+971 4 123 4567)", screen);
            Assert.Contains("(opened mailto:", screen);
            Assert.Contains("(opened https://", screen);
            // The two menu pages show up as "(web …)" entries with the site's page paths.
            Assert.Contains("(web https://www.airline.example/travel-information/state-wise-guidelines)", screen);
            Assert.Contains("(web https://www.airline.example/goxtras)", screen);
        }

        [Fact]
        public void FlightScheduleListsTheFlightsOfARoute()
        {
            var screen = hosts.Phone("menu", "tap Flight schedule", "tap To", "tap DEL", "tap Check flight schedule");

            // Search from the default origin to DEL; the listed flight is checked only in text
            // after the search command.
            var list = screen.IndexOf("> tap Check flight schedule");
            Assert.True(list > 0, screen);
            Assert.Contains("- MR 101 06:35 08:40 02:05 BOM-DEL", screen.Substring(list));
        }
    }
}

namespace MelnoRia.Tests
{
    using System.Linq;
    using MelnoRia.Services.DllCode.ViewAbstractions.Components;
    using Quabevik.MelnoRia.ViewModels.ViewModels;
    using Quabevik.MelnoRia.Views.Components;
    using Quabevik.MelnoRia.Views.Pages;
    using Xamarin.Forms;

    /// <summary>
    /// The flight status search's rule: the option chosen on its selector decides what the search needs.
    /// </summary>
    [Collection("app")]
    public class FlightStatusRulesTests
    {
        /// <summary>
        /// The shared in-process app from the "app" collection.
        /// </summary>
        readonly InProcessApp app;

        public FlightStatusRulesTests(InProcessApp app) => this.app = app;

        /// <summary>
        /// No taps keeps the by-route default; buttonB switches to by number and buttonA switches
        /// back. Only by number with a number given is valid; by route with a number but no
        /// stations is not.
        /// </summary>
        [Theory]
        [InlineData("", "100", true, false)]
        [InlineData("buttonB", "", false, false)]
        [InlineData("buttonB", "100", false, true)]
        [InlineData("buttonB buttonA", "100", true, false)]
        public void ByRouteTheSearchNeedsBothStationsAndByNumberAFlightNumber(string taps, string number, bool byRoute, bool valid)
        {
            var (cities, ok) = app.Run(() =>
            {
                var page = new FlightStatusPage();
                var selector = page.FindByName<TwoWayButtonSelector>("SearchType");
                // Empty names are dropped, so "" gives no taps.
                foreach (var name in taps.Split(' ').Where(n => n.Length > 0))
                    ((IButtonController)selector.FindByName<Button>(name)).SendClicked();
                var vm = (GoFlightStatusSearchViewModel)page.BindingContext;
                vm.FlightNumber = number;
                // Both values are read inside app.Run, after the taps and the number are applied.
                return (vm.IsSearchByCities, vm.ValidateViewModel());
            });

            Assert.Equal(byRoute, cities);
            Assert.Equal(valid, ok);
        }
    }
}

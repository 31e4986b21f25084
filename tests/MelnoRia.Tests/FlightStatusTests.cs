using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// Flight status and flight schedule, as the phone host runs them against the server stand-in.
    /// </summary>
    [Collection("hosts")]
    public class FlightStatusTests
    {
        readonly Hosts hosts;

        public FlightStatusTests(Hosts hosts) => this.hosts = hosts;

        [Fact]
        public void FlightStatusFindsARoutesFlightsShowsALegAndFindsAFlightByItsNumber()
        {
            var screen = hosts.Phone("tap Flight status", "tap From", "tap DEL", "tap To", "tap BOM", "tap Check flight status",
                "tap 2", "tap Back", "back", "tap Flight number", "type 4 100", "tap Check flight status", "back",
                "type 4 999", "tap Check flight status");

            var results = screen.IndexOf("== Results ==");
            var leg = screen.IndexOf("== Flight info ==", results);
            var byNumber = screen.IndexOf("== Results ==", screen.IndexOf("> type 4 100"));
            Assert.True(results > 0 && leg > results && byNumber > leg, screen);
            Assert.Contains("MR 100", screen.Substring(leg, byNumber - leg));
            var numberResults = screen.Substring(byNumber, screen.IndexOf("> back", byNumber) - byNumber);
            Assert.Contains("06:00", numberResults);
            Assert.DoesNotContain("14:00", numberResults);
            Assert.Contains("(toast Error: Flight search title No flights available)", screen.Substring(byNumber));
        }

        [Fact]
        public void FlightScheduleListsTheFlightsOfARoute()
        {
            var screen = hosts.Phone("menu", "tap Flight schedule", "tap To", "tap DEL", "tap Check flight schedule");

            var list = screen.IndexOf("> tap Check flight schedule");
            Assert.True(list > 0, screen);
            Assert.Contains("- MR 101 06:35 08:40 02:05 BOM-DEL", screen.Substring(list));
        }
    }
}

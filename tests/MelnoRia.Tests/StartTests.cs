using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// The start, as the phone host runs it against the server stand-in.
    /// </summary>
    [Collection("hosts")]
    public class StartTests
    {
        readonly Hosts hosts;

        public StartTests(Hosts hosts) => this.hosts = hosts;

        [Fact]
        public void TheAppStartsOnTheHomePageAndItsMenuOpensBookAFlight()
        {
            var screen = hosts.Phone("menu", "tap Book a flight");

            var home = screen.IndexOf("== Home page ==");
            var menu = screen.IndexOf("- Book a flight", home);
            var search = screen.IndexOf("== Book a flight ==", menu);
            Assert.True(home >= 0 && menu > home && search > menu, screen);
            Assert.Contains("(Search flights)", screen.Substring(search));
        }
    }
}

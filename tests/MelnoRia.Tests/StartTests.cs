/*
 * Drives the phone host through scripted steps and checks the text transcript it returns: the
 * start on the home page, the menu leading to Book a flight, and the update popup for older
 * installed builds.
 */
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// The start, as the phone host runs it against the server stand-in.
    /// </summary>
    [Collection("hosts")]
    public class StartTests
    {
        /// <summary>
        /// Shared by the tests in the hosts collection and passed in by xUnit through the
        /// constructor.
        /// </summary>
        readonly Hosts hosts;

        public StartTests(Hosts hosts) => this.hosts = hosts;

        [Fact]
        public void TheAppStartsOnTheHomePageAndItsMenuOpensBookAFlight()
        {
            var screen = hosts.Phone("menu", "tap Book a flight");

            // Each search starts from the previous match, so the check below proves the home page,
            // the menu entry and the search page appear in that order.
            var home = screen.IndexOf("== Home page ==");
            var menu = screen.IndexOf("- Book a flight", home);
            var search = screen.IndexOf("== Book a flight ==", menu);
            Assert.True(home >= 0 && menu > home && search > menu, screen);
            Assert.Contains("(Search flights)", screen.Substring(search));
        }

        [Fact]
        public void AnOlderBuildShowsTheUpdatePopupOnStart()
        {
            // The server's minimum build is 100 and its current one 120: 110 may update later, 90 must update.
            var optional = hosts.Installed("110", "wait A new version of the app is available.", "tap Later");
            // Splitting the transcript at the tap shows the popup appeared before Later was tapped
            // and never after.
            var later = optional.IndexOf("> tap Later");
            Assert.Contains("--- popup ---\nA new version of the app is available.\n[1] (Later)\n[2] (Update)", optional.Substring(0, later));
            Assert.DoesNotContain("--- popup ---", optional.Substring(later));

            var mandatory = hosts.Installed("90", "wait A new version of the app is available.", "tap Update");
            // Below the minimum build only the Update choice is offered, and tapping it opens the
            // store page.
            Assert.Contains("A new version of the app is available.\n[1] (Update)\n", mandatory);
            Assert.Contains("> tap Update\n(opened https://store.example/android/app)", mandatory);
        }
    }
}

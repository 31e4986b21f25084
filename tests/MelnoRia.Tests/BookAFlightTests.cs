using System;
using System.Text.RegularExpressions;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// Booking a flight, as the phone host runs it against the server stand-in: from the search to the gateway's
    /// unpaid answer, then home and the search again from the recent searches.
    /// </summary>
    [Collection("hosts")]
    public class BookAFlightTests
    {
        readonly Hosts hosts;

        public BookAFlightTests(Hosts hosts) => this.hosts = hosts;

        [Fact]
        public void AOneWayBookingIsSearchedPricedFilledInAndPaidByNetBankingWhichTheGatewayLeavesPendingAndItsSearchIsRecent()
        {
            var date = DateTime.Today.AddDays(3).ToString("yyyy-MM-dd");
            var screen = hosts.Phone(
                "menu", "tap Book a flight", "tap To", "tap DEL", "pick 7 " + date,
                "tap Search flights", "tap Select fare", "tap Continue",
                "pick Title Mr", "type 4 Ravi", "type 5 Kumar", "pick 6 1990-05-10", "type 10 9876543210", "type 11 ravi@example.com",
                "tap Continue", "tap No",
                "tap Proceed to payment", "tap Net banking", "pick BankPicker State", "tap AcceptTermsCheckBox", "tap PAY",
                "wait Payment pending", "tap OK",
                "tap Home", "menu", "tap Book a flight", "tap Recent searches", "tap Mumbai");

            var results = screen.IndexOf("== Results ==");
            var review = screen.IndexOf("== Review and confirm ==", Math.Max(results, 0));
            var passengers = screen.IndexOf("== Passengers ==", Math.Max(review, 0));
            var extras = screen.IndexOf("== GoXtras ==", Math.Max(passengers, 0));
            var payment = screen.IndexOf("Balance due", Math.Max(extras, 0));
            var pending = screen.IndexOf("*** Payment pending", Math.Max(payment, 0));
            Assert.True(results >= 0 && review > results && passengers > review && extras > passengers && payment > extras && pending > payment, screen);
            Assert.Contains("Saver", screen.Substring(results, review - results));
            Assert.Contains("Mr Ravi Kumar", screen.Substring(pending));
            Assert.Contains("Pending", screen.Substring(pending));
            var again = screen.Substring(screen.LastIndexOf("> tap Mumbai"));
            Assert.Contains("== Book a flight ==", again);
            Assert.Contains("DEL Delhi", again);
            Assert.Contains("{" + date + "}", again);
        }

        [Fact]
        public void ASeatABagAndAMealChosenOnTheHubAreInTheCartWithTheTaxesAndTheTotalThePaymentAsksFor()
        {
            var screen = hosts.Phone(
                "menu", "tap Book a flight", "tap To", "tap DEL", "pick 7 " + DateTime.Today.AddDays(5).ToString("yyyy-MM-dd"),
                "tap Search flights", "tap Select fare", "tap Continue",
                "pick Title Mr", "type 4 Arjun", "type 5 Mehta", "pick 6 1985-02-20", "type 10 9812345678", "type 11 arjun@example.com",
                "tap Continue", "tap No",
                "tap Seats", "tap 4", "tap Continue",
                "tap Bags", "tap Add", "tap Continue",
                "tap Meals", "tap Add", "tap Continue",
                "tap 1", "tap Taxes and fees", "tap 1", "tap 1",
                "tap Proceed to payment", "tap Net banking", "pick BankPicker State", "tap AcceptTermsCheckBox", "tap PAY", "wait Payment pending");

            // the first seat (1A, 1200), the 15 kg bag (4500) and the vegetarian meal (300)
            var cart = Hosts.Between(screen, "tap 1", "tap Taxes and fees");
            int row(string name) => int.Parse(Regex.Match(cart, "\\n" + name + "\\n([\\d,]+) INR\\n").Groups[1].Value.Replace(",", ""));
            Assert.Equal((1200, 4800), (row("SEAT"), row("SSR")));
            var total = row("PAX") + row("TAX") + 1200 + 4800;
            Assert.Equal(total, row("Total price"));
            Assert.Contains("YQ ADT Taxes and fees INR " + row("TAX"), Hosts.Between(screen, "tap Taxes and fees", "tap 1"));
            var payment = Hosts.Between(screen, "tap Net banking", "pick BankPicker State");
            Assert.Contains("Balance due INR " + total, payment);
            Assert.Contains("*** Payment pending", screen.Substring(screen.LastIndexOf("> wait Payment pending")));
        }
    }
}

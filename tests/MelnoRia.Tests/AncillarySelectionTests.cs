using System.Collections.Generic;
using System.Linq;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// The bag selection of one passenger on one journey, as the ancillary manager builds it: what is added, what
    /// is charged, what is sold and what is removed from the booking.
    /// </summary>
    [Collection("app")]
    public class AncillarySelectionTests
    {
        readonly InProcessApp app;

        public AncillarySelectionTests(InProcessApp app) => this.app = app;

        static readonly Dictionary<string, (decimal cost, int maximum)> offers = new Dictionary<string, (decimal, int)>
        {
            ["XB15"] = (500, 1),
            ["XB20"] = (800, 2),
        };

        [Theory]
        // a picked bag is added, charged and sold, and its type can't be picked again
        [InlineData("add:XB15", "XB15=1", 500, "XB15", "", false)]
        [InlineData("add:XB15 add:XB20", "XB15=1 XB20=1", 1300, "XB15 XB20", "", false)]
        // a bag picked with the stepper raised to two is added and charged twice
        [InlineData("add:XB20:2", "XB20=2", 1600, "XB20", "", false)]
        // a picked bag taken off again is neither charged nor sold, and can be picked again
        [InlineData("add:XB15 remove:XB15", "", 0, "", "", true)]
        // a bag added earlier in the session is charged; taken off, it is removed from the booking
        [InlineData("earlier:XB20", "XB20=1", 800, "", "", false)]
        [InlineData("earlier:XB20 remove:XB20", "", 0, "", "XB20", true)]
        // a bag bought before is shown but not charged again, and its type can't be picked
        [InlineData("bought:XB15", "XB15=1", 0, "", "", false)]
        [InlineData("bought:XB15 add:XB15", "XB15=1", 0, "", "", false)]
        public void APassengersBagsFollowWhatIsPickedAddedEarlierAndBought(string steps, string shown, int charged, string sold, string removed, bool canPickAgain)
        {
            var result = app.Run(() =>
            {
                var bags = new PassengerBagsViewModel(new PassengerBagJourneyViewModel { DepartureStation = "BOM", ArrivalStation = "DEL", JourneyKey = "J1" }) { PassengerKey = "P1" };
                var available = offers.Select(o => new BagSelectionViewModel { SsrCode = o.Key, DisplayName = o.Key, Cost = o.Value.cost, MaximumCount = o.Value.maximum, CurrencyCode = "INR" }).ToList();
                bags.AvailableBags = available;
                string last = null;
                foreach (var step in steps.Split(' '))
                {
                    var parts = step.Split(':');
                    var offer = available.First(a => a.SsrCode == parts[1]);
                    last = parts[1];
                    switch (parts[0])
                    {
                        case "add":
                            bags.SelectedBagType = offer;
                            if (parts.Length > 2)
                                bags.SelectedBagCount = int.Parse(parts[2]);
                            bags.AddSelectedBagCommand.Execute(null);
                            break;
                        case "remove":
                            bags.AddedSectionBags.First(b => b.SsrCode == parts[1]).RemoveBagCommand.Execute(parts[1]);
                            break;
                        case "earlier":
                            bags.PreviouslyAddedBags.Add(new BagSelectionViewModel(offer) { PreviouslyAddedCount = 1 });
                            break;
                        case "bought":
                            bags.PurchasedBags.Add(new BagSelectionViewModel(offer) { PurchasedCount = 1 });
                            break;
                    }
                }
                bags.SelectedBagType = available.First(a => a.SsrCode == last);
                return (
                    string.Join(" ", bags.AddedSectionBags.Select(b => b.SsrCode + "=" + b.Count)),
                    bags.TotalPrice.AmountDecimal,
                    string.Join(" ", bags.SelectedBags.Select(b => b.SsrCode)),
                    string.Join(" ", bags.RemovedBags.Select(b => b.SsrCode)),
                    bags.CanAddBag);
            });

            Assert.Equal((shown, (decimal)charged, sold, removed, canPickAgain), result);
        }

        [Fact]
        public void ACancellationProtectionAddedAgainWithAnotherCountTakesNoMoreOfTheJourneysAvailabilityThanOnce()
        {
            var result = app.Run(() =>
            {
                var journey = new PassengerCancelProtectJourneyViewModel { DepartureStation = "BOM", ArrivalStation = "DEL", JourneyKey = "J1", AvailableCancelProtect = 3 };
                var protect = new PassengerCancelProtectViewModel(journey, null) { PassengerKey = "P1" };
                protect.AvailableCancelProtect = new List<CancelProtectSelectionViewModel> { new CancelProtectSelectionViewModel { SsrCode = "XPRO", SsrKey = "XPRO-P1", DisplayName = "XPRO", Cost = 499, MaximumCount = 3, CurrencyCode = "INR" } };
                protect.AddSelectedCancelProtectCommand.Execute(null);
                var afterFirst = journey.AvailableCancelProtect;
                protect.SelectedCancelProtectCount = 2;
                protect.AddSelectedCancelProtectCommand.Execute(null);
                return (afterFirst, journey.AvailableCancelProtect, protect.TotalPrice.AmountDecimal);
            });

            Assert.Equal((2, 2, 998m), result);
        }
    }
}

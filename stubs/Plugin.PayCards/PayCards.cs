// Stand-in for the Plugin.PayCards package, which no registry here serves: the host has no camera to scan a card with,
// so a scan ends as cancelled by the user and the card details are typed in instead.
using System.Threading;
using System.Threading.Tasks;

namespace Plugin.PayCards
{
    public class PayCard
    {
        public string CardNumber { get; set; }
        public string HolderName { get; set; }
        public string ExpirationDate { get; set; }
    }

    public static class CrossPayCards
    {
        public static CardScanner Current { get; } = new CardScanner();
    }

    public class CardScanner
    {
        public Task<PayCard> ScanAsync()
        {
            return Task.FromCanceled<PayCard>(new CancellationToken(true));
        }
    }
}

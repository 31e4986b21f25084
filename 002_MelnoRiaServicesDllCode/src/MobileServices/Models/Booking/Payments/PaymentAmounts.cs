/*
 * Decimal figures for one payment, with a separate currency code for the base, collected and
 * quoted amounts.
 */
namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.Payments
{
    public class PaymentAmounts
    {
        public decimal Amount { get; set; }
        public decimal Collected { get; set; }
        public string CollectedCurrencyCode { get; set; }
        public string CurrencyCode { get; set; }
        public decimal Quoted { get; set; }
        public string QuotedCurrencyCode { get; set; }
    }
}

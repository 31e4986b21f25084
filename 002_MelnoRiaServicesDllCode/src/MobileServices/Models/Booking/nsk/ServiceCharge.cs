/*
 * One charge line, with its amount and currency, a foreign amount and foreign currency, a code,
 * detail and ticket code, and enum charge and collect types.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
    public class ServiceCharge
    {
        public decimal Amount { get; set; }
        public string Code { get; set; }
        public string Detail { get; set; }
        public ChargeType Type { get; set; }
        public CollectType CollectType { get; set; }
        public string CurrencyCode { get; set; }
        public string ForeignCurrencyCode { get; set; }
        public decimal ForeignAmount { get; set; }
        public string TicketCode { get; set; }
    }
}

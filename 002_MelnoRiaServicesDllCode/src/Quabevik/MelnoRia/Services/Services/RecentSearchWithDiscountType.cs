/*
 * Extends RecentSearch with a preferred currency code and a discount type, both free text.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace Quabevik.MelnoRia.Services.Services
{
    public class RecentSearchWithDiscountType : RecentSearch
    {
        public string PreferredCurrencyCode { get; set; }
        public string DiscountType { get; set; }
    }
}

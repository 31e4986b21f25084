/*
 * Holds whether currency selection is allowed and the selectable currencies, each a code, value
 * text and selected flag; currencyList starts null.
 */
using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    public class CurrencyPreference
    {
        public bool allowCurrencySelection { get; set; }
        public List<CurrencyPreferenceCurrencyList> currencyList { get; set; }
    }

    public class CurrencyPreferenceCurrencyList
    {
        public string code { get; set; }
        public string value { get; set; }
        public bool selected { get; set; }

    }
}

/*
 * Carries a location lookup result: country, currency and default currency, coordinates and IP,
 * with separate success flags for country and currency, so either part may be valid alone.
 */
using Newtonsoft.Json;

namespace Quabevik.MelnoRia.Services.Models
{
    public class GeoCurrency
    {
        public string country_name { get; set; }
        public string country_code { get; set; }
        public string currencyCode { get; set; }
        public string defaultCurrency { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
        public string ip { get; set; }
        public bool isCountryRequestSuccess { get; set; }
        public bool isCurrencyRequestSuccess { get; set; }
    }
}

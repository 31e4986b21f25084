/*
 * Plain settable record for a currency conversion: source and target codes, a whole-number amount,
 * rate, converted result and two rounding factors.
 */
namespace Quabevik.MelnoRia.Services.Models
{
    public class CurrencyConverterModel
    {
        public double convertedAmount { get; set; }
        public string fromCurrencyCode { get; set; }
        public double exchangeRate { get; set; }
        public string toCurrencyCode { get; set; }
        public double roundingFactor { get; set; }
        public int amount { get; set; }
        public double marketingRoundingFactor { get; set; }

    }
}

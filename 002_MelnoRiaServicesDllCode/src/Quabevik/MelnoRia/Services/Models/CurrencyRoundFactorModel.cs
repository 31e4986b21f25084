/*
 * Holds per-currency rounding and display settings: a round factor, display digits, prefix and
 * suffix for shown amounts, and an inactive flag.
 */
namespace Quabevik.MelnoRia.Services.Models
{
    public class CurrencyRoundFactorModel
    {
        public string currencyCode { get; set; }
        public string description { get; set; }
        public double roundFactor { get; set; }
        public int displayDigits { get; set; }
        public string displayPrefix { get; set; }
        public string displaySuffix { get; set; }
        public bool inActive { get; set; }
    }
   }

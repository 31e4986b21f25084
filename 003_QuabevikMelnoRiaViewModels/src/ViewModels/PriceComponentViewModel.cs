using System.Globalization;
using Prism.Mvvm;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// The amount and currency shown by a price component.
    /// </summary>
    public class PriceComponentViewModel : BindableBase
    {
        private decimal _amountDecimal;
        private string _currencyCode;
        private bool _showDecimalBelowCurrencyCode;

        public decimal AmountDecimal
        {
            get => _amountDecimal;
            set => SetProperty(ref _amountDecimal, value, updatePrice);
        }

        public string CurrencyCode
        {
            get => _currencyCode;
            set => SetProperty(ref _currencyCode, value, updatePrice);
        }

        public bool ShowDecimalBelowCurrencyCode
        {
            get => _showDecimalBelowCurrencyCode;
            set => SetProperty(ref _showDecimalBelowCurrencyCode, value);
        }

        /// <summary>
        /// The amount as shown, followed by the currency code when there is one: "1,250 INR".
        /// </summary>
        public string Price => (string.Format(CultureInfo.InvariantCulture, "{0:#,##0.##}", AmountDecimal) + " " + CurrencyCode).TrimEnd();

        private void updatePrice() => RaisePropertyChanged(nameof(Price));
    }
}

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
            set => SetProperty(ref _amountDecimal, value, updateAmountText);
        }

        public string CurrencyCode
        {
            get => _currencyCode;
            set => SetProperty(ref _currencyCode, value);
        }

        public bool ShowDecimalBelowCurrencyCode
        {
            get => _showDecimalBelowCurrencyCode;
            set => SetProperty(ref _showDecimalBelowCurrencyCode, value);
        }

        public string AmountText => string.Format(CultureInfo.InvariantCulture, "{0:#,##0.##}", AmountDecimal);

        private void updateAmountText() => RaisePropertyChanged(nameof(AmountText));
    }
}

/*
 * A bindable row for the pricing breakdown: a description, an amount formatted in the booking
 * currency, and for collapsable rows a list of child rows. ToggleShowChildrenCommand opens and
 * closes that list, and each row can carry its own styles and display flags.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Prism.Mvvm;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// One row of the pricing details; a collapsable row holds its detail rows in Children.
    /// </summary>
    public class PricingDetailItemViewModel : BindableBase
    {
        private decimal _amountDecimal;
        private string _description;
        private Style _descriptionStyle;
        private Style _amountStyle;
        private bool _showAmount = true;
        private bool _showChildren;

        public PricingDetailItemViewModel()
        {
            // On a row that is not collapsable the command always sets ShowChildren to false. On a
            // collapsable row it flips it.
            ToggleShowChildrenCommand = new Command(() => ShowChildren = IsCollapsable && !ShowChildren);
        }

        public string Key { get; set; }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public Style DescriptionStyle
        {
            get => _descriptionStyle;
            set => SetProperty(ref _descriptionStyle, value);
        }

        public decimal AmountDecimal
        {
            get => _amountDecimal;
            // AmountText is computed, so the setter raises its change whenever the amount actually
            // changes.
            set => SetProperty(ref _amountDecimal, value, () => RaisePropertyChanged(nameof(AmountText)));
        }

        /// <summary>
        /// Uses invariant culture with grouping and up to two decimals: 1234.5 gives "1,234.5" and
        /// 1000 gives "1,000", followed by a space and the booking currency. With no price summary
        /// the text ends in that space.
        /// </summary>
        public string AmountText => string.Format(CultureInfo.InvariantCulture, "{0:#,##0.##}", AmountDecimal) + " " + BookingManager.Instance?.PriceSummary?.BookingCurrency;

        public Style AmountStyle
        {
            get => _amountStyle;
            set => SetProperty(ref _amountStyle, value);
        }

        public bool ShowAmount
        {
            get => _showAmount;
            set => SetProperty(ref _showAmount, value);
        }

        public int Quantity { get; set; }

        public bool IsCollapsable { get; set; }

        public bool IsExtraDetail { get; set; }

        public bool IsLastItem { get; set; }

        public bool IsRemoveIconShow { get; set; }

        /// <summary>
        /// The collection is get-only and created once, so callers add detail rows to it rather
        /// than replacing it.
        /// </summary>
        public ObservableCollection<PricingDetailItemViewModel> Children { get; } = new ObservableCollection<PricingDetailItemViewModel>();

        public bool ShowChildren
        {
            get => _showChildren;
            set => SetProperty(ref _showChildren, value);
        }

        public ICommand ToggleShowChildrenCommand { get; }
    }
}

using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// One line of the booking cost summary; its amount and currency are the base view model's
    /// TotalCost and Currency.
    /// </summary>
    public class TotalCostSummaryItemViewModel : BaseViewModel, ITotalCostSummaryItemViewModel
    {
        private string _description;
        private FontAttributes _descriptionFontAttributes;
        private bool _isMain;
        private bool _isRemovable;
        private ICommand _removeCommand;
        private bool _shouldIncludeConvenienceFeeCost;

        /// <summary>
        /// A line starts at the booking's current balance due, as later price summary changes set it.
        /// </summary>
        public TotalCostSummaryItemViewModel()
        {
            OnPriceSummaryChanged();
        }

        public string Description
        {
            get => _description;
            set => SetObservableProperty(ref _description, value);
        }

        public FontAttributes DescriptionFontAttributes
        {
            get => _descriptionFontAttributes;
            set => SetObservableProperty(ref _descriptionFontAttributes, value);
        }

        public bool IsMain
        {
            get => _isMain;
            set => SetObservableProperty(ref _isMain, value);
        }

        public bool IsRemovable
        {
            get => _isRemovable;
            set => SetObservableProperty(ref _isRemovable, value);
        }

        public ICommand RemoveCommand
        {
            get => _removeCommand;
            set => SetObservableProperty(ref _removeCommand, value);
        }

        public bool ShouldIncludeConvenienceFeeCost
        {
            get => _shouldIncludeConvenienceFeeCost;
            set => SetObservableProperty(ref _shouldIncludeConvenienceFeeCost, value);
        }
    }
}

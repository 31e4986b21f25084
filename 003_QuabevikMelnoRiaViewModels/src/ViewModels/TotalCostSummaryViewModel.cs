/*
 * Keeps an observable list of cost rows for a summary view. Construction seeds it with one bold,
 * non-removable main row whose description comes from the BalanceDueText resource. Added rows go
 * to the front, above earlier ones. A removable row gets its remove command wrapped so that
 * running it first runs any existing action and then drops the row.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.Forms;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Xamarin.Essentials;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class TotalCostSummaryViewModel : BaseViewModel, ITotalCostSummaryViewModel
    {
        private ObservableCollection<ITotalCostSummaryItemViewModel> _totalCosts;
        private bool _isCreditFileOrVoucherUsed;
        private bool _shouldIncludeConvenienceFeeCost;

        IResources _goResources;

        public ObservableCollection<ITotalCostSummaryItemViewModel> TotalCosts
        {
            get => _totalCosts;
            private set => SetObservableProperty(ref _totalCosts, value);
        }

        public ICommand TotalCostSummaryAction { get; set; }
        public bool ShouldIncludeConvenienceFeeCost
        {
            get => _shouldIncludeConvenienceFeeCost;
            set => SetObservableProperty(ref _shouldIncludeConvenienceFeeCost, value);
        }

        public bool IsCreditFileOrVoucherUsed
        {
            get => _isCreditFileOrVoucherUsed;
            set => SetObservableProperty(ref _isCreditFileOrVoucherUsed, value);
        }

        public TotalCostSummaryViewModel() : base(true, false)
        {
           _goResources = DependencyService.Get<IResources>();
           InitializeTotalCosts();
        }

        public void InitializeTotalCosts() 
        {
            // Relies on _goResources already being set, which the constructor does first; calling
            // this again replaces the whole collection and discards added rows.
            var defaultTotalSummaryCost = new TotalCostSummaryItemViewModel()
            {
                Description = _goResources.GetString("BalanceDueText"),
                DescriptionFontAttributes = FontAttributes.Bold,
                IsRemovable = false,
                IsMain = true
            };

            TotalCosts = new ObservableCollection<ITotalCostSummaryItemViewModel>
            {
                defaultTotalSummaryCost
            };
        }

        public  void AddTotalCostItem(ITotalCostSummaryItemViewModel item)
        {
            if (item.IsRemovable)
            {
                var existingItemCommand = item.RemoveCommand;
                if (existingItemCommand != null)
                {
                    // The old command is captured so the item's own action runs before the row
                    // leaves the list; it receives null as its parameter.
                    item.RemoveCommand = new Command(() =>
                    {
                        existingItemCommand.Execute(null);
                        RemoveTotalCostItem(item);
                    });
                }
                else
                {
                    item.RemoveCommand = new Command(() => RemoveTotalCostItem(item));
                }
            }

            // Index 0 puts the newest row on top: adding A then B gives B, A, then the main row.
            TotalCosts.Insert(0,item);
        }

        public void RemoveTotalCostItem(ITotalCostSummaryItemViewModel item)
        {
            // An item not in the list is ignored, as Remove then just returns false.
            TotalCosts.Remove(item);
        }

        public override void Init()
        {
            base.Init();
            // Rows built earlier keep the text they were given.
            _goResources = DependencyService.Get<IResources>();
        }
    }
}

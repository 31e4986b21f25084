/*
 * Declares a total-cost summary: a list of row view models, an action command, and methods to
 * initialize the rows and to add or remove one row.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Quabevik.MelnoRia.ViewModels.Interfaces
{
    public interface ITotalCostSummaryViewModel
    {
        /// <summary>
        /// ObservableCollection raises change notifications when rows are added or removed, so
        /// bound views can track the list.
        /// </summary>
        ObservableCollection<ITotalCostSummaryItemViewModel> TotalCosts { get; }
        ICommand TotalCostSummaryAction { get; set; }
        bool ShouldIncludeConvenienceFeeCost { get; set; }
        bool IsCreditFileOrVoucherUsed { get; set; }
        void InitializeTotalCosts();
        void AddTotalCostItem(ITotalCostSummaryItemViewModel item);
        void RemoveTotalCostItem(ITotalCostSummaryItemViewModel item);
    }
}

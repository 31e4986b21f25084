/*
 * Declares one row of a total-cost summary. A row has description text with its font styling,
 * flags marking it as the main row or as removable, and a command to remove it.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.Interfaces
{
    public interface ITotalCostSummaryItemViewModel : IBaseViewModel, INotifyPropertyChanged, IViewModelLifeCycle
    {
        string Description { get; set; }
        FontAttributes DescriptionFontAttributes { get; set; }
        bool IsMain { get; set; }
        bool IsRemovable { get; set; }
        ICommand RemoveCommand { get; set; }
        /// <summary>
        /// Row-level copy of a flag that the summary interface also declares.
        /// </summary>
        bool ShouldIncludeConvenienceFeeCost { get; set; }
    }
}

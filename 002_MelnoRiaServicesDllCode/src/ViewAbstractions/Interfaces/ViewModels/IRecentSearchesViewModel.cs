/*
 * Declares the contract for the recent searches list, which holds its page and reacts to list item
 * selection.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IRecentSearchesViewModel
    {
        MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.IRecentSearchesPage View { get; set; }

        void RecentSearchSelected(SelectedItemChangedEventArgs e);
    }
}

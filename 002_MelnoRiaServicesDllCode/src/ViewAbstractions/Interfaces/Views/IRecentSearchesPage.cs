/*
 * Base page contract that handles list selection through a Xamarin.Forms item-selected handler.
 */
using Xamarin.Forms;


namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IRecentSearchesPage : IBaseContentPage
    {
        void OnItemSelected(object o, SelectedItemChangedEventArgs e);
    }

}
